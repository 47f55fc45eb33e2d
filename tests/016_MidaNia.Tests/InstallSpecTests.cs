/*
 * Reads the DefaultData.spec settings through non-public InstallMgr properties without running its
 * constructor. ReadSpec writes the given XML into a fresh temporary install folder and points the
 * host configuration at that folder while the property is read. It removes the folder afterwards.
 * The tests check that the listed databases come back in document order along with the one marked
 * default. They also check that two defaults, or an element outside the spec's schema, raise
 * DataException.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using MidaNia.Data;
using MidaNia.Data.Install;
using Xunit;

namespace MidaNia.Tests
{
    /// <summary>
    /// The install manager's reading of DefaultData.spec. Its constructor needs a reachable SQL
    /// Server, so the spec is read through an instance made without it.
    /// </summary>
    public class InstallSpecTests
    {
        private static object ReadSpec(string propertyName, string specXml)
        {
            // A random folder name under the temp path, ending in a separator, so each call starts
            // from an empty tree.
            string installDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            // InstallMgr joins the folders with '\\'; the XML reader turns them into this machine's separator.
            string specPath = Path.Combine(installDir, "TStore", "DefaultData", InstallConstants.TSI_TS_DEF_DATA_SPEC_FILE_NAME);
            Directory.CreateDirectory(Path.GetDirectoryName(specPath));
            File.WriteAllText(specPath, specXml);
            try
            {
                using (new HostConfig("101=" + installDir))
                {
                    // GetUninitializedObject runs no constructor and no field initializer, so the
                    // getter has only the configuration and the spec file to go on.
                    object installMgr = FormatterServices.GetUninitializedObject(typeof(InstallMgr));
                    PropertyInfo property = typeof(InstallMgr).GetProperty(propertyName, BindingFlags.Instance | BindingFlags.NonPublic);
                    try
                    {
                        return property.GetValue(installMgr);
                    }
                    catch (TargetInvocationException e)
                    {
                        // Reflection wraps a getter's exception in TargetInvocationException;
                        // rethrowing the inner one lets Assert.Throws see the DataException
                        // itself.
                        throw e.InnerException;
                    }
                }
            }
            finally
            {
                // Runs even when the read throws, so no temporary folder is left behind.
                Directory.Delete(installDir, true);
            }
        }

        private const string SpecStart = "<defaultData xmlns='urn:MidaNia:DefaultData.spec:1.0'>";

        [Fact]
        public void SpecNamesTheShippedDatabasesAndTheOneDefault()
        {
            string spec = SpecStart + "<midaNiaDatabase>Metric</midaNiaDatabase><midaNiaDatabase default='true'>Inch</midaNiaDatabase></defaultData>";

            // Inch stays in the list in its document position; the default attribute only selects
            // it as DefaultShippedTsDb.
            Assert.Equal(new List<string> { "Metric", "Inch" }, (List<string>)ReadSpec("ShippedTsDbs", spec));
            Assert.Equal("Inch", ReadSpec("DefaultShippedTsDb", spec));
        }

        [Fact]
        public void SpecWithTwoDefaultsOrOutsideTheSchemaIsRejected()
        {
            string twoDefaults = SpecStart + "<midaNiaDatabase default='true'>A</midaNiaDatabase><midaNiaDatabase default='true'>B</midaNiaDatabase></defaultData>";
            Assert.Throws<DataException>(() => ReadSpec("DefaultShippedTsDb", twoDefaults));

            string unknownElement = SpecStart + "<database>A</database></defaultData>";
            Assert.Throws<DataException>(() => ReadSpec("ShippedTsDbs", unknownElement));
        }
    }
}
