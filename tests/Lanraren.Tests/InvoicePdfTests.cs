using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Xunit;

namespace Lanraren.Tests
{
    [Collection("db")]
    public class InvoicePdfTests
    {
        /// <summary>Writes one invoice of the till T2 with the given number of items into BLG.</summary>
        static void WriteInvoice(int iItems)
        {
            Database.Blg();
            Database.Exec("DELETE FROM poslovni_sub WHERE sifra_ps = 'PS2'; DELETE FROM glava_dokumenta WHERE sifra_blagajne = 'T2'; DELETE FROM velmsg WHERE mkd = 'T2'; " +
                "DELETE FROM partneri WHERE sifra_blagajne = 'T2'; DELETE FROM stavke_dokumenata WHERE sifra_blagajne = 'T2'; DELETE FROM db_config WHERE conf_broj_blagajne = 'T2'");
            Database.Exec("INSERT INTO poslovni_sub (sifra_ps, naziv, adresa, mjesto) VALUES ('PS2', 'Prodavatelj d.o.o.', 'Ulica 1', 'Zagreb')");
            Database.Exec("INSERT INTO glava_dokumenta (sifra_blagajne, broj_ulaza, sifra_partnera, naziv_partnera, datum_promjene, datum_racuna, vrijeme) VALUES ('T2', 'IRP0000012', 'K1', 'Kupac d.o.o.', '2024-03-05', '2024-03-05', '10:11:12')");
            Database.Exec("INSERT INTO velmsg (broj_ulaza, mkd, msg01) VALUES ('IRP0000012', 'T2', 'Hvala na povjerenju')");
            Database.Exec("INSERT INTO partneri (sifra_blagajne, sifra_partnera, naziv_partnera, adresa, postanski_broj, opis_poste, text_cetiri, aktivan) VALUES ('T2', 'K1', 'Kupac d.o.o.', 'Trg 2', '10000', 'Zagreb', '98765432109', 1)");
            Database.Exec("INSERT INTO db_config (conf_broj_blagajne, conf_grupa, conf_podgrupa, conf_varijabla, conf_opis) VALUES ('T2', 'pkorisnik', '', 'FiskOznPros', 'PP1')");
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= iItems; i++)
                sb.Append((i > 1 ? ", " : "") + "('T2', 'IRP0000012', 'A" + i + "', 'Artikl broj " + i + "', 'kom', 2, 12.5, 12.5, 10, 25, 'NE')");
            Database.Exec("INSERT INTO stavke_dokumenata (sifra_blagajne, broj_ulaza, sifra_robe, roba, jedinica_mjere, kolicina, prodajna, cijena_pr, porezna_osnovica, posto_poreza, ima_normativ) VALUES " + sb);
        }

        static string Folder(bool bLogo)
        {
            string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(sDir, "logo"));
            if (bLogo)
                using (Bitmap logo = new Bitmap(60, 30))
                    logo.Save(Path.Combine(sDir, "logo", "logo_net.jpg"), ImageFormat.Jpeg);
            return sDir;
        }

        static string[] PdfPages(string sFile)
        {
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + sFile + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string sText = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return sText.Split('\f');
        }

        [Fact]
        public void InvoicePdfHoldsNumberCustomerItemAndTotal()
        {
            WriteInvoice(2);
            string sDir = Folder(true);
            string sFile = Path.Combine(sDir, "racun.pdf");
            string sRet;
            new AutoIspisFakture().FakturirajOne(sFile, sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            Assert.Equal("", sRet);
            string sText = string.Join("\n", PdfPages(sFile));
            Assert.Contains("12-PP1-T2", sText);
            Assert.Contains("Kupac d.o.o.", sText);
            Assert.Contains("Artikl broj 2", sText);
            Assert.Contains("UKUPNO", sText);
            Assert.Contains("50", sText);
        }

        [Fact]
        public void LongInvoiceGoesOnToASecondPageWithTheHeader()
        {
            WriteInvoice(70);
            string sDir = Folder(true);
            string sFile = Path.Combine(sDir, "racun.pdf");
            string sRet;
            new AutoIspisFakture().FakturirajOne(sFile, sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            string[] pages = PdfPages(sFile);
            Assert.True(pages.Length >= 3, "pages: " + pages.Length);
            Assert.Contains("Naziv robe", pages[1]);
            Assert.Contains("Artikl broj 70", string.Join("\n", pages));
            Assert.Contains("Stranica: 2", pages[1]);
        }

        [Fact]
        public void MissingLogoGivesItsMessageAndNoFile()
        {
            WriteInvoice(1);
            string sDir = Folder(false);
            string sFile = Path.Combine(sDir, "racun.pdf");
            string sRet;
            new AutoIspisFakture().FakturirajOne(sFile, sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            Assert.StartsWith("Error ne postoji logo file: ", sRet);
            Assert.False(File.Exists(sFile));
        }
    }
}
