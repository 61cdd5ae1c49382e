using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lanraren
{
    /// <summary>
    /// Cancels one receipt of the bracelet items: every dbo.pti_stavke row with that receipt
    /// number gets aktivna = -1, which the receipt grids of NAR_RUKOVANJE show as storno "S". It
    /// works on the connection Program leaves it, MAT.
    /// </summary>
    public partial class RACUN_STOR : Form
    {
        public RACUN_STOR()
        {
            InitializeComponent();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            string sBrojRacuna = txtBrojRacuna.Text.Trim();
            if (sBrojRacuna.Length == 0)
            {
                lblPoruka.Text = "Upišite broj računa ?";
                return;
            }
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            int iStavki = sh.ExecuteNonQuery("UPDATE dbo.pti_stavke SET aktivna = -1 WHERE broj_racuna = @broj_racuna", CommandType.Text,
                new SqlParameter("@broj_racuna", sBrojRacuna));
            sh.CloseConnection();
            lblPoruka.Text = iStavki > 0 ? "Stornirano stavki računa " + sBrojRacuna + ": " + iStavki : "Ne postoji račun: " + sBrojRacuna + " ?";
        }
    }
}
