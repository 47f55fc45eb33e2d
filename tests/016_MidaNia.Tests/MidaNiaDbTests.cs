/*
 * Exercises MidaNiaDb, DbServer and DataUtils against a host name that cannot resolve. Only logic
 * that works without a live server, or that reports its own failure, is observed. Schema versions
 * given to MidaNiaDb are classed against 47.0 as current, upgradable, unsupported or newer.
 * Operations that need a connection raise DataException. Name validation, name repair and the
 * escaping of text as brace-wrapped character codes are tested as pure functions.
 */
using System.IO;
using MidaNia.Data;
using MidaNia.Data.Security;
using Xunit;

namespace MidaNia.Tests
{
    public class MidaNiaDbTests
    {
        // A name that never resolves, so every connection fails at once.
        private static DbServer UnreachableServer()
        {
            return new DbServer("nosuchhost.invalid", "ECSQLEXPRESS", new WorkgroupSqlSrvCredentials());
        }

        [Fact]
        public void SchemaVersionsAreSortedIntoCurrentUpgradableUnsupportedAndNewer()
        {
            DbServer server = UnreachableServer();
            // 47.0 counts as current, 40.3 as upgradable, 11.0 as unsupported and 48.0 as newer;
            // only 40.3 may be upgraded.
            MidaNiaDb current = new MidaNiaDb("A", server, 47, 0);
            MidaNiaDb old = new MidaNiaDb("B", server, 40, 3);
            MidaNiaDb beta = new MidaNiaDb("C", server, 11, 0);
            MidaNiaDb newer = new MidaNiaDb("D", server, 48, 0);

            Assert.True(current.CurrentMajorSchema);
            Assert.False(current.UpgradableSchema);
            Assert.True(old.UpgradableSchema);
            Assert.True(beta.UnsupportedSchema);
            Assert.False(beta.UpgradableSchema);
            Assert.True(newer.NewerSchema);
            Assert.False(newer.UpgradableSchema);

            // Upgrading is refused with a specific message both for the current schema and for an
            // unsupported one.
            DataException latest = Assert.Throws<DataException>(() => current.UpgradeSchemaToLatest());
            Assert.Equal("This MidaNia database is already at the most current schema version.  Upgrade is not necessary.", latest.Message);
            DataException unsupported = Assert.Throws<DataException>(() => beta.UpgradeSchemaToLatest());
            Assert.StartsWith("This MidaNia database uses an unsupported schema version", unsupported.Message);
        }

        [Fact]
        public void UnreachableServerReportsFailuresInsteadOfDatabases()
        {
            DbServer server = UnreachableServer();

            Assert.False(server.CanConnect);
            Assert.NotEqual("", server.CanConnectFailMessage);

            // Enumeration does not throw on an unreachable server; it returns an empty list and
            // records exactly one failure.
            Assert.Empty(server.GetTsDatabases(new WorkgroupSqlSrvCredentials()));
            Assert.Single(server.TsDbEnumFailures);
            Assert.Equal("", server.TsDbEnumFailures[0].X1);
            Assert.NotNull(server.TsDbEnumFailures[0].X2);

            MidaNiaDb db = new MidaNiaDb("Tools", server, 47, 0);
            DataException backupError = Assert.Throws<DataException>(() => db.Backup(Path.Combine(Path.GetTempPath(), "Tools.tdb")));
            // The underlying cause is kept on OriginalException rather than lost.
            Assert.NotNull(backupError.OriginalException);
            Assert.Throws<DataException>(() => db.Rename("Tools2"));
            Assert.Throws<DataException>(() => db.Delete());
        }

        [Fact]
        public void NewDatabaseNamesAreCheckedAndRepaired()
        {
            DbServer server = UnreachableServer();

            // A name may not start with a digit, and 124 characters is already too long.
            Assert.True(server.ValidNewDbName("Tools_2"));
            Assert.False(server.ValidNewDbName("2Tools"));
            Assert.False(server.ValidNewDbName(new string('a', 124)));
            Assert.Equal("Tools_2", server.ConvertValidDbName("Tools_2"));
            // Repair traced: the leading 9 is replaced by A, and the space, the hyphen and the '!'
            // each become '_', giving A_bad_name_.
            Assert.Equal("A_bad_name_", server.ConvertValidDbName("9 bad-name!"));
            // After repair an overlong name is cut to 123 characters.
            Assert.Equal(123, server.ConvertValidDbName(new string('a', 124) + "!").Length);
            // A lone '!' gives the fixed fallback name, trailing space included.
            Assert.Equal("New Database Name ", server.ConvertValidDbName("!"));
        }

        [Fact]
        public void StoredTextIsEscapedAsCharacterCodesAndBack()
        {
            // Each character of the set that occurs is written as its decimal code in braces: the
            // apostrophe as 39, '_' as 95 and '%' as 37.
            C5.Rec<bool, string> escaped = DataUtils.TsEscapeString("O'Neil_50%", "*?#[]'|_%{}");
            Assert.True(escaped.X1);
            Assert.Equal("O{39}Neil{95}50{37}", escaped.X2);
            Assert.Equal("O'Neil_50%", DataUtils.TsUnEscapeString(escaped.X2));

            // Text that is already escaped is left alone, and text with nothing to escape is
            // reported unchanged.
            Assert.Equal("A{39}B", DataUtils.TsEscapeString("A{39}B", "'{}").X2);
            C5.Rec<bool, string> plain = DataUtils.TsEscapeString("Plain", "'");
            Assert.False(plain.X1);
            Assert.Equal("Plain", plain.X2);
        }

        [Fact]
        public void EscapedBracesAndDbcsPairsAreRestored()
        {
            // Braces are in the escape set here, and decoding still gives back the original {x}.
            Assert.Equal("{x}", DataUtils.TsUnEscapeString(DataUtils.TsEscapeString("{x}", "'{}").X2));

            // On the Japanese code page the second byte of \u30C0 (0x83 0x5F) is "_", so it is
            // escaped as "{131/95}".
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-JP");
            try
            {
                Assert.Equal("\u30C0", DataUtils.TsUnEscapeString(DataUtils.TsEscapeString("\u30C0", "_").X2));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
