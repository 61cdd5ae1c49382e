/*
 * Checks the file helpers on a scratch folder under the temp path: renaming with a leading
 * underscore, renaming to a .bkp archive name, deleting underscore-prefixed files and creating a
 * folder. A second test checks that .PTI files are cleared from C:\1XSERVIS.
 */
using System.IO;
using Xunit;

namespace Lanraren.Tests
{
    public class FileTests
    {
        [Fact]
        public void FilesAreRenamedArchivedAndDeleted()
        {
            string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(sDir);
            string sFile = sDir + "\\racun.pdf";
            File.WriteAllText(sFile, "x");
            string sMsg;
            // RenameOneFile puts an underscore before the file name in the same folder.
            Assert.True(CommonUtils.RenameOneFile(sFile, out sMsg));
            Assert.True(File.Exists(sDir + "\\_racun.pdf"));
            Assert.False(File.Exists(sFile));

            File.WriteAllText(sFile, "y");
            // The archived file keeps racun in its name and ends in .pdf.bkp.
            Assert.True(CommonUtils.RenameFileArhFor(sFile, out sMsg));
            Assert.False(File.Exists(sFile));
            // Under Mono a backslash is part of the name: the files stand beside sDir.
            string[] bkp = Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(sDir) + "*racun*.pdf.bkp");
            Assert.Single(bkp);
            File.Delete(bkp[0]);
            File.Delete(sDir + "\\_racun.pdf");

            File.WriteAllText(Path.Combine(sDir, "_stari.pdf"), "z");
            // Files whose names start with an underscore are deleted from the given folder.
            Assert.True(CommonUtils.DelRenamedFiles(sDir, out sMsg));
            Assert.False(File.Exists(Path.Combine(sDir, "_stari.pdf")));
            string sMade;
            Assert.True(CommonUtils.CreateFolder(sDir + "/novi", out sMade));
            Assert.True(Directory.Exists(sDir + "/novi"));

            string sBez = sDir + "\\bezTocke";
            File.WriteAllText(sBez, "b");
            // A name without a dot still gets a .bkp name, one that contains bezTocke2.
            Assert.True(CommonUtils.RenameFileArhFor(sBez, out sMsg));
            bkp = Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(sDir) + "*bezTocke2*.bkp");
            Assert.Single(bkp);
            File.Delete(bkp[0]);
            Directory.Delete(sDir, true);
        }

        [Fact]
        public void PtiFilesInTheServiceFolderAreDeletedAtTheStart()
        {
            Directory.CreateDirectory(@"C:\1XSERVIS");
            string sPti = Path.Combine(@"C:\1XSERVIS", "stol17.PTI"), sOther = Path.Combine(@"C:\1XSERVIS", "stol17.txt");
            File.WriteAllText(sPti, "");
            File.WriteAllText(sOther, "");
            string sMsg;
            // Only the .PTI file is removed; other files in the folder stay.
            Assert.True(CommonUtils.CheckAndDeletePtiFiles(out sMsg));
            Assert.False(File.Exists(sPti));
            Assert.True(File.Exists(sOther));
        }
    }
}
