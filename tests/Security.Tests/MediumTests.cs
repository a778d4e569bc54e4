/*
 * Checks that the persistence storage builds its medium from the server configuration row saved
 * through SetConfigurationInformation, and how each medium fails when its server is missing or its
 * connection list is mixed. Select writes a one-row configuration, and every test calls it before
 * looking up a medium. Each test's finally block sets a SQL configuration again, so the class
 * leaves the "storage" collection on SQL. A last test walks a distinguished name from a directory
 * root down to its leaf with DNWalker.
 */
using System;
using AdamExtension;
using PresistenceStorage;
using StorageInterface;
using Xunit;

namespace Security.Tests
{
    [Collection("storage")]
    public class MediumTests
    {
        /// <summary>
        /// Subclass whose only job is to expose the inherited static GetMedium, so a test can see
        /// which medium class the current configuration produces.
        /// </summary>
        private class Facade : CPresistenceStorage
        {
            public static CPresistenceMedium Medium() { return GetMedium(); }
        }

        /// <summary>
        /// Saves a fresh configuration whose storage order and extension name are both the given
        /// type. A connection string is set only when one is given. A server also fills the
        /// directory columns: port, root, no SSL and the timeout. With both null, only the type is
        /// stored.
        /// </summary>
        private static void Select(string type, string connection, string server)
        {
            DataSets.Configuration configuration = new DataSets.Configuration();
            DataSets.Configuration.ServerConfigurationRow row = configuration.ServerConfiguration.NewServerConfigurationRow();
            row.StorageOrder = type;
            row.ExtensionName = type;
            if (connection != null)
                row.DbConnectionString = connection;
            if (server != null)
            {
                row.Server = server;
                row.ExtensionPort = "50000";
                row.Root = "o=Security";
                row.UseSSL = false;
                row.Timeout = "1";
            }
            configuration.ServerConfiguration.AddServerConfigurationRow(row);
            new CPresistenceStorage().SetConfigurationInformation(ref configuration);
        }

        [Fact]
        public void TheFacadeCreatesTheMediumTheConfigurationNames()
        {
            try
            {
                Select("Oracle", "Provider=OraOLEDB.Oracle;Data Source=127.0.0.1/XE", null);
                // The Oracle medium is still created with no database behind it; the failure only
                // appears once a storage call such as UserExist has to connect.
                Assert.IsType<OracleExtension.OracleExtensionClass>(Facade.Medium());
                // Its server is not there: the facade's caller gets the storage error.
                Assert.Equal(PersistenceStorageResults.FailedToConnect,
                    Assert.Throws<CPresistenceStorageExceptions>(() => new CPresistenceStorage().UserExist("someone")).theErrorCode);

                // The directory media fail earlier than Oracle: GetMedium itself throws
                // ServerNotOperational when nothing answers at the given server.
                foreach (string type in new[] { "ADAM", "AD" })
                {
                    Select(type, null, "127.0.0.1");
                    Assert.Equal(PersistenceStorageResults.ServerNotOperational,
                        Assert.Throws<CPresistenceStorageExceptions>(() => Facade.Medium()).theErrorCode);
                }
            }
            finally
            {
                Select("SQL", null, null);
            }
            // Once the finally block has run, the facade returns the SQL extension again.
            Assert.IsType<SqlExtension.SqlExtensionClass>(Facade.Medium());
        }

        [Fact]
        public void TheSqlMediumUsesTheFirstConnectionOfItsListThatOpens()
        {
            string missing = "Host=127.0.0.1;Username=security;Password=security;Database=security_missing";
            try
            {
                // The connection setting is a newline-separated list, trailing newline included.
                // Here the reachable database comes first and answers directly.
                Select("SQL", StorageFixture.ConnectionString + "\n" + missing + "\n", null);
                Assert.False(new CPresistenceStorage().UserExist("nobody"));
                // With the missing database listed first, the medium moves on to the next entry
                // that opens.
                Select("SQL", missing + "\n" + StorageFixture.ConnectionString + "\n", null);
                Assert.False(new CPresistenceStorage().UserExist("nobody"));
                // When no entry opens, the caller gets FailedToConnect.
                Select("SQL", missing + "\n" + missing + "_too\n", null);
                Assert.Equal(PersistenceStorageResults.FailedToConnect,
                    Assert.Throws<CPresistenceStorageExceptions>(() => new CPresistenceStorage().UserExist("nobody")).theErrorCode);
            }
            finally
            {
                Select("SQL", StorageFixture.ConnectionString, null);
            }
        }

        [Fact]
        public void DnWalkerStepsFromTheRootDownToTheFullDn()
        {
            // The escaped comma stays inside the leaf's relative name, so the DN has four parts,
            // not five.
            DNWalker walker = new DNWalker(@"ou=Reset\, Service,o=Example,dc=corp,dc=example");
            // The root is matched regardless of case ("DC" against "dc"). ParentDN then keeps the
            // root exactly as it was passed.
            Assert.True(walker.SetDirectoryRoot("DC=corp,dc=example"));
            Assert.True(walker.NextNode());
            Assert.Equal("o=Example,dc=corp,dc=example", walker.CurrentDN);
            Assert.Equal("DC=corp,dc=example", walker.ParentDN);
            Assert.Equal("organization", walker.ObjectType);
            Assert.Equal("o=Example", walker.CN);
            Assert.True(walker.NextNode());
            Assert.Equal(@"ou=Reset\, Service", walker.CN);
            Assert.Equal("organizationalUnit", walker.ObjectType);
            // NextNode returns false once the walker stands on the full DN.
            Assert.False(walker.NextNode());

            // A root that is not a suffix of the DN is refused.
            Assert.False(new DNWalker("o=Example").SetDirectoryRoot("dc=other"));
            walker = new DNWalker("cn=x,dc=corp");
            walker.SetDirectoryRoot("dc=corp");
            walker.NextNode();
            // A "cn" component has no object type here, so reading ObjectType throws a plain
            // Exception.
            Assert.Throws<Exception>(() => walker.ObjectType);
        }
    }
}
