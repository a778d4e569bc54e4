using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Text;
using SSPRHelper;
using AdminSvc;
using Dorvinor.vgoSSR.SSPRResources;

namespace ManagementClient
{
    /// <summary>
    /// Used to build GUI components.
    /// </summary>
    public abstract class GuiHelper
    {
        /// <summary>
        /// TRUE string
        /// </summary>
        public static readonly string TRUE = GetString("Admin.Common~BoolYes");
        /// <summary>
        /// FALSE string
        /// </summary>
        public static readonly string FALSE = GetString("Admin.Common~BoolNo");

        /// <summary>
        /// Given a button (button or htmlbutton), adds extra attributes to provide an animated effect.
        /// </summary>
        /// <param name="oButton">A button (Button or HtmlButton)</param>
        public static void AnimateButton(object oButton)
        {
            AttributeCollection attributes = null;
            String szClientID = String.Empty;

            // Anything other than a Button or HtmlButton, including null, leaves attributes null,
            // and the call then does nothing.
            if (oButton is Button)
            {
                Button oWebButton = (Button)oButton;
                attributes = oWebButton.Attributes;
                szClientID = oWebButton.ClientID;
            }
            else if (oButton is HtmlButton)
            {
                HtmlButton oHtmlButton = (HtmlButton)oButton;
                attributes = oHtmlButton.Attributes;
                szClientID = oHtmlButton.ClientID;
            }

            if (attributes != null)
            {
                // onHover is a client-side script function that the page must provide. The
                // ClientID is passed to it as a quoted JavaScript string.
                string szTrueBlock = String.Format("onHover('{0}', true)", szClientID);
                string szFalseBlock = String.Format("onHover('{0}', false)", szClientID);
                attributes.Add("onmouseover", szTrueBlock);
                // The expando flag "focused" is set by onfocus and cleared by onblur, so a button
                // with keyboard focus keeps its hover look after the mouse leaves.
                attributes.Add("onmouseout", "if (this.focused!=true) " + szFalseBlock);
                attributes.Add("onfocus", "this.focused=true; " + szTrueBlock);
                attributes.Add("onblur", "this.focused=false; " + szFalseBlock);
            }
        }

        /// <summary>
        /// Called to add a cell to a table row.
        /// </summary>
        /// <param name="cell_content">Either a string or a WebControl</param>
        /// <param name="row">The row that the cell will be added to</param>
        /// <param name="bAlternateColor">If true, will change the color of the row to something else.</param>
        public static void AddCellToRow(object cell_content, TableRow row, bool bAlternateColor)
        {
            // Color.Empty means the font color is left unset.
            AddCellToRow(cell_content, row, bAlternateColor, Color.Empty);
        }

        /// <summary>
        /// Called to add a cell to a table row.
        /// </summary>
        /// <param name="cell_content">Either a string or a WebControl</param>
        /// <param name="row">The row that the cell will be added to</param>
        /// <param name="bAlternateColor">If true, will change the color of the row to something else.</param>
        /// <param name="fore_color">The font color of the cell</param>
        public static void AddCellToRow(object cell_content, TableRow row, bool bAlternateColor, Color fore_color)
        {
            if (bAlternateColor)
            {
                // Alternate rows get a fixed light background. A width of 0 leaves the width
                // unset.
                AddCellToRow(cell_content, row, 0, false, fore_color, Color.FromArgb(255, 219, 206));
            }
            else
            {
                AddCellToRow(cell_content, row, 0, false, fore_color, Color.Empty);
            }    
        }

        /// <summary>
        /// Called to add a cell to a table row.
        /// </summary>
        /// <param name="cell_content">Either a string or a WebControl</param>
        /// <param name="row">The row that the cell will be added to</param>
        /// <param name="back_color">The background color of the cell.</param>
        /// <param name="nCellWidth">The width of the cell</param>
        /// <param name="bBold">If this cell should be bold or not</param>
        public static void AddCellToRow(object cell_content, TableRow row, Color back_color, int nCellWidth, bool bBold)
        {
            // Argument order differs from the overload this calls: back color comes before width
            // here.
            AddCellToRow(cell_content, row, nCellWidth, bBold, Color.Empty, back_color);
        }

        /// <summary>
        /// Called to add a cell to a table row.
        /// </summary>
        /// <param name="cell_content">Either a string or a WebControl</param>
        /// <param name="row">The row that the cell will be added to</param>
        /// <param name="nCellWidth">The width of the cell</param>
        /// <param name="bBold">If this cell should be bold or not</param>
        /// <param name="fore_color">The font color of the cell</param>
        /// <param name="back_color">The background color of the cell.</param>
        public static void AddCellToRow(object cell_content, TableRow row, int nCellWidth, bool bBold, Color fore_color, Color back_color)
        {
            // Padding is always applied. Content that is neither a string nor a WebControl, null
            // included, gives an empty cell.
            TableCell cell = new TableCell();
            cell.Style.Add("padding", "5px");
            if (cell_content is string)
            {
                cell.Text = (string)cell_content;
            }
            else if (cell_content is WebControl)
            {
                cell.Controls.Add((WebControl)cell_content);
            }

            // Zero or a negative width leaves the cell at the browser's width.
            if (nCellWidth > 0)
            {
                cell.Width = nCellWidth;
            }
            // Color.Empty acts as "not set" for both colors, so the row or stylesheet color shows
            // through.
            if (back_color != Color.Empty)
            {
                cell.BackColor = back_color;
            }
            if (fore_color != Color.Empty)
            {
                cell.ForeColor = fore_color;
            }
            if (bBold)
            {
                cell.Font.Bold = true;
            }
            row.Cells.Add(cell);
        }

        /// <summary>
        /// Given a Header and an ID, this function will create a clickable header.
        /// </summary>
        /// <param name="szText">The text</param>
        /// <param name="nID">The ID</param>
        /// <returns>A clickable LinkButton</returns>
        public static LinkButton CreateClickableHeader(string szText, int nID)
        {
            LinkButton header = new LinkButton();
            // The column number becomes the control ID, so that GetClickedColumn can read it back
            // from the postback target.
            header.ID = nID.ToString();
            header.Text = szText;
            header.ForeColor = Color.Black;
            return header;
        }

        /// <summary>
        /// Given a string szTarget, this function will retieve the button that was clicked, and return its ID.
        /// </summary>
        /// <param name="szTarget">The target string (Most likely from the form collection)</param>
        /// <returns>The ID that was clicked</returns>
        public static int GetClickedColumn(string szTarget)
        {
            // Returns 0 when Helper.IsNumber rejects the parsed target, so callers should not use
            // 0 as a real column ID.
            string szColumn = GetEventTarget(szTarget);
            if (!Helper.IsNumber(szColumn))
            {
                return 0;
            }
            return int.Parse(szColumn);
        }

        /// <summary>
        /// Gets the EventTarget.
        /// </summary>
        /// <returns>The EventTarget</returns>
        public static string GetEventTarget()
        {
            // __EVENTTARGET is the hidden field that __doPostBack fills with the UniqueID of the
            // control that caused the postback.
            return GetEventTarget(HttpContext.Current.Request.Form["__EVENTTARGET"]);
        }

        /// <summary>
        /// Given an unparsed target, return the parsed version.
        /// </summary>
        /// <param name="szUnparsedTarget">The unparsed string.</param>
        /// <returns>The parsed string</returns>
        public static string GetEventTarget(string szUnparsedTarget)
        {
            // Null, empty or whitespace-only input gives null.
            if (szUnparsedTarget == null || szUnparsedTarget.Trim().Length == 0)
            {
                return null;
            }

            // Naming containers join IDs with '$', so the last segment is the control's own ID.
            // For example, "ctl00$grid$3" gives "3".
            int index = szUnparsedTarget.LastIndexOf("$");
            if (index < 0)
            {
                return szUnparsedTarget;
            }
            else
            {
                return szUnparsedTarget.Substring(index + 1);
            }
        }

        /// <summary>
        /// Called to set the sort order cookie.
        /// </summary>
        /// <param name="oContext">The context</param>
        /// <param name="nCookieName">The name of the cookie to set</param>
        /// <param name="nSort">The sort order to use.</param>
        /// <param name="bAscending">If true, then ascending</param>
        public static void SetSortCookie(HttpContext oContext, string nCookieName, int nSort, bool bAscending)
        {
            // The stored value is 1-based and signed: the sign holds the direction, and 0 is never
            // written. For example, nSort 2 descending stores "-3".
            int nSortOrder = nSort + 1;
            if (!bAscending)
            {
                nSortOrder = -nSortOrder;
            }
            HttpCookie oCookie = new HttpCookie(nCookieName, nSortOrder.ToString());
            // An expiry of DateTime.MaxValue makes this a persistent cookie.
            oCookie.Expires = DateTime.MaxValue;
            oContext.Response.Cookies.Add(oCookie);
        }

        /// <summary>
        /// Called to convert a boolean value into a yes/no value
        /// </summary>
        /// <param name="bBoolean">The value to check</param>
        /// <returns>A yes/no string</returns>
        public static string ConvertToYesNo(bool bBoolean)
        {
            if (bBoolean)
            {
                return TRUE;
            }
            else
            {
                return FALSE;
            }
        }

        /// <summary>
        /// Called to show a message in an output label, in an orange color.
        /// </summary>
        /// <param name="szMessage">The message</param>
        /// <param name="oLabel">The label to place the message in.</param>
        public static void ShowMessage(string szMessage, Label oLabel)
        {
            oLabel.ForeColor = Color.FromArgb(253, 90, 30);
            oLabel.Text = szMessage;
        }

        /// <summary>
        /// Called to set an error message.
        /// </summary>
        /// <param name="szErrorMessage">The error message.</param>
        /// <param name="oLabel">The output label</param>
        public static void ShowErrorMessage(string szErrorMessage, Label oLabel)
        {
            oLabel.ForeColor = Color.Red;
            oLabel.Text = szErrorMessage;
        }

        /// <summary>
        /// Validates a page, and sets any errors to the output label
        /// </summary>
        /// <param name="oPage">The page to validate</param>
        /// <param name="oLabel">The Label to put the message in</param>
        /// <returns>If the page validates or not.</returns>
        public static bool ValidatePage(Page oPage, Label oLabel)
        {
            // Validate must run before IsValid is read; Web Forms throws if IsValid is read first.
            oPage.Validate();
            if (!oPage.IsValid)
            {
                // Only the message of the first failing validator is shown.
                foreach (BaseValidator validator in oPage.Validators)
                {
                    if (!validator.IsValid)
                    {
                        ShowErrorMessage(validator.ErrorMessage, oLabel);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Retrieves a string from the resources
        /// </summary>
        /// <param name="szKey">The resource to look it</param>
        /// <returns>The resource</returns>
        public static string GetString(string szKey)
        {
            return LocalizationManager.GetString(szKey);
        }

        /// <summary>
        /// Retrieves a friendly message for an enrollment state
        /// </summary>
        /// <param name="nState">The State to check</param>
        /// <returns>The pretty version</returns>
        public static string GetStateString(EnrollmentState nState)
        {
            // Started and Canceled use the same resource keys as the reset states.
            switch (nState)
            {
                case EnrollmentState.Started:
                    return GetString("Admin.EnrollAndResetLogs~StateStarted");
                case EnrollmentState.Canceled:
                    return GetString("Admin.EnrollAndResetLogs~StateCanceled");
                case EnrollmentState.FinishedEnrolled:
                    return GetString("Admin.EnrollAndResetLogs~StateFinishedEnrolled");
            }
            // States without a resource key fall back to the enum name.
            return nState.ToString();
        }

        /// <summary>
        /// Retrieves a friendly message for a reset state
        /// </summary>
        /// <param name="nState">The state to check</param>
        /// <returns>A pretty version</returns>
        public static string GetStateString(ResetState nState)
        {
            switch (nState)
            {
                case ResetState.Started:
                    return GetString("Admin.EnrollAndResetLogs~StateStarted");
                case ResetState.Canceled:
                    return GetString("Admin.EnrollAndResetLogs~StateCanceled");
                // A failed question check shows as "declined" and a passed one as "granted".
                case ResetState.QuestionsFailed:
                    return GetString("Admin.EnrollAndResetLogs~StateDeclined");
                case ResetState.QuestionsPassed:
                    return GetString("Admin.EnrollAndResetLogs~StateGranted");
                case ResetState.PasswordChanged:
                    return GetString("Admin.EnrollAndResetLogs~StatePasswordChanged");
                case ResetState.Unlocked:
                    return GetString("Admin.EnrollAndResetLogs~StateAccountUnlocked");
            }
            return nState.ToString();
        }
    }
}
