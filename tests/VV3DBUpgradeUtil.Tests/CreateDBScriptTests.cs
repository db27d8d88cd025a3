/*
 * Runs the script build in a throwaway folder. The folder holds two version folders with SQL files
 * and one empty version folder. The test then checks the per-version scripts written to db/bin and
 * removes the folder.
 */
using System;
using System.IO;
using Xunit;

namespace VV3DBUpgradeUtil.Tests
{
    // The /C job. Its paths are written with backslashes, as on Windows: run under MONO_IOMAP=all.
    public class CreateDBScriptTests
    {
        [Fact]
        public void BuildsOneScriptPerVersionFolderFromUpgradeAndMetadata()
        {
            string work = Path.Combine(Path.GetTempPath(), "vv3db-" + Guid.NewGuid().ToString("N"));
            string v1 = Path.Combine(work, "db", "3.1", "3.1.0.1");
            string v2 = Path.Combine(work, "db", "3.1", "3.1.0.2");
            Directory.CreateDirectory(v1);
            Directory.CreateDirectory(v2);
            Directory.CreateDirectory(Path.Combine(work, "db", "3.1", "3.1.0.3"));
            File.WriteAllText(Path.Combine(v1, "UpgradeDB.sql"), "CREATE TABLE tblA (Id int)\n");
            File.WriteAllText(Path.Combine(v1, "Metadata.sql"), "INSERT INTO tblA VALUES (1)\n");
            File.WriteAllText(Path.Combine(v2, "Metadata.sql"), "INSERT INTO tblA VALUES (2)\n");

            string saved = Environment.CurrentDirectory;
            // CreateDBScript works relative to the current directory, so the test points it at the
            // work folder. The directory is restored in finally so later tests are not affected.
            Environment.CurrentDirectory = work;
            try { new SqlHelper("2008").CreateDBScript(); }
            finally { Environment.CurrentDirectory = saved; }

            string bin = Path.Combine(work, "db", "bin");
            Assert.Equal("CREATE TABLE tblA (Id int)\nINSERT INTO tblA VALUES (1)\n" + Environment.NewLine, File.ReadAllText(Path.Combine(bin, "3.1.0.1.sql")));
            Assert.Equal("INSERT INTO tblA VALUES (2)\n" + Environment.NewLine, File.ReadAllText(Path.Combine(bin, "3.1.0.2.sql")));
            // A version folder with neither file gives no script.
            Assert.Equal(2, Directory.GetFiles(bin).Length);
            Directory.Delete(work, true);
        }
    }
}
