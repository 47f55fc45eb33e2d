using System;
using System.IO;
using Xunit;

namespace ValriRix.Tests
{
    public class RecentListTests
    {
        [Fact]
        public void RecentFoldersAreThoseOfTheRecentFilesAndThePinnedOnesEachOnce()
        {
            // The host's registry is the stand-ins' configuration file here.
            string config = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", config);
            try
            {
                Configurations.AddRecentUsedFile("/parts/a/one.ppf", Application.Obtavex);
                Configurations.AddRecentUsedFile("/parts/a/two.ppf", Application.Obtavex);
                Configurations.AddPinnedFolder("/parts/a", Application.Obtavex);
                // Pinned, with no recent file in it.
                Configurations.AddPinnedFolder("/parts/pinned", Application.Obtavex);

                Assert.Equal(new[] { "/parts/a", "/parts/pinned" }, Configurations.GetRecentUsedFolders(Application.Obtavex));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", null);
                File.Delete(config);
            }
        }
    }
}
