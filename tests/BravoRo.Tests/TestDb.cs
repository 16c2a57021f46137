using System;
using System.IO;
using Xunit;

// The data folder (AppDomain "DataDirectory") is one per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BravoRo.Tests
{
    /// <summary>
    /// Gives each test its own data folder; the data layer then creates a fresh database in it.
    /// </summary>
    public static class TestDb
    {
        public static string NewDataFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BravoRoTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            return dir;
        }

        /// <summary>
        /// A data layer over a fresh database in a new data folder.
        /// </summary>
        public static clsDBLayer NewDb()
        {
            NewDataFolder();
            return new clsDBLayer();
        }
    }
}
