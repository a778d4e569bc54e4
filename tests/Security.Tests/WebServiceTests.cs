/*
 * Drives the running web services over SOAP through generated proxies, reading their addresses and
 * the accounts file from environment variables. Admin requests go through Run, which asserts
 * success and hands back the result item for the caller to cast. Enrol and the reset test each
 * hold one CookieContainer across their calls, because each flow's later calls are expected to
 * find the session the first call started. EnsureQuestions makes sure there is something to answer
 * first.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The running WebServices application (tests/run starts it), called over HTTP through the
    /// proxies of projects/Proxies as the clients call it.
    /// </summary>
    public class WebServiceTests
    {
        internal static readonly string BaseUrl = Environment.GetEnvironmentVariable("SECURITY_WEB_URL") ?? "http://127.0.0.1:8090";
        /// <summary>
        /// Path of a file the reset test reads afterwards to find the new password; if the variable
        /// is unset, this stays null.
        /// </summary>
        internal static readonly string Accounts = Environment.GetEnvironmentVariable("SECURITY_WEB_ACCOUNTS");
        internal static readonly string Domain = Environment.GetEnvironmentVariable("SECURITY_DOMAIN") ?? "127.0.0.1:3489";

        internal static AdminSvc.Administration Admin()
        {
            return new AdminSvc.Administration { Url = BaseUrl + "/webservices/administration.asmx" };
        }

        internal static EnrollSvc.Enrollment Enrollment(CookieContainer cookies)
        {
            return new EnrollSvc.Enrollment { Url = BaseUrl + "/webservices/enrollment.asmx", CookieContainer = cookies };
        }

        internal static ResetSvc.PasswordReset Reset(CookieContainer cookies)
        {
            return new ResetSvc.PasswordReset { Url = BaseUrl + "/webservices/passwordreset.asmx", CookieContainer = cookies };
        }

        /// <summary>
        /// Result.ErrorMessage becomes the assertion message, so a refused request shows the
        /// server's reason.
        /// </summary>
        internal static object Run(AdminSvc.ManagementRequest request)
        {
            AdminSvc.RequestResult result = Admin().ExecuteRequest(request);
            Assert.True(result.Succeeded, result.ErrorMessage);
            return result.Item;
        }

        /// <summary>
        /// The questions the web tests answer: two required ones, five points each.
        /// </summary>
        internal static void EnsureQuestions()
        {
            // If any stored question's text is one ServiceTests.Answers knows, the questions are
            // taken as already added. Otherwise the two below are created, each required, with
            // weights 5 and -5.
            AdminSvc.SystemQuestion[] questions = (AdminSvc.SystemQuestion[])Run(new AdminSvc.QuestionsInfoRequest { Item = new AdminSvc.QuestionSearchForAll() });
            foreach (AdminSvc.SystemQuestion question in questions)
                if (ServiceTests.Answers.ContainsKey(question.QuestionText))
                    return;
            foreach (string text in new[] { "Name of your first pet?", "City you were born in?" })
            {
                AdminSvc.SystemQuestion question = new AdminSvc.SystemQuestion();
                question.GUID = Guid.NewGuid();
                question.QuestionText = text;
                question.Language = "";
                question.Required = true;
                question.Status = AdminSvc.QuestionStatus.Enabled;
                question.AnswerSource = AdminSvc.AnswerSource.UserSupplied;
                question.CorrectResponseWeight = 5;
                question.WrongResponseWeight = -5;
                question.MinLength = 1;
                Run(new AdminSvc.AddQuestionRequest { Question = question });
            }
        }

        /// <summary>
        /// The answer the tests give: their own for the questions they know, and one for the
        /// questions other tests add.
        /// </summary>
        internal static string Answer(string question)
        {
            string answer;
            return ServiceTests.Answers.TryGetValue(question, out answer) ? answer : "answer";
        }

        internal static void Enrol(string name)
        {
            EnsureQuestions();
            // A fresh container for each enrolment gives it its own session.
            EnrollSvc.Enrollment enrollment = Enrollment(new CookieContainer());
            Assert.True(enrollment.StartEnrollment(name, EnrollSvc.EnrollmentActivity.enroll, "", "").Succeeded);
            // GetNextQuestion stops succeeding when no question is left, which ends the loop;
            // every answer given must succeed.
            while (true)
            {
                EnrollSvc.EnrollmentOperation next = enrollment.GetNextQuestion();
                if (!next.Succeeded)
                    break;
                EnrollSvc.SystemQuestion question = (EnrollSvc.SystemQuestion)next.Item;
                Assert.True(enrollment.AnswerQuestion(new EnrollSvc.EnrollmentAnswer { GUID = question.GUID, Answer = Answer(question.QuestionText), IsSystemQuestion = true }).Succeeded);
            }
            EnrollSvc.EnrollmentOperation finish = enrollment.FinishEnrollment();
            // On failure, the result item is expected to carry the server's message as a string.
            Assert.True(finish.Succeeded, finish.Item as string);
        }

        [Fact]
        public void EnrolmentThenResetOverSoap()
        {
            Enrol("alice");
            // A null container is enough for IsEnrolled and IsLockedOut, which take the name and
            // need no session.
            Assert.True(Reset(null).IsEnrolled("alice"));

            ResetSvc.PasswordReset reset = Reset(new CookieContainer());
            Assert.True(reset.resetPasswordStart(new ResetSvc.ResetStartRequest { Label = "alice", IPAddress = "10.0.0.5", Language = "" }).Succeeded);
            // Exactly two questions are answered in turn, each looked up by its text in Answer.
            for (int i = 0; i < 2; i++)
            {
                ResetSvc.ResetOperationResult next = reset.resetUserQuestion(new ResetSvc.ResetNextQuestionRequest());
                ResetSvc.SystemQuestion question = (ResetSvc.SystemQuestion)next.Item;
                Assert.True(reset.resetUserAnswer(new ResetSvc.ResetAnswerQuestionRequest { Answer = Answer(question.QuestionText) }).Succeeded);
            }
            ResetSvc.ResetOperationResult finish = reset.resetUserFinish(new ResetSvc.ResetFinishRequest { NewPassword = "Changed-2" });
            Assert.True(finish.Succeeded, finish.Item as string);
            // Status 0 in the result, and a tab-separated line in the accounts file with the name,
            // the new password and 0, are both expected after the reset.
            Assert.Equal(0, ((ResetSvc.ServiceResult)finish.Item).Status);
            Assert.Contains("alice\tChanged-2\t0", File.ReadAllText(Accounts));
        }

        [Fact]
        public void CallsWithoutASessionAreRefused()
        {
            // Without cookies no session is carried over, so the question calls, made without a
            // start, must fail; an unknown label must fail at the start.
            EnrollSvc.EnrollmentOperation next = Enrollment(null).GetNextQuestion();
            Assert.False(next.Succeeded);
            Assert.False(Reset(null).resetUserQuestion(new ResetSvc.ResetNextQuestionRequest()).Succeeded);
            Assert.False(Reset(new CookieContainer()).resetPasswordStart(new ResetSvc.ResetStartRequest { Label = "nobody", IPAddress = "", Language = "" }).Succeeded);
        }

        [Fact]
        public void EachGroupOfManagementRequestsAnswers()
        {
            Enrol("bob");
            // One request per group of management requests; each cast fixes the item type the
            // server is expected to return.
            Assert.NotEmpty((AdminSvc.SystemQuestion[])Run(new AdminSvc.QuestionsInfoRequest { Item = new AdminSvc.QuestionSearchByRequired { Required = true } }));
            Assert.Single((AdminSvc.User[])Run(new AdminSvc.UsersInfoRequest { Item = new AdminSvc.UserSearchBySID { SID = "bob" } }));
            Assert.NotEmpty((AdminSvc.EnrollmentSessionData[])Run(new AdminSvc.EnrollmentsInfoRequest { Item = new AdminSvc.EnrollmentSearchBySID { SID = "bob" }, Sort = AdminSvc.SortEnrollBy.ByDateTime }));
            // bob has enrolled but never reset, so the reset search is empty while the enrolment
            // search is not.
            Assert.Empty((AdminSvc.ResetSessionData[])Run(new AdminSvc.ResetsInfoRequest { Item = new AdminSvc.ResetSearchBySID { SID = "bob" } }));
            Assert.Equal(10, ((AdminSvc.ResetServiceParameters)Run(new AdminSvc.ParametersInfoRequest())).AuthenticationSuccessLevel);
            AdminSvc.SystemConfiguration configuration = (AdminSvc.SystemConfiguration)Run(new AdminSvc.SystemConfigurationInfoRequest { LoadStorage = true, LoadNTService = true });
            Assert.Equal(AdminSvc.StorageType.SQLServer, configuration.Storage.StorageType);
            Assert.True(configuration.NTService.IsRunning);
            Assert.NotNull((AdminSvc.ConnectorInfo)Run(new AdminSvc.GetConnectorsRequest()));
            Assert.Contains("RegistryTree", (string)Run(new AdminSvc.GUISchemaInfoRequest()));
            Assert.Equal("Default", ((AdminSvc.SettingCollection[])Run(new AdminSvc.GUIInfoRequest { NameOnly = true }))[0].Name);
            Run(new AdminSvc.ValidatorInfoRequest());
            // Locking through the admin service is then visible through the reset service's
            // IsLockedOut.
            Run(new AdminSvc.LockUserRequest { SID = "bob" });
            Assert.True(Reset(null).IsLockedOut("bob"));
        }

        [Fact]
        public void ARequestTheServerRejectsReportsItsError()
        {
            // A template name that climbs out with "../" is refused. The error comes back inside
            // RequestResult rather than as an exception, so ExecuteRequest is called directly
            // instead of through Run.
            AdminSvc.RequestResult result = Admin().ExecuteRequest(new AdminSvc.ModifyGUIRequest { Template = "../../outside", Settings = new string[0], Values = new string[0] });
            Assert.False(result.Succeeded);
            Assert.Contains("Invalid template name", result.ErrorMessage);
        }
    }
}
