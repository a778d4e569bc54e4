using System;
using System.Collections.Generic;

using Dorvinor.PasswordReset;

namespace Dorvinor.vgoSSR.Connectors
{
    /// <summary>
    /// Instances of an ISSPRConnector are used to read information from an underlying SSPR plugin. This interface is
    /// used by the SSPR client to present available ISSPREnrollment and ISSPRPasswordReset sessions to a user.
    /// </summary>
    public interface ISSPRConnector
    {
        /// <summary>
        /// The name that this connector should be referred to as in the user interface
        /// </summary>
        string DisplayName { get; }
        /// <summary>
        /// When true, the client is expected to collect a username before creating sessions; it
        /// would reach a session through the Username entry of InitialParameters.
        /// </summary>
        Boolean RequiresUsername { get; }
        /// <summary>
        /// When true, the client is expected to collect the current password; it would reach a
        /// session through the Password entry of InitialParameters.
        /// </summary>
        Boolean RequiresPassword { get; }

        /// <summary>
        /// (Optional method) If the SSPR Connector is capable, this function returns a list of available languages
        /// for display on the client.  When the client is either enrolling for a new SSPR, or resetting a password,
        /// the user will have the opportunity to select his/her language of choice from a drop-down list.  This list
        /// is used to populate that drop-down.  If the client determines that the user has selected a language that 
        /// differs from that which was used during enrollment, then all questions will be re-mapped to the language
        /// of choice during both the enrollment and challenge stages.
        /// </summary>
        List<string> AvailableLanguages { get; }

        /// <summary>
        /// This method is called once when VGO SSR is loaded.
        /// </summary>
        void Initialize(ISSPRSystem system);

        /// <summary>
        /// This method is called once when VGO SSR is unloaded.
        /// </summary>
        void CleanUp();
        /// <summary>
        /// A new instance of an enrollment class. The enrollment class is used for both the initial enrollment and any
        /// administrative tasks associated with re-enrollment or modification of enrollment parameters.
        /// </summary>
        ISSPREnrollment CreateEnrollmentSession();

        /// <summary>
        /// A new instance of a password reset class.
        /// </summary>
        ISSPRPasswordReset CreatePasswordResetSession();
    }
}
