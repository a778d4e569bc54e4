namespace ManagementClient {
    
    
    public partial class storage {
        protected System.Web.UI.WebControls.Label labelMessage;
        protected System.Web.UI.WebControls.DropDownList lbStorageType;
        protected System.Web.UI.WebControls.Label labelServer;
        protected System.Web.UI.WebControls.TextBox txtServerName;
        protected System.Web.UI.WebControls.TextBox txtServerPort;
        protected System.Web.UI.WebControls.Button btAdd;
        protected System.Web.UI.WebControls.Label labelServerList;
        protected System.Web.UI.WebControls.ListBox ServerList;
        protected System.Web.UI.WebControls.ImageButton btUpArrow;
        protected System.Web.UI.WebControls.ImageButton btDownArrow;
        protected System.Web.UI.WebControls.Button btDelete;
        
        protected System.Web.UI.WebControls.Panel panelServerPort;
        
        protected System.Web.UI.WebControls.Label labelTimeout;
        
        protected System.Web.UI.WebControls.TextBox txtTimeout;
        
        protected System.Web.UI.WebControls.Panel panelServerTimeout;
        
        protected System.Web.UI.WebControls.TextBox txtRootDN;
        
        protected System.Web.UI.WebControls.Panel panelRootDN;
        
        protected System.Web.UI.WebControls.CheckBox ckUseSSL;
        
        protected System.Web.UI.WebControls.Panel panelUseSSL;
        
        protected System.Web.UI.WebControls.CheckBox ckInitStorage;
        
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.Button btSubmit;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireRootDN;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireServerName;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireServerPort;
        protected System.Web.UI.WebControls.RangeValidator rangePort0To65536;
        protected System.Web.UI.WebControls.CompareValidator timeoutZeroOrGreater;
        protected System.Web.UI.WebControls.RequiredFieldValidator requireTimeout;
        
        protected System.Web.UI.HtmlControls.HtmlForm formStorage;
        
        protected System.Web.UI.WebControls.Panel panelStorage;
        
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Button Button1;
    }
}
