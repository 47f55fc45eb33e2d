/*
 * Checks the SQL scripts embedded beside EmbeddedSqlRunner. Each script name the jobs use must
 * resolve to a resource, and each script must end with a GO line. Each upgrade step must also set
 * the version it reaches. The runner is given a SqlConnection that was never opened. A script that
 * is found therefore fails on its first batch with InvalidOperationException, while an unknown
 * name fails earlier with ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using MidaNia.Data;
using Xunit;

namespace MidaNia.Tests
{
    public class EmbeddedScriptTests
    {
        [Fact]
        public void RunnerFindsEveryScriptTheJobsAskForAndEachEndsAtGo()
        {
            // Create at 47.0 and at 13.0 (migration), the default data, the Access imports, and
            // each upgrade step up to 47.0, which stamps the version it names.
            List<string> scriptNames = new List<string> { "CreateTs47.0.sql", "CreateTs13.0.sql", "CreateDefaultData47.0.sql", "ImportTs102.sql", "ImportTsJbi102.sql" };
            // Walks the chain one major version at a time. For example, when major is 13 the name
            // is UpgradeTs13.0To14.0.sql, and that script must contain TSV_MAJOR_VERSION = 14.
            for (uint major = 13; major < 47; major++)
            {
                string upgrade = string.Format("UpgradeTs{0}.{1}To{2}.{3}.sql", major, 0, major + 1, 0);
                scriptNames.Add(upgrade);
                Assert.Contains("TSV_MAJOR_VERSION = " + (major + 1) + ",", ReadScript(upgrade));
            }

            foreach (string scriptName in scriptNames)
            {
                // The runner reaches its first batch, which a connection never opened refuses.
                EmbeddedSqlRunner runner = new EmbeddedSqlRunner(scriptName, new SqlConnection());
                runner.SetParameter("DB_NAME", "Tools");
                Assert.Throws<InvalidOperationException>(() => runner.Run());

                // Text after the last GO line is never run.
                string[] lines = ReadScript(scriptName).TrimEnd().Split('\n');
                Assert.StartsWith("GO", lines[lines.Length - 1]);
            }
            Assert.Contains("[TSV_MAJOR_VERSION] smallint", ReadScript("CreateTs47.0.sql"));
            Assert.Contains("VALUES (47, 0,", ReadScript("CreateTs47.0.sql"));
            Assert.Contains("VALUES (13, 0,", ReadScript("CreateTs13.0.sql"));
        }

        [Fact]
        public void MissingScriptFailsBeforeAnySql()
        {
            EmbeddedSqlRunner runner = new EmbeddedSqlRunner("CreateTs99.0.sql", new SqlConnection());
            Assert.Throws<ArgumentNullException>(() => runner.Run());
        }

        private static string ReadScript(string scriptName)
        {
            // Looks up the resource under the namespace of EmbeddedSqlRunner; the stream is null
            // for an unknown name, and StreamReader would then throw.
            using (Stream stream = typeof(EmbeddedSqlRunner).Assembly.GetManifestResourceStream(typeof(EmbeddedSqlRunner), scriptName))
            using (StreamReader reader = new StreamReader(stream))
            {
                // CRLF becomes LF so that splitting on '\n' leaves no '\r' at the end of each
                // line.
                return reader.ReadToEnd().Replace("\r\n", "\n");
            }
        }
    }
}
