/*
 * Load reads the number and partner of the dbo.glava_dokumenta row whose id is
 * TprnFormData.iDocId, shows them, and enables Snimi only when that row exists. Snimi writes the
 * status, reads the number back into szRet and closes the dialog. ShowForm hands szRet to the
 * caller once ShowDialog returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lanraren
{
    /// <summary>
    /// Shows the Avizo-1 document of the package (TprnFormData.iDocId) for saving. Saving marks
    /// the document with status 'DA' and gives its number; cancelling gives "OtkazanoSnimanje".
    /// </summary>
    public partial class frmAvizo1 : Form
    {
        /// <summary>
        /// Keeps this default unless btnSnimi_Click finishes, so Odustani, Esc or the window's
        /// close box all return it.
        /// </summary>
        private String szRet = "OtkazanoSnimanje";

        public frmAvizo1()
        {
            InitializeComponent();
        }

        /// <summary>Shows the form and returns the saved document's number or "OtkazanoSnimanje".</summary>
        public static String ShowForm()
        {
            using (frmAvizo1 frm = new frmAvizo1())
            {
                frm.ShowDialog();
                // Read after ShowDialog returns but before the using block disposes the form.
                return frm.szRet;
            }
        }

        private void frmAvizo1_Load(object sender, EventArgs e)
        {
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable dt = sh.ExecuteDataTable("SELECT broj_ulaza, naziv_partnera FROM dbo.glava_dokumenta WHERE id = @id", CommandType.Text,
                new SqlParameter("@id", TprnFormData.iDocId));
            sh.CloseConnection();
            bool bFound = dt != null && dt.Rows.Count > 0;
            lblDokument.Text = bFound ? "Dokument: " + dt.Rows[0]["broj_ulaza"].ToString().Trim() + "  " + dt.Rows[0]["naziv_partnera"].ToString().Trim()
                : "Dokument nije nađen: " + TprnFormData.iDocId;
            // With no row for the id, the update in btnSnimi_Click can never run.
            btnSnimi.Enabled = bFound;
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            sh.ExecuteNonQuery("UPDATE dbo.glava_dokumenta SET status_knjizenja = 'DA' WHERE id = @id", CommandType.Text, new SqlParameter("@id", TprnFormData.iDocId));
            // Trimmed like the label text, so the caller gets the same number the user saw.
            szRet = sh.ExecuteScalar("SELECT broj_ulaza FROM dbo.glava_dokumenta WHERE id = @id", CommandType.Text, new SqlParameter("@id", TprnFormData.iDocId)).ToString().Trim();
            sh.CloseConnection();
            Close();
        }
    }
}
