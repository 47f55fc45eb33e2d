using System;
using System.IO;
using ValriRix;
using Xunit;

// The tests here point the host's configuration (the platform.dll and edgecfg.dll stand-ins) at a
// file of their own through one process-wide environment variable, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValriRix.Tests
{
    /// <summary>
    /// A folder of the test's own, whose cam.cfg is the host's configuration for the test.
    /// </summary>
    public abstract class HostConfigTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";

        protected HostConfigTest()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", Folder + "cam.cfg");
        }

        protected void Configure(params string[] lines)
        {
            File.WriteAllLines(Folder + "cam.cfg", lines);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", null);
            Directory.Delete(Folder, true);
        }
    }

    public class RecentFileTests : HostConfigTest
    {
        [Fact]
        public void PinnedFileReadsBackPinnedAndUnpinnedNot()
        {
            // As a recent file's tile pins and unpins it (021 RecentFile.Pinned).
            Configurations.AddPinnedFile("/parts/a.ppf", Application.Obtavex);
            Configurations.AddPinnedFile("/parts/b.ppf", Application.Obtavex);
            Assert.True(Configurations.IsFilePinned("/parts/a.ppf", Application.Obtavex));

            Configurations.RemovePinnedFile("/parts/a.ppf", Application.Obtavex);
            Assert.False(Configurations.IsFilePinned("/parts/a.ppf", Application.Obtavex));
            // The pinned files after it move down one place and stay pinned.
            Assert.True(Configurations.IsFilePinned("/parts/b.ppf", Application.Obtavex));
        }

        [Fact]
        public void RemovedFileLeavesTheRecentListAndIsUnpinned()
        {
            Configurations.AddRecentUsedFile("/parts/a.ppf", Application.Obtavex);
            Configurations.AddRecentUsedFile("/parts/b.ppf", Application.Obtavex);
            Configurations.AddPinnedFile("/parts/a.ppf", Application.Obtavex);

            // As 021 RecentFile.Delete removes it.
            Configurations.RemoveRecentUsedFile("/parts/a.ppf", Application.Obtavex);
            Assert.Equal(new[] { "/parts/b.ppf" }, Configurations.GetRecentUsedFiles(Application.Obtavex, true));
            Assert.False(Configurations.IsFilePinned("/parts/a.ppf", Application.Obtavex));
        }

        [Fact]
        public void RemovedCompanyKeyFileMovesEachLaterFileDownOnePlace()
        {
            // The per-user list Strategy Manager and Code Wizard keep, under a key of the test's own.
            string key = "Test " + Guid.NewGuid().ToString("N");
            try
            {
                for (int i = 1; i <= 12; i++)
                    Registry.PutRegistryString(key, "Recent File List", "File" + i, "/parts/" + i + ".cgd");

                Registry.DeleteRegistryString(key, "Recent File List", "File2");
                Registry.DecrementFilesIndex(key, "Recent File List", 2);

                for (int i = 2; i <= 11; i++)
                {
                    string file;
                    Assert.True(Registry.GetRegistryString(key, "Recent File List", "File" + i, out file));
                    Assert.Equal("/parts/" + (i + 1) + ".cgd", file);
                }
                Assert.Equal(11, Registry.GetFileList(key, "Recent File List").Length);
            }
            finally
            {
                Registry.CompanyKey.DeleteSubKeyTree(key);
            }
        }

        [Fact]
        public void RecentFoldersAreThoseOfTheRecentFilesAndThePinnedOnesEachOnce()
        {
            Configurations.AddRecentUsedFile("/parts/a/one.ppf", Application.Obtavex);
            Configurations.AddRecentUsedFile("/parts/a/two.ppf", Application.Obtavex);
            Configurations.AddPinnedFolder("/parts/a", Application.Obtavex);
            // Pinned, with no recent file in it.
            Configurations.AddPinnedFolder("/parts/pinned", Application.Obtavex);

            Assert.Equal(new[] { "/parts/a", "/parts/pinned" }, Configurations.GetRecentUsedFolders(Application.Obtavex));
        }
    }

    public class WorkflowDefaultsTests : HostConfigTest
    {
        [Fact]
        public void DefaultsReadBackAsStoredAndAsSaved()
        {
            // An int stored in the file, read through edgecfg.dll with platform.dll loaded (the
            // registry product is switched there around each read).
            Configure(@"HKCU\Workflow\\DefaultMaterial=7");
            Assert.Equal(7, Configurations.DefaultMaterial);

            // What CalveZa's Save writes first.
            Configurations.DefaultMaterial = 3;
            Configurations.DefaultUnit = "in";
            Assert.Equal(3, Configurations.DefaultMaterial);
            Assert.Equal("in", Configurations.DefaultUnit);
        }

        [Fact]
        public void SavedSettingsReadBackFromWhereTheyAreWritten()
        {
            Configurations.CurrentProfile = ObtavexProfile.Wire;
            Assert.Equal(ObtavexProfile.Wire, Configurations.CurrentProfile);

            // As 021's new drawing tile sets it before starting Part Modeler.
            Configurations.PartModelerStartupDocumentType = PartModelerDocumentType.Drawing;
            Assert.Equal(PartModelerDocumentType.Drawing, Configurations.PartModelerStartupDocumentType);

            // Read by 030's turret tools before it checks positions.
            TsInterop.CheckTurretPositions = true;
            Assert.True(TsInterop.CheckTurretPositions);
        }
    }
}
