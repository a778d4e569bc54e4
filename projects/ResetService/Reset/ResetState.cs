using System.Collections.Concurrent;
using Microsoft.Win32.SafeHandles;

using Dorvinor.vgoSSR.ResetService.Management;
using Dorvinor.PasswordReset;
using Dorvinor.vgoSSR.SSPRResources;

namespace Dorvinor.vgoSSR.ResetService.Reset
{
    /// <summary>
    /// Stored as int through WriteResetEvent, so the existing numbers must stay the same.
    /// Unlock_Account_Done and TimedOut come after Request_Canceled, so the numbers do not follow a
    /// start-to-finish order.
    /// </summary>
    public enum ResetState
    {
        Unknown = 0,
        Initialized = 1,                // just created an interview object, 
        Started = 2,                    // started an interview session
        Completed_Granted = 3,          // Completed the interview with success
        Completed_Declined = 4,         // Completed the interview, but without success
        Completed_Failed = 5,           // Completed the interview, but failed in a process
        Password_Change_Done = 6,       // Done with password change
        Password_Change_Fail = 7,       // Failed to change password
        Request_Canceled = 8,           // Reset canceled by service stop or system shutdown
        Unlock_Account_Done = 9,        // Done with account unlock
        TimedOut = 10,                  // Reset canceled because time limit has been exceeded
    };
}
