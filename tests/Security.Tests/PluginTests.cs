/*
 * Drives the running web services through their client proxies to check the account-file connector
 * and the answer-file validator loaded from the site's WebServices folder. The tests read and
 * append to the plugins' text files under Site, and check results in the accounts file from
 * WebServiceTests. Each test first selects its connector or adds its question through the admin
 * service. In finally, it clears the connector or disables the question so that later tests run
 * without the plugin. ResetWith is the reset loop the connector and validator tests share.
 */
using System;
using System.IO;
using System.Net;
using Xunit;
using static Security.Tests.WebServiceTests;

namespace Security.Tests
{
    /// <summary>
    /// The connector and validator stand-ins (stubs/) as the running services load them.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// Site is the site/WebServices folder beside the directory holding the accounts file; the
        /// plugins keep their text files below it.
        /// </summary>
        private static readonly string Site = Path.Combine(Path.GetDirectoryName(Accounts ?? ""), "site", "WebServices");

        /// <summary>
        /// Answers the reset questions until none is offered; the interview's state then.
        /// </summary>
        private static ResetSvc.ResetState ResetWith(string user, Func<ResetSvc.SystemQuestion, string> answer)
        {
            // A fresh cookie container keeps every later call in the same service session.
            ResetSvc.PasswordReset reset = Reset(new CookieContainer());
            ResetSvc.ResetOperationResult start = reset.resetPasswordStart(new ResetSvc.ResetStartRequest { Label = user, IPAddress = "", Language = "" });
            Assert.True(start.Succeeded, start.Item as string);
            // Keeps asking for a question until the service reports failure, which ends the
            // interview; each answer itself must be accepted.
            for (ResetSvc.ResetOperationResult next; (next = reset.resetUserQuestion(new ResetSvc.ResetNextQuestionRequest())).Succeeded; )
                Assert.True(reset.resetUserAnswer(new ResetSvc.ResetAnswerQuestionRequest { Answer = answer((ResetSvc.SystemQuestion)next.Item) }).Succeeded);
            ResetSvc.ResetState state = ((ResetSvc.ResetSessionData)reset.resetUserStatus().Item).ResetInterviewState;
            // Only a granted interview is finished, with the fixed new password "Changed-3"; a
            // declined one is just reported.
            if (state == ResetSvc.ResetState.Completed_Granted)
                Assert.True(reset.resetUserFinish(new ResetSvc.ResetFinishRequest { NewPassword = "Changed-3" }).Succeeded);
            return state;
        }

        [Fact]
        public void EnrolmentAndResetGoThroughTheSelectedConnector()
        {
            EnsureQuestions();
            AdminSvc.ConnectorInfo info = (AdminSvc.ConnectorInfo)Run(new AdminSvc.GetConnectorsRequest());
            // Available entries read "file|description".
            Assert.Contains("AccountConnector.dll|Account file connector", info.Available);
            Run(new AdminSvc.SetConnectorRequest { ConnectorFile = "AccountConnector.dll" });
            try
            {
                EnrollSvc.Enrollment enrollment = Enrollment(new CookieContainer());
                Assert.True(enrollment.StartEnrollment("carol", EnrollSvc.EnrollmentActivity.enroll, "", "").Succeeded);
                // Until the user has signed in to the connector, no question is offered.
                Assert.False(enrollment.GetNextQuestion().Succeeded);
                // The connector checks its own account password: "wrong" is refused, "Connect-1"
                // is accepted.
                Assert.False(enrollment.AuthenticateToConnector("carol", "wrong").Succeeded);
                Assert.True(enrollment.AuthenticateToConnector("carol", "Connect-1").Succeeded);
                for (EnrollSvc.EnrollmentOperation next; (next = enrollment.GetNextQuestion()).Succeeded; )
                {
                    EnrollSvc.SystemQuestion question = (EnrollSvc.SystemQuestion)next.Item;
                    Assert.True(enrollment.AnswerQuestion(new EnrollSvc.EnrollmentAnswer { GUID = question.GUID, Answer = Answer(question.QuestionText), IsSystemQuestion = true }).Succeeded);
                }
                Assert.True(enrollment.FinishEnrollment().Succeeded);
                Assert.True(Reset(null).IsEnrolled("carol"));
                // Enrolment also records the connector account in the connector's own file.
                Assert.Contains("carol\tConnect-1\t", File.ReadAllText(Path.Combine(Site, "Connectors", "AccountConnector.txt")));

                Assert.Equal(ResetSvc.ResetState.Completed_Declined, ResetWith("carol", q => "wrong"));
                Assert.Equal(ResetSvc.ResetState.Completed_Granted, ResetWith("carol", q => Answer(q.QuestionText)));
                // After the granted reset, the accounts file holds the new password with the lock
                // flag 0.
                Assert.Contains("carol\tChanged-3\t0", File.ReadAllText(Accounts));
            }
            finally
            {
                // An empty file name clears the selected connector.
                Run(new AdminSvc.SetConnectorRequest { ConnectorFile = "" });
            }
        }

        [Fact]
        public void TheConnectorChosenOnTheConsoleMakesTheEnrolmentPageAskForItsAccount()
        {
            EnsureQuestions();
            // Selects the connector through the console's form rather than the admin call; the
            // next line confirms the admin service sees the same choice.
            WebForm.Get(ConsoleTests.Page("connectors.aspx")).Set("cbConnectors", "AccountConnector.dll").Post("btSubmit");
            try
            {
                Assert.Equal("AccountConnector.dll", ((AdminSvc.ConnectorInfo)Run(new AdminSvc.GetConnectorsRequest())).Selected);
                // Starting enrolment for dave now shows the connector's description and asks for
                // its account before any question.
                WebForm page = WebForm.Get(BaseUrl + "/enrollmentclient/EnrollUser.aspx?user=dave").Post("btStart");
                Assert.Contains("Account file connector", page.Text);
                page = page.Set("txtUsername", "dave").Set("txtPassword", "wrong").Post("btAuthenticate");
                Assert.Contains("The connector's account name or password is wrong.", page.Text);
            }
            finally
            {
                Run(new AdminSvc.SetConnectorRequest { ConnectorFile = "" });
            }
        }

        [Fact]
        public void TheValidatorAcceptsAndRefusesAnExternalQuestionsAnswer()
        {
            EnsureQuestions();
            // Entries read "id|description". Assert.Single requires exactly one answer-file
            // validator, and the part before '|' is the identifier the question refers to.
            string validator = Assert.Single((string[])Run(new AdminSvc.ValidatorInfoRequest()), v => v.EndsWith("|Answer file validator")).Split('|')[0];
            // The answer comes from the validator, not the user. Its weights are +5 when right and
            // −25 when wrong.
            AdminSvc.SystemQuestion question = new AdminSvc.SystemQuestion
            {
                GUID = Guid.NewGuid(), QuestionText = "Badge number?", Language = "", Required = true, Status = AdminSvc.QuestionStatus.Enabled,
                AnswerSource = AdminSvc.AnswerSource.External, ExternalValidator = validator, CorrectResponseWeight = 5, WrongResponseWeight = -25, MinLength = 1
            };
            Run(new AdminSvc.AddQuestionRequest { Question = question });
            // Validator lines are user, question GUID and expected answer, separated by tabs.
            File.AppendAllText(Path.Combine(Site, "Validators", "AnswerValidator.txt"), "dave\t" + question.GUID + "\t4711\n");
            try
            {
                Enrol("dave");
                // A wrong badge number alone turns the interview into a decline, even though every
                // stored answer is right.
                Assert.Equal(ResetSvc.ResetState.Completed_Declined, ResetWith("dave", q => q.QuestionText == "Badge number?" ? "1234" : Answer(q.QuestionText)));
                Assert.Equal(ResetSvc.ResetState.Completed_Granted, ResetWith("dave", q => q.QuestionText == "Badge number?" ? "4711" : Answer(q.QuestionText)));
            }
            finally
            {
                // The question is disabled rather than removed, so it stops being offered.
                question.Status = AdminSvc.QuestionStatus.Disabled;
                Run(new AdminSvc.ModifyQuestionRequest { Question = question });
            }
        }
    }
}
