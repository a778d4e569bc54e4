/*
 * Exercises the reset page as HTML forms. WebForm fetches a page, sets fields and posts a button,
 * and the tests read the page that comes back and the accounts file the service changes. Account
 * enrols a user and appends a locked account line. AnswerAll submits the user name and answers
 * until no answer box remains. The tests then choose reset or unlock and check that user's line.
 * The policy test raises the minimum length and restores 8 in finally.
 */
using System.IO;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The end-user reset page, over HTTP as a user goes through it, against the running
    /// PasswordReset service and the NT service stand-in.
    /// </summary>
    public class ResetClientTests
    {
        private static readonly string Url = WebServiceTests.BaseUrl + "/resetclient/default.aspx";

        /// <summary>
        /// An enrolled user whose account the NT service stand-in knows, locked.
        /// </summary>
        private static void Account(string name)
        {
            WebServiceTests.Enrol(name);
            // Line format is name, password and lock flag, separated by tabs; 1 marks the account
            // locked.
            File.AppendAllText(WebServiceTests.Accounts, name + "\tOld-pass1\t1\n");
        }

        /// <summary>
        /// Returns the first line for the exact name, or null.
        /// </summary>
        private static string Line(string name)
        {
            foreach (string line in File.ReadAllLines(WebServiceTests.Accounts))
                if (line.StartsWith(name + "\t"))
                    return line;
            return null;
        }

        /// <summary>
        /// Answers every question the page asks until it offers the next step.
        /// </summary>
        private static WebForm AnswerAll(string name, bool correctly)
        {
            WebForm page = WebForm.Get(Url).Set("txtUsername", name).Post("btOK");
            // At most 30 rounds, so a page that keeps showing the answer box cannot loop forever.
            for (int i = 0; i < 30 && page.Html.Contains("id=\"txtAnswer\""); i++)
            {
                // Takes the question text from the labelQuestion element and decodes HTML entities
                // so it matches the keys of the answer table.
                string question = System.Text.RegularExpressions.Regex.Match(page.Html, "id=\"labelQuestion\"[^>]*>([^<]*)<").Groups[1].Value;
                page = page.Set("txtAnswer", correctly ? WebServiceTests.Answer(System.Web.HttpUtility.HtmlDecode(question)) : "wrong").Post("btAnswer");
            }
            return page;
        }

        [Fact]
        public void AUserResetsThePassword()
        {
            Account("erik");
            WebForm page = AnswerAll("erik", true);
            // Once every answer is right, the page offers the choice between reset and unlock.
            Assert.Contains("What do you want to do?", page.Text);
            page = page.Post("btNext");
            page = page.Set("txtNewPassword", "Brand-new1").Set("txtConfirmPassword", "Brand-new1").Post("btResetPassword");
            Assert.Contains("Your password was reset.", page.Text);
            // The password is replaced and the lock flag drops to 0.
            Assert.Equal("erik\tBrand-new1\t0", Line("erik"));
        }

        /// <summary>
        /// Saves the password policy on the console: the minimum length given, both cases and at
        /// least one digit.
        /// </summary>
        private static void Policy(string minLength)
        {
            WebForm page = WebForm.Get(ConsoleTests.Page("passwordPolicy.aspx"));
            page.Set("txtMinLength", minLength).Set("txtMaxLength", "64").Set("txtMaxRepeat", "3").Set("ckAllowUppercase", "on").Set("ckAllowLowercase", "on")
                .Set("ckAllowNumeric", "on").Set("txtNumMinOccurrences", "1").Set("txtNumMaxOccurrences", "10").Set("ckAllowSpecial", null);
            Assert.Contains("Save success", page.Post("btSubmit").Text);
        }

        [Fact]
        public void APasswordThatBreaksThePolicyIsRefused()
        {
            Account("hal");
            Policy("10");
            try
            {
                WebForm page = AnswerAll("hal", true).Post("btNext");
                // "shrt674" has 7 characters, below the minimum of 10 set above, so the service
                // refuses it.
                page = page.Set("txtNewPassword", "shrt674").Set("txtConfirmPassword", "shrt674").Post("btResetPassword");
                Assert.Contains("It may not meet the password rules.", page.Text);
                // The refused reset leaves the old password and the lock flag 1.
                Assert.Equal("hal\tOld-pass1\t1", Line("hal"));
            }
            finally
            {
                Policy("8");
            }
        }

        [Fact]
        public void AUserUnlocksTheAccount()
        {
            Account("fay");
            // Choosing the unlock radio button skips the password step.
            WebForm page = AnswerAll("fay", true).Set("resetOrUnlock", "rbUnlockAccount").Post("btNext");
            Assert.Contains("Your account was unlocked.", page.Text);
            // Unlocking clears the flag but keeps the old password.
            Assert.Equal("fay\tOld-pass1\t0", Line("fay"));
        }

        [Fact]
        public void WrongAnswersAskTheNextQuestionAndEndInLockOut()
        {
            Account("gil");
            // A single wrong answer does not end the interview; the page asks another question.
            WebForm page = WebForm.Get(Url).Set("txtUsername", "gil").Post("btOK").Set("txtAnswer", "wrong").Post("btAnswer");
            Assert.Contains("Answer the next question.", page.Text);
            page = AnswerAll("gil", false);
            Assert.Contains("is locked out of password reset", page.Text);
            // The lockout shown on the page is also recorded by the reset service.
            Assert.True(WebServiceTests.Reset(null).IsLockedOut("gil"));
        }

        [Fact]
        public void AnEmptyUserNameIsAskedFor()
        {
            WebForm page = WebForm.Get(Url).Set("txtUsername", "").Post("btOK");
            Assert.Contains("Enter your user name.", page.Text);
            // No question is shown while the name is empty.
            Assert.DoesNotContain("id=\"txtAnswer\"", page.Html);
        }
    }
}
