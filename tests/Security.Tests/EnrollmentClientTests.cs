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
            return WebServiceTests.BaseUrl + "/enrollmentclient/EnrollUser.aspx?user=" + user;
        }

        private static string Question(WebForm page)
        {
            return HttpUtility.HtmlDecode(Regex.Match(page.Html, "id=\"labelQuestion\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        [Fact]
        public void AUserEnrolsAnsweringTheRequiredQuestionsAndSkippingAnOptionalOne()
        {
            WebServiceTests.EnsureQuestions();
            AdminSvc.SystemQuestion[] questions = (AdminSvc.SystemQuestion[])WebServiceTests.Run(new AdminSvc.QuestionsInfoRequest { Item = new AdminSvc.QuestionSearchByRequired { Required = false } });
            if (questions.Length == 0)
            {
                WebServiceTests.Run(new AdminSvc.AddQuestionRequest { Question = new AdminSvc.SystemQuestion {
                    GUID = System.Guid.NewGuid(), QuestionText = "Favourite colour?", Language = "", Required = false, Status = AdminSvc.QuestionStatus.Enabled,
                    AnswerSource = AdminSvc.AnswerSource.UserSupplied, CorrectResponseWeight = 5, WrongResponseWeight = -5, MinLength = 1 } });
            }
            WebForm page = WebForm.Get(Url("hana")).Set("txtEmail", "hana@example.org").Post("btStart");
            bool skipped = false;
            for (int i = 0; i < 20 && !page.Text.Contains("You are enrolled."); i++)
            {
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
            Assert.True(page.Text.Contains("You are enrolled."), page.Text);
            Assert.True(skipped);

            WebForm users = WebForm.Get(ConsoleTests.Page("users.aspx")).Set("lbShowEnrollType", "0").Post("btSearch");
            Assert.Contains(">hana</a>", users.Html);
        }

        [Fact]
        public void AnEnrolmentCanBeCanceled()
        {
            WebServiceTests.EnsureQuestions();
            WebForm page = WebForm.Get(Url("ivo")).Post("btStart").Post("btCancel");
            Assert.Contains("The enrolment was canceled.", page.Text);
            Assert.False(WebServiceTests.Reset(null).IsEnrolled("ivo"));
        }

        [Fact]
        public void AnAnswerAndAConfirmationThatDifferAreRefused()
        {
            WebServiceTests.EnsureQuestions();
            WebForm page = WebForm.Get(Url("jon")).Post("btStart");
            string question = Question(page);
            page = page.Set("txtAnswer", "one").Set("txtConfirm", "two").Post("btNext");
            Assert.Contains("The answer and its confirmation differ.", page.Text);
            Assert.Equal(question, Question(page));
        }
    }
}
