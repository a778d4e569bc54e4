namespace AdminSvc {
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System;
	using System.Web.Services.Protocols;
	using System.Xml.Schema;
	using System.Web.Services;
	using System.ComponentModel;
	using System.Web.Services.Description;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
	public class Logging {
		
		private bool isSyslogEnabledField;
		
		private string syslogServerField;
		
		private int syslogPortField;
		
		private LogFilter filterField;
		
		public bool IsSyslogEnabled {
			get {
				return this.isSyslogEnabledField;
			}
			set {
				this.isSyslogEnabledField = value;
			}
		}
		
		public string SyslogServer {
			get {
				return this.syslogServerField;
			}
			set {
				this.syslogServerField = value;
			}
		}
		
		public int SyslogPort {
			get {
				return this.syslogPortField;
			}
			set {
				this.syslogPortField = value;
			}
		}
		
		public LogFilter Filter {
			get {
				return this.filterField;
			}
			set {
				this.filterField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
	public enum ModifyServiceParametersFilter {
		
		/// <remarks/>
		DoNothing,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("ServiceOnly")]
		All,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("LoggingOnly")]
		Logging,
	}
	
	/// <remarks/>
	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorvinor.com")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
	[System.FlagsAttribute()]
	public enum LogFilter {
		
		/// <remarks/>
		None = 1,
		
		/// <remarks/>
		EnrollStart = 2,
		
		/// <remarks/>
		EnrollCancel = 4,
		
		/// <remarks/>
		EnrollSuccess = 8,
		
		/// <remarks/>
		ResetStart = 16,
		
		/// <remarks/>
		ResetCancel = 32,
		
		/// <remarks/>
		ResetSuccess = 64,
		
		/// <remarks/>
		ResetFail = 128,
		
		/// <remarks/>
		ResetLockedOut = 256,
	}
}
