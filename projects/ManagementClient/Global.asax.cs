/*
 * Hooks the application into the ASP.NET lifecycle: ASP.NET creates instances of this class and
 * calls the Application_ and Session_ handlers by name as the application, sessions and requests
 * start and end. Each handler body here is empty, so these events do no extra work in this class.
 */
using System;
using System.Web;
using System.Web.Security;

namespace ManagementClient {
    public class Global : System.Web.HttpApplication {
        /// <summary>
        /// Runs the designer setup on each new instance, though InitializeComponent has an empty
        /// body.
        /// </summary>
        public Global() {
            InitializeComponent();
        }

        protected void Application_Start(Object sender, EventArgs e) {

        }

        protected void Session_Start(Object sender, EventArgs e) {

        }

        protected void Application_BeginRequest(Object sender, EventArgs e) {

        }

        protected void Application_EndRequest(Object sender, EventArgs e) {

        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e) {

        }

        protected void Application_Error(Object sender, EventArgs e) {

        }

        protected void Session_End(Object sender, EventArgs e) {

        }

        protected void Application_End(Object sender, EventArgs e) {

        }
        
        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {    
        }
        #endregion
    }
}
