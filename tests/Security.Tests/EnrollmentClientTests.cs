/*
 * Walks through the end-user enrolment page over HTTP, answering each question shown with the
 * answer WebServiceTests gives for that text. Url builds the page address for a user, Question
 * reads the question label from the HTML, Settings switches the console's e-mail requirement, and
 * Asked collects every question a user is shown. Tests that change the e-mail settings or add
 * questions reverse those changes in finally blocks, so later tests do not see them.
 */
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The end-user enrolment page, over HTTP as a user goes through it, against the running
    /// Enrollment service.
    /// </summary>
    public class EnrollmentClientTests
    {
        private static string Url(string user)
        {
            // The user name goes into the query string as given.
            return WebServiceTests.BaseUrl + "/enrollmentclient/EnrollUser.aspx?user=" + user;
        }

        private static string Question(WebForm page)
        {
            // Takes the text of the labelQuestion element and decodes HTML entities so that it
            // matches the stored question text. It gives empty text when the label is absent.
            return HttpUtility.HtmlDecode(Regex.Match(page.Html, "id=\"labelQuestion\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        [Fact]
        public void AUserEnrolsAnsweringTheRequiredQuestionsAndSkippingAnOptionalOne()
        {
            WebServiceTests.EnsureQuestions();
            AdminSvc.SystemQuestion[] questions = (AdminSvc.SystemQuestion[])WebServiceTests.Run(new AdminSvc.QuestionsInfoRequest { Item = new AdminSvc.QuestionSearchByRequired { Required = false } });
            // An enabled optional question is needed for a skip button to appear. It is added only
            // when none with this text is enabled.
            if (!System.Array.Exists(questions, q => q.Status == AdminSvc.QuestionStatus.Enabled && q.QuestionText == "Favourite colour?"))
            {
                WebServiceTests.Run(new AdminSvc.AddQuestionRequest { Question = new AdminSvc.SystemQuestion {
                    GUID = System.Guid.NewGuid(), QuestionText = "Favourite colour?", Language = "", Required = false, Status = AdminSvc.QuestionStatus.Enabled,
                    AnswerSource = AdminSvc.AnswerSource.UserSupplied, CorrectResponseWeight = 5, WrongResponseWeight = -5, MinLength = 1 } });
            }
            // The address is filled in before starting, in case the settings require one.
            WebForm page = WebForm.Get(Url("hana")).Set("txtEmail", "hana@example.org").Post("btStart");
            bool skipped = false;
            // Stops after at most 20 pages, so a flow that never finishes cannot loop forever.
            for (int i = 0; i < 20 && !page.Text.Contains("You are enrolled."); i++)
            {
                // The order of the checks matters. An optional-questions page is passed first, the
                // first optional question is skipped once, later optional questions are skipped
                // all at once if that is offered, and any other page is answered and confirmed.
                if (page.Html.Contains("name=\"btOptionalNext\""))
                    page = page.Post("btOptionalNext");
                else if (page.Html.Contains("name=\"btSkip\"") && !skipped)
                {
                    page = page.Post("btSkip");
                    skipped = true;
                }
                else if (page.Html.Contains("name=\"btSkipAll\""))
                    page = page.Post("btSkipAll");
                else
                {
                    string answer = WebServiceTests.Answer(Question(page));
                    page = page.Set("txtAnswer", answer).Set("txtConfirm", answer).Post("btNext");
                }
            }
            // The last page's text is the failure message, to show where the enrolment stopped.
            Assert.True(page.Text.Contains("You are enrolled."), page.Text);
            // skipped shows that an optional question was offered and passed over.
            Assert.True(skipped);

            WebForm users = WebForm.Get(ConsoleTests.Page("users.aspx")).Set("lbShowEnrollType", "0").Post("btSearch");
            Assert.Contains(">hana</a>", users.Html);
        }

        /// <summary>
        /// Saves the e-mail requirement and its pattern through the console settings page, and
        /// fails the test unless the save is confirmed.
        /// </summary>
        private static WebForm Settings(bool required, string format)
        {
            WebForm page = WebForm.Get(ConsoleTests.Page("settings.aspx")).Set("ckRequireUserEmail", required ? "on" : null).Set("txtUserEmailFormat", format);
            Assert.Contains("Save success", page.Post("btSubmit").Text);
            return page;
        }

        [Fact]
        public void TheEmailSettingsAreApplied()
        {
            WebServiceTests.EnsureQuestions();
            // The pattern accepts addresses at one domain only.
            Settings(true, "[^@]+@example\\.org");
            try
            {
                WebForm page = WebForm.Get(Url("kim"));
                // When an address is required, the page must not show the optional label.
                Assert.DoesNotContain("(optional)", page.Text);
                Assert.Contains("Enter your e-mail address.", page.Post("btStart").Text);
                // Each post reuses the same form with a different address: missing, at the wrong
                // domain, then matching. The matching one must reach the first question.
                Assert.Contains("not in the format", page.Set("txtEmail", "x@other.net").Post("btStart").Text);
                Assert.Contains("id=\"labelQuestion\"", page.Set("txtEmail", "kim@example.org").Post("btStart").Html);
            }
            finally
            {
                // Restores the defaults even when an assertion fails, so that later enrolments are
                // not asked for an address.
                Settings(false, "");
            }
            // With the defaults back, the address is optional and starting without one goes
            // straight to a question.
            WebForm optional = WebForm.Get(Url("lea"));
            Assert.Contains("(optional)", optional.Text);
            Assert.Contains("id=\"labelQuestion\"", optional.Post("btStart").Html);
        }

        /// <summary>
        /// The questions the enrolment page asks the user, required and optional.
        /// </summary>
        private static string Asked(string user)
        {
            // Answers each question with its known answer and the same confirmation, recording the
            // question text followed by a bar. Optional-question pages are passed without
            // recording anything.
            WebForm page = WebForm.Get(Url(user)).Post("btStart");
            string asked = "";
            for (int i = 0; i < 20 && !page.Text.Contains("You are enrolled."); i++)
            {
                if (page.Html.Contains("name=\"btOptionalNext\""))
                {
                    page = page.Post("btOptionalNext");
                    continue;
                }
                string question = Question(page);
                asked += question + "|";
                page = page.Set("txtAnswer", WebServiceTests.Answer(question)).Set("txtConfirm", WebServiceTests.Answer(question)).Post("btNext");
            }
            return asked;
        }

        [Fact]
        public void TheQuestionsAllowAndDenyListsAreApplied()
        {
            WebServiceTests.EnsureQuestions();
            AdminSvc.SSPRAcl[] domain = (AdminSvc.SSPRAcl[])WebServiceTests.Run(new AdminSvc.AclInfoRequest { Item = new AdminSvc.AclSearchForAllDomain() });
            AdminSvc.SSPRAcl alice = Assert.Single(domain, acl => acl.Description == "alice");
            AdminSvc.SSPRAcl bob = Assert.Single(domain, acl => acl.Description == "bob");
            // The entries are given their types before they are stored below: alice is denied the
            // first question and bob is allowed the second.
            alice.AceType = AdminSvc.AceType.Deny;
            bob.AceType = AdminSvc.AceType.Allow;
            AdminSvc.SystemQuestion denied = new AdminSvc.SystemQuestion { GUID = System.Guid.NewGuid(), QuestionText = "Not for alice?", Language = "", Required = false,
                Status = AdminSvc.QuestionStatus.Enabled, AnswerSource = AdminSvc.AnswerSource.UserSupplied, CorrectResponseWeight = 5, WrongResponseWeight = -5, MinLength = 1 };
            AdminSvc.SystemQuestion allowed = new AdminSvc.SystemQuestion { GUID = System.Guid.NewGuid(), QuestionText = "Only for bob?", Language = "", Required = false,
                Status = AdminSvc.QuestionStatus.Enabled, AnswerSource = AdminSvc.AnswerSource.UserSupplied, CorrectResponseWeight = 5, WrongResponseWeight = -5, MinLength = 1 };
            WebServiceTests.Run(new AdminSvc.AddQuestionRequest { Question = denied });
            WebServiceTests.Run(new AdminSvc.AddQuestionRequest { Question = allowed });
            WebServiceTests.Run(new AdminSvc.AddQuestionAclRequest { GUID = denied.GUID.ToString(), Acl = new[] { alice } });
            WebServiceTests.Run(new AdminSvc.AddQuestionAclRequest { GUID = allowed.GUID.ToString(), Acl = new[] { bob } });
            try
            {
                // alice must see neither extra question, since one denies her and the other allows
                // only bob. A base question is still asked, so her list is not simply empty.
                string asked = Asked("alice");
                Assert.DoesNotContain("Not for alice?", asked);
                Assert.DoesNotContain("Only for bob?", asked);
                Assert.Contains("Name of your first pet?", asked);
                // bob is on no deny list and is the one allowed entry, so he sees both questions.
                asked = Asked("bob");
                Assert.Contains("Not for alice?", asked);
                Assert.Contains("Only for bob?", asked);
            }
            finally
            {
                // The questions are disabled rather than deleted, so they stop being offered in
                // later tests.
                foreach (AdminSvc.SystemQuestion question in new[] { denied, allowed })
                {
                    question.Status = AdminSvc.QuestionStatus.Disabled;
                    WebServiceTests.Run(new AdminSvc.ModifyQuestionRequest { Question = question });
                }
            }
        }

        [Fact]
        public void AnEnrolmentCanBeCanceled()
        {
            WebServiceTests.EnsureQuestions();
            // Cancels right after starting, before any answer is given.
            WebForm page = WebForm.Get(Url("ivo")).Post("btStart").Post("btCancel");
            Assert.Contains("The enrolment was canceled.", page.Text);
            // No enrolment may be stored for the user who canceled.
            Assert.False(WebServiceTests.Reset(null).IsEnrolled("ivo"));
        }

        [Fact]
        public void AnAnswerAndAConfirmationThatDifferAreRefused()
        {
            WebServiceTests.EnsureQuestions();
            WebForm page = WebForm.Get(Url("jon")).Post("btStart");
            // Remembered so that the same question can be checked after the refusal.
            string question = Question(page);
            page = page.Set("txtAnswer", "one").Set("txtConfirm", "two").Post("btNext");
            Assert.Contains("The answer and its confirmation differ.", page.Text);
            Assert.Equal(question, Question(page));
        }
    }
}
