/*
 * Declares the enums used for service management settings: which parameters a modify request
 * touches, the storage backend, log event filters, the GUI kind and email alert triggers.
 * LogFilter and EmailAlertTriggers are flag sets whose members combine with bitwise OR.
 */
using System;
using System.Net.Mail;
using System.Xml.Serialization;

using Dorvinor.vgoSSR.ResetService.Enrollment;
using Dorvinor.vgoSSR.ResetService.Management;
using Dorvinor.vgoSSR.ResetService.Reset;
using System.Collections.Concurrent;
using Dorvinor.PasswordReset;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public enum ModifyServiceParametersFilter
    {
        DoNothing = 0,
        ServiceOnly = 1,
        LoggingOnly = 2,
    };
    /// <summary>
    /// ADAM is zero, so a default or unset StorageType reads as ADAM, not Unknown.
    /// </summary>
    public enum StorageType
    {
        ADAM = 0,
        AD = 1,
        Oracle = 2,
        SQL = 3,
        Unknown = 4
    }
    [Flags]
    public enum LogFilter
    {
        None = 0x0,
        EnrollStart = 0x1,
        EnrollCancel = EnrollStart << 1,                    // 0x2
        EnrollSuccess = EnrollCancel << 1,                  // 0x4
        /// <summary>
        /// Reset events start at bit 16, clear of the enrollment bits, so EnrollStart | ResetFail
        /// gives 0x80001.
        /// </summary>
        ResetStart  = 0x10000,                              // 65536
        ResetCancel = ResetStart << 1,                      // 131072
        ResetSuccess = ResetCancel << 1,                    // 262144
        ResetFail = ResetSuccess << 1,                      // 524288
        ResetLockedOut = ResetFail << 1,                    // 1048576
    };

    public enum GuiType
    {
        Enrollment = 0,
        Reset = 1,
    };

    /// <summary>
    /// UserLockedOut | UserResetSuccess gives 5.
    /// </summary>
    [Flags]
    public enum EmailAlertTriggers
    {
        None = 0,
        UserLockedOut = 1,
        UserResetFail = 2,
        UserResetSuccess = 4
    };
}
