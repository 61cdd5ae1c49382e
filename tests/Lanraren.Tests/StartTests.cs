/*
 * Covers two start-up paths. CreateTprnImportDirect maps a TPRN argument to TprnFormData.iFormId
 * or returns false with a message. The RACUN_STOR form marks a receipt's items in pti_stavke. The
 * storno test steps through an empty, an unknown and a valid receipt number on one open form, then
 * reads the rows back.
 */
using System.Data;
using Xunit;

namespace Lanraren.Tests
{
    [Collection("db")]
    public class StartTests
    {
        [Fact]
        public void FormNamesOpenTheirScreens()
        {
            string sMsg;
            Assert.True(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNIII" }, out sMsg));
            Assert.Equal((int)TprnFormData.TPRNV.TPRNIII, TprnFormData.iFormId);
            // TPRNI maps to form id 1. The unknown TPRNX fails, and its message is matched on the
            // text C,R,S,Z: ->X.
            Assert.True(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNI" }, out sMsg));
            Assert.Equal(1, TprnFormData.iFormId);
            Assert.False(CommonUtils.CreateTprnImportDirect(new[] { "Lanraren.exe", "TPRNX" }, out sMsg));
            Assert.Contains("C,R,S,Z: ->X", sMsg);
        }

        [Fact]
        public void ReceiptStornoMarksItsItems()
        {
            Database.PtiTables();
            Database.Exec("DELETE FROM pti_stavke WHERE stol = 'S1'");
            // Table S1 gets two items of R-900 and one of R-901, all with aktivna 0.
            Database.Exec("INSERT INTO pti_stavke (stol, broj_racuna, aktivna, datum_promjene) VALUES ('S1', 'R-900', 0, '2024-03-05'), ('S1', 'R-900', 0, '2024-03-05'), ('S1', 'R-901', 0, '2024-03-05')");
            RACUN_STOR frm = new RACUN_STOR();
            frm.Show();
            // DismissDialogs counts the dialogs that appear during the clicks, so zero means every
            // message went to lblPoruka.
            int iDialogs = Database.DismissDialogs(() =>
            {
                frm.btnStorno.PerformClick();
                Assert.Equal("Upišite broj računa ?", frm.lblPoruka.Text);
                frm.txtBrojRacuna.Text = "R-999";
                frm.btnStorno.PerformClick();
                Assert.Equal("Ne postoji račun: R-999 ?", frm.lblPoruka.Text);
                frm.txtBrojRacuna.Text = "R-900";
                frm.btnStorno.PerformClick();
            });
            frm.Close();
            Assert.Equal(0, iDialogs);
            Assert.Equal("Stornirano stavki računa R-900: 2", frm.lblPoruka.Text);
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            // Ordering by receipt number puts the two R-900 rows first, so rows 0 and 1 must be -1
            // and the R-901 row must stay 0.
            DataTable dt = sh.ExecuteDataTable("SELECT broj_racuna, aktivna FROM pti_stavke WHERE stol = 'S1' ORDER BY broj_racuna", CommandType.Text);
            sh.CloseConnection();
            Assert.Equal(-1, dt.Rows[0]["aktivna"]);
            Assert.Equal(-1, dt.Rows[1]["aktivna"]);
            Assert.Equal(0, dt.Rows[2]["aktivna"]);
        }
    }
}
