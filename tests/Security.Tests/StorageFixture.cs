/*
 * Empties the test database and has the storage facade build it again before any storage test
 * runs. Opening a connection drops every table the storage layer keeps. A configuration dataset
 * holding one server row then asks the facade to initialize SQL storage from empty with an initial
 * account. xunit creates the fixture once for the "storage" collection, and the assembly attribute
 * turns parallel runs off, so tests that share these tables run one at a time.
 */
using System;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>
    /// Points the storage configuration at the test database (SECURITY_TEST_DB, as tests/run
    /// sets it) and lets the facade initialize it from empty, as an administrator would.
    /// </summary>
    public class StorageFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("SECURITY_TEST_DB")
            ?? "Host=127.0.0.1;Username=security;Password=security;Database=security_tests";

        public StorageFixture()
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                // IF EXISTS keeps the drop from failing against a database that has never been
                // initialized.
                using (NpgsqlCommand drop = new NpgsqlCommand("DROP TABLE IF EXISTS UserQuestions, EnrollmentInformation, ResetInformation, Users, SystemQuestions, SystemQuestionAcl, SystemParameters", connection))
                    drop.ExecuteNonQuery();
            }
            DataSets.Configuration configuration = new DataSets.Configuration();
            DataSets.Configuration.ServerConfigurationRow row = configuration.ServerConfiguration.NewServerConfigurationRow();
            row.StorageOrder = "SQL";
            row.ExtensionName = "SQL";
            row.DbConnectionString = ConnectionString;
            row.Timeout = "10";
            row.InitializeStorage = true;
            row.InitUserName = "admin";
            row.InitPassword = "secret";
            configuration.ServerConfiguration.AddServerConfigurationRow(row);
            new StorageInterface.CPresistenceStorage().SetConfigurationInformation(ref configuration);
        }
    }

    [CollectionDefinition("storage")]
    public class StorageCollection : ICollectionFixture<StorageFixture> { }
}
