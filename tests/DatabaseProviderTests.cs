/*
 * Checks database creation, encryption, reopening, renaming and the version update through
 * DatabaseProvider's static connection. Each test runs on the fresh encrypted file that the
 * DatabaseTest base makes.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace DataProvider.Tests
{
    public class DatabaseProviderTests : DatabaseTest
    {
        [Fact]
        public void CreateMakesFolderFileAndTables()
        {
            Assert.True(File.Exists(path));
            Assert.Equal(new Version(1, 4, 4), DatabaseProvider.DatabaseVersion);
            Assert.Equal("1.4.4", ConfigProvider.DbVersion);
            Assert.Equal(0, GoodsProvider.GetCount());
        }

        [Fact]
        public void ReopensWithItsPasswordOnlyAndIsEncrypted()
        {
            DatabaseProvider.DatabaseClose();
            // An unencrypted SQLite file starts with "SQLite format 3", so different first 15
            // bytes show that the file is encrypted.
            Assert.NotEqual("SQLite format 3", Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 15));

            DatabaseProvider.DatabaseSet(path, Password);
            Assert.Equal("1.4.4", ConfigProvider.DbVersion);

            // A wrong password may fail on open or only on the first read, so the lambda also
            // reads DbVersion.
            Assert.ThrowsAny<Exception>(() =>
            {
                DatabaseProvider.DatabaseSet(path, "other");
                return ConfigProvider.DbVersion;
            });
        }

        [Fact]
        public void RenameMovesTheOpenDatabase()
        {
            string newPath = Path.Combine(dir, "renamed.db");

            // The rename is done while the database is open; the assertions show the provider
            // still reads the version from the new path afterwards.
            DatabaseProvider.DatabaseRename(newPath, Password);

            Assert.False(File.Exists(path));
            Assert.True(File.Exists(newPath));
            Assert.Equal("1.4.4", ConfigProvider.DbVersion);
        }

        [Fact]
        public void UpdateReturnsTheVersion()
        {
            Assert.Equal("1.4.4", DatabaseProvider.DatabaseUpdate(new Version(1, 4, 4)));
        }
    }
}
