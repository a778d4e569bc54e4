using System.Collections.Concurrent;

using Dorvinor.vgoSSR.ResetService.Management;
using System.Xml.Serialization;
using Dorvinor.vgoSSR.SSPRResources;
using Microsoft.Win32;
using Dorvinor.PasswordReset;

namespace Dorvinor.vgoSSR.ResetService.Enrollment
{
    /// <summary>
    /// Stored as int through WriteEnrollmentEvent, so the existing numbers must not change. Values
    /// from 4 up mark a session that has ended in some way.
    /// </summary>
    public enum EnrollmentState
    {
        Unknown = 0,
        Initialized = 1,        // just created an enrollment object, 
        Started = 2,            // started an enrollment session
        Started_Satisfied = 3,   // started an enrollment session with existing enrollment
        Completed_Satisfied = 4,// Completed the interview with success
        Finished_Withdrawn = 5, // user withdrew
        Finished_Enrolled = 6,  // user is enrolled
        Finished_Abandoned= 7,  // User abandoned
        Finished_Incomplete = 8,// User finished, but not all of the questions answered.
        Finished_Failed = 9,    // User finished, but interview not completed successfully
        Request_Canceled = 10,  // Enrollment canceled by service stop or system shutdown
        TimedOut = 11,          // Enrollment canceled because time limit has been exceeded
    };

    /// <summary>
    /// Numbered in the order the stages run, from querying for the username up to Finished.
    /// </summary>
    public enum EnrollmentStage
    {
        Unknown = 0,                    // Unknown enrollment stage
        QueryForUsername = 1,           // Querying for username
        QueryForCredentials = 2,        // Querying for user credentials
        RequiredSystemQuestions = 3,    // Processin  required system questions
        RequiredUserQuestions = 4,      // Processing required user
        OptionalUserQuestions = 5,      // Processing optional user questions
        OptionalSystemQuestions=6,      // Processing optional system questions
        Finished = 7,                   // Finished stage
    }
    /// <summary>
    /// Stored as int through WriteEnrollmentEvent, so the numbers must stay fixed.
    /// </summary>
    public enum EnrollmentActivity
    {
        none = 0,
        enroll = 1,
        update = 2,
        withdraw = 3,
    }
}
