using System;
using System.IO;
using Xunit;

// DatabaseProvider keeps one static connection
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataProvider.Tests
{
    /// <summary>
    /// Each test gets a new database, made with a password in a folder that does not exist yet.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        protected const string Password = "pw";

        protected readonly string dir = Path.Combine(Path.GetTempPath(), "backend-tests", Guid.NewGuid().ToString("N"));

        protected readonly string path;

        protected DatabaseTest()
        {
            path = Path.Combine(dir, "shop.db");
            DatabaseProvider.DatabasCreate(path, Password);
        }

        public void Dispose()
        {
            DatabaseProvider.DatabaseClose();
            Directory.Delete(dir, true);
        }
    }
}
