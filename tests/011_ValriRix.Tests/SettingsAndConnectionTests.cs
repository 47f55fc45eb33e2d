/*
 * Tests ObtavexSettingsProvider, which saves settings per group into the user application folder
 * named in the host configuration and reads them back in a fresh provider. It also tests
 * TsInterop's parsing of a stored connection string and how it turns that string into Entity
 * Framework connection strings. ActiveDatabaseConnectionString is static state that these tests
 * set, and the assembly runs its tests one at a time.
 */
using System.Configuration;
using ValriRix;
using Xunit;

namespace ValriRix.Tests
{
    public class SettingsProviderTests : HostConfigTest
    {
        private static SettingsProperty Setting(string name, object defaultValue)
        {
            // Settings are strings serialized as strings, so SerializedValue is the stored text
            // itself.
            return new SettingsProperty(name) { PropertyType = typeof(string), DefaultValue = defaultValue, SerializeAs = SettingsSerializeAs.String };
        }

        [Fact]
        public void SavedSettingsAreReadBackPerGroupAndMissingOnesGiveTheirDefault()
        {
            // The file lives in the host's user application folder, where a later provider reads it.
            Configure("UserApplicationSettingsFolder=" + Folder);
            var provider = new ObtavexSettingsProvider();
            // The context's GroupName decides where values are kept, so General and StockManager
            // store values apart.
            var general = new SettingsContext { ["GroupName"] = "General" };
            var stock = new SettingsContext { ["GroupName"] = "StockManager" };

            var values = new SettingsPropertyValueCollection();
            values.Add(new SettingsPropertyValue(Setting("Units", "mm")) { SerializedValue = "in" });
            provider.SetPropertyValues(general, values);
            values["Units"].SerializedValue = "cm";
            // The second save overwrites the first, so "cm" is expected back, not "in".
            provider.SetPropertyValues(general, values);

            var properties = new SettingsPropertyCollection { Setting("Units", "mm"), Setting("Decimals", "3") };
            // A fresh provider instance reads the values, proving they come from the file rather
            // than from the saving instance.
            var read = new ObtavexSettingsProvider().GetPropertyValues(general, properties);
            Assert.Equal("cm", read["Units"].SerializedValue);
            // Decimals was never saved, so its default "3" comes back, and read values are not
            // marked dirty.
            Assert.Equal("3", read["Decimals"].SerializedValue);
            Assert.False(read["Units"].IsDirty);

            // Another group does not see General's value.
            Assert.Equal("mm", provider.GetPropertyValues(stock, properties)["Units"].SerializedValue);
        }
    }

    public class ConnectionStringTests
    {
        [Fact]
        public void ActiveConnectionStringGivesServerDatabaseAndCredentialsToTheEntityConnection()
        {
            var stored = @"Provider=SQLOLEDB.1;Server=PC01\ECSQLEXPRESS;Database=MidaNia2;User Id=midania_user;Password=secret";

            // Key lookup ignores case ("server", "PASSWORD"), and a missing key gives an empty
            // string.
            Assert.Equal(@"PC01\ECSQLEXPRESS", TsInterop.GetConnectionStringPropertyValue("server", stored));
            Assert.Equal("secret", TsInterop.GetConnectionStringPropertyValue("PASSWORD", stored));
            Assert.Equal("", TsInterop.GetConnectionStringPropertyValue("Timeout", stored));

            TsInterop.ActiveDatabaseConnectionString = stored;
            var entity = new System.Data.EntityClient.EntityConnectionStringBuilder(
                TsInterop.GetActiveTsEntityConnectionString("res://*/WMTEntities.csdl|res://*/WMTEntities.ssdl|res://*/WMTEntities.msl"));
            Assert.Equal("System.Data.SqlClient", entity.Provider);
            // Server and Database become data source and initial catalog, the user and password
            // are kept, and MARS and App=EntityFramework are added for the SqlClient provider.
            Assert.Equal(@"data source=PC01\ECSQLEXPRESS;initial catalog=MidaNia2;Password=secret;User ID=midania_user;multipleactiveresultsets=True;App=EntityFramework",
                entity.ProviderConnectionString);

            // Without a user the entity connection signs in with Windows.
            TsInterop.ActiveDatabaseConnectionString = @"Server=PC01\ECSQLEXPRESS;Database=MidaNia2";
            // With no user in the stored string, the credentials part is integrated security.
            Assert.Equal(";integrated security=True", TsInterop.GetActiveTsCredentials());

            // A string without server or database opens no context.
            WMTEntities context;
            // A string without a server fails, returning false and leaving the context null.
            Assert.False(TsInterop.GetTsEntityConnection("res://*/WMTEntities.csdl", "Database=MidaNia2", out context));
            Assert.Null(context);
        }
    }
}
