/*
 * Hooks ASP.NET application lifecycle events so that validators are preloaded through
 * ValidatorHelper when the application starts and cleaned up when it ends. Startup reads the
 * ValidatorLocation app setting and preloads only if it names an existing directory. All other
 * event handlers are empty.
 */
namespace WebServices
{
	using System;
	using System.IO;
	using System.Web;
	using System.Web.SessionState;
	using System.Configuration;

    /// <summary>
    /// Summary description for Global.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        #region Web Form Code

        public Global()
        {
            InitializeComponent();
        }

        protected void Application_Start(Object sender, EventArgs e)
        {
            // only preload if the directory exists.
            string psValidatorLocation = ConfigurationManager.AppSettings["ValidatorLocation"];
            
            // A missing or empty ValidatorLocation setting skips preloading entirely.
            if( psValidatorLocation != null && psValidatorLocation.Length > 0 )
            {
                // A relative path is appended to the application base directory by plain string
                // concatenation, so it is resolved against the site root rather than the process
                // working directory.
                if (!System.IO.Path.IsPathRooted(psValidatorLocation))
                    psValidatorLocation = System.AppDomain.CurrentDomain.BaseDirectory + psValidatorLocation;
            
                // A directory that does not exist is skipped without an error, and the application
                // still starts.
                if (Directory.Exists(psValidatorLocation))
                {
                    Dorvinor.vgoSSR.ResetService.ValidatorHelper.PreloadValidators(psValidatorLocation);
                }
            }
        }
        
        protected void Session_Start(Object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
        }

        protected void Application_EndRequest(Object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
        }

        protected void Application_Error(Object sender, EventArgs e)
        {
        }

        protected void Session_End(Object sender, EventArgs e)
        {
        }

        protected void Application_End(Object sender, EventArgs e)
        {
			// Releases validators when the application shuts down, pairing with the preload in
			// Application_Start.
			Dorvinor.vgoSSR.ResetService.ValidatorHelper.CleanupValidators();
        }

        #endregion

        private void InitializeComponent()
        {
        }
    }
}
