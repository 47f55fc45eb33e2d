/*
 * Exercises the per-user settings kept in the Windows registry, the list of pinned sites and the
 * translation lookups. The first two tests write to HKEY_USERS under a user key and undo their
 * changes in finally blocks, so a failing assertion leaves no keys behind. The column test chains
 * the stored settings into OrderToolsDataTable and GetSelectedToolColumns. The pinned-site test
 * round-trips service data through DataContractSerializer before asking which sites are pinned.
 * The last tests check resource texts by key and the resource provider that reads them.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using JobReports.Translation;
using JobReports.Util;
using JobReports.Util.WCF;
using Xunit;
using Column = JobReports.Util.ToolsColumns.ToolColumnIndex;
using CompanyRegistry = ValriRix.Registry;
using WindowsRegistry = Microsoft.Win32.Registry;

namespace JobReports.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ColumnChoiceAndSortOrderComeFromTheUsersSettings()
        {
            // A random four-digit suffix makes a SID whose settings key is unlikely to exist, so
            // the first reads fall back to the defaults.
            string sid = "S-1-5-21-19-19-19-" + new Random().Next(1000, 9999);
            try
            {
                // Nothing saved yet: the default columns, sorted by name.
                Assert.Equal(ToolsColumns.DEFAULT_INDEXES, ToolsColumns.GetColumnsIndexesFromRegistry(sid));
                Assert.Equal(ToolsColumns.DEFAULT_COLUMNBEINGSORTED, ToolsColumns.GetColumnBeingSortedFromRegistry(sid));
                Assert.False(ToolsColumns.GetSortDirectionFromRegistry(sid));

                // Written under the path the getters read: the SID's company key, then the product
                // folder, the major version and MidaNia\Settings.
                using (var settings = CompanyRegistry.GetCompanyKey(sid).CreateSubKey(Path.Combine(CompanyRegistry.ProductObtavex,
                    CompanyRegistry.GetMajorVersionString(), "MidaNia", "Settings")))
                {
                    // The trailing comma yields an empty entry, which the split below removes,
                    // leaving indexes 0 and 10.
                    settings.SetValue("Column Configuration Je", "0,10,");
                    // The magnitude 11 is read back as COL_DIAMETER and the minus sign as a
                    // descending sort.
                    settings.SetValue("Sort Col Je", "-11");
                }

                string[] indexes = ToolsColumns.GetColumnsIndexesFromRegistry(sid).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                Column sorted = ToolsColumns.GetColumnBeingSortedFromRegistry(sid);
                Assert.Equal(Column.COL_DIAMETER, sorted);
                Assert.False(ToolsColumns.GetSortDirectionFromRegistry(sid));

                DataTable tools = ReportTests.MakeTools();
                // Sorting descending by diameter gives T3 (12), T1 (10), T2 (6).
                ToolsColumns.OrderToolsDataTable(ref tools, sorted, ToolsColumns.GetSortDirectionFromRegistry(sid));
                Assert.Equal(new object[] { "T3", "T1", "T2" }, tools.AsEnumerable().Select(row => row["COL_NAME"]).ToArray());
                // Both stored columns hold data in MakeTools, so neither is dropped.
                Assert.Equal(new[] { Column.COL_NAME, Column.COL_DIAMETER },
                    ToolsColumns.GetSelectedToolColumns(ref tools, indexes).Select(column => column.Index).ToArray());

                // The stored sign is the direction: a positive value sorts ascending.
                using (var settings = CompanyRegistry.GetCompanyKey(sid).CreateSubKey(Path.Combine(CompanyRegistry.ProductObtavex,
                    CompanyRegistry.GetMajorVersionString(), "MidaNia", "Settings")))
                    settings.SetValue("Sort Col Je", "11");
                Assert.True(ToolsColumns.GetSortDirectionFromRegistry(sid));
            }
            finally
            {
                // Removes the whole test SID key, settings included; false tolerates a missing
                // key.
                WindowsRegistry.Users.DeleteSubKeyTree(sid, false);
            }
        }

        [Fact]
        public void PinnedSitesAreAddedMarkedAndRemoved()
        {
            // Off Mono the current account's SID names the HKEY_USERS subkey; on Mono the user
            // name does.
            string user = Type.GetType("Mono.Runtime") == null ? System.Security.Principal.WindowsIdentity.GetCurrent().User.Value : Environment.UserName;
            // Remembered so that finally deletes the user key only if it did not exist before.
            bool userKeyExisted = WindowsRegistry.Users.OpenSubKey(user) != null;
            // A GUID in the host name keeps this entry distinct from any site already pinned.
            string url = "http://ljr-test-" + Guid.NewGuid().ToString("N") + ":8080/Site";
            try
            {
                PinnedSite.AddPinnedSite(url, "net.tcp://localhost:8733/LiveJobReports");
                PinnedSite pinned = PinnedSite.GetPinnedSites().Single(site => site.Url == url);
                Assert.Equal("net.tcp://localhost:8733/LiveJobReports", pinned.UriLiveJobReportService);
                // The lookup ignores case and surrounding spaces, since the padded upper-case form
                // still matches.
                Assert.True(PinnedSite.IsPinnedSiteAlreadyAdded(" " + url.ToUpper() + " "));

                // Service data as a client receives it: the pinned flag is not sent, the client sets it.
                var sent = new LiveJobReportsServiceData
                {
                    SiteDefinitions = new[]
                    {
                        new SiteDefinition { SiteID = 1, SiteUrlAddress = url, PinnedSite = true },
                        new SiteDefinition { SiteID = 2, SiteUrlAddress = "http://elsewhere/Site", PinnedSite = true }
                    }
                };
                var serializer = new DataContractSerializer(typeof(LiveJobReportsServiceData));
                var stream = new MemoryStream();
                serializer.WriteObject(stream, sent);
                stream.Position = 0;
                var received = (LiveJobReportsServiceData)serializer.ReadObject(stream);
                // Site IDs arrive in the order they were sent.
                Assert.Equal(new[] { 1, 2 }, received.SiteDefinitions.Select(site => site.SiteID).ToArray());

                PinnedSite.SetPinnedSiteProperty(received);
                // Only the first site, whose URL was pinned, is marked true; the other stays
                // false.
                Assert.Equal(new[] { true, false }, received.SiteDefinitions.Select(site => site.PinnedSite).ToArray());

                PinnedSite.RemovePinnedSite(pinned);
                // Removing the same site a second time must not throw.
                PinnedSite.RemovePinnedSite(pinned);
                Assert.False(PinnedSite.IsPinnedSiteAlreadyAdded(url));
                PinnedSite.SetPinnedSiteProperty(received);
                // After removal, the same call clears the flag it set earlier.
                Assert.False(received.SiteDefinitions[0].PinnedSite);
            }
            finally
            {
                // Removes the URL even if the test failed before RemovePinnedSite; false ignores a
                // value that is absent.
                PinnedSite.GetRegistryKeyForPinnedSites().DeleteValue(url, false);
                if (!userKeyExisted)
                    WindowsRegistry.Users.DeleteSubKeyTree(user, false);
            }
        }

        [Fact]
        public void JobStatusAndToolCategoryTextsComeFromTheGeneralResources()
        {
            Util.Util.SetCulture("en-GB");

            // -1 maps to All, and status 4 gives an empty string rather than an error.
            Assert.Equal("All", Util.Util.GetTranslatedForJobStatus("en-GB", -1));
            Assert.Equal("Proven", Util.Util.GetTranslatedForJobStatus("en-GB", 1));
            Assert.Equal("Superseded", Util.Util.GetTranslatedForJobStatus("en-GB", 3));
            Assert.Equal("", Util.Util.GetTranslatedForJobStatus("en-GB", 4));
            Assert.Equal("Hole", Util.Util.GetTranslatedForCategoryTool("en-GB", 2));
            Assert.Equal("", Util.Util.GetTranslatedForCategoryTool("en-GB", 4));
            // Tool texts are keyed by a category and a type; category 3 with type 1 has no text
            // and gives an empty string.
            Assert.Equal("Lollipop", Util.Util.GetTranslatedForTool("en-GB", 0, 7));
            Assert.Equal("Internal Groove", Util.Util.GetTranslatedForTool("en-GB", 1, 2));
            Assert.Equal("", Util.Util.GetTranslatedForTool("en-GB", 3, 1));

            // The ampersand comes back HTML-encoded by default, and passing false returns the raw
            // text.
            Assert.Equal("&amp;CAD File Location:", Util.Util.GetTranslated("en-GB", "Service", "MANAGER_CADFILELOCATION_LABEL"));
            Assert.Equal("&CAD File Location:", Util.Util.GetTranslated("en-GB", "Service", "MANAGER_CADFILELOCATION_LABEL", false));
        }

        [Fact]
        public void TheWebSitesResourceProviderReadsTheResourceClassNamedByItsKey()
        {
            var factory = new ExternalResourceProviderFactory();
            var provider = factory.CreateGlobalResourceProvider("Site");

            Assert.Equal("Home", provider.GetObject("MENU_HOME", CultureInfo.InvariantCulture));
            // 44 is the number of entries in the Site class, so adding or removing a resource
            // changes it.
            Assert.Equal(44, provider.ResourceReader.Cast<System.Collections.DictionaryEntry>().Count());
            // Only global providers are supported; a page-local request throws.
            Assert.Throws<NotSupportedException>(() => factory.CreateLocalResourceProvider("~/Default.aspx"));
        }
    }
}
