/*
 * Checks printing from PreglrdPopisFaktura, the list of waiting invoices in fakt_wait for till T3.
 * PrintInvoiceList seeds rows, opens the list and presses btnPregled. When the PrintGView preview
 * appears, it presses btnIspis, then collects the printed pages through Printer. The middle test
 * reads the preview's table instead of printing, to check which rows each status list returns for
 * a chosen date range.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Lanraren.Tests
{
    [Collection("db")]
    public class PrintTests
    {
        static string[] PrintInvoiceList(int iRows)
        {
            Database.Blg();
            Database.Exec("DELETE FROM fakt_wait WHERE sifra_blagajne = 'T3'");
            string sToday = DateTime.Now.ToString("yyyy-MM-dd");
            // Document numbers are IRP2600001 plus a two-digit i, so row 2 becomes IRP260000102.
            // Every row carries today's date and 1234.5.
            for (int i = 1; i <= iRows; i++)
                Database.Exec("INSERT INTO fakt_wait (sifra_blagajne, datum_promjene, broj_ulaza, naziv_partnera, vri_maloprodaje, status) VALUES ('T3', '" + sToday + "', 'IRP2600001" + i.ToString("00") + "', 'Partner " + i + "', 1234.5, 'A')");
            DateTime dtStart = Printer.Now();
            PreglrdPopisFaktura frm = new PreglrdPopisFaktura { sMkd = "T3" };
            frm.Show();
            // btnPregled opens the preview, and the hook presses its print button as the preview
            // appears.
            Database.WhenShown<PrintGView>(p => ((Button)p.Controls["btnIspis"]).PerformClick(), () => ((Button)frm.Controls["btnPregled"]).PerformClick());
            frm.Close();
            return Printer.PagesSince(dtStart);
        }

        [Fact]
        public void InvoiceListPrintsItsRowsWholeUnderRenamedHeaders()
        {
            string[] pages = PrintInvoiceList(2);
            Assert.Single(pages);
            Assert.Contains("Temeljnica", pages[0]);
            Assert.Contains("Iznos", pages[0]);
            Assert.Contains("Partner 2", pages[0]);
            Assert.Contains("IRP260000102", pages[0]);
            // The amount is formatted with N2 in the current culture, as the print is expected to
            // show it.
            Assert.Contains(1234.5m.ToString("N2"), pages[0]);
            // The raw column name must not appear, only the renamed headers.
            Assert.DoesNotContain("vri_maloprodaje", pages[0]);
        }

        [Fact]
        public void SentAndInactiveListsKeepThePickedEndDate()
        {
            Database.Blg();
            Database.Exec("DELETE FROM fakt_wait WHERE sifra_blagajne = 'T3'");
            // sIn lies inside the picked range of 20 to 5 days ago and sAfter lies after its end.
            // Status @ and status N each have one row of each kind.
            string sIn = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd"), sAfter = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
            Database.Exec("INSERT INTO fakt_wait (sifra_blagajne, datum_promjene, broj_ulaza, vri_maloprodaje, status) VALUES " +
                "('T3', '" + sIn + "', 'IRP1', 10, '@'), ('T3', '" + sAfter + "', 'IRP2', 20, '@'), ('T3', '" + sIn + "', 'IRP3', 30, 'N'), ('T3', '" + sAfter + "', 'IRP4', 40, 'N')");
            PreglrdPopisFaktura frm = new PreglrdPopisFaktura { sMkd = "T3" };
            frm.Show();
            ((DateTimePicker)frm.Controls.Find("dtOd", true)[0]).Value = DateTime.Today.AddDays(-20);
            ((DateTimePicker)frm.Controls.Find("dtDo", true)[0]).Value = DateTime.Today.AddDays(-5);
            foreach (string sDoc in new[] { "IRP1", "IRP3" })
            {
                ((ListBox)frm.Controls.Find("listBox1", true)[0]).SelectedIndex = sDoc == "IRP1" ? 2 : 3;
                DataTable dt = null;
                // dt is the table the preview received, and nothing is printed here.
                Database.WhenShown<PrintGView>(p => dt = p.dtp, () => ((Button)frm.Controls["btnPregled"]).PerformClick());
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal(sDoc, dt.Rows[0]["Temeljnica"]);
            }
            frm.Close();
        }

        [Fact]
        public void LongTablePrintsOnTwoPages()
        {
            // Sixty rows overflow one page, and the second page must still show Partner text.
            string[] pages = PrintInvoiceList(60);
            Assert.Equal(2, pages.Length);
            Assert.Contains("Partner", pages[1]);
        }
    }
}
