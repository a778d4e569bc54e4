/*
 * Drives the admin console's question, user and record pages by HTTP form posts, then checks each
 * outcome through the Administration and Reset services as well as through the returned HTML. Page
 * builds the console URL. Click replays an ASP.NET link postback by naming its control in
 * __EVENTTARGET, and LinkTo finds that control name in the page by the link's visible text. Each
 * test relies on users it enrols itself and on the records those enrolments create, so its steps
 * must run in the order written.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The admin console's pages over the data users make: questions, users, and the enrolment
    /// and reset records.
    /// </summary>
    public class ConsoleRecordsTests
    {
        /// <summary>
        /// Delegates so that both console test classes build page URLs the same way.
        /// </summary>
        private static string Page(string page)
        {
            return ConsoleTests.Page(page);
        }

        private static WebForm Click(WebForm page, string target)
        {
            // No button is posted, so the postback is identified only by __EVENTTARGET, as ASP.NET
            // does for links that call __doPostBack.
            return page.Set("__EVENTTARGET", target).Post(null);
        }

        private static string LinkTo(WebForm page, string text)
        {
            // Captures the first argument of the __doPostBack call whose anchor text is exactly
            // the given text. The quotes arrive HTML-encoded as &#39;, so the name stops at the
            // first ampersand. The text is escaped, so the question mark in a question's text
            // matches literally.
            Match link = Regex.Match(page.Html, "__doPostBack\\(&#39;([^&]*)&#39;[^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(link.Success, "no link to " + text);
            return link.Groups[1].Value;
        }

        /// <summary>
        /// Looks up a question by its exact text among all stored questions. It returns null when
        /// none matches, so a caller reading .GUID then fails with a NullReferenceException.
        /// </summary>
        private static AdminSvc.SystemQuestion Question(string text)
        {
            return ((AdminSvc.SystemQuestion[])WebServiceTests.Run(new AdminSvc.QuestionsInfoRequest { Item = new AdminSvc.QuestionSearchForAll() }))
                .FirstOrDefault(q => q.QuestionText == text);
        }

        [Fact]
        public void QuestionsAreCreatedModifiedAndCloned()
        {
            WebForm page = WebForm.Get(Page("questions.aspx")).Post("btNewQuestion");
            page = page.Set("txtQuestionText", "Name of your first teacher?").Set("txtCorrectWeight", "3").Set("txtWrongWeight", "-3")
                .Set("ckEnabled", "on").Set("ckRequired", null).Set("txtMinLength", "1").Post("btSubmit");
            Assert.Contains("Name of your first teacher?", page.Text);
            // Saving a question also shows the summary of required-question points on the list.
            Assert.Matches("Total points of the required questions: [0-9]+ \\(success level: [0-9]+\\)", page.Text);
            Guid guid = Question("Name of your first teacher?").GUID;

            page = Click(page, LinkTo(page, "Name of your first teacher?"));
            Assert.Equal("Name of your first teacher?", page.Fields[page.Name("txtQuestionText")]);
            // With CloneQuestion False the edit is made in place, so the GUID read before must be
            // unchanged.
            page = page.Set("txtQuestionText", "Name of your favourite teacher?").Set("CloneQuestion", "False").Post("btSubmit");
            Assert.Contains("Name of your favourite teacher?", page.Text);
            Assert.Equal(guid, Question("Name of your favourite teacher?").GUID);

            page = Click(page, LinkTo(page, "Name of your favourite teacher?"));
            // With CloneQuestion True the edit is stored as a new question with its own GUID, and
            // the source question is left disabled.
            page = page.Set("txtQuestionText", "Name of your last teacher?").Set("CloneQuestion", "True").Post("btSubmit");
            AdminSvc.SystemQuestion copy = Question("Name of your last teacher?");
            Assert.NotEqual(guid, copy.GUID);
            Assert.Equal(AdminSvc.QuestionStatus.Disabled, Question("Name of your favourite teacher?").Status);

            // No question text is set here, so the save must fail validation.
            page = WebForm.Get(Page("questions.aspx")).Post("btNewQuestion").Set("txtCorrectWeight", "3").Set("txtWrongWeight", "-3").Post("btSubmit");
            Assert.Contains("Enter question text", page.Text);

            // A link to a question no longer stored brings back the list.
            page = WebForm.Get(Page("questions.aspx"));
            Assert.Contains("Name of your last teacher?", Click(page, "{" + Guid.NewGuid() + "}").Text);
        }

        [Fact]
        public void UsersAreFoundLockedUnlockedExportedAndDeleted()
        {
            WebServiceTests.Enrol("carl");
            WebForm page = WebForm.Get(Page("users.aspx")).Set("lbShowEnrollType", "0").Post("btSearch");
            string link = LinkTo(page, "carl");

            page = Click(page, link);
            // The details page must show carl as enrolled.
            Assert.Contains("Yes", page.Text);
            Assert.Contains("Enrolled", page.Text);
            // Lock and unlock are checked through the Reset service rather than the page, so the
            // stored state is what is tested.
            page = page.Post("btLock");
            Assert.True(WebServiceTests.Reset(null).IsLockedOut("carl"));
            page = page.Post("btUnlock");
            Assert.False(WebServiceTests.Reset(null).IsLockedOut("carl"));

            // The export uses the name filter car, a prefix of carl, and the output puts names in
            // double quotes.
            page = WebForm.Get(Page("users.aspx")).Set("lbShowEnrollType", "0").Set("txtUsernameFilter", "car");
            Assert.Contains("\"carl\"", page.Post("btExport").Html);

            page = WebForm.Get(Page("users.aspx")).Set("lbShowEnrollType", "0").Post("btSearch");
            // Each result row has a checkbox named by the user in braces. Ticking carl's box and
            // deleting must remove both the link and the enrolment.
            page = page.Set("{carl}", "on").Post("btDelete");
            Assert.DoesNotContain(">carl</a>", page.Html);
            Assert.False(WebServiceTests.Reset(null).IsEnrolled("carl"));
        }

        [Fact]
        public void RecordsAreListedExportedAndDeletedByDate()
        {
            WebServiceTests.Enrol("dora");
            // The cookie container keeps one session across the start and cancel calls, so the
            // cancel ends the reset that was just started.
            ResetSvc.PasswordReset reset = WebServiceTests.Reset(new System.Net.CookieContainer());
            Assert.True(reset.resetPasswordStart(new ResetSvc.ResetStartRequest { Label = "dora", IPAddress = "10.9.8.7", Language = "" }).Succeeded);
            reset.resetUserCancel();

            // Before anything is deleted, both record lists must show dora.
            Assert.Contains("dora", WebForm.Get(Page("enrollments.aspx")).Post("btSubmit").Text);
            Assert.Contains("dora", WebForm.Get(Page("resets.aspx")).Post("btSubmit").Text);

            Assert.Contains("10.9.8.7", WebForm.Get(Page("manageResets.aspx")).Post("btSubmit").Html);
            Assert.Contains("\"dora\"", WebForm.Get(Page("manageEnrollments.aspx")).Post("btSubmit").Html);

            string today = DateTime.Now.ToShortDateString();
            // An end date two days back must be refused as earlier than the start date.
            WebForm page = WebForm.Get(Page("manageResets.aspx")).Set("txtEndDate", DateTime.Now.AddDays(-2).ToShortDateString()).Set("rbExport", null).Set("action", "rbDelete");
            Assert.Contains("The end date is before the start date.", page.Post("btSubmit").Text);

            // With the dates left as the page gives them, the delete must cover dora's records, so
            // afterwards neither list shows her.
            Assert.Contains("The records were deleted.", WebForm.Get(Page("manageResets.aspx")).Set("action", "rbDelete").Post("btSubmit").Text);
            Assert.Contains("The records were deleted.", WebForm.Get(Page("manageEnrollments.aspx")).Set("action", "rbDelete").Post("btSubmit").Text);
            Assert.DoesNotContain("dora", WebForm.Get(Page("resets.aspx")).Post("btSubmit").Text);
            Assert.DoesNotContain("dora", WebForm.Get(Page("enrollments.aspx")).Post("btSubmit").Text);
        }
    }
}
