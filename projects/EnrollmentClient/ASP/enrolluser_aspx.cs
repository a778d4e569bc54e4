/*
 * Builds the control tree and HTML output for a multi-step enrollment page. The steps are a
 * message panel, a start panel asking for an optional email and a language, a credentials panel, a
 * question-and-answer panel, an optional-questions prelude and a close panel. The first
 * constructed instance loads a shared string resource and a file dependency list into static
 * fields. FrameworkInitialize then points the page at that resource and calls the builders, which
 * create each control, store it in the matching base-page field, apply skin and resource text, and
 * wire Click handlers. Panels with render delegates draw their children by index, so add order and
 * render indices must stay in step.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// The constructor and FrameworkInitialize are the entry points. Every private builder is
    /// reached only through __BuildControlTree, either directly or from a parent builder, and each
    /// returns a configured control that its caller attaches to a parent.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class enrolluser_aspx : EnrollmentClient.EnrollUser, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has filled the two statics below. Later instances
        /// skip that setup and reuse the shared objects.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource shared by every instance. FrameworkInitialize installs it as the page's
        /// resource pointer, so the form builder and the page render method can pull offset/length
        /// slices of markup out of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the markup and code-behind paths, created once and registered again on
        /// each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path, then, only while the static flag is false, reads the string
        /// resource and wraps the two dependency paths into the statics. ScriptTimeout sits outside
        /// that block, so it is assigned on every construction.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public enrolluser_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/EnrollUser.aspx";
            // The flag is set only after both statics have been assigned, so a true flag means
            // both hold values.
            if ((ASP.enrolluser_aspx.@__initialized == false)) {
                ASP.enrolluser_aspx.@__stringResource = this.ReadStringResource();
                // Two entries, the page markup and its code-behind, so a change to either file is
                // recorded as a dependency of this page type.
                dependencies = new string[2];
                dependencies[0] = "~/EnrollUser.aspx";
                dependencies[1] = "~/EnrollUser.aspx.cs";
                ASP.enrolluser_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.enrolluser_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds and is set on every instance, not just the
            // first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Each skinnable builder follows one order: create the control, store it in the page field
        /// so code-behind can reach it, apply the stylesheet skin, then set ID and explicit
        /// properties. Because the explicit values come after ApplyStyleSheetSkin, they win over
        /// any skin values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelCurrentStep() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelCurrentStep = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelCurrentStep";
            @__ctrl.CssClass = "topPanelColor";
            // Font size wraps an 18-pixel Unit in a FontUnit. Other labels use 11 or 13 pixels the
            // same way.
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(18, System.Web.UI.WebControls.UnitType.Pixel));
            return @__ctrl;
        }
        
        /// <summary>
        /// HtmlAnchor is an HTML control, so no skin is applied. Its only child is a literal image
        /// tag pointing one directory up, and this builder sets no href.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlbtHelp() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            this.btHelp = @__ctrl;
            @__ctrl.ID = "btHelp";
            // Attributes writes the class attribute straight onto the rendered anchor tag.
            @__ctrl.Attributes["class"] = "help";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<img src=\"../Images/Help.gif\" border=\"0\" />"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Text is looked up in the page's local resources under the key and converted with the
        /// current culture. InitializeCulture runs before any builder, so the lookup resolves
        /// against the request's culture.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Localize @__BuildControlstrStepsHeader() {
            System.Web.UI.WebControls.Localize @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Localize();
            this.strStepsHeader = @__ctrl;
            @__ctrl.ID = "strStepsHeader";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Literal_Enrollment.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelSteps() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelSteps = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelSteps";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(11, System.Web.UI.WebControls.UnitType.Pixel));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelMessage() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts with Visible false, so it renders no markup until something sets Visible true.
        /// Click goes to btFinish_Click, the same handler btSkipAll uses.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtFinish() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btFinish = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btFinish";
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Finish.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btFinish_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// No render delegate, so children render in add order: a whitespace literal, labelMessage,
        /// a paragraph literal, btFinish, then closing whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanelMessage() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panelMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "panelMessage";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t<!-- Message page -->\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllabelMessage();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<p/>\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtFinish();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelGreeting() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelGreeting = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelGreeting";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(13, System.Web.UI.WebControls.UnitType.Pixel));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelUserEmailOptional() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelUserEmailOptional = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelUserEmailOptional";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same 120-pixel width as lbLanguages, with a 13-pixel font like labelGreeting.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEmail() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtEmail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEmail";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(120, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(13, System.Web.UI.WebControls.UnitType.Pixel));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Localize @__BuildControlLiteral_Language() {
            System.Web.UI.WebControls.Localize @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Localize();
            this.Literal_Language = @__ctrl;
            @__ctrl.ID = "Literal_Language";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Literal_Language.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// This builder adds no items, so the list has no entries at this point.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControllbLanguages() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.lbLanguages = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbLanguages";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(120, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Click is wired to btStart_Click from the base page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtStart() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btStart = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btStart";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Start.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btStart_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Red foreground is assigned after the skin is applied, so it overrides any skin color.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelStartError() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelStartError = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelStartError";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            return @__ctrl;
        }
        
        /// <summary>
        /// Children are added with no literals between them, because __RenderpanelEmail writes all
        /// surrounding markup itself. The resulting indices are 0 labelUserEmailOptional, 1
        /// txtEmail, 2 Literal_Language, 3 lbLanguages, 4 btStart, 5 labelStartError. Inserting or
        /// reordering a child shifts every later index the render method uses.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanelEmail() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panelEmail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.ID = "panelEmail";
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllabelUserEmailOptional();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControltxtEmail();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.Localize @__ctrl3;
            @__ctrl3 = this.@__BuildControlLiteral_Language();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.DropDownList @__ctrl4;
            @__ctrl4 = this.@__BuildControllbLanguages();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.@__BuildControlbtStart();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.Label @__ctrl6;
            @__ctrl6 = this.@__BuildControllabelStartError();
            @__parser.AddParsedSubObject(@__ctrl6);
            // With a render delegate set, the panel no longer renders its children itself. Only
            // the children the delegate calls RenderControl on appear, in the delegate's order.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderpanelEmail));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the email step as a three-row table. Row one holds the email caption, the
        /// optional-text label and the email box. Row two holds the language caption and list. Row
        /// three holds the start button, and the error label follows the table. A mismatched index
        /// puts the wrong control in a cell, and one past 5 throws.
        /// </summary>
        private void @__RenderpanelEmail(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t\t\t\t\t    <table cellpadding=\"1\">\r\n\t\t\t\t\t\t\t        <tr>\r\n\t\t\t\t\t\t\t        <td align=\"right\">\r\n\t\t\t\t\t\t\t\t        ");
            // Caption text comes from the page's GetString and is written as-is.
            // HtmlTextWriter.Write does not HTML-encode it.
            @__w.Write(this.GetString("Text_Email"));
            @__w.Write("\r\n        \t\t\t\t\t\t\t\t");
            // Index 0 is labelUserEmailOptional, placed between the two GetString captions in the
            // right-aligned cell.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n    \t\t\t\t\t\t\t\t\t");
            @__w.Write(this.GetString("Text_EmailOptional"));
            @__w.Write("\r\n\t\t\t\t\t\t\t        </td>\r\n\t\t\t\t\t\t\t        <td>\r\n        \t\t\t\t\t\t\t\t");
            // Index 1 is txtEmail, in the right-hand cell of the first row.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t        </td>\r\n\t\t\t\t\t\t\t        </tr>\r\n\t\t\t\t\t\t\t        <tr>\r\n\t\t\t\t\t\t\t        <td align=\"right\">\r\n        \t\t\t\t\t\t\t\t");
            // Index 2 is the Literal_Language caption. Index 3, rendered next, is the lbLanguages
            // dropdown.
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t        </td>\r\n\t\t\t\t\t\t\t        <td>\r\n        \t\t\t\t\t\t\t\t");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t        </td>\r\n\t\t\t\t\t\t\t        </tr>\r\n\t\t\t\t\t\t\t        <tr>\r\n\t\t\t\t\t\t\t        <td colspan=\"2\" align=\"right\">\r\n        \t\t\t\t\t\t\t\t");
            // Index 4, btStart, sits in a cell spanning both columns, right-aligned.
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t        </td>\r\n\t\t\t\t\t\t\t        </tr>\r\n\t\t\t\t\t\t\t    </table>\r\n\t\t\t\t\t\t\t\t");
            // Index 5, labelStartError, renders after the closing table tag rather than in a cell.
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t");
        }
        
        /// <summary>
        /// No render delegate, so children render in add order: the greeting label inside a
        /// left-aligned paragraph, then the nested panelEmail, all within a single-cell table
        /// written as literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanelStart() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panelStart = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "panelStart";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t    <table>\r\n\t\t\t\t\t\t    <tr>\r\n\t\t\t\t\t\t    <td valign=\"middle\">\r\n\t\t\t\t\t\t\t<!-- Greeting message -->\r\n\t\t\t\t\t\t\t<P align=\"left\" style=\"margin: 0\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllabelGreeting();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</P>\r\n\t\t\t\t\t\t\t<br>\r\n\t\t\t\t\t\t\t<!-- Email -->\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Panel @__ctrl2;
            // panelEmail becomes a child of panelStart, so hiding panelStart also keeps the email
            // form from rendering.
            @__ctrl2 = this.@__BuildControlpanelEmail();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t    </td>\r\n\t\t\t\t\t\t    </tr>\r\n\t\t\t\t\t\t    </table>\r\n\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// HtmlImage gets no skin. Its Src is a bare file name, while the help icon uses a path one
        /// directory up.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlimgInlineError() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.imgInlineError = @__ctrl;
            @__ctrl.ID = "imgInlineError";
            @__ctrl.Src = "Warning.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Cell with no ID and no page field, reachable only through inlineError.Rows[0].Cells[0].
        /// It centers the warning image.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "middle";
            @__ctrl.Align = "center";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlImage @__ctrl1;
            @__ctrl1 = this.@__BuildControlimgInlineError();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Rendered in the second cell of the inline error table, beside imgInlineError.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelCredentialsError() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelCredentialsError = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelCredentialsError";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second unnamed cell, left-aligned, wrapping labelCredentialsError between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllabelCredentialsError();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the cell collection passed in rather than returning a control. The warning-image
        /// cell is added first and the label cell second, so Cells[0] and Cells[1] keep that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Creates the single row and hands its Cells collection to __BuildControl__control4 to
        /// fill.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one row to the table's Rows collection passed in, so the table never has more
        /// than one row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// HtmlTable with one row of two cells. Style, padding and width are emitted as table
        /// attributes, and Width is the string 400 rather than a Unit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControlinlineError() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.inlineError = @__ctrl;
            // Style is written verbatim. It gives the box a black one-pixel border, a white
            // background and a 12-pixel bottom margin.
            @__ctrl.Attributes["style"] = "border: 1px solid black; background-color: White; margin-bottom: 12px";
            @__ctrl.CellPadding = 6;
            @__ctrl.Width = "400";
            @__ctrl.ID = "inlineError";
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelConnector() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelConnector = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelConnector";
            return @__ctrl;
        }
        
        /// <summary>
        /// A plain Literal rather than Localize, but its text still comes from local resources
        /// under Literal_Username.Text when it is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlliteralUsername() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.literalUsername = @__ctrl;
            @__ctrl.ID = "literalUsername";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Literal_Username.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtUsername() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtUsername = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtUsername";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlliteralPassword() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.literalPassword = @__ctrl;
            @__ctrl.ID = "literalPassword";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Literal_Password.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Password mode makes the TextBox render without its value, so the password is not written
        /// back into the page after a postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPassword() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.ID = "txtPassword";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the Button_Submit text and routes to btAuthenticate_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtAuthenticate() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btAuthenticate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btAuthenticate";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Submit.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btAuthenticate_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// No render delegate, so children render in add order. The inline error table comes first,
        /// then labelConnector, then a table with username and password rows and btAuthenticate in
        /// a full-width bottom row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanelCredentials() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panelCredentials = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "panelCredentials";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The HTML comments inside these literals are sent to the browser as part of the
            // response.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t<!-- Credentials page -->\r\n\t\t\t\t\t\t\t<!-- Label for in-line error messages (non-fatal) -->\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlTable @__ctrl1;
            @__ctrl1 = this.@__BuildControlinlineError();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllabelConnector();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t<p />\r\n\t\t\t\t\t\t\t<table border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\r\n\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t<td align=\"right\">\r\n\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Literal @__ctrl3;
            @__ctrl3 = this.@__BuildControlliteralUsername();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t<td>\r\n\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControltxtUsername();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t<td align=\"right\">\r\n\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Literal @__ctrl5;
            @__ctrl5 = this.@__BuildControlliteralPassword();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t<td>\r\n\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControltxtPassword();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t<td colspan=\"2\" align=\"right\">\r\n\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Button @__ctrl7;
            @__ctrl7 = this.@__BuildControlbtAuthenticate();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t</table>\r\n\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelInstruction() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelInstruction = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelInstruction";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelQuestion() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelQuestion = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelQuestion";
            @__ctrl.Font.Bold = true;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelMinAnswerLength() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelMinAnswerLength = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelMinAnswerLength";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(11, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Font.Italic = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Password mode hides the typed answer and keeps it out of re-rendered markup.
        /// Autocomplete off asks the browser not to store or suggest it. Width is 100 percent of
        /// the containing element.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtAnswer() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtAnswer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAnswer";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(13, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Attributes["autocomplete"] = "off";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }
        
        /// <summary>
        /// Configured identically to txtAnswer, so the confirmation field looks and behaves the
        /// same.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtConfirm() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtConfirm = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtConfirm";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(13, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Attributes["autocomplete"] = "off";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }
        
        /// <summary>
        /// Click goes to btNext_Click. The same Button_Next text is reused by btOptionalNext.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtNext() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btNext = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btNext";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Next.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btNext_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Click goes to btSkip_Click, and the button uses the Button_Skip resource text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtSkip() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btSkip = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btSkip";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Skip.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btSkip_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the Button_Finish text and routes to btFinish_Click, so a click here runs the same
        /// handler as btFinish, from inside the question panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtSkipAll() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btSkipAll = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btSkipAll";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Finish.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btFinish_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Click goes to btCancel_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btCancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btCancel";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Cancel.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btCancel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Children are added without literals because __RenderpanelMain writes the markup. Indices
        /// are 0 labelInstruction, 1 labelQuestion, 2 labelMinAnswerLength, 3 txtAnswer, 4
        /// txtConfirm, 5 btNext, 6 btSkip, 7 btSkipAll, 8 btCancel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanelMain() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panelMain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "panelMain";
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllabelInstruction();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllabelQuestion();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControllabelMinAnswerLength();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControltxtAnswer();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.TextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControltxtConfirm();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.@__BuildControlbtNext();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.Button @__ctrl7;
            @__ctrl7 = this.@__BuildControlbtSkip();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.Button @__ctrl8;
            @__ctrl8 = this.@__BuildControlbtSkipAll();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.WebControls.Button @__ctrl9;
            @__ctrl9 = this.@__BuildControlbtCancel();
            @__parser.AddParsedSubObject(@__ctrl9);
            // From here on, only __RenderpanelMain decides which of the nine children appear and
            // where.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderpanelMain));
            return @__ctrl;
        }
        
        /// <summary>
        /// Lays out the question step as a two-row table. The upper cell, 250 pixels high and
        /// bottom-aligned, holds instruction, question, answer and confirm fields and the step
        /// buttons. The lower cell holds only Cancel. Each index must match the add order in
        /// __BuildControlpanelMain.
        /// </summary>
        private void @__RenderpanelMain(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t\t\t\t\t<TABLE cellSpacing=\"0\" cellPadding=\"0\"><TR>\r\n\t\t\t\t\t\t\t\t<TD vAlign=\"bottom\" height=\"250\">\r\n\t\t\t\t\t\t\t\t\t<!-- Question and Answer -->\r\n\t\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(@__w);
            // The question label at index 1 sits in a DIV 50 pixels high with overflow auto, so a
            // long question scrolls inside it instead of growing the layout.
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t<BR>\r\n\t\t\t\t\t\t\t\t\t<DIV style=\"OVERFLOW: auto; HEIGHT: 50px\">\r\n\t\t\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t\t\t\t");
            // The Answer caption precedes index 2, the minimum-length hint. A line break follows,
            // then index 3, the answer box.
            @__w.Write(this.GetString("Text_Answer"));
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("<BR>\r\n\t\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t");
            // The Confirm caption and a break come before index 4, txtConfirm.
            @__w.Write(this.GetString("Text_Confirm"));
            @__w.Write("<BR>\r\n\t\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t<!-- [Answer]/[Next] Step buttons -->\r\n\t\t\t\t\t\t\t\t\t<DIV style=\"PADDING-BOTTOM: 6px; WIDTH: 427px; PADDING-TOP: 6px\" align=\"right\">\r\n\t\t\t\t\t\t\t\t\t\t");
            // Indices 5 to 7, btNext, btSkip and btSkipAll, share one right-aligned 427-pixel row
            // in that order.
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[6].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[7].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t\t</DIV>\r\n\t\t\t\t\t\t\t\t</TD></TR><TR>\r\n\t\t\t\t\t\t\t\t<TD vAlign=\"middle\" align=\"right\" width=\"427\" height=\"42\">\r\n\t\t\t\t\t\t\t\t\t<!-- [Cancel] button -->\r\n\t\t\t\t\t\t\t\t\t");
            // Index 8, btCancel, gets its own 42-pixel row below the question area.
            parameterContainer.Controls[8].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t</TD></TR>\r\n\t\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t\t");
        }
        
        /// <summary>
        /// Uses the same Button_Next text as btNext but has its own handler, btOptionalNext_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtOptionalNext() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btOptionalNext = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btOptionalNext";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Next.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btOptionalNext_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the Button_Finish text but routes to btOptionalFinish_Click, not btFinish_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtOptionalFinish() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btOptionalFinish = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btOptionalFinish";
            @__ctrl.CssClass = "button";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("Button_Finish.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.btOptionalFinish_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Two children only: index 0 btOptionalNext, index 1 btOptionalFinish. The render delegate
        /// places them under the prelude text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanelOptionalQuestionsPrelude() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panelOptionalQuestionsPrelude = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "panelOptionalQuestionsPrelude";
            System.Web.UI.WebControls.Button @__ctrl1;
            @__ctrl1 = this.@__BuildControlbtOptionalNext();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtOptionalFinish();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderpanelOptionalQuestionsPrelude));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the GetString prelude text unencoded in a left-aligned paragraph, then renders
        /// the two buttons in add order.
        /// </summary>
        private void @__RenderpanelOptionalQuestionsPrelude(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t\t\t\t\t<p style=\"text-align: left\">");
            @__w.Write(this.GetString("Text_OptionalQuestionsPrelude"));
            @__w.Write("</p>\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
        }
        
        /// <summary>
        /// Holds a single script literal. It calls window.external.OnClick with theBody and the
        /// string EnrollCanceled inside try/catch. Where that external method does not exist, the
        /// exception is swallowed and the script does nothing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanelClose() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panelClose = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "panelClose";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t    <script type=\"text/javascript\">\r\n\t\t\t\t\t\t        try { window.external.OnClick(theBody,\'EnrollCanceled\'); } catch (err) { }\r\n\t\t\t\t\t\t    </script>\r\n\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fixed 427-pixel width, the same as panelMain's button row and cancel cell, with an
        /// 11-pixel font.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllabelStatus() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelStatus";
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(11, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(427, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the post form that holds every step panel at once, with markup between them. The
        /// first and last static blocks come from the string resource by offset and length rather
        /// than inline literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlformEnrollUser() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.formEnrollUser = @__ctrl;
            @__ctrl.ID = "formEnrollUser";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Resource slice at offset 0, length 728. The second slice starts at 728, exactly
            // where this one ends.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 728, true));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllabelCurrentStep();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t<td align=\"right\" valign=\"top\" width=\"40\" style=\"padding-top: 3px\">\r\n\t\t\t\t\t\t\t \t\t<!-- Help link -->\r\n\t\t\t\t\t\t\t \t\t"));
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtHelp();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t</table>\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td colspan=\"2\" vAlign=\"top\" align=\"left\" class=\"border_l border_tr steps stepsForeColor\">\r\n\t\t\t\t\t\t<!-- Enrollment Steps -->\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Localize @__ctrl3;
            @__ctrl3 = this.@__BuildControlstrStepsHeader();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t<p/>\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControllabelSteps();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t\t<td colspan=\"2\" vAlign=\"middle\" align=\"center\" class=\"mainPanel border_tr\" width=\"452\" height=\"294\">\r\n\t\t\t\t\t\t"));
            // Step panels are added in this order: message, start, credentials, main, optional
            // prelude, close. All sit in the same form cell, and no builder here hides any of
            // them; only btFinish starts hidden.
            System.Web.UI.WebControls.Panel @__ctrl5;
            @__ctrl5 = this.@__BuildControlpanelMessage();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Panel @__ctrl6;
            @__ctrl6 = this.@__BuildControlpanelStart();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Panel @__ctrl7;
            @__ctrl7 = this.@__BuildControlpanelCredentials();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Panel @__ctrl8;
            @__ctrl8 = this.@__BuildControlpanelMain();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Panel @__ctrl9;
            @__ctrl9 = this.@__BuildControlpanelOptionalQuestionsPrelude();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Panel @__ctrl10;
            @__ctrl10 = this.@__BuildControlpanelClose();
            @__parser.AddParsedSubObject(@__ctrl10);
            // Slice at offset 728, length 270, ending at 998, where the first slice in the page
            // render method begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(728, 270, true));
            System.Web.UI.WebControls.Label @__ctrl11;
            @__ctrl11 = this.@__BuildControllabelStatus();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td height=1></td>\r\n\t\t\t\t\t<td class=border></td>\r\n\t\t\t\t\t<td class=border></td>\r\n\t\t\t\t\t<td></td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t</td></tr></table>\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeCulture runs first so every GetLocalResourceObject call in the builders uses
        /// the request culture. The form then becomes the page's only parsed child, and the page
        /// render is redirected to __Render__control1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.enrolluser_aspx @__ctrl) {
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1;
            @__ctrl1 = this.@__BuildControlformEnrollUser();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // Page rendering now goes through __Render__control1, which draws Controls[0], the
            // form.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the document head and body opening from string-resource slices interleaved with
        /// three dynamic values. It then renders the form and closes the body and html tags.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n\t<head>\r\n\t\t<title>\r\n\t\t\t");
            // Text_Title from GetString passes through Branding.Brand before being written into
            // the title element.
            @__w.Write(Dorvinor.vgoSSR.SSPRResources.Branding.Brand(this.GetString("Text_Title")));
            // The slices run back to back: 998+778=1776, 1776+3219=4995, 4995+409=5404. Each call
            // starts where the previous one ended, and reordering them would garble the markup.
            this.@WriteUTF8ResourceString(@__w, 998, 778, true);
            // LocalizedHelpFolder is inserted raw between two resource slices.
            @__w.Write(this.LocalizedHelpFolder);
            this.@WriteUTF8ResourceString(@__w, 1776, 3219, true);
            // Text_ConfirmCancel is written unencoded between slices.
            @__w.Write(this.GetString("Text_ConfirmCancel"));
            this.@WriteUTF8ResourceString(@__w, 4995, 409, true);
            // Index 0 is the form, the only child added in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t</body>\r\n</HTML>");
        }
        
        /// <summary>
        /// The string resource pointer must be set before __BuildControlTree, because the form
        /// builder and __Render__control1 read slices through it. File dependencies are added after
        /// the tree exists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.enrolluser_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.enrolluser_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1155019494;
        }
        
        /// <summary>
        /// Passes the request to the base Page implementation unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
