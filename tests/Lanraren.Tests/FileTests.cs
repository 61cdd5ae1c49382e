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
            Assert.True(CommonUtils.RenameOneFile(sFile, out sMsg));
            Assert.True(File.Exists(sDir + "\\_racun.pdf"));
            Assert.False(File.Exists(sFile));

            File.WriteAllText(sFile, "y");
            Assert.True(CommonUtils.RenameFileArhFor(sFile, out sMsg));
            Assert.Single(Directory.GetFiles(sDir, "racun*.pdf.bkp"));

            Assert.True(CommonUtils.DelRenamedFiles(sDir, out sMsg));
            Assert.False(File.Exists(sDir + "\\_racun.pdf"));
            string sMade;
            Assert.True(CommonUtils.CreateFolder(sDir + "/novi", out sMade));
            Assert.True(Directory.Exists(sDir + "/novi"));

            Assert.Equal("", CommonUtils.sRenameArhFor("bezTocke"));
            Directory.Delete(sDir, true);
        }
    }
}
