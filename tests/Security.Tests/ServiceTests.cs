/*
 * Runs enrolment and reset interviews in process against the Service from getResetService.
 * NTServiceFixture supplies the account service whose file finalStep changes. The constructor runs
 * for each test and calls Prepare, which resets the scoring parameters and adds the three
 * questions if they are not there yet. Enrol answers every question from Answers, and Answer runs
 * a reset interview with right or wrong replies. The tests then check interview states, stored
 * users and the fixture's account lines.
 */
using System;
using System.Collections.Generic;
using Dorvinor.vgoSSR.ResetService;
using Dorvinor.vgoSSR.ResetService.Enrollment;
using Dorvinor.vgoSSR.ResetService.Management;
using Dorvinor.vgoSSR.ResetService.Reset;
using Xunit;

namespace Security.Tests
{
    [Collection("storage")]
    public class ServiceTests : IClassFixture<NTServiceFixture>
    {
        /// <summary>
        /// Maps each question text that Prepare adds to its right answer; Enrol and Answer look
        /// answers up by the question shown.
        /// </summary>
        internal static readonly Dictionary<string, string> Answers = new Dictionary<string, string>
        {
            { "Name of your first pet?", "Rex" },
            { "City you were born in?", "Springfield" },
            { "Favourite colour?", "Green" },
        };

        private readonly NTServiceFixture nt;
        private readonly Service service = Service.getResetService();

        public ServiceTests(NTServiceFixture nt)
        {
            this.nt = nt;
            Prepare(service);
        }

        /// <summary>
        /// The parameters and the three questions (two required) the interviews here rest on.
        /// </summary>
        internal static void Prepare(Service service)
        {
            // Each right answer scores +5 and each wrong one −5. Two right answers reach the
            // success level of 10, and two wrong ones reach the failure level of −10.
            ResetServiceParameters parameters = new ResetServiceParameters();
            parameters.AuthenticationSuccessLevel = 10;
            parameters.AuthenticationFailureLevel = -10;
            parameters.UserLockoutCount = 3;
            service.ServiceParameters = parameters;
            // Parameters are reset every time, but the questions are added only if none with a
            // known text exists yet.
            foreach (SystemQuestion question in service.questionList)
                if (Answers.ContainsKey(question.QuestionText))
                    return;
            foreach (string text in Answers.Keys)
            {
                SystemQuestion question = new SystemQuestion(Guid.NewGuid());
                question.QuestionText = text;
                // Only the colour question is optional.
                question.Required = text != "Favourite colour?";
                question.Status = QuestionStatus.Available;
                question.AnswerSource = AnswerSource.UserSupplied;
                question.CorrectResponseWeight = 5;
                question.WrongResponseWeight = -5;
                AddQuestionRequest request = new AddQuestionRequest();
                request.Question = question;
                Assert.True(request.Execute().Succeeded);
            }
        }

        internal static EnrollmentInterview Enrol(Service service, string name)
        {
            // Reuses a stored user, or creates one.
            User user = service.findUser(name) ?? service.createUser(name);
            EnrollmentInterview interview = new EnrollmentInterview(user, EnrollmentActivity.enroll, "");
            interview.Start();
            // When no question is left, GetNextQuestion throws InvalidEnrollmentStateException,
            // and that ends the loop.
            while (interview.State == EnrollmentState.Started || interview.State == EnrollmentState.Started_Satisfied)
            {
                SystemQuestion question;
                try { question = interview.GetNextQuestion(); }
                catch (InvalidEnrollmentStateException) { break; }
                EnrollmentAnswer answer = new EnrollmentAnswer();
                answer.GUID = question.GUID;
                answer.Answer = Answers[question.QuestionText];
                interview.AnswerQuestion(answer);
            }
            // Finish throws InvalidEnrollmentStateException when the score is short of the success
            // level.
            interview.Finish();
            return interview;
        }

        private ResetInterview Answer(string name, bool correctly)
        {
            ResetInterview interview = new ResetInterview(service.findUser(name));
            interview.firstStep(new ResetStartRequest(name, "10.0.0.9", ""));
            // Each question is answered until the score reaches a level and the state leaves
            // Started.
            while (interview.State == ResetState.Started)
            {
                SystemQuestion question = interview.nextQuestionStep();
                interview.answerStep(new ResetAnswerQuestionRequest(false, correctly ? Answers[question.QuestionText] : "wrong"));
            }
            return interview;
        }

        [Fact]
        public void EnrolmentStoresAProvisionedUser()
        {
            Assert.Equal(EnrollmentState.Finished_Enrolled, Enrol(service, "carol").State);
            User stored = service.findUserBySID("carol");
            Assert.True(stored.Provisioned);
            // All three answers are stored, the optional one included.
            Assert.Equal(3, stored.AnswerList.Count);
            Assert.False(service.Users.ContainsName("carol"));
        }

        [Fact]
        public void EnrolmentShortOfTheSuccessLevelIsNotFinished()
        {
            ResetServiceParameters parameters = service.ServiceParameters;
            // A level of 20 needs four right answers at 5 each, but the three questions give at
            // most 15, so Finish throws. The next test's Prepare sets 10 again.
            parameters.AuthenticationSuccessLevel = 20;
            service.ServiceParameters = parameters;
            Assert.Throws<InvalidEnrollmentStateException>(() => Enrol(service, "frank"));
            Assert.False(service.findUserBySID("frank").Provisioned);
        }

        [Fact]
        public void WithNoRequiredQuestionTheOptionalOnesAreAsked()
        {
            // Required questions are disabled here and made available again in finally, because
            // the question list is shared with the other tests.
            List<SystemQuestion> required = new List<SystemQuestion>();
            foreach (SystemQuestion question in service.questionList)
                if (question.Required && question.Status == QuestionStatus.Available)
                    required.Add(question);
            required.ForEach(question => question.Status = QuestionStatus.Disabled);
            try
            {
                EnrollmentInterview interview = new EnrollmentInterview(service.findUser("olga") ?? service.createUser("olga"), EnrollmentActivity.enroll, "");
                interview.Start();
                // With the required questions out of the way, the first question offered is the
                // optional one.
                Assert.False(interview.GetNextQuestion().Required);
                interview.Cancel();
            }
            finally
            {
                required.ForEach(question => question.Status = QuestionStatus.Available);
            }
        }

        [Fact]
        public void ResetWithRightAnswersSetsTheNewPassword()
        {
            Enrol(service, "carol");
            ResetInterview interview = Answer("carol", true);
            Assert.Equal(ResetState.Completed_Granted, interview.State);
            ServiceResult result = interview.finalStep(new ResetFinishRequest("New-pass2"));
            // Status 0 means success. The fixture's file then shows the new password and the lock
            // flag 0.
            Assert.Equal(0, result.Status);
            Assert.Equal(ResetState.Password_Change_Done, interview.State);
            Assert.Equal("carol\tNew-pass2\t0", nt.Account("carol"));
        }

        [Fact]
        public void ResetCanOnlyUnlock()
        {
            Enrol(service, "dave");
            ResetInterview interview = Answer("dave", true);
            // The unlock-only request keeps the old password and only clears the lock flag.
            Assert.Equal(0, interview.finalStep(new ResetFinishRequest(true)).Status);
            Assert.Equal(ResetState.Unlock_Account_Done, interview.State);
            Assert.Equal("dave\tOld-pass1\t0", nt.Account("dave"));
        }

        [Fact]
        public void WrongAnswersLockTheUserOut()
        {
            Enrol(service, "erin");
            // UserLockoutCount is 3, so only the third declined attempt sets a lockout time in the
            // future.
            for (int attempt = 1; attempt <= 3; attempt++)
            {
                ResetInterview interview = Answer("erin", false);
                Assert.Equal(ResetState.Completed_Declined, interview.State);
                Assert.Throws<InvalidResetStateException>(() => interview.finalStep(new ResetFinishRequest("New-pass3")));
                interview.quitInterview();
                Assert.Equal(attempt == 3, service.findUser("erin").UserLockoutTime > DateTime.Now);
                service.Users.RemoveByName("erin");
            }
            // Declined interviews never reach the account service, so erin's line keeps the
            // password and flag the fixture wrote.
            Assert.Equal("erin\tOld-pass1\t0", nt.Account("erin"));
        }

        [Fact]
        public void TheNTServiceRefusalReachesTheCaller()
        {
            // "ghost" is not in the fixture's account file, so the account service refuses the
            // change. finalStep returns status 4 and the interview stays Completed_Granted.
            Enrol(service, "ghost");
            ResetInterview interview = Answer("ghost", true);
            Assert.Equal(4, interview.finalStep(new ResetFinishRequest("New-pass4")).Status);
            Assert.Equal(ResetState.Completed_Granted, interview.State);
        }
    }
}
