/*
 * Drives the NAR_RUKOVANJE form through its own controls. Open resets the bracelet tables, the
 * archiving settings and till T9's counter, inserts bracelets for today and shows the form. Each
 * test then finds buttons, text boxes and grids by name with Controls.Find. It checks the outcome
 * in the database, in the grid's DataView or in the pages printed since the test began.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Lanraren.Tests
{
    /// <summary>NAR_RUKOVANJE (TPRNIV) through its own buttons.</summary>
    [Collection("db")]
    public class BraceletTests
    {
        /// <summary>
        /// A closed bracelet N1 (exit receipt IRP260000102) and a lost one N2 (a short exit value),
        /// on till T9, which db_config names as the archiving till; its closing counter is past the
        /// bracelets' closing, and the archiving window 00:00-00:00 lets archiving run at any time.
        /// </summary>
        static NAR_RUKOVANJE Open()
        {
            Database.PtiTables();
            // The year and day come from today, so the counter's tekuca_godina and the bracelets'
            // dates match what the form looks at when the test runs.
            string sYear = DateTime.Today.ToString("yy"), sDay = DateTime.Today.ToString("yyyy-MM-dd");
            Database.Exec("DELETE FROM pti_stavke; DELETE FROM pti_stavke_arhiva; DELETE FROM brojac_dokumenata WHERE sifra_blagajne = 'T9'; " +
                "DELETE FROM db_config WHERE conf_varijabla IN ('MinVriArh', 'MaxVriArh', 'MkdOsnArh')");
            Database.Exec("INSERT INTO db_config (conf_varijabla, conf_opis) VALUES ('MinVriArh', '00:00'), ('MaxVriArh', '00:00'), ('MkdOsnArh', 'T9')");
            // Counter value 5 is past the bracelets' closing document ZAK<yy>0000004, as archiving
            // requires.
            Database.Exec("INSERT INTO brojac_dokumenata (sifra_blagajne, sifra_brojcanika, tekuca_godina, broj_dokumenta) VALUES ('T9', 'ZAK', '" + sYear + "', 5)");
            Database.Exec("INSERT INTO pti_stavke (stol, datum_promjene, vrijeme, izlaz_datum_promjene, izlaz_vrijeme, izlaz_broj_racuna, sifra_blagajne, broj_ulaza, broj_racuna, sifra_robe, roba, jedinica_mjere, sif_gr, ean_upc, kolicina, prodajna, dnevni, aktivna, ima_normativ) VALUES " +
                "('N1', '" + sDay + "', '10:00', '" + sDay + "', '12:00', 'IRP260000102', 'T9', 'ZAK" + sYear + "0000004', 'R1', 'TUP', 'Uplata', 'kom', 'TUP', '', 1, 50, '', 0, 'NE'), " +
                "('N1', '" + sDay + "', '10:30', '" + sDay + "', '12:00', 'IRP260000102', 'T9', 'ZAK" + sYear + "0000004', 'R2', 'PIC', 'Sok', 'kom', 'PIC', '', 2, 3.2, '', 0, 'NE'), " +
                "('N2', '" + sDay + "', '11:00', '" + sDay + "', '13:00', '1210', 'T9', 'ZAK" + sYear + "0000004', 'R3', 'TUP', 'Uplata', 'kom', 'TUP', '', 1, 20, '', 0, 'NE')");
            NAR_RUKOVANJE frm = new NAR_RUKOVANJE();
            frm.Show();
            return frm;
        }

        static void Click(Form frm, string sButton)
        {
            ((Button)frm.Controls.Find(sButton, true)[0]).PerformClick();
        }

        [Fact]
        public void ArchivingMovesAClosedAndALostBraceletToTheArchive()
        {
            NAR_RUKOVANJE frm = Open();
            ((TabControl)frm.Controls.Find("TAB_NARUKVICE", true)[0]).SelectedIndex = 3;
            // The check button runs before the archive button, and the outcome is read from the
            // log text box.
            Click(frm, "BTN_ARHIVIRANJE_CHECK");
            Click(frm, "BTN_ARHIVIRANJE_ARHIVA");
            string sLog = frm.Controls.Find("RTB_ARHIVIRANJE", true)[0].Text;
            frm.Close();
            Assert.Contains("Narukvice su uspješno arhivirane.", sLog);
            Assert.Equal("0", Database.Value("SELECT COUNT(*) FROM pti_stavke"));
            Assert.Equal("2", Database.Value("SELECT COUNT(*) FROM pti_stavke_arhiva WHERE stol = 'N1' AND izlaz_broj_racuna = 'IRP260000102'"));
            // The lost bracelet N2, whose exit value is 1210, is expected in the archive with
            // izlaz_broj_racuna "1".
            Assert.Equal("1", Database.Value("SELECT izlaz_broj_racuna FROM pti_stavke_arhiva WHERE stol = 'N2'"));
        }

        [Fact]
        public void DailySearchTakesBracketsAndWildcardsAsText()
        {
            // Opening and closing once only resets the tables. The form is opened again after the
            // insert so that its grid loads the N[8] row.
            Open().Close();
            Database.Exec("INSERT INTO pti_stavke (stol, datum_promjene, vrijeme, sif_gr, ean_upc, kolicina, prodajna, dnevni, aktivna, ima_normativ) VALUES " +
                "('N[8]', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '10:00', 'TUP', '', 1, 5, '', 0, 'NE')");
            NAR_RUKOVANJE frm = new NAR_RUKOVANJE();
            frm.Show();
            TextBox search = (TextBox)frm.Controls.Find("TB_SEARCH_DNEVNI", true)[0];
            System.Data.DataView view = ((System.Data.DataTable)((DataGridView)frm.Controls.Find("DG_DNEVNI", true)[0]).DataSource).DefaultView;
            // "[8" must match N[8] literally, so brackets are not taken as a pattern. "N*1" must
            // match nothing even though N1 exists, so * is not a wildcard either.
            search.Text = "[8";
            Assert.Equal(1, view.Count);
            Assert.Equal("N[8]", view[0]["stol"]);
            search.Text = "N*1";
            Assert.Equal(0, view.Count);
            frm.Close();
        }

        [Fact]
        public void DailyPrintOfABraceletPrintsItsItemsWithFormattedAmounts()
        {
            NAR_RUKOVANJE frm = Open();
            // Only pages printed after this moment are read back, leaving out any earlier prints.
            DateTime dtStart = Printer.Now();
            // When the PrintGView preview appears, its btnIspis is clicked; the preview is opened
            // by clicking BTN_DNEVNI_PRINT.
            Database.WhenShown<PrintGView>(p => Click(p, "btnIspis"), () => Click(frm, "BTN_DNEVNI_PRINT"));
            frm.Close();
            string sPage = string.Join("\n", Printer.PagesSince(dtStart));
            Assert.Contains("Nar. N1", sPage);
            Assert.Contains("Kolicina", sPage);
            Assert.Contains("Sok", sPage);
            // Amounts are formatted with the current culture: quantity 2, and 6.4 as the line
            // total 2 × 3.2 for Sok.
            Assert.Contains(2m.ToString("0.00"), sPage);
            Assert.Contains(6.4m.ToString("0.00"), sPage);
        }
    }
}
