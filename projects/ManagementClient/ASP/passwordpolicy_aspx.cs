/*
 * Builds and renders an admin form for editing password complexity settings: minimum and maximum
 * length, a repeat limit, checkboxes for uppercase, lowercase, numeric and special characters,
 * minimum and maximum counts for numeric and special characters, and a list of special characters.
 * FrameworkInitialize points the page at a string resource shared by all instances, then
 * __BuildControlTree attaches the master page and registers a content template. When that template
 * is instantiated, __BuildControlcontent1 adds a message label and the form, and the form's build
 * method creates thirty-five children in a fixed order. __RenderformPasswordPolicy writes table
 * markup around those children by index, so the add order and the render indices must stay in
 * step, and every numeric field is checked only on the server by one required-field validator and
 * two integer compare validators.
 */
namespace ASP {
    using System;
    using System.Text;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Page class served for ~/passwordPolicy.aspx. It declares none of the control fields it
    /// assigns, such as labelMessage or txtMinLength, so those come from
    /// ManagementClient.passwordPolicy and are filled here while the tree is built; other members
    /// then reach the same control instances through them. Implementing IHttpHandler lets the
    /// runtime hand requests straight to ProcessRequest.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class passwordpolicy_aspx : ManagementClient.passwordPolicy, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has loaded the string resource and the dependency
        /// list; later instances skip that work and reuse the two static fields below, which are
        /// shared by every instance of this page type.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// String resource read once by ReadStringResource and handed to SetStringResourcePointer
        /// in each FrameworkInitialize; the literal that closes the content template is taken from
        /// it, so it must be set before that literal is created.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths, computed once in the constructor and
        /// registered on each instance in FrameworkInitialize as this page's file dependencies.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every instance, fills the shared static fields only while
        /// __initialized is false, and raises the script timeout on every construction. The path is
        /// assigned before the guarded block, so it is already in place when ReadStringResource and
        /// GetWrappedFileDependencies run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public passwordpolicy_aspx() {
            this.AppRelativeVirtualPath = "~/passwordPolicy.aspx";
            // The flag is set only after both static fields are assigned, so if ReadStringResource
            // or GetWrappedFileDependencies throws, the flag stays false and the next construction
            // tries the whole block again.
            if ((ASP.passwordpolicy_aspx.__initialized == false)) {
                ASP.passwordpolicy_aspx.__stringResource = this.ReadStringResource();
                // The page, its master page and the two code-behind files; the array length must
                // equal the number of entries filled below, since an extra slot would stay null
                // and a missing one would throw on assignment.
                string[] dependencies = new string[4];
                dependencies[0] = "~/passwordPolicy.aspx";
                dependencies[1] = "~/AdminFrame.master";
                dependencies[2] = "~/AdminFrame.master.cs";
                dependencies[3] = "~/passwordPolicy.aspx.cs";
                // The raw path array is converted once here; FrameworkInitialize later passes the
                // converted object, not the paths, to AddWrappedFileDependencies.
                ASP.passwordpolicy_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.passwordpolicy_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 is about 347 days (30000000 /
            // 86400 ≈ 347.2). Unlike the static setup above, this assignment runs on every
            // construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates labelMessage, stores it in the inherited field, and gives it this page as
        /// TemplateControl. __BuildControlcontent1 places it between the two literals that open and
        /// close the message paragraph above the form, so any text set on it appears inside that
        /// paragraph.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllabelMessage() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.labelMessage = __ctrl;
            __ctrl.TemplateControl = this;
            // The theme skin is applied first and the ID afterwards; the same order holds in every
            // build method here, so properties assigned after ApplyStyleSheetSkin take precedence
            // over values from the skin.
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "labelMessage";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the minimum length textbox, which ends up at Controls[0] of the form. Only this
        /// field and the next two get the fixed 150-pixel width; the occurrence and list textboxes
        /// get the textbox class but keep their default width.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMinLength() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMinLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtMinLength";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the maximum length textbox at Controls[1]; requireMaxLength, minMaxLength and
        /// maxMaxLength all point at it through its ID string, so renaming the ID means updating
        /// those three validators too.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMaxLength() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMaxLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtMaxLength";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the maximum repeat textbox at Controls[2]. Its validators differ from the other
        /// numeric fields in one way: the lower bound accepts zero.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMaxRepeat() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMaxRepeat = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtMaxRepeat";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the uppercase checkbox at Controls[3]. None of the four checkboxes is named as
        /// ControlToValidate by any validator in this class, so a checkbox never blocks submission
        /// here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlckAllowUppercase() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ckAllowUppercase = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "ckAllowUppercase";
            return __ctrl;
        }
        
        /// <summary>
        /// Lowercase checkbox at Controls[4], rendered in the last row of the alphabetic section
        /// with the cell_bot classes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlckAllowLowercase() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ckAllowLowercase = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "ckAllowLowercase";
            return __ctrl;
        }
        
        /// <summary>
        /// Numeric checkbox at Controls[5]; the numeric minimum and maximum count fields follow it
        /// at Controls[6] and Controls[7].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlckAllowNumeric() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ckAllowNumeric = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "ckAllowNumeric";
            return __ctrl;
        }
        
        /// <summary>
        /// Minimum numeric-character count at Controls[6]. Its validators are not tied to
        /// ckAllowNumeric, so it must hold an integer from 1 to 128 whether the box is checked or
        /// not.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtNumMinOccurrences() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtNumMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtNumMinOccurrences";
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Maximum numeric-character count at Controls[7]. Its range checks are per field only; no
        /// validator built here relates this value to txtNumMinOccurrences.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtNumMaxOccurrences() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtNumMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtNumMaxOccurrences";
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Special-character checkbox at Controls[8], the first row of the last section.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlckAllowSpecial() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ckAllowSpecial = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "ckAllowSpecial";
            return __ctrl;
        }
        
        /// <summary>
        /// Minimum special-character count at Controls[9]; like the numeric counts it is validated
        /// to 1 to 128 regardless of ckAllowSpecial.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSpecialMinOccurrences() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSpecialMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtSpecialMinOccurrences";
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Maximum special-character count at Controls[10], validated to 1 to 128 on its own
        /// without reference to the minimum.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSpecialMaxOccurrences() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSpecialMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtSpecialMaxOccurrences";
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Free-text list of special characters at Controls[11]. Its only validator is
        /// requireSpecialCharacterList, which demands non-empty input; nothing here restricts which
        /// characters it holds or how many.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSpecialCharacterList() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSpecialCharacterList = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtSpecialCharacterList";
            __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Submit button at Controls[12], rendered alone in the submit cell below the inner table.
        /// No click handler is attached in this class; its Click event stays as the base class
        /// leaves it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtSubmit() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.btSubmit = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btSubmit";
            __ctrl.CssClass = "button";
            return __ctrl;
        }
        
        /// <summary>
        /// Required check for txtMinLength. Client script is off and Display is None, so the check
        /// runs only on the server and writes no message text of its own; a failure shows only
        /// through this validator's IsValid and Page.IsValid. ControlToValidate is resolved by ID
        /// at validation time, so a renamed textbox ID makes the lookup fail. A value of only
        /// spaces counts as empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireMinLength() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireMinLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireMinLength";
            __ctrl.EnableClientScript = false;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.ControlToValidate = "txtMinLength";
            return __ctrl;
        }
        
        /// <summary>
        /// Same server-only required check for txtMaxLength; the properties are set in a different
        /// order than in requireMinLength, which changes nothing since none depends on another.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireMaxLength() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireMaxLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireMaxLength";
            __ctrl.ControlToValidate = "txtMaxLength";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Required check for txtMaxRepeat; without it an empty box would pass, because the compare
        /// validators skip empty input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireMaxRepeat() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireMaxRepeat = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireMaxRepeat";
            __ctrl.ControlToValidate = "txtMaxRepeat";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Required check for txtNumMinOccurrences, server-only with no inline message.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireNumMinOccurrences() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireNumMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireNumMinOccurrences";
            __ctrl.ControlToValidate = "txtNumMinOccurrences";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Required check for txtNumMaxOccurrences, server-only with no inline message.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireNumMaxOccurrences() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireNumMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireNumMaxOccurrences";
            __ctrl.ControlToValidate = "txtNumMaxOccurrences";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Required check for txtSpecialMinOccurrences, server-only with no inline message.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireSpecialMinOccurrences() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireSpecialMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireSpecialMinOccurrences";
            __ctrl.ControlToValidate = "txtSpecialMinOccurrences";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Required check for txtSpecialMaxOccurrences, server-only with no inline message.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireSpecialMaxOccurrences() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireSpecialMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireSpecialMaxOccurrences";
            __ctrl.ControlToValidate = "txtSpecialMaxOccurrences";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Required check for txtSpecialCharacterList and the only validator on that field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlrequireSpecialCharacterList() {
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.requireSpecialCharacterList = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "requireSpecialCharacterList";
            __ctrl.ControlToValidate = "txtSpecialCharacterList";
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Lower bound for txtMinLength. With Type Integer and GreaterThan "0", input "0" or "-3"
        /// fails and "1" passes; text that does not parse as an integer, such as "8a", also fails.
        /// Empty text passes a CompareValidator, which is why requireMinLength is paired with this
        /// one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlminMinLength() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.minMinLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "minMinLength";
            __ctrl.ControlToValidate = "txtMinLength";
            __ctrl.ValueToCompare = "0";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Upper bound for txtMinLength. LessThan "129" makes 128 the largest accepted value, so
        /// together with minMinLength the accepted range is 1 to 128: "128" passes and "129" fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlmaxMinLength() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.maxMinLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "maxMinLength";
            __ctrl.ControlToValidate = "txtMinLength";
            __ctrl.ValueToCompare = "129";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.LessThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Lower bound for txtMaxLength: GreaterThan "0", so the smallest accepted value is 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlminMaxLength() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.minMaxLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "minMaxLength";
            __ctrl.ControlToValidate = "txtMaxLength";
            __ctrl.ValueToCompare = "0";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Upper bound for txtMaxLength: LessThan "129", giving a range of 1 to 128 with
        /// minMaxLength. Nothing built here compares it with txtMinLength, so each length is
        /// checked only against its own range.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlmaxMaxLength() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.maxMaxLength = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "maxMaxLength";
            __ctrl.ControlToValidate = "txtMaxLength";
            __ctrl.ValueToCompare = "129";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.LessThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Uses GreaterThanEqual where the other lower bounds use GreaterThan, so txtMaxRepeat
        /// accepts "0"; with maxMaxRepeat its range is 0 to 128, while "-1" fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlminMaxRepeat() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.minMaxRepeat = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "minMaxRepeat";
            __ctrl.ControlToValidate = "txtMaxRepeat";
            __ctrl.ValueToCompare = "0";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThanEqual;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Upper bound for txtMaxRepeat: LessThan "129", so 128 is the largest accepted value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlmaxMaxRepeat() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.maxMaxRepeat = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "maxMaxRepeat";
            __ctrl.ControlToValidate = "txtMaxRepeat";
            __ctrl.ValueToCompare = "129";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.LessThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Lower bound for txtNumMinOccurrences: GreaterThan "0", so "0" fails even if numeric
        /// characters are not allowed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlminNumMinOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.minNumMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "minNumMinOccurrences";
            __ctrl.ControlToValidate = "txtNumMinOccurrences";
            __ctrl.ValueToCompare = "0";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Upper bound for txtNumMinOccurrences: LessThan "129", range 1 to 128.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlmaxNumMinOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.maxNumMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "maxNumMinOccurrences";
            __ctrl.ControlToValidate = "txtNumMinOccurrences";
            __ctrl.ValueToCompare = "129";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.LessThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Lower bound for txtNumMaxOccurrences: GreaterThan "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlminNumMaxOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.minNumMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "minNumMaxOccurrences";
            __ctrl.ControlToValidate = "txtNumMaxOccurrences";
            __ctrl.ValueToCompare = "0";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Upper bound for txtNumMaxOccurrences: LessThan "129", range 1 to 128.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlmaxNumMaxOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.maxNumMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "maxNumMaxOccurrences";
            __ctrl.ControlToValidate = "txtNumMaxOccurrences";
            __ctrl.ValueToCompare = "129";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.LessThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Lower bound for txtSpecialMinOccurrences: GreaterThan "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlminSpecialMinOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.minSpecialMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "minSpecialMinOccurrences";
            __ctrl.ControlToValidate = "txtSpecialMinOccurrences";
            __ctrl.ValueToCompare = "0";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Upper bound for txtSpecialMinOccurrences: LessThan "129", range 1 to 128.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlmaxSpecialMinOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.maxSpecialMinOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "maxSpecialMinOccurrences";
            __ctrl.ControlToValidate = "txtSpecialMinOccurrences";
            __ctrl.ValueToCompare = "129";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.LessThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Lower bound for txtSpecialMaxOccurrences: GreaterThan "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlminSpecialMaxOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.minSpecialMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "minSpecialMaxOccurrences";
            __ctrl.ControlToValidate = "txtSpecialMaxOccurrences";
            __ctrl.ValueToCompare = "0";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.GreaterThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Upper bound for txtSpecialMaxOccurrences: LessThan "129", range 1 to 128; this is the
        /// last child added to the form, at Controls[34].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlmaxSpecialMaxOccurrences() {
            System.Web.UI.WebControls.CompareValidator __ctrl;
            __ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.maxSpecialMaxOccurrences = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "maxSpecialMaxOccurrences";
            __ctrl.ControlToValidate = "txtSpecialMaxOccurrences";
            __ctrl.ValueToCompare = "129";
            __ctrl.Operator = System.Web.UI.WebControls.ValidationCompareOperator.LessThan;
            __ctrl.Type = System.Web.UI.WebControls.ValidationDataType.Integer;
            __ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            __ctrl.EnableClientScript = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the form and adds its 35 children in a fixed order: 12 input fields, the submit
        /// button, 8 required validators, then 14 compare validators. That order fixes each child's
        /// index in the form's Controls, and __RenderformPasswordPolicy uses those indices
        /// directly, so inserting, removing or reordering an add call shifts every later index and
        /// puts controls in the wrong cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlformPasswordPolicy() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.formPasswordPolicy = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "formPasswordPolicy";
            System.Web.UI.WebControls.TextBox __ctrl1 = this.__BuildControltxtMinLength();
            // The parser accessor is taken once after the first child is built; each
            // AddParsedSubObject call appends to the end of the form's Controls, so the first
            // child lands at index 0.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.WebControls.TextBox __ctrl2 = this.__BuildControltxtMaxLength();
            __parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.WebControls.TextBox __ctrl3 = this.__BuildControltxtMaxRepeat();
            __parser.AddParsedSubObject(__ctrl3);
            System.Web.UI.WebControls.CheckBox __ctrl4 = this.__BuildControlckAllowUppercase();
            __parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.WebControls.CheckBox __ctrl5 = this.__BuildControlckAllowLowercase();
            __parser.AddParsedSubObject(__ctrl5);
            System.Web.UI.WebControls.CheckBox __ctrl6 = this.__BuildControlckAllowNumeric();
            __parser.AddParsedSubObject(__ctrl6);
            System.Web.UI.WebControls.TextBox __ctrl7 = this.__BuildControltxtNumMinOccurrences();
            __parser.AddParsedSubObject(__ctrl7);
            System.Web.UI.WebControls.TextBox __ctrl8 = this.__BuildControltxtNumMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl8);
            System.Web.UI.WebControls.CheckBox __ctrl9 = this.__BuildControlckAllowSpecial();
            __parser.AddParsedSubObject(__ctrl9);
            System.Web.UI.WebControls.TextBox __ctrl10 = this.__BuildControltxtSpecialMinOccurrences();
            __parser.AddParsedSubObject(__ctrl10);
            System.Web.UI.WebControls.TextBox __ctrl11 = this.__BuildControltxtSpecialMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl11);
            System.Web.UI.WebControls.TextBox __ctrl12 = this.__BuildControltxtSpecialCharacterList();
            __parser.AddParsedSubObject(__ctrl12);
            System.Web.UI.WebControls.Button __ctrl13 = this.__BuildControlbtSubmit();
            __parser.AddParsedSubObject(__ctrl13);
            // Validators begin at index 13; the render method writes them after the outer table
            // closes, each on its own line.
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl14 = this.__BuildControlrequireMinLength();
            __parser.AddParsedSubObject(__ctrl14);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl15 = this.__BuildControlrequireMaxLength();
            __parser.AddParsedSubObject(__ctrl15);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl16 = this.__BuildControlrequireMaxRepeat();
            __parser.AddParsedSubObject(__ctrl16);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl17 = this.__BuildControlrequireNumMinOccurrences();
            __parser.AddParsedSubObject(__ctrl17);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl18 = this.__BuildControlrequireNumMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl18);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl19 = this.__BuildControlrequireSpecialMinOccurrences();
            __parser.AddParsedSubObject(__ctrl19);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl20 = this.__BuildControlrequireSpecialMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl20);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl21 = this.__BuildControlrequireSpecialCharacterList();
            __parser.AddParsedSubObject(__ctrl21);
            // Compare validators occupy indices 21 to 34, two per numeric field, lower bound
            // first.
            System.Web.UI.WebControls.CompareValidator __ctrl22 = this.__BuildControlminMinLength();
            __parser.AddParsedSubObject(__ctrl22);
            System.Web.UI.WebControls.CompareValidator __ctrl23 = this.__BuildControlmaxMinLength();
            __parser.AddParsedSubObject(__ctrl23);
            System.Web.UI.WebControls.CompareValidator __ctrl24 = this.__BuildControlminMaxLength();
            __parser.AddParsedSubObject(__ctrl24);
            System.Web.UI.WebControls.CompareValidator __ctrl25 = this.__BuildControlmaxMaxLength();
            __parser.AddParsedSubObject(__ctrl25);
            System.Web.UI.WebControls.CompareValidator __ctrl26 = this.__BuildControlminMaxRepeat();
            __parser.AddParsedSubObject(__ctrl26);
            System.Web.UI.WebControls.CompareValidator __ctrl27 = this.__BuildControlmaxMaxRepeat();
            __parser.AddParsedSubObject(__ctrl27);
            System.Web.UI.WebControls.CompareValidator __ctrl28 = this.__BuildControlminNumMinOccurrences();
            __parser.AddParsedSubObject(__ctrl28);
            System.Web.UI.WebControls.CompareValidator __ctrl29 = this.__BuildControlmaxNumMinOccurrences();
            __parser.AddParsedSubObject(__ctrl29);
            System.Web.UI.WebControls.CompareValidator __ctrl30 = this.__BuildControlminNumMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl30);
            System.Web.UI.WebControls.CompareValidator __ctrl31 = this.__BuildControlmaxNumMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl31);
            System.Web.UI.WebControls.CompareValidator __ctrl32 = this.__BuildControlminSpecialMinOccurrences();
            __parser.AddParsedSubObject(__ctrl32);
            System.Web.UI.WebControls.CompareValidator __ctrl33 = this.__BuildControlmaxSpecialMinOccurrences();
            __parser.AddParsedSubObject(__ctrl33);
            System.Web.UI.WebControls.CompareValidator __ctrl34 = this.__BuildControlminSpecialMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl34);
            System.Web.UI.WebControls.CompareValidator __ctrl35 = this.__BuildControlmaxSpecialMaxOccurrences();
            __parser.AddParsedSubObject(__ctrl35);
            // The render delegate replaces default child rendering, so the form's inner markup
            // comes only from __RenderformPasswordPolicy; a child added above but not rendered
            // there by index would not appear in the output.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderformPasswordPolicy));
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the form body: an outer table holding an inner table with four headed sections
        /// (constraints, alphabetic, numeric, special), a row for the submit button, then every
        /// validator. Labels come from GuiHelper.GetString by key and each input is taken from
        /// parameterContainer.Controls by the index it received when the form was built. Most
        /// sections end with a row using cell_bot and cell_bot_end, while all three rows of the
        /// first section use cell and cell_end.
        /// </summary>
        private void __RenderformPasswordPolicy(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\t<TABLE id=\"Table1\" cellSpacing=\"0\" cellPadding=\"0\" border=\"0\">\r\n\t\t<TR>\r\n\t\t\t<" +
                    "TD>\r\n\t\t\t\t<TABLE class=\"main\" id=\"Table2\" cellSpacing=\"0\">\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t" +
                    "<TD class=\"cell_header\" colSpan=\"2\">");
            // The header text is whatever GetString returns for the key; it is written straight
            // into the table cell with no further processing here.
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~Constraints"));
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MinLength"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            // Index 0 is txtMinLength. If the form holds fewer children than an index used in this
            // method, the collection indexer throws and rendering stops.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxLength"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxRepeat"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell_header\" colSpan=\"2\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~Alpha"));
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AlphaUpper"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            // Index 3 is ckAllowUppercase; indices 3, 4, 5 and 8 are the checkboxes, interleaved
            // with the textboxes in the order they were added.
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell_bot\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AlphaLower"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_bot_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell_header\" colSpan=\"2\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~NumChars"));
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AllowNumChars"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MinOccurrences"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell_bot\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxOccurrences"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_bot_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell_header\" colSpan=\"2\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~SpecialChars"));
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AllowSpecialChars"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            // The numeric and special sections share the MinOccurrences and MaxOccurrences label
            // keys, so both sections show the same label text for their count rows.
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MinOccurrences"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxOccurrences"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_end\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[10].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t<TD class=\"cell_bot\">");
            __w.Write(ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~SpecialCharList"));
            __w.Write("</TD>\r\n\t\t\t\t\t\t<TD class=\"cell_bot_end\">\r\n\t\t\t\t\t\t\t");
            // Index 11 is txtSpecialCharacterList, the last row of the inner table and the last
            // input field.
            parameterContainer.Controls[11].RenderControl(__w);
            __w.Write("</TD>\r\n\t\t\t\t\t</TR>\r\n\t\t\t\t</TABLE>\r\n\t\t\t</TD>\r\n\t\t</TR>\r\n\t\t<TR>\r\n\t" +
                    "\t\t<TD class=\"submit\">\r\n\t\t\t\t");
            // Index 12 is btSubmit, written in its own row after the inner table closes.
            parameterContainer.Controls[12].RenderControl(__w);
            __w.Write("\r\n\t\t\t</TD>\r\n\t\t</TR>\r\n\t</TABLE>\r\n\t");
            // Indices 13 through 34 are the validators, written one per line after the outer
            // table; with Display None none of them shows message text.
            parameterContainer.Controls[13].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[14].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[15].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[16].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[17].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[18].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[19].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[20].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[21].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[22].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[23].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[24].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[25].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[26].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[27].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[28].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[29].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[30].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[31].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[32].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[33].RenderControl(__w);
            __w.Write("\r\n\t");
            parameterContainer.Controls[34].RenderControl(__w);
            __w.Write("\r\n");
        }
        
        /// <summary>
        /// Builds the content placed into the master page's contentMain placeholder: a literal
        /// opening the message paragraph, labelMessage, a literal closing it, the form, and finally
        /// a literal taken from the shared string resource. It runs when the template is
        /// instantiated, not during __BuildControlTree, which only registers it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlcontent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<p class=\"message\">"));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllabelMessage();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n"));
            // The form is built only here, so its fields and validators exist only once this
            // template has been instantiated.
            System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlformPasswordPolicy();
            __parser.AddParsedSubObject(__ctrl2);
            // Creates the closing literal from the string resource that FrameworkInitialize
            // pointed at; the arguments select which part of that resource becomes the literal, so
            // the pointer must already be set when this runs.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 969, true));
        }
        
        /// <summary>
        /// Sets up the page shell in three steps: master page first, then culture, then the content
        /// template. The content itself is built later through the delegate registered on the last
        /// step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(ASP.passwordpolicy_aspx __ctrl) {
            // MasterPageFile must be set before the master page is loaded; assigning it during
            // FrameworkInitialize is early enough.
            __ctrl.MasterPageFile = "~/AdminFrame.master";
            // Runs InitializeCulture at tree-building time, so any culture set by an override is
            // in place before later page stages.
            this.InitializeCulture();
            // The key must match a ContentPlaceHolder ID in AdminFrame.master; otherwise the
            // master page reports an error when it binds this content.
            this.AddContentTemplate("contentMain", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlcontent1)));
        }
        
        /// <summary>
        /// Order matters: base setup first, then the string resource pointer, then the control tree
        /// whose template later reads that resource, and last the file dependency registration
        /// using the object prepared in the constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Uses the static field filled in the constructor, which has already run by the time
            // FrameworkInitialize is called on this instance.
            this.SetStringResourcePointer(ASP.passwordpolicy_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.passwordpolicy_aspx.__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing a value, so every instance of this page
        /// type reports the same number.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 2140251989;
        }
        
        /// <summary>
        /// Passes request handling to the Page base class, which runs the page lifecycle, including
        /// FrameworkInitialize and validation when a postback triggers it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
