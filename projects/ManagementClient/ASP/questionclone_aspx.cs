/*
 * Builds and renders a small dialog page with two radio options, each with a localized label and
 * description: "false" (checked by default) and "true". The OK button's script sets the window's
 * returnValue to true only when the "true" option is checked, then closes the window; Cancel just
 * closes it. Page setup makes the constructor fill the static resource and dependency fields once,
 * then FrameworkInitialize attaches them and builds the control tree. That tree is a doctype
 * literal, a head holding the title, stylesheet and script, and a form whose render delegate
 * writes the option table.
 */
namespace ASP {
    using System.Text;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Serves the page as an HTTP handler with session access; no server-side events or postback
    /// handling are defined, so all interaction happens in browser script.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class questionclone_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by __BuildControlform1 when the form is built, so it is null until
        /// FrameworkInitialize has run.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Static and never reset, so the first instance built loads the shared resources and later
        /// instances reuse them.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Read in the constructor and passed to SetStringResourcePointer in FrameworkInitialize,
        /// so the constructor must run first.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Wraps the single dependency on the page's own markup file; attached to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public questionclone_aspx() {
            string[] dependencies;
            // Set on every instance, before the one-time static setup that reads resources for
            // this path.
            this.AppRelativeVirtualPath = "~/questionClone.aspx";
            if ((questionclone_aspx.__initialized == false)) {
                questionclone_aspx.__stringResource = this.ReadStringResource();
                        dependencies = new string[1];
                        dependencies[0] = "~/questionClone.aspx";
                        questionclone_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                questionclone_aspx.__initialized = true;
            }
            // The timeout is in seconds and is set on each instance, whether or not the static
            // setup just ran.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Casts the context profile to DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false keeps Page_Load-style methods from being wired up automatically; this
        /// class defines none.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Casts the running application object to the global_asax type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__Render__control3));
            return __ctrl;
        }
        
        private void __Render__control3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            // Looks up the title text by key at render time, not when the control is built.
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_PageTitle"));
            
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink __ctrl;
            
            __ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
            
            __ctrl.Href = "sspr.css";
            
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "stylesheet");
            
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            System.Web.UI.HtmlControls.HtmlLink __ctrl2;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            __ctrl1 = this.__BuildControl__control3();

            __parser.AddParsedSubObject(__ctrl1);
            
            __ctrl2 = this.__BuildControl__control4();

            __parser.AddParsedSubObject(__ctrl2);
            
            // The script starts returnValue at false, so closing the window any other way than
            // OnOk with the "true" option checked leaves it false.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
	<script language=""JavaScript"">
		this.returnValue = false;
		function OnOk() { 
			var result = document.getElementsByName(""rbCopyRadio"");
			for(var i = 0; i < result.length; i ++)
				if(result[i].checked && result[i].value == ""true"") {
				    this.returnValue = true;
                }
		    this.close();
        }
	</script>
"));
            
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            this.form1 = __ctrl;
            
            __ctrl.ID = "form1";
            
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__Renderform1));
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the option table directly instead of building child controls; the radio inputs
        /// are plain HTML, so their values are only read by the browser script, not on the server.
        /// </summary>
        private void __Renderform1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\r\n\t\t<table cellpadding=\"10\" cellspacing=\"0\"><tr>\r\n\t\t\t<td class=\"cell_header\">\r\n\t\t\t\t" +
                    "");
            
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_InformText"));
            
            // Both inputs share the name rbCopyRadio, the name OnOk searches for; rbNoCopy carries
            // value "false" and starts checked, so OK with no change returns false.
            __w.Write("\r\n\t\t\t</td></tr><tr>\r\n\t\t\t<td>\r\n\t\t\t\t<input name=\"rbCopyRadio\" id=\"rbNoCopy\" va" +
                    "lue=\"false\" type=\"radio\" checked=\"checked\" />\r\n\t\t\t\t<label for=\"rbNoCopy\">");
            
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_Modify"));
            
            __w.Write("</label><br />\r\n\t\t\t\t<div class=\"itemDesc\">");
            
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_ModifyText"));
            
            __w.Write("</div>\r\n\t\t\t\t<br />\r\n\t\t\t\t<input name=\"rbCopyRadio\" id=\"rbCopy\" value=\"true\" typ" +
                    "e=\"radio\" />\r\n\t\t\t\t<label for=\"rbCopy\">");
            
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_Disable"));
            
            __w.Write("</label><br />\r\n\t\t\t\t<div class=\"itemDesc\">");
            
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_DisableText"));
            
            // OK calls OnOk from the head script, which closes the window itself.
            __w.Write("</div>\r\n\t\t\t</td></tr><tr>\r\n\t\t\t<td align=\"right\">\r\n\t\t\t\t<button onclick" +
                    "=\"OnOk()\" class=\"button\" style=\"width: 75px; margin-right: 10px\">\r\n\t\t\t\t\t");
            
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Common~ButtonOK"));
            
            // Cancel closes the window without touching returnValue, so the caller sees false.
            __w.Write("\r\n\t\t\t\t</button>\r\n\t\t\t\t<button onclick=\"window.close()\" class=\"button\" style=\"" +
                    "width: 75px\">\r\n\t\t\t\t\t");
            
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.Common~ButtonCancel"));
            
            __w.Write("\r\n\t\t\t\t</button>\r\n\t\t\t</td></tr>\r\n\t\t</table>\r\n\t");
            
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(questionclone_aspx __ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org" +
                        "/1999/xhtml\" >\r\n"));
            
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            
            __ctrl1 = this.__BuildControl__control2();
            
            __parser.AddParsedSubObject(__ctrl1);
            
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<body style=""margin: 0 0 0 0"">
	"));
            
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            
            __ctrl2 = this.__BuildControlform1();
            
            __parser.AddParsedSubObject(__ctrl2);
            
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>"));
            
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(questionclone_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(questionclone_aspx.__fileDependencies);
            // Triggers request validation for the request's form, query string and cookie values
            // before any processing.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1673794902;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class FastObjectFactory_app_web_questionclone_aspx_cdcab7d2 {
        
        private FastObjectFactory_app_web_questionclone_aspx_cdcab7d2() {
        }
        
        private static object Create_ASP_questionclone_aspx() {
            return new ASP.questionclone_aspx();
        }
    }
}
