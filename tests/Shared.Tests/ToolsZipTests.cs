/*
 * Round-trips a folder through Tools.ZipFolder and UnZipFolder and checks two refusals: an empty
 * source folder and an archive entry whose path climbs out of the target. xUnit creates a new
 * instance for each test and calls Dispose after it. Each test therefore works under its own
 * msRoot and the whole tree is removed afterwards.
 */
using System;
using System.IO;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    // J51: Tools zips a folder and unzips it (J# stand-in: stubs/vjslib). Not logged in, so the progress thread (J76) never starts.
    public class ToolsZipTests : IDisposable
    {
        /// <summary>
        /// The Guid gives every test instance a folder of its own under the temp path.
        /// </summary>
        private readonly string msRoot = Path.Combine(Path.GetTempPath(), "ToolsZip" + Guid.NewGuid().ToString("N"));

        private string Folder(string sName)
        {
            return Directory.CreateDirectory(Path.Combine(msRoot, sName)).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(msRoot, true);
        }

        [Fact]
        public void ZipFolderThenUnZipFolderGivesTheSameFiles()
        {
            string sSource = Folder("src"), sTarget = Folder("out"), sZip = Path.Combine(msRoot, "a.zip"), sErr = "";
            File.WriteAllText(Path.Combine(sSource, "a.txt"), "alpha");
            // 3000 zero bytes give a binary file, compared byte for byte after extraction.
            File.WriteAllBytes(Path.Combine(sSource, "b.txt"), new byte[3000]);
            Tools oTools = new Tools();

            Assert.Equal(1, oTools.ZipFolder(sSource, sZip, ref sErr));
            Assert.Equal(1, oTools.UnZipFolder(sZip, sTarget, ref sErr));

            Assert.Equal("alpha", File.ReadAllText(Path.Combine(sTarget, "a.txt")));
            Assert.Equal(new byte[3000], File.ReadAllBytes(Path.Combine(sTarget, "b.txt")));
        }

        [Fact]
        public void ZipFolderRefusesAnEmptyFolder()
        {
            string sErr = "";
            Assert.Equal(-1, new Tools().ZipFolder(Folder("empty"), Path.Combine(msRoot, "e.zip"), ref sErr));
            // The expected text is read from MsgManager's M_7495, so the test follows any change
            // to that message.
            Assert.Equal(MsgManager.GetMessage("M_7495"), sErr);
        }

        [Fact]
        public void UnZipFolderRefusesAnEntryOutsideTheDestination()
        {
            // The target is out\in, so the entry "..\x" would land at out\x.
            string sZip = Path.Combine(msRoot, "bad.zip"), sTarget = Directory.CreateDirectory(Path.Combine(Folder("out"), "in")).FullName, sErr = "";
            // The archive is written by hand with the java.util.zip classes so that the entry name
            // is exactly "..\x". The streams are closed entry first, then the zip stream, then the
            // file.
            java.io.FileOutputStream oFileOut = new java.io.FileOutputStream(sZip);
            java.util.zip.ZipOutputStream oZipOut = new java.util.zip.ZipOutputStream(oFileOut);
            oZipOut.putNextEntry(new java.util.zip.ZipEntry(@"..\x"));
            oZipOut.write(new sbyte[] { 1 }, 0, 1);
            oZipOut.closeEntry();
            oZipOut.close();
            oFileOut.close();

            Assert.Equal(-1, new Tools().UnZipFolder(sZip, sTarget, ref sErr));
            Assert.EndsWith("is outside the destination folder", sErr);
            // The out folder holding no files shows that nothing was written outside the target.
            Assert.Empty(Directory.GetFiles(Path.Combine(msRoot, "out")));
        }
    }
}
