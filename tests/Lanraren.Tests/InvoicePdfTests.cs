/*
 * Checks the PDF invoices that AutoIspisFakture.FakturirajOne writes, and the mail-all action of
 * AutoFakturiranje, against rows seeded into the shared database. Each test first calls
 * WriteInvoice, which clears and reinserts the T2 document, seller PS2, customer, message and
 * items, so the tests rely on running one at a time. Each PDF is turned back into text with
 * pdftotext and searched for expected fragments. Folder gives every test a fresh temporary
 * directory, with or without the logo file the invoice needs.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Lanraren.Tests
{
    /// <summary>
    /// Sharing the db collection keeps xunit from running these tests in parallel with other
    /// classes that reseed the same tables.
    /// </summary>
    [Collection("db")]
    public class InvoicePdfTests
    {
        /// <summary>Writes one invoice of the till T2 with the given number of items into BLG.</summary>
        static void WriteInvoice(int iItems)
        {
            Database.Blg();
            // Every table the invoice reads is cleared for till T2 and seller PS2 first, so
            // earlier runs leave no extra rows behind.
            Database.Exec("DELETE FROM poslovni_sub WHERE sifra_ps = 'PS2'; DELETE FROM glava_dokumenta WHERE sifra_blagajne = 'T2'; DELETE FROM velmsg WHERE mkd = 'T2'; " +
                "DELETE FROM partneri WHERE sifra_blagajne = 'T2'; DELETE FROM stavke_dokumenata WHERE sifra_blagajne = 'T2'; DELETE FROM db_config WHERE conf_broj_blagajne = 'T2'");
            Database.Exec("INSERT INTO poslovni_sub (sifra_ps, naziv, adresa, mjesto) VALUES ('PS2', 'Prodavatelj d.o.o.', 'Ulica 1', 'Zagreb')");
            Database.Exec("INSERT INTO glava_dokumenta (sifra_blagajne, broj_ulaza, sifra_partnera, naziv_partnera, datum_promjene, datum_racuna, vrijeme) VALUES ('T2', 'IRP0000012', 'K1', 'Kupac d.o.o.', '2024-03-05', '2024-03-05', '10:11:12')");
            Database.Exec("INSERT INTO velmsg (broj_ulaza, mkd, msg01) VALUES ('IRP0000012', 'T2', 'Hvala na povjerenju')");
            Database.Exec("INSERT INTO partneri (sifra_blagajne, sifra_partnera, naziv_partnera, adresa, postanski_broj, opis_poste, text_cetiri, aktivan) VALUES ('T2', 'K1', 'Kupac d.o.o.', 'Trg 2', '10000', 'Zagreb', '98765432109', 1)");
            // The first test expects PP1 to appear in the invoice number together with the 12 of
            // IRP0000012 and the till T2.
            Database.Exec("INSERT INTO db_config (conf_broj_blagajne, conf_grupa, conf_podgrupa, conf_varijabla, conf_opis) VALUES ('T2', 'pkorisnik', '', 'FiskOznPros', 'PP1')");
            StringBuilder sb = new StringBuilder();
            // Builds one multi-row VALUES list in which item i gets code Ai and name 'Artikl broj
            // i', with quantity 2 at price 12.5, a base of 10 and 25 percent tax. For iItems = 2
            // this gives two tuples joined by a comma. iItems must be at least 1, since an empty
            // list leaves the INSERT without values.
            for (int i = 1; i <= iItems; i++)
                sb.Append((i > 1 ? ", " : "") + "('T2', 'IRP0000012', 'A" + i + "', 'Artikl broj " + i + "', 'kom', 2, 12.5, 12.5, 10, 25, 'NE')");
            Database.Exec("INSERT INTO stavke_dokumenata (sifra_blagajne, broj_ulaza, sifra_robe, roba, jedinica_mjere, kolicina, prodajna, cijena_pr, porezna_osnovica, posto_poreza, ima_normativ) VALUES " + sb);
        }

        static string Folder(bool bLogo)
        {
            // GetRandomFileName gives a new name on each call, so runs never share or reuse PDFs.
            string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(sDir);
            if (bLogo) Logo(sDir);
            return sDir;
        }

        /// <summary>Puts the logo where the invoice looks for it: the folder's name, then \logo\logo_net.jpg.</summary>
        static void Logo(string sDir)
        {
            // The tests never look at the image, so a blank 60 by 30 bitmap is used, and the using
            // disposes it once the JPEG is saved.
            using (Bitmap logo = new Bitmap(60, 30))
                logo.Save(sDir + "\\logo\\logo_net.jpg", ImageFormat.Jpeg);
        }

        static string[] PdfPages(string sFile)
        {
            // With -layout and '-' as its output, pdftotext writes the text to standard output,
            // which is read to the end before waiting so the child cannot stall on a full pipe.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + sFile + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string sText = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // pdftotext ends each page with a form feed, so the split gives one element per page
            // plus an empty last one.
            return sText.Split('\f');
        }

        [Fact]
        public void InvoicePdfHoldsNumberCustomerItemAndTotal()
        {
            // Two items of quantity 2 at 12.5 give 25 each, so the total checked below is 50.
            WriteInvoice(2);
            string sDir = Folder(true);
            string sFile = Path.Combine(sDir, "racun.pdf");
            string sRet;
            new AutoIspisFakture().FakturirajOne(sFile, sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            // An empty sRet means the writer reported no error.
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
            // Seventy items do not fit on one page. The array then has at least three elements:
            // two pages and the empty tail after the last form feed.
            WriteInvoice(70);
            string sDir = Folder(true);
            string sFile = Path.Combine(sDir, "racun.pdf");
            string sRet;
            new AutoIspisFakture().FakturirajOne(sFile, sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            string[] pages = PdfPages(sFile);
            Assert.True(pages.Length >= 3, "pages: " + pages.Length);
            // pages[1] is the second page, which must repeat the item table header and carry its
            // page number.
            Assert.Contains("Naziv robe", pages[1]);
            Assert.Contains("Artikl broj 70", string.Join("\n", pages));
            Assert.Contains("Stranica: 2", pages[1]);
        }

        [Fact]
        public void NextInvoiceOfTheSameWriterHasNoIbanOfTheLastAndTakesAnItemWithoutNormativ()
        {
            WriteInvoice(1);
            const string Oib = "OIB 98765432109", Iban = "HR1723600001101234565";
            // The IBAN starts at position 99 of text_1, after the OIB padded with spaces, and the
            // first PDF must show it.
            Database.Exec("UPDATE poslovni_sub SET text_1 = '" + Oib.PadRight(99) + Iban + "' WHERE sifra_ps = 'PS2'");
            string sDir = Folder(true), sRet;
            AutoIspisFakture writer = new AutoIspisFakture();
            writer.FakturirajOne(Path.Combine(sDir, "prvi.pdf"), sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            Assert.Contains(Iban, string.Join("\n", PdfPages(Path.Combine(sDir, "prvi.pdf"))));

            // The second run reuses the same writer, with text_1 cut to the OIB alone and items
            // whose ima_normativ is empty. It checks that the first call's IBAN does not carry
            // over and that such items still print.
            Database.Exec("UPDATE poslovni_sub SET text_1 = '" + Oib + "' WHERE sifra_ps = 'PS2'");
            Database.Exec("UPDATE stavke_dokumenata SET ima_normativ = '' WHERE sifra_blagajne = 'T2'");
            writer.FakturirajOne(Path.Combine(sDir, "drugi.pdf"), sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            Assert.Equal("", sRet);
            string sText = string.Join("\n", PdfPages(Path.Combine(sDir, "drugi.pdf")));
            Assert.Contains("Artikl broj 1", sText);
            Assert.DoesNotContain(Iban, sText);
        }

        [Fact]
        public void SendingAllByMailWritesTheInfNextToThePdf()
        {
            WriteInvoice(1);
            Database.Exec("DELETE FROM fakt_wait WHERE sifra_blagajne = 'T2'");
            // One waiting invoice with status @, two recipients, a period text and C:\LXMAIL as
            // its local destination, which is where the PDF and .inf are expected.
            Database.Exec("INSERT INTO fakt_wait (sifra_blagajne, broj_ulaza, datum_promjene, sifra_partnera, naziv_partnera, email_send_auto, email_send_to2, period_text, destination_local_auto, status) " +
                "VALUES ('T2', 'IRP0000012', '2024-03-05', 'K1', 'Kupac', 'a@b.hr', 'c@d.hr', '3 Mjesečno', 'C:\\LXMAIL', '@')");
            // The destination folder gets the logo as well, because a missing logo stops the
            // invoice with an error.
            Logo(@"C:\LXMAIL");
            string sPdf = @"C:\LXMAIL\-T2202435IRP0000012 Kupac (PS2).pdf", sInf = sPdf.Replace(".pdf", ".inf");
            // Old output is removed, so the asserts see only files written by this run.
            File.Delete(sPdf);
            File.Delete(sInf);
            AutoFakturiranje frm = new AutoFakturiranje();
            frm.Show();
            // The try starts behind the licence login.
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(AutoFakturiranje).GetField("bLoged", flags).SetValue(frm, true);
            // The till and seller are set as the form would set them after login. ShowFaktureWait
            // then loads the waiting list that the menu action works on.
            typeof(AutoFakturiranje).GetField("sMkd", flags).SetValue(frm, "T2");
            frm.Controls.Find("txtPS", true)[0].Text = "PS2";
            typeof(AutoFakturiranje).GetMethod("ShowFaktureWait", flags).Invoke(frm, null);
            ContextMenuStrip menu = (ContextMenuStrip)typeof(AutoFakturiranje).GetField("contextMenuStrip2", flags).GetValue(frm);
            IWebProxy old = WebRequest.DefaultWebProxy;
            // The mail log is read through this machine, where nothing answers.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            // The menu item is found by its text and passed in the event args, as a real click
            // would pass it.
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Pošalji email za sve fakture");
            // The finally puts the previous default proxy back even if the handler throws, so
            // other tests are not routed to the dead port.
            try { Database.AnswerYes(() => typeof(AutoFakturiranje).GetMethod("contextMenuStrip2_ItemClicked", flags).Invoke(frm, new object[] { menu, new ToolStripItemClickedEventArgs(item) })); }
            finally { WebRequest.DefaultWebProxy = old; }
            frm.Close();
            Assert.True(File.Exists(sPdf));
            // The .inf starts with the PDF name, both recipients, an empty field and the period,
            // separated by semicolons.
            Assert.StartsWith("-T2202435IRP0000012 Kupac (PS2).pdf;a@b.hr;c@d.hr;;3 Mjesečno;", File.ReadAllText(sInf));
        }

        [Fact]
        public void MissingLogoGivesItsMessageAndNoFile()
        {
            WriteInvoice(1);
            string sDir = Folder(false);
            string sFile = Path.Combine(sDir, "racun.pdf");
            string sRet;
            new AutoIspisFakture().FakturirajOne(sFile, sDir, "IRP0000012", "1", "T2", "PS2", true, true, out sRet);
            // Without the logo, the writer returns this message and creates no PDF.
            Assert.StartsWith("Error ne postoji logo file: ", sRet);
            Assert.False(File.Exists(sFile));
        }
    }
}
