/*
 * ASP.NET page that shows and edits the password complexity policy kept in the system
 * configuration held by AdminFrame.WebService. Every request first runs Initialize, which sets
 * localized texts and client click handlers, so they are in place for both paths. A first request
 * loads the stored policy into the form. Every postback runs SaveSettings instead:
 * ValidateSettings, ValidateSettings_Length and ValidateSettings_Repeat run in that order, and the
 * first failed check writes a message to labelMessage and stops the save. When a postback passes
 * every check, a ModifySystemConfigurationRequest carrying only the new policy is sent.
 */
using System;
using System.Web;
using System.Text;
using AdminSvc;
using AdminFrame = ManagementClient.AdminFrame;

namespace ManagementClient
{
    public partial class passwordPolicy : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {

        #region Variables

        /// <summary>
        /// Shown in the special-character box when the stored policy is uninitialized or has
        /// special characters turned off. When special characters are allowed,
        /// ValidateSettings_Repeat counts the trimmed length of whatever that box holds.
        /// </summary>
        private const string DEFAULT_SPECIAL_CHARS = "!@#$^&*()_-+=[]\\|,?";
        /// <summary>
        /// Group sizes that ValidateSettings_Repeat adds up to find how many distinct characters
        /// the checked groups offer.
        /// </summary>
        private const int UPPERCASE_COUNT = 26;
        private const int LOWERCASE_COUNT = 26;
        private const int NUMERIC_COUNT = 10;
        #endregion


        #region Page Load Event
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the branch so that validators have their error texts during the postback
            // validation in SaveSettings.
            Initialize();

            // The postback source is not checked, so any postback of this page validates the form
            // and tries to save.
            if (this.Page.IsPostBack)
            {
                SaveSettings();
            }
            else
            {

                LoadSettings();
            }
        }
        #endregion

        #region Initialize
        private void Initialize()
        {
            // These onclick attributes name client script functions by string. The page markup
            // must define functions with exactly these names.
            this.ckAllowNumeric.Attributes.Add("onclick", "allowNumeric_CheckedChanged()");
            this.ckAllowSpecial.Attributes.Add("onclick", "allowSpecial_CheckedChanged()");

            this.btSubmit.Text = GuiHelper.GetString("Admin.Common~ButtonSubmit");

            // Messages for the required-field validators. In ValidateSettings, the occurrence and
            // special-list validators are turned on or off to match the group check boxes.
            this.requireMinLength.ErrorMessage= GuiHelper.GetString("Admin.PasswordComplexity~EnterMinLength");
            this.requireMaxLength.ErrorMessage= GuiHelper.GetString("Admin.PasswordComplexity~EnterMaxLength");
            this.requireMaxRepeat.ErrorMessage= GuiHelper.GetString("Admin.PasswordComplexity~EnterMaxRepeat");
            this.requireNumMinOccurrences.ErrorMessage= GuiHelper.GetString("Admin.PasswordComplexity~EnterNumMinOccurrence");
            this.requireNumMaxOccurrences.ErrorMessage= GuiHelper.GetString("Admin.PasswordComplexity~EnterNumMaxOccurrence");
            this.requireSpecialMinOccurrences.ErrorMessage= GuiHelper.GetString("Admin.PasswordComplexity~EnterSpecialMinOccurrence");
            this.requireSpecialMaxOccurrences.ErrorMessage= GuiHelper.GetString("Admin.PasswordComplexity~EnterSpecialMaxOccurrence");
            this.requireSpecialCharacterList.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterSpecialCharList");

            // Each field's min and max validators reuse the text of that field's required
            // validator, so an empty value and a rejected value show the same message.
            this.minMinLength.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterMinLength");
            this.maxMinLength.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterMinLength");
            this.minMaxLength.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterMaxLength");
            this.maxMaxLength.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterMaxLength");
            this.minMaxRepeat.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterMaxRepeat");
            this.maxMaxRepeat.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterMaxRepeat");
            this.minNumMinOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterNumMinOccurrence");
            this.maxNumMinOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterNumMinOccurrence");
            this.minNumMaxOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterNumMaxOccurrence");
            this.maxNumMaxOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterNumMaxOccurrence");
            this.minSpecialMinOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterSpecialMinOccurrence");
            this.maxSpecialMinOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterSpecialMinOccurrence");
            this.minSpecialMaxOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterSpecialMaxOccurrence");
            this.maxSpecialMaxOccurrences.ErrorMessage = GuiHelper.GetString("Admin.PasswordComplexity~EnterSpecialMaxOccurrence");


        }
        #endregion

        #region Load Settings
        private void LoadSettings()
        {
            SystemConfigurationInfoRequest request = new SystemConfigurationInfoRequest();
            // Sets the flag that asks the service to include the password policy in the returned
            // configuration.
            request.LoadPasswordPolicy = true;

            RequestResult r = AdminFrame.WebService.ExecuteRequest(request);
            if (!r.Succeeded)
            {
                // On failure the form keeps the values from its markup, and nothing else is filled
                // in.
                GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~ErrorRetrievingInfo"), this.labelMessage);
                return;
            }


            // The cast assumes that a successful result carries a SystemConfiguration in Item. Any
            // other type would throw here.
            SystemConfiguration systemConfiguration = (SystemConfiguration)r.Item;
            PasswordPolicy policy = systemConfiguration.PasswordPolicy;


            // A policy that was never saved leaves every field as rendered except the special
            // list, which gets the default characters.
            if (!policy.IsInitialized)
            {
                this.txtSpecialCharacterList.Text = DEFAULT_SPECIAL_CHARS;
                return;
            }


            this.txtMinLength.Text = policy.MinLength.ToString();
            this.txtMaxLength.Text = policy.MaxLength.ToString();
            this.txtMaxRepeat.Text = policy.MaxRepeat.ToString();


            this.ckAllowUppercase.Checked = policy.AllowUppercase;
            this.ckAllowLowercase.Checked = policy.AllowLowercase;

            this.ckAllowNumeric.Checked = policy.AllowNumeric;
            // Occurrence boxes are filled only when their group is allowed, so the stored counts
            // of a disabled group are not shown.
            if (policy.AllowNumeric)
            {
                this.txtNumMinOccurrences.Text = policy.NumericMinOccurrence.ToString();
                this.txtNumMaxOccurrences.Text = policy.NumericMaxOccurrence.ToString();
            }


            this.ckAllowSpecial.Checked = policy.AllowSpecial;
            if (policy.AllowSpecial)
            {
                this.txtSpecialMinOccurrences.Text = policy.SpecialMinOccurrence.ToString();
                this.txtSpecialMaxOccurrences.Text = policy.SpecialMaxOccurrence.ToString();
                this.txtSpecialCharacterList.Text = policy.SpecialCharacters;
            }
            else
            {
                // With special characters off, the stored list is not shown. If the user turns
                // special characters on, the defaults are offered instead.
                this.txtSpecialCharacterList.Text = DEFAULT_SPECIAL_CHARS;
            }
        }
        #endregion

        #region Save Settings
        /// <summary>
        /// Set the values of the system configuration object
        /// </summary>
        private void SaveSettings()
        {
            // Every Int32.Parse below runs only after ValidateSettings has returned true. That
            // method parses the same boxes, so a failed parse would already have happened there.
            if (!ValidateSettings()) return;

            // A new policy object is built from the form alone. The fields of a disabled numeric
            // or special group are not assigned here.
            PasswordPolicy policy = new PasswordPolicy();
            policy.IsInitialized = true;
            policy.MinLength = Int32.Parse(this.txtMinLength.Text);
            policy.MaxLength = Int32.Parse(this.txtMaxLength.Text);
            policy.MaxRepeat = Int32.Parse(this.txtMaxRepeat.Text);
            // The form has no field for adjacency, so it always gets the same limit as MaxRepeat.
            policy.MaxAdjacent = policy.MaxRepeat;
            policy.AllowLowercase = this.ckAllowLowercase.Checked;
            policy.AllowUppercase = this.ckAllowUppercase.Checked;
            policy.AllowNumeric = this.ckAllowNumeric.Checked;
            if (this.ckAllowNumeric.Checked)
            {
                policy.NumericMinOccurrence = Int32.Parse(this.txtNumMinOccurrences.Text);
                policy.NumericMaxOccurrence = Int32.Parse(this.txtNumMaxOccurrences.Text);
                // No control sets where digits may appear, so enabling numerics always allows them
                // at both the start and the end.
                policy.NumericCanStart = true;
                policy.NumericCanEnd = true;
            }

            policy.AllowSpecial = this.ckAllowSpecial.Checked;
            if (this.ckAllowSpecial.Checked)
            {
                policy.SpecialMinOccurrence = Int32.Parse(this.txtSpecialMinOccurrences.Text);
                policy.SpecialMaxOccurrence = Int32.Parse(this.txtSpecialMaxOccurrences.Text);
                policy.SpecialCanStart = true;
                policy.SpecialCanEnd = true;
                // The list is stored trimmed, which is the same length ValidateSettings_Repeat
                // counted.
                policy.SpecialCharacters = this.txtSpecialCharacterList.Text.Trim();
            }


            // The policy is wrapped in a new configuration object on which only PasswordPolicy is
            // set.
            SystemConfiguration systemConfiguration = new SystemConfiguration();
            systemConfiguration.PasswordPolicy = policy;

            ModifySystemConfigurationRequest request = new ModifySystemConfigurationRequest();
            request.SystemConfiguration = systemConfiguration;


            RequestResult r = AdminFrame.WebService.ExecuteRequest(request);
            if (r.Succeeded)
            {
                GuiHelper.ShowMessage(GuiHelper.GetString("Admin.Common~SaveSuccess"), labelMessage);
            }
            else
            {
                // The service's error text is appended directly after the localized save-failure
                // text, with no separator added.
                GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.Common~SaveFail") + r.ErrorMessage, labelMessage);
            }


            // Runs whether or not the save succeeded. Text left in the box while special
            // characters are off is replaced by the default list, which matches what LoadSettings
            // shows.
            if (!this.ckAllowSpecial.Checked)
            {
                this.txtSpecialCharacterList.Text = DEFAULT_SPECIAL_CHARS;
            }
        }
        #endregion


        #region ValidateSettings
        /// <summary>
        /// Run against a list of validation points
        /// </summary>
        /// <returns></returns>
        private bool ValidateSettings()
        {
            // Determine which fields are required for validation
            // Enabled=false means we don't care about this validator
            // Enabled=true means this validator will be used in the validation process
            this.requireNumMinOccurrences.Enabled = this.ckAllowNumeric.Checked;
            this.requireNumMaxOccurrences.Enabled = this.ckAllowNumeric.Checked;
            this.requireSpecialMinOccurrences.Enabled = this.ckAllowSpecial.Checked;
            this.requireSpecialMaxOccurrences.Enabled = this.ckAllowSpecial.Checked;
            // The special list is required only when special characters are allowed, just like the
            // two special occurrence fields above.
            this.requireSpecialCharacterList.Enabled = this.ckAllowSpecial.Checked;


            // Run Microsoft validators (textboxes)
            if (!GuiHelper.ValidatePage(this.Page, this.labelMessage)) return false;

            // We cannot have all the group check boxes unchecked.  At least one rule must apply
            if (!this.ckAllowUppercase.Checked && !this.ckAllowLowercase.Checked && !this.ckAllowNumeric.Checked && !this.ckAllowSpecial.Checked)
            {
                // All four groups are off, so no character could ever be valid. The check stops
                // before any numeric comparisons.
                GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorNoGroup"), this.labelMessage);
                return false;
            }

            // Run settings checks
            if (!ValidateSettings_Length()) return false;
            // Runs only after the length checks pass, so by this point minLength is no greater
            // than maxLength and the occurrence limits are consistent.
            if (!ValidateSettings_Repeat()) return false;

            return true;
        }


        #region ValidateSettings_Length
        /// <summary>
        /// Compares the parsed length and occurrence fields in five steps, and the first violation
        /// shows its message and returns false. Each step parses its boxes again rather than
        /// sharing values.
        /// </summary>
        private bool ValidateSettings_Length()
        {
            // Retrieve values from textboxes
            int minLength = Int32.Parse(this.txtMinLength.Text);
            int maxLength = Int32.Parse(this.txtMaxLength.Text);
            int repeat = Int32.Parse(this.txtMaxRepeat.Text);



            // 1. ValidateSettings_MinMaxLength
            if (minLength > maxLength)
            {
                // For example, min 12 with max 8 fails here before any group check.
                GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorMinLength"), this.labelMessage);
                return false;
            }



            // 2. ValidateSettings_NumMinMaxLength
            if (this.ckAllowNumeric.Checked)
            {
                // These boxes are parsed only when numerics are allowed, because their validators
                // are disabled otherwise and the text may be empty.
                int numMinOccurrences = Int32.Parse(this.txtNumMinOccurrences.Text);
                int numMaxOccurrences = Int32.Parse(this.txtNumMaxOccurrences.Text);

                // Numeric min must not be greater than numeric max
                if (numMinOccurrences > numMaxOccurrences)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorNumMinLength"), this.labelMessage);
                    return false;
                }

                // Numeric min cannot be greater than the entire password max
                if (numMinOccurrences > maxLength)
                {
                    // For example, max length 8 with a numeric minimum of 9 fails here. A numeric
                    // min/max pair of 9/9 gets past the first check but fails this one.
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorNumMinLength2"), this.labelMessage);
                    return false;
                }

                // Numeric max cannot be greater than the entire password max
                if (numMaxOccurrences > maxLength)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorNumMaxLength"), this.labelMessage);
                    return false;
                }
            }



            // 3. ValidateSettings_SpecialMinMaxLength
            if (this.ckAllowSpecial.Checked)
            {
                // Same three checks as the numeric block, applied to the special-character
                // occurrence fields.
                int specialMinOccurrences = Int32.Parse(this.txtSpecialMinOccurrences.Text);
                int specialMaxOccurrences = Int32.Parse(this.txtSpecialMaxOccurrences.Text);

                // Special min must not be greater than special max
                if (specialMinOccurrences > specialMaxOccurrences)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorSpecialMinLength"), this.labelMessage);
                    return false;
                }

                // Special min cannot be greater than the entire password max
                if (specialMinOccurrences > maxLength)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorSpecialMinLength2"), this.labelMessage);
                    return false;
                }

                // Special max cannot be greater than the entire password max
                if (specialMaxOccurrences > maxLength)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorSpecialMaxLength"), this.labelMessage);
                    return false;
                }
            }



            // 4. ValidateSettings_NumSpecialMinMaxLength
            if (this.ckAllowSpecial.Checked && this.ckAllowNumeric.Checked)
            {
                // Runs only when both groups are on, and their fields were already checked one
                // group at a time above. Example: min length 8, numeric min 3 and special min 6
                // gives 9 > 8, which fails.
                int minNumeric = Int32.Parse(this.txtNumMinOccurrences.Text);
                int minSpecial = Int32.Parse(this.txtSpecialMinOccurrences.Text);
                int maxNumeric = Int32.Parse(this.txtNumMaxOccurrences.Text);
                int maxSpecial = Int32.Parse(this.txtSpecialMaxOccurrences.Text);

                // Special + Numeric min cannot be greater than the entire password min
                if ((minNumeric + minSpecial) > minLength)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorNumAndSpecialMin"), this.labelMessage);
                    return false;
                }

                // Special + Numeric max cannot be greater than the entire password max
                if ((maxNumeric + maxSpecial) > maxLength)
                {
                    // Example: max length 10, numeric max 6 and special max 5 gives 11 > 10, which
                    // fails even though each limit alone fits.
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorNumAndSpecialMax"), this.labelMessage);
                    return false;
                }
            }



            // 5. ValidateSettings_SumMinMaxLength
            if (!this.ckAllowUppercase.Checked && !this.ckAllowLowercase.Checked)
            {
                // Reached only when no letters are allowed, so digits and special characters must
                // make up the whole password. Example: numeric 2..4 and special 2..4 require min
                // length 4 and max length 8 exactly.
                int sumMin = 0;
                int sumMax = 0;

                if (this.ckAllowNumeric.Checked)
                {
                    sumMin += Int32.Parse(this.txtNumMinOccurrences.Text);
                    sumMax += Int32.Parse(this.txtNumMaxOccurrences.Text);
                }
                if (this.ckAllowSpecial.Checked)
                {
                    sumMin += Int32.Parse(this.txtSpecialMinOccurrences.Text);
                    sumMax += Int32.Parse(this.txtSpecialMaxOccurrences.Text);
                }

                // Sum of the minimum values must match the password minimum 1:1
                if (sumMin != minLength)
                {
                    // If only one of the two groups is allowed, its own minimum must equal the
                    // password minimum.
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorSumMin"), this.labelMessage);
                    return false;
                }
                // Sum of the maximum values must match the password maximum 1:1
                if (sumMax != maxLength)
                {
                    GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorSumMax"), this.labelMessage);
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region ValidateSettings_Repeat
        /// <summary>
        /// Checks that the checked groups, each character used up to maxRepeat + 1 times, can fill
        /// a password of the minimum length. Otherwise it reports a value computed from the group
        /// size.
        /// </summary>
        private bool ValidateSettings_Repeat()
        {
            // Build the checkbox count for the possible number of groups
            int groupCheckBoxCount = 0;
            if (this.ckAllowUppercase.Checked) groupCheckBoxCount = groupCheckBoxCount + UPPERCASE_COUNT;
            if (this.ckAllowLowercase.Checked) groupCheckBoxCount = groupCheckBoxCount + LOWERCASE_COUNT;
            if (this.ckAllowNumeric.Checked) groupCheckBoxCount = groupCheckBoxCount + NUMERIC_COUNT;
            // The special group size is the trimmed character count of the list as typed, so a
            // character listed twice counts twice.
            if (this.ckAllowSpecial.Checked) groupCheckBoxCount = groupCheckBoxCount + this.txtSpecialCharacterList.Text.Trim().Length;



            int minimum = Int32.Parse(this.txtMinLength.Text);
            int maxRepeat = Int32.Parse(this.txtMaxRepeat.Text);
            // Example: lowercase only (26) with maxRepeat 1 gives count 52, so any minimum length
            // up to 52 passes.
            int count = (maxRepeat + 1) * groupCheckBoxCount;


            // In order to hit the minimum number of characters: 
            // (count) * x >= minimum
            if (count < minimum)
            {
                // Example: digits only (10), maxRepeat 0 and minimum 12 gives count 10 < 12, so
                // maxValue = 12 / 10 = 1.
                int maxValue = (minimum / groupCheckBoxCount);

                // Integer division is lowered by one when the minimum divides evenly. With digits
                // only and minimum 20, 20 / 10 = 2 with remainder 0, so maxValue becomes 1; with
                // minimum 12 the remainder is 2, so it stays 1.
                if ((minimum % groupCheckBoxCount) == 0) maxValue--;

                // The computed number replaces the $NUM token in the localized message.
                GuiHelper.ShowErrorMessage(GuiHelper.GetString("Admin.PasswordComplexity~ErrorRepeat").Replace("$NUM", maxValue.ToString()), this.labelMessage);
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #region Init
        protected override void OnInit(EventArgs e)
        {

            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, and its body is empty.
            base.OnInit(e);

            // Runs during init on every request, before Page_Load sets the button's localized
            // text.
            GuiHelper.AnimateButton(this.btSubmit);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion


    }
}
