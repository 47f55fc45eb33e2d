using System;
using System.IO;
using Xunit;

// Every test here may point CamConfig at its own configuration file through one process-wide
// environment variable, so the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MidaNia.Tests
{
    /// <summary>
    /// A temporary CamConfig file (the stand-in for the host's configuration records), made active
    /// for the life of the object.
    /// </summary>
    public sealed class HostConfig : IDisposable
    {
        public readonly string FilePath = Path.GetTempFileName();

        public HostConfig(params string[] lines)
        {
            File.WriteAllLines(FilePath, lines);
            Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", FilePath);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", null);
            File.Delete(FilePath);
        }
    }
}
