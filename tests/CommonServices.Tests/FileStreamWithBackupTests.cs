/*
 * Checks that FileStreamWithBackup rolls a full log file over into numbered backups and keeps only
 * a fixed number of files.
 */
using System.IO;
using System.Text;
using CommonServices;
using Xunit;

namespace CommonServices.Tests
{
    public class FileStreamWithBackupTests
    {
        [Fact]
        public void FullFileMovesToBackupsAndOldestIsDropped()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, "trace.log");
            byte[] line = Encoding.ASCII.GetBytes("0123456789");

            // The limit is 25 bytes and 3 files, and CanSplitData is off so each 10-byte write
            // stays whole. Two writes make 20 bytes, and a third would make 30, so the file rolls
            // over. Eight writes give four 20-byte files; only trace.log, .1 and .2 are kept, the
            // oldest 20 bytes are dropped, and no .3 exists.
            using (var stream = new FileStreamWithBackup(log, 25, 3, FileMode.Append))
            {
                stream.CanSplitData = false;
                for (int i = 0; i < 8; i++)
                {
                    stream.Write(line, 0, line.Length);
                }
            }

            Assert.Equal(20, new FileInfo(log).Length);
            Assert.Equal(20, new FileInfo(log + ".1").Length);
            Assert.Equal(20, new FileInfo(log + ".2").Length);
            Assert.False(File.Exists(log + ".3"));
            Directory.Delete(dir, true);
        }
    }
}
