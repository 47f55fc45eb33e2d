/*
 * Tests how TsManager keeps the active MidaNia database and how SQL Server credentials are read
 * back from connection strings. Tests that touch the host configuration run inside a HostConfig,
 * so SetActiveTsDb writes to a temporary file and the reads that follow see that record. A string
 * written by domain credentials reads back as domain credentials. One with a user ID and password
 * reads back as custom credentials, even with integrated security set to False. One with no login
 * at all is refused with SecurityException.
 */
using System.Net;
using System.Security;
using MidaNia.Data;
using MidaNia.Data.Security;
using Xunit;

namespace MidaNia.Tests
{
    public class TsManagerTests
    {
        [Fact]
        public void ActiveTsSetThenReadBackGivesSpecAndWorkgroupCredentials()
        {
            using (new HostConfig())
            {
                // Records machine, instance, database and credentials as the active database; the
                // getters below rebuild the separate parts and the combined specs from that
                // record.
                TsManager.SetActiveTsDb("PC1", "ECSQLEXPRESS", "Tools", new WorkgroupSqlSrvCredentials());

                SqlDatabaseSpec spec = TsManager.GetActiveTsDbSpec();
                Assert.Equal("PC1", spec.MachineName);
                Assert.Equal("ECSQLEXPRESS", spec.InstanceName);
                Assert.Equal("Tools", spec.DatabaseName);
                // ServerSpec joins machine and instance with a backslash, and SqlDbSpec appends
                // the database name the same way.
                Assert.Equal("PC1\\ECSQLEXPRESS", spec.ServerSpec);
                Assert.Equal("PC1\\ECSQLEXPRESS\\Tools", spec.SqlDbSpec);
                Assert.StartsWith("Provider=SQLNCLI10;", TsManager.GetActiveTsConnString(), System.StringComparison.OrdinalIgnoreCase);

                // The workgroup login written into the record is recognised again as workgroup.
                Assert.IsType<WorkgroupSqlSrvCredentials>(TsManager.GetActiveTsDbCredentials());

                DbServer server = new DbServer("PC1", "ECSQLEXPRESS", new WorkgroupSqlSrvCredentials());
                // Only the database whose name matches the active record on that server counts as
                // active.
                Assert.True(new MidaNiaDb("Tools", server).IsActiveMidania());
                Assert.False(new MidaNiaDb("Other", server).IsActiveMidania());
            }
        }

        [Fact]
        public void CredentialsAreChosenByTheConnectionStringsLogin()
        {
            string baseStr = "Provider=SQLNCLI10;Server=PC1\\ECSQLEXPRESS;Database=Tools;DataTypeCompatibility=80;";

            string domain = new DomainSqlSrvCredentials().PersistToAdoConnectionString(baseStr);
            Assert.IsType<DomainSqlSrvCredentials>(SqlSrvCredentialsFactory.GetCredentialsFromConnectionStr(domain));

            // The ';' inside the password must survive the round trip through the connection
            // string.
            CustomSqlSrvCredentials custom = new CustomSqlSrvCredentials { Username = "sa", Password = "pw;1" };
            ISqlSrvCredentials readBack = SqlSrvCredentialsFactory.GetCredentialsFromConnectionStr(custom.PersistToAdoConnectionString(baseStr));
            Assert.IsType<CustomSqlSrvCredentials>(readBack);
            Assert.Equal("sa", readBack.Username);
            Assert.Equal("pw;1", readBack.Password);

            // Integrated security switched off keeps the SQL login.
            ISqlSrvCredentials sqlLogin = SqlSrvCredentialsFactory.GetCredentialsFromConnectionStr(baseStr + "Integrated Security=False;User ID=sa;Password=pw");
            Assert.IsType<CustomSqlSrvCredentials>(sqlLogin);
            Assert.Equal("sa", sqlLogin.Username);

            Assert.Throws<SecurityException>(() => SqlSrvCredentialsFactory.GetCredentialsFromConnectionStr(baseStr));
        }

        [Fact]
        public void NoServerFoundGivesADisabledLocalServer()
        {
            using (new HostConfig("HKCU\\MidaNia\\Default Machine=nosuchhost.invalid",
                                  "HKCU\\MidaNia\\Default Instance=ECSQLEXPRESS"))
            {
                try
                {
                    // The configured machine cannot be reached. The default server therefore falls
                    // back to this machine's name with the configured instance and is marked
                    // disabled, and the static local-instance flag is cleared.
                    DbServer server = TsManager.GetDefaultServer();

                    Assert.True(server.Disabled);
                    Assert.Equal(Dns.GetHostName() + "\\ECSQLEXPRESS", server.ServerSpec);
                    Assert.False(TsManager.bLocalServerInstance);
                }
                finally
                {
                    // bLocalServerInstance is static, so it is set back to true for the tests that
                    // run later.
                    TsManager.bLocalServerInstance = true;
                }
            }
        }
    }
}
