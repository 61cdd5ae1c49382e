/*
 * Checks how CreateTprnImportDirect reads the program's arguments. The second argument must be
 * five characters, and its last character picks the mode. A valid call leaves its results in
 * static TprnFormData fields, which each test reads right after its own call.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace Lanraren.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void AvizoNeedsOnlyTwoArguments()
        {
            string sMsg;
            Assert.True(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNC" }, out sMsg));
            Assert.Equal("C", TprnFormData.szWhat);
            Assert.Equal(100, TprnFormData.iFormId);
        }

        [Fact]
        public void BraceletTakesItsDataAndAmount()
        {
            // hr-HR uses a comma as its decimal separator, yet the amount field 12.50 must still
            // read as 12.50.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
            string sMsg;
            // Fields 1, 2, 4 and 5 of the pipe-separated third argument land in szMkd, szRacStol,
            // dIznos and szZe.
            Assert.True(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNR", "MKD01|R-17|NP|12.50|ZE000001|x" }, out sMsg));
            Assert.Equal(200, TprnFormData.iFormId);
            Assert.Equal("MKD01", TprnFormData.szMkd);
            Assert.Equal("R-17", TprnFormData.szRacStol);
            Assert.Equal(12.50m, TprnFormData.dIznos);
            Assert.Equal("ZE000001", TprnFormData.szZe);
        }

        [Fact]
        public void WrongCommandLinesAreRefused()
        {
            string sMsg;
            Assert.False(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPR" }, out sMsg));
            Assert.Contains("5 znakova", sMsg);
            Assert.False(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNX" }, out sMsg));
            Assert.Contains("C,R,S,Z", sMsg);
            // Mode S is refused with only two arguments, whereas mode C accepts two.
            Assert.False(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNS" }, out sMsg));
            Assert.Contains("tri argumenta", sMsg);
            // Mode Z needs at least six pipe-separated fields, so three are refused.
            Assert.False(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNZ", "a|b|c" }, out sMsg));
            Assert.Contains("min 6", sMsg);
        }
    }
}
