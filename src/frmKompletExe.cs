/*
 * Form that prints Avizo-1 for a complete package. The constructor arms a 200 ms timer, which
 * fires only once the message loop runs. Its single tick can first show frmAvizo1 and a message
 * box, and goes on to PrintAvizo1 only when frmAvizo1 returns "OtkazanoSnimanje". PrintAvizo1
 * checks the databases or tpIsp.Init, the open-day flag, the tpIsp status checks and the printer,
 * in that order; each failed check closes the form, and most also end the program.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Lanraren;

namespace Lanraren
{
    public partial class frmKompletExe : Form
    {
        System.Windows.Forms.Timer tmer = new System.Windows.Forms.Timer();

        public frmKompletExe(String[] args)
        {
            InitializeComponent();
            tmer.Enabled = true;
            tmer.Interval = 200;
            tmer.Tick += new System.EventHandler(tmer_Tick);
        }

        private void PrintAvizo1()
        {
            MaximizeBox = false;
            MinimizeBox = false;
            ControlBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Size = new System.Drawing.Size(646, 306);
            txtNar.Text = "0123456919788";
            String sErrMsg = "";
            if (BranchParams.glAvizoNaprSlices)
            {
                if (tpIsp.Init(out sErrMsg) == false) { MessageBox.Show("Error kod Init zakljucuje se gotova roba ne nadomješta se MPCm"); this.Close(); Application.Exit(); return; }
            }
            else
            {
                // DbCheckOpenMat leaves the connection on MAT, which the PTI table check and later
                // queries use.
                if (CommonUtils.DbCheckOpenMat(out sErrMsg) < 0) { MessageBox.Show(sErrMsg); this.Close(); Application.Exit(); return; }
                if (CommonUtils.DbCheckPtiTable("ALL", out  sErrMsg) == false) { MessageBox.Show(sErrMsg); this.Close(); Application.Exit(); return; }
            }
            ttl.Text = "Printam Avizo-1!";
            // The print goes ahead only when the day flag read from BLG is exactly "N", else the
            // program ends; the connection is switched back to MAT afterwards.
            if (BranchParams.glOtvDan)
            {
                AppSettings.ConnectionString = AppSettings.BlgConnectionString;
                // TprnFormData.szRNaz is used as the till code and iPtiObr as the day-book number.
                String sCmdSql = String.Format("SELECT da_otv_dan FROM dbo.dnevik WHERE sifra_blagajne = '{0}' AND dnevnik = '{1}'", CommonUtils.SqlEsc(TprnFormData.szRNaz), TprnFormData.iPtiObr.ToString());
                SqlHelper shMat = new SqlHelper();
                shMat.OpenConnection();
                String sDaOtvDan = shMat.ExecuteToString(sCmdSql, CommandType.Text);
                shMat.CloseConnection();
                AppSettings.ConnectionString = AppSettings.MatConnectionString;
                if (sDaOtvDan != "N") { this.Close(); Application.Exit(); return; }
            }
            // Both status checks close only the form, without calling Application.Exit.
            if (tpIsp.kl_opis_1 == "R")
            {
                if (tpIsp.GetKlOraceneIsprSif(TprnFormData.iSif) == false)
                {
                    ttl.Text = "";
                    MessageBox.Show("Avizo bez statusa 'DA'");
                    Thread.Sleep(500);
                    this.Close();
                    return;
                }
                if (tpIsp.GetOraceneIspr(TprnFormData.iSif, TprnFormData.iDocId) == false)
                {
                    ttl.Text = "";
                    MessageBox.Show("Avizo bez oračunatih isporučenih iznosa?");
                    Thread.Sleep(500);
                    this.Close();
                    return;
                }
            }
            // When neither printer is configured for the till, OK goes on without checking the
            // default printer; otherwise the default printer must be ready, or the program ends
            // without a message.
            if (CommonUtils.IsPassPrinter(TprnFormData.szRNaz, "FPORT", "PRINTER1") == false && CommonUtils.IsPassPrinter(TprnFormData.szRNaz, "XPORT", "PRINTER2") == false)
            {
                if (MessageBox.Show("Ispis Avizo-1, printer XPORT nedostaje !", "Ponoviti printanje KOMPLET PAKET?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    this.Close();
                    Application.Exit();
                    return;
                }
            }
            else if (CommonUtils.PrinterReady(out sErrMsg) == false)
            {
                this.Close();
                Application.Exit();
                return;
            }
            // The print itself only runs with glAvizoNaprSlices; without it the checks above run
            // and the program ends.
            if (BranchParams.glAvizoNaprSlices) if (tpIsp.AvizoOsobno1Print(TprnFormData.iSif, TprnFormData.iDocId, out sErrMsg) == false) MessageBox.Show("Error Ispis Avizo-1: " + sErrMsg);
            this.Close();
            Application.Exit();
        }

        private void tmer_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the handler runs once even though the dialogs it shows keep
            // messages flowing.
            tmer.Enabled = false;
            if (BranchParams.glAvizoNaprSlices)
            {
                String szRacun = frmAvizo1.ShowForm();
                frmMsgBox frmMB = new frmMsgBox("KomPaket Artikal/komitent", szRacun, null, 1, null);
                frmMB.ShowDialog();
                if (szRacun != "OtkazanoSnimanje")
                {
                    ttl.Show();
                    this.Close();
                    return;
                }
            }
            PrintAvizo1();
        }
    }
}
