/*
 * Exercises the SQL persistence facade directly against the database the fixture prepares. Each
 * test builds typed datasets, hands them to CPresistenceStorage by ref, and reads them back into
 * fresh datasets to compare columns, counts and order. Failures are checked through the
 * theErrorCode of CPresistenceStorageExceptions. Tests use distinct user and question keys, since
 * the tables persist across the whole collection.
 */
using System;
using System.Collections.Specialized;
using DataSets;
using PresistenceStorage;
using StorageInterface;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Joining the collection makes the fixture's initialization run first and shares its tables,
    /// with no parallel runs.
    /// </summary>
    [Collection("storage")]
    public class StorageTests
    {
        /// <summary>
        /// xunit builds one instance per test, so each test gets its own facade object.
        /// </summary>
        private readonly CPresistenceStorage storage = new CPresistenceStorage();

        /// <summary>
        /// Builds one user row keyed by sid, with a label and email derived from it. Each answer
        /// gets a question row with two new GUIDs, a true flag and the answer as its last value.
        /// With no answers the question table stays empty, which is how Read calls it.
        /// </summary>
        internal static CUserInformation User(string sid, bool enrolled, params string[] answers)
        {
            CUserInformation user = new CUserInformation();
            user.m_UserInformationDataSet = new UserInformationDataSet();
            UserInformationDataSet.UserInformationRow row = user.m_UserInformationDataSet.UserInformation.NewUserInformationRow();
            row.strSid = sid;
            row.strUserName = sid + " label";
            row.bEnrolled = enrolled;
            row.LockoutCount = 0;
            row.Email = sid + "@example.org";
            user.m_UserInformationDataSet.UserInformation.AddUserInformationRow(row);
            user.m_UserQuestionDataSet = new UserQuestionInformationDataSet();
            foreach (string answer in answers)
                user.m_UserQuestionDataSet.UserQuestionInformation.AddUserQuestionInformationRow(
                    Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), true, answer);
            return user;
        }

        /// <summary>
        /// GetResetUser fills the passed datasets by ref from storage, so the values User sets here
        /// (not enrolled, no answers) are replaced by the stored ones. The tests expect it to throw
        /// StorageUserNotFound for an unknown sid.
        /// </summary>
        private CUserInformation Read(string sid)
        {
            CUserInformation user = User(sid, false);
            storage.GetResetUser(ref user);
            return user;
        }

        /// <summary>
        /// Walks one user through add, read, modify, list, duplicate add and delete in that order;
        /// each step depends on the state the previous one left.
        /// </summary>
        [Fact]
        public void UserWithAnswersIsAddedReadAndReplaced()
        {
            CUserInformation user = User("alice", true, "hash-1", "hash-2");
            Assert.False(storage.UserExist("alice"));
            storage.AddUser(ref user);
            Assert.True(storage.UserExist("alice"));

            CUserInformation read = Read("alice");
            Assert.Equal("alice@example.org", read.m_UserInformationDataSet.UserInformation[0].Email);
            Assert.True(read.m_UserInformationDataSet.UserInformation[0].bEnrolled);
            Assert.Equal(2, read.m_UserQuestionDataSet.UserQuestionInformation.Count);

            // ModifyUser is expected to replace rather than merge: the stored answers go from two
            // to the single hash-3, and LockoutCount and bEnrolled take the new row's values.
            CUserInformation changed = User("alice", false, "hash-3");
            changed.m_UserInformationDataSet.UserInformation[0].LockoutCount = 3;
            storage.ModifyUser(ref changed);
            read = Read("alice");
            Assert.Equal(3, read.m_UserInformationDataSet.UserInformation[0].LockoutCount);
            Assert.False(read.m_UserInformationDataSet.UserInformation[0].bEnrolled);
            Assert.Equal("hash-3", read.m_UserQuestionDataSet.UserQuestionInformation[0].QuestionAnswer);
            Assert.Equal(1, read.m_UserQuestionDataSet.UserQuestionInformation.Count);

            UserInformationDataSet list = new UserInformationDataSet();
            storage.GetListOfUsers(ref list, "strSid = 'alice'", "");
            Assert.Equal(1, list.UserInformation.Count);

            // Adding the same sid again is expected to fail with StorageDataExistsError, leaving
            // the stored user in place for the delete below.
            CPresistenceStorageExceptions twice = Assert.Throws<CPresistenceStorageExceptions>(() => storage.AddUser(ref user));
            Assert.Equal(PersistenceStorageResults.StorageDataExistsError, twice.theErrorCode);

            storage.DeleteUsers(new StringCollection { "alice" });
            Assert.False(storage.UserExist("alice"));
        }

        [Fact]
        public void UnknownUsersAreReportedAsSuch()
        {
            // Read, ModifyUser and SetResetResults all report an unknown sid as
            // StorageUserNotFound.
            Assert.Equal(PersistenceStorageResults.StorageUserNotFound,
                Assert.Throws<CPresistenceStorageExceptions>(() => Read("nobody")).theErrorCode);
            CUserInformation ghost = User("ghost", false);
            Assert.Equal(PersistenceStorageResults.StorageUserNotFound,
                Assert.Throws<CPresistenceStorageExceptions>(() => storage.ModifyUser(ref ghost)).theErrorCode);
            ResetInformationDataSet resets = new ResetInformationDataSet();
            resets.ResetInformation.AddResetInformationRow(DateTime.Now, DateTime.Now, 1, 0, 1, "ghost", "127.0.0.1");
            Assert.Equal(PersistenceStorageResults.StorageUserNotFound,
                Assert.Throws<CPresistenceStorageExceptions>(() => storage.SetResetResults("ghost", ref resets)).theErrorCode);
            // Deleting an unknown user is the exception: it surfaces as StorageTransactionError
            // rather than StorageUserNotFound.
            Assert.Equal(PersistenceStorageResults.StorageTransactionError,
                Assert.Throws<CPresistenceStorageExceptions>(() => storage.DeleteUsers(new StringCollection { "ghost" })).theErrorCode);
        }

        [Fact]
        public void EnrolmentAndResetRecordsAreSearchedAndDeletedByDate()
        {
            CUserInformation user = User("bob", true);
            storage.AddUser(ref user);
            // Two fixed start times a month apart, so a one-day window around either picks out
            // exactly one of the two records written to each table.
            DateTime may = new DateTime(2026, 5, 1, 10, 0, 0);
            DateTime june = new DateTime(2026, 6, 1, 10, 0, 0);

            EnrollmentInformationDataSet enrolments = new EnrollmentInformationDataSet();
            enrolments.EnrollmentInformation.AddEnrollmentInformationRow(may, may.AddMinutes(2), 10, 1, 2, "bob", Guid.NewGuid().ToString());
            enrolments.EnrollmentInformation.AddEnrollmentInformationRow(june, june.AddMinutes(2), 5, 1, 3, "bob", Guid.NewGuid().ToString());
            storage.SetEnrollResults("bob", ref enrolments);
            ResetInformationDataSet resets = new ResetInformationDataSet();
            resets.ResetInformation.AddResetInformationRow(may, may.AddMinutes(1), 10, 0, 1, "bob", "10.0.0.1");
            resets.ResetInformation.AddResetInformationRow(june, june.AddMinutes(1), 0, 0, 2, "bob", "10.0.0.2");
            storage.SetResetResults("bob", ref resets);

            EnrollmentInformationDataSet found = new EnrollmentInformationDataSet();
            // SearchOptions built from a sid restricts the search to that user, and the sort
            // string "StartTime DESC" puts the June row first.
            storage.GetEnrollmentInformation(ref found, "", "StartTime DESC", new SearchOptions("bob"));
            Assert.Equal(2, found.EnrollmentInformation.Count);
            Assert.Equal(june, found.EnrollmentInformation[0].StartTime);
            found = new EnrollmentInformationDataSet();
            // An empty SearchOptions places no restriction, so only the filter string selects
            // rows; the May row is expected first.
            storage.GetEnrollmentInformation(ref found, "State=2", "", new SearchOptions());
            Assert.Equal(may, found.EnrollmentInformation[0].StartTime);

            ResetInformationDataSet foundResets = new ResetInformationDataSet();
            // A date-range SearchOptions from one day before to one day after the May start holds
            // only the May reset, so a single row comes back, carrying its host address.
            storage.GetResetInformation(ref foundResets, "", "", new SearchOptions(may.AddDays(-1), may.AddDays(1)));
            Assert.Equal("10.0.0.1", foundResets.ResetInformation[0].HostAddress);
            Assert.Equal(1, foundResets.ResetInformation.Count);

            // The two deletes cover opposite months: enrolments lose May and resets lose June. The
            // reads after them, each found by sid, show that each delete touched only its own
            // table.
            storage.DeleteEnrollmentInformation(may.AddDays(-1), may.AddDays(1));
            storage.DeleteResetInformation(june.AddDays(-1), june.AddDays(1));
            found = new EnrollmentInformationDataSet();
            storage.GetEnrollmentInformation(ref found, "", "", new SearchOptions("bob"));
            Assert.Equal(june, found.EnrollmentInformation[0].StartTime);
            foundResets = new ResetInformationDataSet();
            storage.GetResetInformation(ref foundResets, "", "", new SearchOptions("bob"));
            Assert.Equal(may, foundResets.ResetInformation[0].StartTime);
            Assert.Equal(1, foundResets.ResetInformation.Count);
            storage.DeleteUsers(new StringCollection { "bob" });
        }

        [Fact]
        public void SystemQuestionsAreWrittenReadAndDisabled()
        {
            SystemQuestionDataSet questions = new SystemQuestionDataSet();
            SystemQuestionDataSet.SystemQuestionRow row = questions.SystemQuestion.NewSystemQuestionRow();
            string id = Guid.NewGuid().ToString();
            row.SystemQUID = id;
            row.QuestionText = "Name of your first school?";
            row.Language = "";
            row.AnswerSource = 0;
            row.CorrectResponseWeight = 5;
            row.WrongResponseWeight = -2;
            row.Required = true;
            row.Flags = 3u;
            questions.SystemQuestion.AddSystemQuestionRow(row);
            storage.ModifySystemQuestions(ref questions);

            SystemQuestionDataSet read = new SystemQuestionDataSet();
            storage.GetSystemQuestion(ref read, "SystemQUID = '" + id + "'", "");
            Assert.Equal("Name of your first school?", read.SystemQuestion[0].QuestionText);
            Assert.Equal(3u, read.SystemQuestion[0].Flags);
            // Only SystemQUID was set, yet QUID is expected to be filled on the read, while
            // DisableState stays null until the question is disabled.
            Assert.False(read.SystemQuestion[0].IsQUIDNull());
            Assert.True(read.SystemQuestion[0].IsDisableStateNull());

            // DeleteSystemQuestion is expected to keep the row and mark it disabled: the same
            // filter still finds it, with DisableState holding the text of true.
            storage.DeleteSystemQuestion(new StringCollection { id });
            read = new SystemQuestionDataSet();
            storage.GetSystemQuestion(ref read, "SystemQUID = '" + id + "'", "");
            Assert.Equal(true.ToString(), read.SystemQuestion[0].DisableState);
        }

        [Fact]
        public void QuestionAclsReplaceTheStoredOnesAndAnEmptyStoreSaysSo()
        {
            ACEDataSet empty = new ACEDataSet();
            // Storing an empty ACL clears whatever was stored before. Reading an empty store then
            // throws sqlerr_noentities instead of returning no rows.
            storage.SetSystemQuestionAcl(empty);
            Assert.Equal(PersistenceStorageResults.sqlerr_noentities,
                Assert.Throws<CPresistenceStorageExceptions>(() => storage.GetSystemQuestionAcl(ref empty, "", "")).theErrorCode);

            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            ACEDataSet acl = new ACEDataSet();
            acl.AceData.AddAceDataRow(first, 0, 1, "Staff", "S-1-5-21-1");
            acl.AceData.AddAceDataRow(second, 1, 0, "Guests", "S-1-5-21-2");
            // A second set replaces the stored entries. Sorted by Description, "Guests" comes
            // before "Staff", so the second entry reads back first and the first entry's SID comes
            // second.
            storage.SetSystemQuestionAcl(acl);
            ACEDataSet read = new ACEDataSet();
            storage.GetSystemQuestionAcl(ref read, "", "Description");
            Assert.Equal(2, read.AceData.Count);
            Assert.Equal(second, read.AceData[0].Owner);
            Assert.Equal("S-1-5-21-1", read.AceData[1].SID);
        }

        [Fact]
        public void SystemParametersAreKept()
        {
            SystemParametersDataSet parameters = new SystemParametersDataSet();
            // One row of parameter text is stored and read back unchanged.
            parameters.SystemParameters.AddSystemParametersRow("<ResetServiceParameters />");
            storage.SetSystemParameters(ref parameters);
            SystemParametersDataSet read = new SystemParametersDataSet();
            storage.GetSystemParameters(ref read);
            Assert.Equal("<ResetServiceParameters />", read.SystemParameters[0].Parameters);
        }

        [Fact]
        public void ConfigurationIsWrittenByColumnAndReadBack()
        {
            DataSets.Configuration configuration = new DataSets.Configuration();
            DataSets.Configuration.ServerConfigurationRow server = configuration.ServerConfiguration.NewServerConfigurationRow();
            server.ListeningPort = "4200";
            server.Domain = "example.org";
            configuration.ServerConfiguration.AddServerConfigurationRow(server);
            DataSets.Configuration.EmailAlertsRow alerts = configuration.EmailAlerts.NewEmailAlertsRow();
            alerts.Enabled = true;
            alerts.MailServer = "127.0.0.1";
            alerts.AlertTriggers = 5;
            configuration.EmailAlerts.AddEmailAlertsRow(alerts);
            DataSets.Configuration.SSPRAccountsRow accounts = configuration.SSPRAccounts.NewSSPRAccountsRow();
            accounts.ChangePasswordAccount = "resetter";
            accounts.ChangePasswordPassword = "pw";
            configuration.SSPRAccounts.AddSSPRAccountsRow(accounts);
            // Only some columns are set here, yet the read still shows the fixture's ExtensionName
            // and DbConnectionString, so unset columns are expected to leave stored values alone.
            storage.SetConfigurationInformation(ref configuration);

            DataSets.Configuration read = new DataSets.Configuration();
            storage.GetConfigurationInformation(ref read);
            Assert.Equal("SQL", read.ServerConfiguration[0].ExtensionName);
            Assert.Equal(StorageFixture.ConnectionString, read.ServerConfiguration[0].DbConnectionString);
            Assert.Equal("4200", read.ServerConfiguration[0].ListeningPort);
            Assert.Equal("example.org", read.ServerConfiguration[0].Domain);
            Assert.True(read.EmailAlerts[0].Enabled);
            Assert.Equal(5, read.EmailAlerts[0].AlertTriggers);
            Assert.Equal("resetter", read.SSPRAccounts[0].ChangePasswordAccount);
            // bChangePasswordExist is never set here and is expected to be true once an account is
            // stored.
            Assert.True(read.SSPRAccounts[0].bChangePasswordExist);
            // PasswordPolicy was never written, yet a row is expected back with an empty SIZEMIN.
            Assert.Equal("", read.PasswordPolicy[0].SIZEMIN);
        }
    }
}
