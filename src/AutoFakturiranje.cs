/*
 * Runs a form for periodic invoicing of one business entity. It lists the queued recurring
 * invoices for the selected MKD code, lists all documents in a date range, and shows the line
 * items of whichever document is clicked. Right-click menus on the two upper grids pick an action
 * by the clicked item's text and then call AutoInvoiceData for database work, AutoIspisFakture for
 * PDF creation, the shell print verb for printing, and CreateInfFile to write an .inf file beside
 * each PDF. The fields sMkd, dOd and dDo feed every query, and rowIndex and rowIndexw carry the
 * right-clicked row from the mouse handlers to the menu handlers. Editing and most menu actions
 * check bLoged, which only btnLogIn_Click sets.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using System.Web;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace Lanraren
{
    public partial class AutoFakturiranje : Form
    {
        #region Deklaracija
        /// <summary>
        /// Login flag. Only a successful btnLogIn_Click sets it to true, and any later attempt
        /// resets it first. Every item of contextMenuStrip2, the transfer and email items of
        /// contextMenuStrip1, status edits in CellEndEdit and the save in RowLeave all check it.
        /// The print items of contextMenuStrip1 do not.
        /// </summary>
        bool bLoged = false;
        /// <summary>
        /// DGW_FAKURE_ALL_CellMouseUp stores the row that was right-clicked in DGW_FAKURE_ALL.
        /// contextMenuStrip1_ItemClicked and PrenesiAutoFakt then read that row, so it must be set
        /// before the menu is shown.
        /// </summary>
        int rowIndex = 0; //Za eventove DataGridView
        /// <summary>
        /// The same value for DGW_FAKURE_WAIT. contextMenuStrip2_ItemClicked and ObrisiFaktWait
        /// read it, and only DGW_FAKURE_WAIT_CellMouseUp writes it.
        /// </summary>
        int rowIndexw = 0;
        /// <summary>
        /// Holds the text of the last clicked menu item. Routing compares its prefix with
        /// StartsWith, so renaming a menu item in the designer silently disconnects its action.
        /// </summary>
        string contMenuItem = string.Empty;
        string contMenuItemw = string.Empty;
        /// <summary>
        /// The MKD code that every AutoInvoiceData query and every SQL statement in this form
        /// filters by. Load sets it, and cmbMkd_SelectedIndexChanged replaces it.
        /// </summary>
        private string sMkd = "";
        private string szMkdOpis = string.Empty;
        private string sMsg = string.Empty;
        /// <summary>
        /// The date range for DGW_FAKURE_ALL and for both period print routines. Both start at the
        /// moment the form is constructed. Load moves dOd three months back, and each picker
        /// handler copies both picker values.
        /// </summary>
        private DateTime dOd = DateTime.Now;
        private DateTime dDo = DateTime.Now;
        #endregion
        public AutoFakturiranje()
        {
            InitializeComponent();
        }
        private void AutoFakturiranje_Load(object sender, EventArgs e)
        {
            // The assembly version string is shown in the window title only.
            string sVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // This must run before the next line and before GetOibPs, because both read the entity
            // code that it writes into txtPS.
            GetPoslSubjekt();
            string PsNaz = AutoInvoiceData.GetPsNaziv(txtPS.Text);

            this.Text = "Automatsko periodično fakturiranje - " + PsNaz + "  -> Version (" + sVersion + ")";
            lblMsgFakt.Text = "Desni klik mišem, prijenos fakture u automatsko fakturiranje";
            // The handler is detached while the picker is set, so the assignment does not query
            // DGW_FAKURE_ALL before sMkd is known. It is reattached right after.
            this.dtOd.ValueChanged -= new System.EventHandler(this.dtOd_ValueChanged);
            // AddMonths keeps the day when it can and otherwise clamps it. Day 31 moved back into
            // a 30-day month becomes day 30.
            dOd = dOd.AddMonths(-3);
            this.dtOd.Value = dOd;
            this.dtOd.ValueChanged += new System.EventHandler(this.dtOd_ValueChanged);

            // Gets the active MKD code and its description, which become the combo text and the
            // filter for every grid.
            sMkd = AutoInvoiceData.GetActivMkd();
            AutoInvoiceData.XDbOpisBlagajne(sMkd, out szMkdOpis, out sMsg);

            // The handler is detached so that filling the list and setting the text do not trigger
            // a reload with a half-set state.
            cmbMkd.SelectedIndexChanged -= new System.EventHandler(this.cmbMkd_SelectedIndexChanged);
            FillCmbAllMkd();
            // The text uses the same "code - description" shape that FillCmbAllMkd adds, so the
            // split in cmbMkd_SelectedIndexChanged can take it apart.
            cmbMkd.Text = sMkd + " - " + szMkdOpis;
            cmbMkd.SelectedIndexChanged += new System.EventHandler(this.cmbMkd_SelectedIndexChanged);

            // These nine columns are the user-editable ones. They stay read-only until
            // btnLogIn_Click unlocks them, and a failed or empty login locks them again.
            DGW_FAKURE_WAIT.Columns["period_text"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["datum_next_auto"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["status"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["email_send_auto"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["email_send_to2"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["email_send_to3"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["subjekt_text"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["body_text"].ReadOnly = true;
            DGW_FAKURE_WAIT.Columns["destination_local_auto"].ReadOnly = true;
            // Checking these radio buttons raises their CheckedChanged handlers, so both grids
            // already load here once sMkd is set. timer1 loads them again after Load.
            rBtnSort2.Checked = true;
            rfBtn1.Checked = true;
            sMsg = "";
            // The login controls stay enabled only when the value returned by GetOibPs equals the
            // literal in the comparison. An empty result, from a missing entity row or a header
            // shorter than 15 characters, also disables them. With the controls off, bLoged can
            // never become true.
            string Oib = GetOibPs(txtPS.Text.Trim(), out sMsg);
            if (Oib != "12345678901")
            {
                btnLogIn.Enabled = false;
                txtPwd.Enabled = false;
            }
            // One-shot start for the grid loads. With a 200 ms interval it fires after Load has
            // returned and the form is showing.
            timer1.Enabled = true;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off first so the loads run exactly once per start.
            timer1.Enabled = false;
            ShowFaktureWait();
            ShowFakturePeriodAll(rfBtn1.Checked);
        }
        private void GetPoslSubjekt()
        {
            // CreateSubKey opens the key under the current user, or creates it, so it normally
            // returns a key even on first run. A missing FirSifra value reads as the default "1".
            RegistryKey skPoslSub = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RI.POS_MAT\xprog\MAT");
            if (skPoslSub != null)
            {
                txtPS.Text = ((string)skPoslSub.GetValue("FirSifra", "1")).Trim();
                skPoslSub.Close();
            }
            // Only a stored value that is blank or all spaces reaches this message. Execution
            // continues with an empty entity code.
            if (txtPS.Text.Trim().Length == 0)
            {
                MessageBox.Show("Error, ne postoji definiran poslovni subjekt!");
            }

        }
        private void FillCmbAllMkd()
        {
            DataTable dtMkd = new DataTable();
            string sSifMkd = string.Empty;
            string sOpisMkd = string.Empty;
            // Each row adds one trimmed "code - description" entry. The list is not cleared first;
            // Load is the only caller.
            foreach (DataRow row in AutoInvoiceData.GetAllMkd().Rows)
            {//citaj mkd
                sSifMkd = row["sifra_blagajne"].ToString().Trim();
                sOpisMkd = row["opis_blagajne"].ToString().Trim();
                cmbMkd.Items.Add(sSifMkd + " - " + sOpisMkd);
            }
        }
        private void cmbMkd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is split on every '-'. "5 - Opis" gives ["5 ", " Opis"], so sMkd keeps the
            // trailing space and szMkdOpis the leading one. A description that contains its own
            // '-' keeps only the part before it. Text with no '-' restores the previous combo text
            // and keeps the old code.
            string[] sblagajna = cmbMkd.Text.Split('-');
            if (sblagajna.Length > 1)
            {
                sMkd = sblagajna[0];
                szMkdOpis = sblagajna[1];
            }
            else
            {
                cmbMkd.Text = sMkd + " - " + szMkdOpis;
            }
            // Both grids are reloaded for the new code. DGW_FAKURE_STAVKE keeps whatever document
            // it last showed.
            ShowFaktureWait();
            ShowFakturePeriodAll(rfBtn1.Checked);
        }
        private void btnLogIn_Click(object sender, EventArgs e)
        {
            // Login state is cleared before anything is checked, so a failed or empty attempt also
            // logs out an operator who was logged in before.
            bLoged = false;
            lblImeOper.Text = string.Empty;
            string sPwd = txtPwd.Text.Trim();
            // An empty or whitespace password stops here and locks the nine editable columns
            // again.
            if (sPwd.Length == 0)
            {
                lblImeOper.ForeColor = System.Drawing.Color.Red;
                lblImeOper.Text = "Unesite šifru za logiranje--";
                DGW_FAKURE_WAIT.Columns["period_text"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["datum_next_auto"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["status"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["email_send_auto"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["email_send_to2"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["email_send_to3"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["subjekt_text"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["body_text"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["destination_local_auto"].ReadOnly = true;

                return;
            }
            string sMsg = string.Empty;
            // GetActivOper checks the password against the current sMkd. On success the nine
            // columns become editable and bLoged is set. On failure sMsg is shown in red.
            if (AutoInvoiceData.GetActivOper(sMkd, sPwd, out sMsg))
            {
                lblImeOper.ForeColor = System.Drawing.Color.Blue;
                DGW_FAKURE_WAIT.Columns["period_text"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["datum_next_auto"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["status"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["email_send_auto"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["email_send_to2"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["email_send_to3"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["subjekt_text"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["body_text"].ReadOnly = false;
                DGW_FAKURE_WAIT.Columns["destination_local_auto"].ReadOnly = false;
                bLoged = true;
            }
            else
            {
                lblImeOper.ForeColor = System.Drawing.Color.Red;
                lblImeOper.Text = sMsg;
                DGW_FAKURE_WAIT.Columns["period_text"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["datum_next_auto"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["status"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["email_send_auto"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["email_send_to2"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["email_send_to3"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["subjekt_text"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["body_text"].ReadOnly = true;
                DGW_FAKURE_WAIT.Columns["destination_local_auto"].ReadOnly = true;

                bLoged = false;
            }

        }
        /// <summary>
        /// rBtnSort1 and rBtnSort2 share the form as their container, so checking either one raises
        /// this handler on rBtnSort2. One handler therefore covers both choices.
        /// </summary>
        private void rBtnSort2_CheckedChanged(object sender, EventArgs e)
        {
            ShowFaktureWait();
        }
        private void ShowFaktureWait()
        {
            DataTable dtFaktWait = new DataTable();
            // rBtnSort1.Checked is passed as the ordering flag, so the checked radio decides the
            // row order that GetFaktureWait returns.
            dtFaktWait = AutoInvoiceData.GetFaktureWait(sMkd, rBtnSort1.Checked);
            // With AutoGenerateColumns off, only the designer columns appear, and each is bound
            // through its DataPropertyName. Extra table columns stay hidden, and a designer column
            // with no matching table column stays empty.
            DGW_FAKURE_WAIT.AutoGenerateColumns = false;
            this.DGW_FAKURE_WAIT.DataSource = dtFaktWait;
        }
        /// <summary>
        /// This shows only one partner's queued rows. The actions that call it leave the grid
        /// filtered until something triggers a full ShowFaktureWait.
        /// </summary>
        private void ShowFaktureWaitPartner(string sSifPartnera)
        {
            DataTable dtFaktWait = new DataTable();
            dtFaktWait = AutoInvoiceData.GetFaktureWaitPart(sMkd, sSifPartnera);
            DGW_FAKURE_WAIT.AutoGenerateColumns = false;
            this.DGW_FAKURE_WAIT.DataSource = dtFaktWait;
        }
        private void DGW_FAKURE_WAIT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // A DBNull cell turns into an empty string here, but a null Value throws. The trimmed
            // document number then drives the line-item grid.
            string sUlaz = DGW_FAKURE_WAIT.Rows[e.RowIndex].Cells["broj_ulaza"].Value.ToString().Trim();
            ShowStavkeFakture(sUlaz);
        }
        private void DGW_FAKURE_WAIT_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Only the right button opens the menu. Left clicks go through CellContentClick.
            if (e.Button == MouseButtons.Right)
            {
                // The row is selected and its index stored so that contextMenuStrip2_ItemClicked
                // acts on this row. Setting CurrentCell to column 1 also moves focus to it. The
                // second Show call places the menu at the screen cursor position.
                DGW_FAKURE_WAIT.Rows[e.RowIndex].Selected = true;
                rowIndexw = e.RowIndex;
                DGW_FAKURE_WAIT.CurrentCell = DGW_FAKURE_WAIT.Rows[e.RowIndex].Cells[1];
                contextMenuStrip2.Show(this.DGW_FAKURE_WAIT, e.Location);
                contextMenuStrip2.Show(Cursor.Position);
            }
        }
        /// <summary>
        /// The lookup uses txtPS.Text. An entity with no row returns "" with an error in sPor.
        /// Example: a text_1 of 120 characters is cut to its first 99 characters and trimmed. If
        /// that header has at least 15 characters, the 11 characters from index 4 (positions 4
        /// through 14) are returned. A shorter header returns "" with "ERROR OIB".
        /// </summary>
        private string GetOibPs(string ps, out string sPor)
        {
            sPor = string.Empty;
            string sOib = string.Empty;
            string sHeader = string.Empty;
            DataTable dtPoslSub = new DataTable();
            dtPoslSub = AutoInvoiceData.XDbGetPoslSub(txtPS.Text.Trim());
            if (dtPoslSub.Rows.Count == 0)
            {
                sPor = "Error poslovni subjekt nije nađen..";
                return "";
            }
            string sOibText = dtPoslSub.Rows[0]["text_1"].ToString().Trim();
            if (sOibText.Length > 100)
            {
                sHeader = sOibText.Substring(0, 99).Trim();
            }
            else
            {
                sHeader = sOibText;
            }
            if (sHeader.Length >= 15)
            {
                sOib = sHeader.Substring(4, 11);
            }
            else
            {
                sPor = "ERROR OIB";
                return "";
            }
            return sOib;
        }
        /// <summary>
        /// Builds the PDF path and returns true on every path. The value from GetOibPs (possibly
        /// "") is part of the name, and its message ends up in sPor.
        /// </summary>
        private bool GetPdfFile(string sDestFolder, DateTime datProm, string sNazivPart, string sUlaz, out string FileNamePdf, out string sPor)
        {
            sPor = FileNamePdf = string.Empty;
            string sOib = GetOibPs(txtPS.Text.Trim(), out sPor);
            string sNazivCopy = CommonUtils.GetSafeFilename(sNazivPart);
            // Month and day are not zero-padded. Example: folder F, OIB O, MKD "2", year Y, month
            // 3, day 5, document D, partner N and entity 1 give "F\O-2Y35D N (1).pdf". The part
            // after the last backslash is also the key used with the web mail log.
            FileNamePdf = string.Format("{0}\\{1}-{2}{3}{4}{5}{6} {7} ({8}).pdf", sDestFolder, sOib,
                            sMkd, datProm.Year.ToString(), datProm.Month.ToString(), datProm.Day.ToString(), sUlaz, sNazivCopy, txtPS.Text.Trim());
            return true;
        }
        private void contextMenuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every item of this menu needs a login, including preview and the list dialog.
            if (bLoged == false)
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Prvo se morate logirati..");
                return;
            }
            // For a ToolStripItem, ToString returns its Text, so the branches below depend on the
            // exact designer texts.
            contMenuItemw = e.ClickedItem.ToString();
            if (string.IsNullOrEmpty(contMenuItemw)) return;
            ContextMenuStrip cms = (ContextMenuStrip)sender;
            cms.Hide();
            // Every cell below is read before any branch runs, so a null cell in any of them
            // throws for every action. datum_promjene must hold a DateTime or the cast throws.
            DataGridViewRow dgvRow = DGW_FAKURE_WAIT.Rows[rowIndexw];
            string sUlaz = dgvRow.Cells["broj_ulaza"].Value.ToString().Trim();
            string sNazivPart = dgvRow.Cells["naz_partnera"].Value.ToString().Trim();
            string sSifPart = dgvRow.Cells["sifr_partnera"].Value.ToString().Trim();
            string sId = dgvRow.Cells["id"].Value.ToString().Trim();
            string sStatus = dgvRow.Cells["status"].Value.ToString().Trim();
            string sMailTo1 = dgvRow.Cells["email_send_auto"].Value.ToString().Trim();
            // Operator name with the id in parentheses, such as "Name (7)". It is passed to
            // CreateInfFile as its last argument.
            string sMailSent = dgvRow.Cells["opis_operatera"].Value.ToString().Trim() + " (" + dgvRow.Cells["sifra_operatera"].Value.ToString().Trim() + ")";
            string sMailTo2 = dgvRow.Cells["email_send_to2"].Value.ToString().Trim();
            string sMailTo3 = dgvRow.Cells["email_send_to3"].Value.ToString().Trim();
            string sAltText = dgvRow.Cells["period_text"].Value.ToString().Trim();
            string sSubMsg = dgvRow.Cells["subjekt_text"].Value.ToString().Trim();
            string sBodyMsg = dgvRow.Cells["body_text"].Value.ToString().Trim();
            DateTime dDatp = (DateTime)dgvRow.Cells["datum_promjene"].Value;
            string xGod = dDatp.ToString("yyyy");
            string sMessage = string.Empty;

            // Every branch, including delete and the list dialog, needs a non-empty destination
            // folder on the row, and that folder must be creatable.
            string pdfDestLocal = dgvRow.Cells["destination_local_auto"].Value.ToString().Trim();
            if (pdfDestLocal.Trim().Length == 0)
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error nije definiran folder za  spremanje faktura..?");
                return;
            }
            if (!CommonUtils.CreateFolder(pdfDestLocal, out sMessage))
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sMessage);
                return;
            }
            string pdfFileNameLocal = string.Empty;
            string sPor = string.Empty;
            if (!GetPdfFile(pdfDestLocal, dDatp, sNazivPart, sUlaz, out pdfFileNameLocal, out sPor))
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error .pdf file nije ispravno formatiran..?");
                return;
            }
            sPor = string.Empty;
            // The file name without its folder. The already-sent checks against
            // webdata.ReadWebMailLog use it.
            string sDocOnServer = pdfFileNameLocal.Substring(pdfFileNameLocal.LastIndexOf('\\') + 1);

            // Only a row with status N can be deleted. Any other status gets an error message.
            if (contMenuItemw.StartsWith("Obriši"))
            {
                if (sStatus == "N")
                {
                    ObrisiFaktWait(sUlaz, sId);
                    return;
                }
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error možete brisati samo ne aktivnu fakturu?");
                return;
            }
            else if (contMenuItemw.StartsWith("Generiraj označenu fakturu"))
            {
                // This action and the single email send both require
                // DateSameOrLess(datum_promjene, now) to return true.
                if (AutoInvoiceData.DateSameOrLess(dDatp, DateTime.Now) == false)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Mjesec promjene mora biti manji ili jednak ?");
                    return;
                }
                // Only a row whose status is "@" can be turned into the next period's invoice.
                if (sStatus != "@")
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Samo fakturu koja je već poslana sa emailom možete generirati u novu?");
                    return;
                }
                try
                {
                    sPor = string.Empty;
                    // If GenerateNextIfNot returns false, its message is shown and nothing else
                    // changes. On success the source row is marked inactive with
                    // UpdateStatusNeact; a failed status update only warns. The grid is then
                    // reloaded for this partner.
                    if (AutoInvoiceData.GenerateNextIfNot(sUlaz, sMkd, txtPS.Text, out sPor) == false)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPor);
                        return;
                    }
                    if (AutoInvoiceData.UpdateStatusNeact(sMkd, sUlaz, sId) == false)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error update statusa neaktivan");
                    }
                    ShowFaktureWaitPartner(sSifPart);
                    DGW_FAKURE_WAIT.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error Novi dokument nije generiran\n" + ex.Message.ToString());
                }
            }
            else if (contMenuItemw.StartsWith("Generiraj sve fakture"))
            {
                // The batch run needs an explicit Yes. Any other answer leaves without changes.
                DialogResult res = MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "DALI ŽELITE GENERIRATI SVE FAKTURE ZA NOVI PERIODL..?", "GENERIRANJE SVIH FAKTURA..", MessageBoxButtons.YesNo);
                if (res != DialogResult.Yes)
                    return;
                DataTable dtSveFakture = new DataTable();
                // The rows come from GetSveTekuceFaktWait for sMkd, not from the grid. A null or
                // empty table stops with a message.
                dtSveFakture = AutoInvoiceData.GetSveTekuceFaktWait(sMkd);
                if (dtSveFakture == null || dtSveFakture.Rows.Count == 0)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Nisu nađeni podaci za generiranje fakturiranje..?");
                    return;
                }
                // iCount is the number of rows and iError the number of rows for which
                // GenerateNextIfNot returned false. Example: with 10 rows and 3 false returns, the
                // summary reads total 10, generated 7.
                int iCount = dtSveFakture.Rows.Count;
                txtPoruka.Text = "Stavke za generiranje novih = " + iCount.ToString();
                Cursor.Current = Cursors.WaitCursor;
                int iError = 0;
                foreach (DataRow myDataRow in dtSveFakture.Rows)
                {
                    sUlaz = myDataRow["broj_ulaza"].ToString().Trim();
                    sNazivPart = myDataRow["naziv_partnera"].ToString().Trim();
                    sSifPart = myDataRow["sifra_partnera"].ToString().Trim();
                    sId = myDataRow["id"].ToString().Trim();
                    sStatus = myDataRow["status"].ToString().Trim();
                    txtPoruka.Text = "Generiram fakturu: " + sUlaz + " - " + sNazivPart;
                    txtPoruka.Refresh();
                    try
                    {
                        sPor = string.Empty;
                        // A false return counts as already generated and increments iError. The
                        // loop still calls UpdateStatusNeact for that row.
                        if (AutoInvoiceData.GenerateNextIfNot(sUlaz, sMkd, txtPS.Text, out sPor) == false)
                        {
                            txtPoruka.Text = "Faktura je već generirana: " + sUlaz + " - " + sNazivPart;
                            txtPoruka.Refresh();
                            iError++;
                        }
                        if (AutoInvoiceData.UpdateStatusNeact(sMkd, sUlaz, sId) == false)
                        {
                            MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error update statusa neaktivan");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception for one row shows a message and the loop goes on. Such a
                        // row is not counted in iError.
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error faktura nije generirana: " + "(" + sUlaz + ")" + "\n" + ex.Message.ToString());
                    }
                }
                Cursor.Current = Cursors.Default;
                // A full reload replaces any partner filter. The extra message box appears only
                // when every row returned false.
                ShowFaktureWait();
                if (iCount == iError) MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "NISU NAĐENI PODACI ZA NOVE FAKTURE?");
                txtPoruka.Text = "OD UKUPNO: " + iCount.ToString() + " FAKTURA, GENERIRANO JE: " + (iCount - iError).ToString();
                txtPoruka.Refresh();
                return;
            }
            else if (contMenuItemw.StartsWith("Pošalji email za ozna"))
            {
                if (AutoInvoiceData.DateSameOrLess(dDatp, DateTime.Now) == false)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Mjesec promjene mora biti manji ili jednak ?");
                    return;
                }
                if (sStatus == "N")
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Ne aktivnu fakturu ne možete slati sa email-om?");
                    return;
                }
                //provjeri da li je već slana
                sPor = string.Empty;
                // A return of 4 from the log lookup called with 500 takes this branch. The row is
                // stored and shown as "@", then the user is asked whether to send again; any
                // answer but Yes stops.
                if (webdata.ReadWebMailLog(sDocOnServer, xGod, 500, out sPor) == 4)
                {//ovaj dokument je ranije poslan na email
                    if (AutoInvoiceData.UpdateStatus(sMkd, sUlaz, sId))
                    {
                        dgvRow.Cells["status"].Value = "@";
                        DGW_FAKURE_WAIT.Refresh();
                    }
                    DialogResult res = MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Worning ovaj email je već ranije poslan..", "Dali želite poslati ponovo ?", MessageBoxButtons.YesNo);
                    if (res != DialogResult.Yes)
                        return;
                }
                try
                {
                    //Azuriraj sadžaje faktura
                    AutoIspisFakture Afakt = new AutoIspisFakture();
                    string sPopust = string.Empty;
                    // Other callers pass (false, true) when sending to all and (true, false) for
                    // preview and printing. A non-empty sPopust is treated as an error message and
                    // stops the send.
                    Afakt.FakturirajOne(pdfFileNameLocal, pdfDestLocal, sUlaz, sId, sMkd, txtPS.Text, true, true, out sPopust);
                    if (sPopust.Length > 0)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPopust);
                        return;
                    }
                    // The .inf path is the PDF path with ".pdf" replaced by ".inf".
                    string sInfFile = pdfFileNameLocal.Replace(".pdf", ".inf");
                    // The .inf is written only when the PDF exists. After it, the log is checked
                    // again with 5, and a return of 4 marks the row "@".
                    if (File.Exists(pdfFileNameLocal))
                    {
                        CreateInfFile(sInfFile, pdfFileNameLocal, sMailTo1, sMailTo2, sMailTo3, sAltText, sSubMsg, sBodyMsg, xGod, sMailSent);
                        sPor = string.Empty;
                        if (webdata.ReadWebMailLog(sDocOnServer, xGod, 5, out sPor) == 4) //ovaj dokument je ranije poslan
                        {
                            if (AutoInvoiceData.UpdateStatus(sMkd, sUlaz, sId))
                            {
                                dgvRow.Cells["status"].Value = "@";
                            }
                        }
                        // The grid is reloaded for this partner only, so the new status shows
                        // among that partner's rows.
                        ShowFaktureWaitPartner(sSifPart);
                    }
                    DGW_FAKURE_WAIT.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied\n" + ex.Message.ToString());
                }
            }
            else if (contMenuItemw.StartsWith("Pošalji email za sve"))
            {
                // The batch send needs an explicit Yes. Any other answer leaves without changes.
                DialogResult res = MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "DALI ŽELITE POSLATI SVE FAKTURE NA EMAIL..?", "SLANJE SVIH FAKTURA..", MessageBoxButtons.YesNo);
                if (res != DialogResult.Yes)
                    return;
                DataTable dtSveFakture = new DataTable();
                dtSveFakture = AutoInvoiceData.GetSveTekuceFaktWait(sMkd);
                if (dtSveFakture == null || dtSveFakture.Rows.Count == 0)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Nisu nađeni podaci za automatsko fakturiranje..?");
                    return;
                }
                txtPoruka.Text = "Get data stavki za email = " + dtSveFakture.Rows.Count.ToString();
                Cursor.Current = Cursors.WaitCursor;
                // Every field is re-read from the data row. Each failure shows a message and moves
                // on to the next row with continue, so one bad row does not stop the batch.
                foreach (DataRow myDataRow in dtSveFakture.Rows)
                {
                    sUlaz = myDataRow["broj_ulaza"].ToString().Trim();
                    sNazivPart = myDataRow["naziv_partnera"].ToString().Trim();
                    sSifPart = myDataRow["sifra_partnera"].ToString().Trim();
                    sId = myDataRow["id"].ToString().Trim();
                    sStatus = myDataRow["status"].ToString().Trim();
                    sMailTo1 = myDataRow["email_send_auto"].ToString().Trim();
                    sMailSent = myDataRow["opis_operatera"].ToString().Trim() + " (" + myDataRow["sifra_operatera"].ToString().Trim() + ")";
                    sMailTo2 = myDataRow["email_send_to2"].ToString().Trim();
                    sMailTo3 = myDataRow["email_send_to3"].ToString().Trim();
                    sAltText = myDataRow["period_text"].ToString().Trim();
                    sSubMsg = myDataRow["subjekt_text"].ToString().Trim();
                    sBodyMsg = myDataRow["body_text"].ToString().Trim();
                    dDatp = (DateTime)myDataRow["datum_promjene"];
                    xGod = dDatp.ToString("yyyy");

                    txtPoruka.Text = "Šaljem fakturu: " + sUlaz + " - " + sNazivPart;
                    txtPoruka.Refresh();
                    string sCreatedStatus = string.Empty;
                    pdfDestLocal = myDataRow["destination_local_auto"].ToString().Trim();
                    if (pdfDestLocal.Trim().Length == 0)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error nije definiran folder za spremanje faktura : " + "(" + sUlaz + ")" + " ..?");
                        continue;
                    }
                    if (!CommonUtils.CreateFolder(pdfDestLocal, out sCreatedStatus))
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sCreatedStatus);
                        continue;
                    }
                    pdfFileNameLocal = string.Empty;
                    sPor = string.Empty;
                    if (!GetPdfFile(pdfDestLocal, dDatp, sNazivPart, sUlaz, out pdfFileNameLocal, out sPor))
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error .pdf file nije ispravno formatiran: " + "(" + sUlaz + ")" + " ..?");
                        continue;
                    }
                    sPor = string.Empty;
                    sDocOnServer = pdfFileNameLocal.Substring(pdfFileNameLocal.LastIndexOf('\\') + 1);
                    //provjeri da li je već slana
                    sPor = string.Empty;
                    // A document already in the log is marked sent in the database and skipped. No
                    // resend prompt appears here, unlike the single send.
                    if (webdata.ReadWebMailLog(sDocOnServer, xGod, 500, out sPor) == 4)
                    {//ovaj dokument je ranije poslan na email
                        AutoInvoiceData.UpdateStatus(sMkd, sUlaz, sId);
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error ovaj email je već ranije poslan: " + "(" + sUlaz + ")" + " ..?");
                        continue;
                    }
                    // An existing PDF at the target path also skips the row. A rerun therefore
                    // passes over every document whose PDF an earlier run created, even if it was
                    // never logged as sent.
                    if (File.Exists(pdfFileNameLocal))
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error ovaj dokument je već ranije kreiran: " + "(" + sUlaz + ")" + " ..?");
                        continue;
                    }
                    else
                    {
                        try
                        {
                            //Azuriraj sadžaje faktura
                            AutoIspisFakture Afakt = new AutoIspisFakture();
                            string sPopust = string.Empty;
                            // The third flag is false here but true in the single send. The send
                            // step after it is the same: the PDF must exist, then the .inf is
                            // written and the log checked.
                            Afakt.FakturirajOne(pdfFileNameLocal, pdfDestLocal, sUlaz, sId, sMkd, txtPS.Text, false, true, out sPopust);

                            if (sPopust.Length > 0)
                            {
                                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPopust);
                                continue;
                            }

                            string sInfFile = pdfFileNameLocal.Replace(".pdf", ".inf");
                            if (File.Exists(pdfFileNameLocal))
                            {
                                CreateInfFile(sInfFile, pdfFileNameLocal, sMailTo1, sMailTo2, sMailTo3, sAltText, sSubMsg, sBodyMsg, xGod, sMailSent);
                                sPor = string.Empty;
                                if (webdata.ReadWebMailLog(sDocOnServer, xGod, 5, out sPor) == 4)
                                {//Update status send if send now success NAKON KRATKOG INTERVALA
                                    AutoInvoiceData.UpdateStatus(sMkd, sUlaz, sId);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied: " + "(" + sUlaz + ")" + "\n" + ex.Message.ToString());
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
                // After the batch, the full grid is reloaded so every changed status shows.
                ShowFaktureWait();

            }
            else if (contMenuItemw.StartsWith("Prikaži fakturu za ispis"))
            {
                pdfFileNameLocal = string.Empty;
                sPor = string.Empty;
                // The preview PDF is named in the user's Desktop folder. The row's destination
                // folder is still passed as the folder argument.
                string sTemp = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                if (!GetPdfFile(sTemp, dDatp, sNazivPart, sUlaz, out pdfFileNameLocal, out sPor))
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error .pdf file nije ispravno formatiran..?");
                    return;
                }
                try
                {
                    //Azuriraj sadžaje faktura
                    AutoIspisFakture Afakt = new AutoIspisFakture();
                    string sPopust = string.Empty;
                    // A non-empty sPopust is shown, but nothing is stopped, since this is the last
                    // step of the branch.
                    Afakt.FakturirajOne(pdfFileNameLocal, pdfDestLocal, sUlaz, sId, sMkd, txtPS.Text, true, false, out sPopust);

                    if (sPopust.Length > 0)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPopust);
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied\n" + ex.Message.ToString());
                }

            }
            else if (contMenuItemw.StartsWith("Popis faktura ili ispis"))
            {
                // Opens the invoice list dialog modally for the current sMkd.
                PreglrdPopisFaktura oPop = new PreglrdPopisFaktura();
                oPop.sMkd = sMkd;
                oPop.ShowDialog();
            }
        }
        /// <summary>
        /// The status combo lists only A, @ and N, but the code writes "U" and the data may hold
        /// other codes. When the combo rejects a value, with the error text matching exactly, the
        /// value is added to the combo's items and the exception is suppressed. Example:
        /// CellEndEdit writes "U", the combo rejects it once, and after that "U" is a valid item.
        /// </summary>
        private void DGW_FAKURE_WAIT_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
            {
                object value = this.DGW_FAKURE_WAIT.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (!((DataGridViewComboBoxColumn)this.DGW_FAKURE_WAIT.Columns[e.ColumnIndex]).Items.Contains(value))
                {
                    ((DataGridViewComboBoxColumn)this.DGW_FAKURE_WAIT.Columns[e.ColumnIndex]).Items.Add(value);
                    e.ThrowException = false;
                }
            }

        }
        private void ObrisiFaktWait(string sUlaz, string sId)
        {
            // The row comes from rowIndexw and is used only to color it OrangeRed on failure. The
            // full reload after that replaces the grid's rows.
            DataGridViewRow dgvRow = DGW_FAKURE_WAIT.Rows[rowIndexw];
            string sOut = string.Empty;
            if (AutoInvoiceData.ObrisiFakturuWait(sMkd, sUlaz, sId, out sOut) == false)
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sOut);
                dgvRow.DefaultCellStyle.BackColor = Color.OrangeRed;
            }
            ShowFaktureWait();
        }
        /// <summary>
        /// Each formatting call recolors every row, not just the cell being formatted, so the cost
        /// grows with the row count. The colors match the legend labels under the grid, and a null
        /// status cell throws.
        /// </summary>
        private void DGW_FAKURE_WAIT_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //Ovaj action metoda se poziva puno puta...
            foreach (DataGridViewRow myRow in DGW_FAKURE_WAIT.Rows)
            {
                // Status A gets GreenYellow when datum_promjene is now or earlier, otherwise
                // White. Example: a row due yesterday is GreenYellow, one due tomorrow is White.
                if (myRow.Cells["status"].Value.ToString() == "A")
                {//fakture spremne za generiranje    1	A	Active			
                    if ((DateTime)myRow.Cells["datum_promjene"].Value <= DateTime.Now)
                        myRow.DefaultCellStyle.BackColor = Color.GreenYellow;
                    else
                        myRow.DefaultCellStyle.BackColor = Color.White;
                }
                else if (myRow.Cells["status"].Value.ToString() == "N")
                {//neaktivne fakture			3	N	Not Active		
                    // N is LightGray, U Yellow and @ PapayaWhip. Any other code, including an
                    // empty string, is Red.
                    myRow.DefaultCellStyle.BackColor = Color.LightGray;
                }
                else if (myRow.Cells["status"].Value.ToString() == "U")
                {//poduzete izmjene			5	U	Update changed	
                    myRow.DefaultCellStyle.BackColor = Color.Yellow;
                }
                else if (myRow.Cells["status"].Value.ToString() == "@")
                {//poslane fakture mailom		3	@	Email send
                    myRow.DefaultCellStyle.BackColor = Color.PapayaWhip;
                }
                else
                    myRow.DefaultCellStyle.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Works out the next date from datum_promjene: "Mjesečno" adds one month, and any other
        /// type adds three. Example: day 31 plus one month becomes the last day of a shorter
        /// following month.
        /// </summary>
        private void DGW_FAKURE_WAIT_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewRow dgvRow = DGW_FAKURE_WAIT.Rows[e.RowIndex];
            DateTime dtNext = DateTime.Now;
            DateTime dDatp = (DateTime)dgvRow.Cells["datum_promjene"].Value;
            string sTypeObra = dgvRow.Cells["tip_obracuna_auto"].Value.ToString().Trim();
            string sPeriodT = dgvRow.Cells["period_text"].Value.ToString().Trim();
            if (sTypeObra == "Mjesečno")
                dtNext = dDatp.AddMonths(1);
            else
                dtNext = dDatp.AddMonths(3);
            // Editing the type or period_text writes the computed next date and then falls through
            // to marking the row "U". Editing any other editable column except status also ends as
            // "U".
            if (dgvRow.Cells["tip_obracuna_auto"].ColumnIndex == e.ColumnIndex)
            {
                dgvRow.Cells["datum_next_auto"].Value = dtNext;
            }
            else if (dgvRow.Cells["period_text"].ColumnIndex == e.ColumnIndex)
            {
                dgvRow.Cells["datum_next_auto"].Value = dtNext;
            }
            else if (dgvRow.Cells["status"].ColumnIndex == e.ColumnIndex)
            {
                // A status edit is saved at once through UpdateChabgesWait, using the bound
                // DataRow, and does not set "U". Without a login it only warns, and the new value
                // stays in the grid.
                string sStatus = dgvRow.Cells["status"].Value.ToString().Trim();
                if (bLoged == false)
                {
                    MessageBox.Show("Za izmjenu statusa, prvo se morate logirati..");
                    return;
                }
                string sDokum = dgvRow.Cells["broj_ulaza"].Value.ToString().Trim();
                string sStatusMsg = string.Empty;
                // The grid is bound to a DataTable, so each row's DataBoundItem is a DataRowView.
                DataRow myDataRow = (DGW_FAKURE_WAIT.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
                if (AutoInvoiceData.UpdateChabgesWait(sMkd, sDokum, myDataRow, out sStatusMsg))
                {
                    ShowStavkeFakture(sDokum);
                }
                else
                {
                    MessageBox.Show(sStatusMsg);
                }
                return;
            }
            // "U" tells RowLeave to save the row. This value is not among the combo's items, and
            // DGW_FAKURE_WAIT_DataError handles that.
            dgvRow.Cells["status"].Value = "U";
            DGW_FAKURE_WAIT.Refresh();
        }
        private void DGW_FAKURE_WAIT_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewRow dgvRow = DGW_FAKURE_WAIT.Rows[e.RowIndex];
            // EndEdit commits a pending cell edit first, so a "U" set by CellEndEdit is seen
            // below.
            DGW_FAKURE_WAIT.EndEdit();
            if (dgvRow.Cells["status"].Value.ToString().Trim() == "U")
            {// U - Update changed
                // Without a login the row keeps "U" and is saved the next time it is left while
                // logged in.
                if (bLoged == false)
                {
                    MessageBox.Show("Da bi te spremili izmjenu, prvo se morate logirati..");
                    return;
                }
                string sDokum = dgvRow.Cells["broj_ulaza"].Value.ToString().Trim();
                string sStatusMsg = string.Empty;
                DataRow myDataRow = (DGW_FAKURE_WAIT.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
                // The bound row's status is set back to A before saving, so the stored record is
                // active again.
                myDataRow["status"] = "A";
                if (AutoInvoiceData.UpdateChabgesWait(sMkd, sDokum, myDataRow, out sStatusMsg))
                {
                    ShowStavkeFakture(sDokum);
                }
                else
                {
                    MessageBox.Show(sStatusMsg);
                }
            }
        }
        /// <summary>
        /// rfBtn1 and rfBtn2 share groupBox2, so this single handler fires for either choice.
        /// rfBtn1.Checked is passed as the date flag.
        /// </summary>
        private void rfBtn1_CheckedChanged(object sender, EventArgs e)
        {
            ShowFakturePeriodAll(rfBtn1.Checked);
        }
        private void ShowFakturePeriodAll(bool bChekDatum)
        {
            DataTable dtFakAllPer = new DataTable();
            // The rows come from GetFaktureAllPeriod for sMkd, with dOd and dDo as the range.
            dtFakAllPer = AutoInvoiceData.GetFaktureAllPeriod(sMkd, dOd, dDo, bChekDatum);
            DGW_FAKURE_ALL.AutoGenerateColumns = false;
            this.DGW_FAKURE_ALL.DataSource = dtFakAllPer;
        }
        private void dtOd_ValueChanged(object sender, EventArgs e)
        {
            // Both pickers are re-read in either handler, so dOd and dDo stay in step whichever
            // picker changed.
            dOd = dtOd.Value;
            dDo = dtDo.Value;
            ShowFakturePeriodAll(rfBtn1.Checked);
        }
        private void dtDo_ValueChanged(object sender, EventArgs e)
        {
            dOd = dtOd.Value;
            dDo = dtDo.Value;
            ShowFakturePeriodAll(rfBtn1.Checked);
        }
        private void DGW_FAKURE_ALL_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // This grid names its document column br_ulaza. The line-item grid reloads for that
            // document.
            string sUlaz = DGW_FAKURE_ALL.Rows[e.RowIndex].Cells["br_ulaza"].Value.ToString().Trim();
            ShowStavkeFakture(sUlaz);
        }
        private void DGW_FAKURE_ALL_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                DGW_FAKURE_ALL.Rows[e.RowIndex].Selected = true;
                // Same pattern as the wait grid. The stored index is what
                // contextMenuStrip1_ItemClicked and PrenesiAutoFakt act on.
                rowIndex = e.RowIndex;
                DGW_FAKURE_ALL.CurrentCell = DGW_FAKURE_ALL.Rows[e.RowIndex].Cells[1];
                contextMenuStrip1.Show(this.DGW_FAKURE_ALL, e.Location);
                contextMenuStrip1.Show(Cursor.Position);
            }
        }
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Routing is again by the Text prefix. Only the transfer and email items check bLoged.
            contMenuItem = e.ClickedItem.ToString();
            if (string.IsNullOrEmpty(contMenuItem)) return;
            ContextMenuStrip cms = (ContextMenuStrip)sender;
            cms.Hide();
            if (contMenuItem.StartsWith("Mjesečno"))
            {
                if (bLoged == false)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Da bi te prenijeli fakturu, prvo se morate logirati..");
                    return;
                }
                string sUlaz = DGW_FAKURE_ALL.Rows[rowIndex].Cells["br_ulaza"].Value.ToString().Trim();
                // The second argument is the period in months: 1 for monthly and 3 for quarterly.
                // PrenesiAutoFakt rejects anything else.
                PrenesiAutoFakt(sUlaz, 1); //mjesečno
            }
            else if (contMenuItem.StartsWith("Tromjesečno"))
            {
                if (bLoged == false)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Da bi te prenijeli fakturu, prvo se morate logirati..");
                    return;
                }
                string sUlaz = DGW_FAKURE_ALL.Rows[rowIndex].Cells["br_ulaza"].Value.ToString().Trim();
                PrenesiAutoFakt(sUlaz, 3); //tri mjeseca
            }
            else if (contMenuItem.StartsWith("Pošalji email"))
            {
                if (bLoged == false)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Da bi te poslali email, prvo se morate logirati..");
                    return;
                }
                DataGridViewRow dgvRow = DGW_FAKURE_ALL.Rows[rowIndex];
                string sUlaz = dgvRow.Cells["br_ulaza"].Value.ToString().Trim();
                string sWaitDok = string.Empty;
                // PosaljiMail gives the stamped document number when the send is confirmed; the
                // cell keeps its number when nothing was sent.
                PosaljiMail(sUlaz, sMkd, out sWaitDok);
                if (sWaitDok.Length > 0) dgvRow.Cells["broj_fakture"].Value = sWaitDok;
                DGW_FAKURE_ALL.Refresh();
            }
            else if (contMenuItem.StartsWith("Ispiši označenu fakturu"))
            {
                //Isipis označene fakture
                string sUlaz = DGW_FAKURE_ALL.Rows[rowIndex].Cells["br_ulaza"].Value.ToString().Trim();
                string sDoc = string.Empty;
                // Creates the PDF for the clicked document in a fixed folder without printing it.
                // sDoc is not used afterwards.
                IspisiJednu(sUlaz, sMkd, out sDoc);
                DGW_FAKURE_ALL.Refresh();
            }
            else if (contMenuItem.StartsWith("Ispiši sve fakture za partnera"))
            {
                string sSifPart = DGW_FAKURE_ALL.Rows[rowIndex].Cells["sifra_partnera"].Value.ToString().Trim();
                string sDoc = string.Empty;
                // Prints every document of the clicked row's partner within dOd..dDo.
                IspisiSveZaPartnera(sSifPart, sMkd, out sDoc);
                DGW_FAKURE_ALL.Refresh();
            }
            else if (contMenuItem.StartsWith("Ispiši sve fakture za period"))
            {
                string sSifPart = DGW_FAKURE_ALL.Rows[rowIndex].Cells["sifra_partnera"].Value.ToString().Trim();
                string sDoc = string.Empty;
                // Prints every document returned for sMkd within dOd..dDo.
                IspisiSveZaPeriod(sMkd, out sDoc); //sve fakture period
                DGW_FAKURE_ALL.Refresh();
            }
        }
        /// <summary>
        /// Creates and prints, one after another, each document that GetFaktSveZaPeriod returns. An
        /// empty result shows a message and returns, and sDoc always stays empty.
        /// </summary>
        private void IspisiSveZaPeriod(string sMkd, out string sDoc)
        {
            sDoc = string.Empty; ;
            DataTable dtPar = new DataTable();
            dtPar = AutoInvoiceData.GetFaktSveZaPeriod(sMkd, dOd, dDo);
            if (dtPar.Rows.Count == 0)
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Podaci nisu nađeni..");
                return;
            }
            string sFaktFile = string.Empty;
            string sFaktPdfLoc = string.Empty;
            string sFaktPdfSrv = string.Empty;
            // Fixed output folder, created when it is missing. If it cannot be created, nothing is
            // printed.
            string txFold = @"C:\1XSERVIS\FAKTURIRANJE";
            string sPsFakt = txtPS.Text;
            string sMsg = string.Empty;
            if (!CommonUtils.CreateFolder(txFold, out sMsg))
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sMsg);
                return;
            }
            string sNaziv = string.Empty;
            string sDokum = string.Empty;
            string sId = string.Empty;
            // Once any step fails, bOd stays false. Every later row then only updates txtPoruka,
            // and nothing more is created or printed.
            bool bOd = true;
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataRow dRow in dtPar.Rows)
            {
                sNaziv = dRow["naziv_partnera"].ToString().Trim();
                string sSifPart = dRow["sifra_partnera"].ToString().Trim();
                sDokum = dRow["broj_ulaza"].ToString().Trim();
                sId = dRow["id"].ToString().Trim();
                DateTime dDatp = (DateTime)dRow["datum_promjene"];
                string xGod = dDatp.ToString("yyyy");

                txtPoruka.Text = "ISPIS FAKTURE: " + sDokum + " - " + sNaziv;
                txtPoruka.Refresh();

                sFaktFile = string.Empty;
                sFaktPdfLoc = string.Empty;
                sFaktPdfSrv = string.Empty;
                if (bOd)
                    if (GetPdfFile(txFold, dDatp, sNaziv, sDokum, out sFaktPdfLoc, out sFaktFile) == false)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error .pdf file nije ispravno formatiran: " + "(" + sDokum + ")" + " ..?");
                        bOd = false;
                    }
                if (bOd)
                {
                    try
                    {
                        AutoIspisFakture Afakt = new AutoIspisFakture();
                        string sPopust = string.Empty;
                        // Both flags are true here. The PDF goes into the fixed folder under the
                        // name from GetPdfFile.
                        Afakt.FakturirajOne(sFaktPdfLoc, txFold, sDokum, sId, sMkd, sPsFakt, true, true, out sPopust);

                        if (sPopust.Length > 0)
                        {
                            MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPopust);
                            bOd = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied\n" + ex.Message.ToString());
                        bOd = false;
                    }
                }
                // Printing needs both that no earlier step failed and that the PDF file exists.
                if (bOd && File.Exists(sFaktPdfLoc))
                {
                    try
                    {
                        // Send pdf to printer
                        ProcessStartInfo printProcessInfo = new ProcessStartInfo();
                        // The "print" verb asks the shell's registered handler for .pdf to print
                        // the file. A missing handler or any start error goes to the catch.
                        printProcessInfo.Verb = "print";
                        printProcessInfo.FileName = sFaktPdfLoc;
                        printProcessInfo.CreateNoWindow = true;

                        printProcessInfo.WindowStyle = ProcessWindowStyle.Hidden;

                        Process printProcess = new Process();
                        printProcess.StartInfo = printProcessInfo;
                        printProcess.Start();

                        //Wait
                        long nPreviousTotalProcessorTicks = -1;
                        // Polls the print process every second until its total processor time
                        // stops changing. Example: readings of 0, 5, 9 and 9 ticks stop after the
                        // fourth check, so the loop takes at least one second and the UI thread is
                        // blocked meanwhile.
                        while (nPreviousTotalProcessorTicks != printProcess.TotalProcessorTime.Ticks)
                        {
                            nPreviousTotalProcessorTicks = printProcess.TotalProcessorTime.Ticks;

                            Thread.Sleep(1000);
                        }

                        // If the process has no main window to close, which is likely with a
                        // hidden window, it is killed.
                        if (!printProcess.CloseMainWindow())
                        {
                            printProcess.Kill();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Potrebno je instalirati Acrobat Reader.." + "\n" + ex.Message.ToString());
                    }
                }
            }
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Same flow as IspisiSveZaPeriod, but the rows come from GetFaktPartnerPeriod for one
        /// partner within dOd..dDo.
        /// </summary>
        private void IspisiSveZaPartnera(string sSifPart, string sMkd, out string sDoc)
        {
            sDoc = string.Empty; ;
            DataTable dtPar = new DataTable();
            dtPar = AutoInvoiceData.GetFaktPartnerPeriod(sMkd, sSifPart, dOd, dDo);
            if (dtPar.Rows.Count == 0)
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Podaci nisu nađeni..");
                return;
            }
            string sFaktFile = string.Empty;
            string sFaktPdfLoc = string.Empty;
            string sFaktPdfSrv = string.Empty;
            string txFold = @"C:\1XSERVIS\FAKTURIRANJE";
            string sPsFakt = txtPS.Text;
            string sMsg = string.Empty;
            if (!CommonUtils.CreateFolder(txFold, out sMsg))
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sMsg);
                return;
            }

            string sNaziv = string.Empty;
            string sDokum = string.Empty;
            string sId = string.Empty;
            // After the first failure, later rows are skipped in the same way as in
            // IspisiSveZaPeriod.
            bool bOd = true;
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataRow dRow in dtPar.Rows)
            {
                sNaziv = dRow["naziv_partnera"].ToString().Trim();
                string sSifPartRow = dRow["sifra_partnera"].ToString().Trim();
                sDokum = dRow["broj_ulaza"].ToString().Trim();
                sId = dRow["id"].ToString().Trim();
                DateTime dDatp = (DateTime)dRow["datum_promjene"];
                string xGod = dDatp.ToString("yyyy");

                txtPoruka.Text = "ISPIS FAKTURE: " + sDokum + " - " + sNaziv;
                txtPoruka.Refresh();

                sFaktFile = string.Empty;
                sFaktPdfLoc = string.Empty;
                sFaktPdfSrv = string.Empty;
                if (bOd)
                    if (GetPdfFile(txFold, dDatp, sNaziv, sDokum, out sFaktPdfLoc, out sFaktFile) == false)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error .pdf file nije ispravno formatiran: " + "(" + sDokum + ")" + " ..?");
                        bOd = false;
                    }
                if (bOd)
                {
                    try
                    {
                        AutoIspisFakture Afakt = new AutoIspisFakture();
                        string sPopust = string.Empty;
                        Afakt.FakturirajOne(sFaktPdfLoc, txFold, sDokum, sId, sMkd, sPsFakt, true, true, out sPopust);

                        if (sPopust.Length > 0)
                        {
                            MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPopust);
                            bOd = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied\n" + ex.Message.ToString());
                        bOd = false;
                    }
                }
                // The file is printed only when every earlier step succeeded and the PDF is
                // present.
                if (bOd && File.Exists(sFaktPdfLoc))
                {
                    try
                    {
                        // Send pdf to printer
                        ProcessStartInfo printProcessInfo = new ProcessStartInfo();
                        printProcessInfo.Verb = "print";
                        printProcessInfo.FileName = sFaktPdfLoc;
                        printProcessInfo.CreateNoWindow = true;

                        printProcessInfo.WindowStyle = ProcessWindowStyle.Hidden;

                        Process printProcess = new Process();
                        printProcess.StartInfo = printProcessInfo;
                        printProcess.Start();

                        //Wait
                        long nPreviousTotalProcessorTicks = -1;
                        // The same processor-time wait as in IspisiSveZaPeriod. It blocks the UI
                        // for at least one second per document.
                        while (nPreviousTotalProcessorTicks != printProcess.TotalProcessorTime.Ticks)
                        {
                            nPreviousTotalProcessorTicks = printProcess.TotalProcessorTime.Ticks;

                            Thread.Sleep(1000);
                        }

                        if (!printProcess.CloseMainWindow())
                        {
                            printProcess.Kill();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Potrebno je instalirati Acrobat Reader.." + "\n" + ex.Message.ToString());
                    }
                }
            }
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Creates the PDF for one document without printing it. The header query filters by the
        /// form field sMkd; the only caller passes that same value as szMkd.
        /// </summary>
        private void IspisiJednu(string sUlaz, string szMkd, out string sDoc)
        {
            sDoc = string.Empty;
            bool bRetval = true;
            DataTable xDt = new DataTable();
            SqlHelper helper = new SqlHelper();
            DataRow myDataRow = null;
            // The connection stays open only for the header query and is closed before any PDF
            // work.
            helper.OpenConnection();
            StringBuilder strBld = new StringBuilder("SELECT TOP 1 datum_promjene, broj_ulaza, naziv_partnera, tip_racuna, maticni_id_podkupca, ");
            strBld.Append("opis_operatera, broj_fakture, sifra_operatera, sifra_partnera, id FROM dbo.glava_dokumenta WHERE sifra_blagajne = '");
            // Single quotes are doubled so the values stay inside their SQL string literals, and a
            // null value becomes an empty string.
            strBld.Append((sMkd ?? string.Empty).Replace("'", "''") + "' AND broj_ulaza = '");
            strBld.Append((sUlaz ?? string.Empty).Replace("'", "''") + "'");
            xDt = helper.ExecuteDataTable(strBld.ToString(), CommandType.Text);
            // No matching header row stops the method after the connection is closed.
            if (xDt == null || xDt.Rows.Count == 0)
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Nije pronađen aktivna firma za koju vršimo automatsko fakturiranje");
                bRetval = false;
            }
            else
            {
                myDataRow = xDt.Rows[0];
            }
            helper.CloseConnection();
            if (bRetval)
            {//inicijaliziraj red
                Cursor.Current = Cursors.WaitCursor;
                string sNazivPart = myDataRow["naziv_partnera"].ToString().Trim();
                string sSifPart = myDataRow["sifra_partnera"].ToString().Trim();
                string sId = myDataRow["id"].ToString().Trim();
                DateTime dDatp = (DateTime)myDataRow["datum_promjene"];
                string xGod = dDatp.ToString("yyyy");
                string sPsFakt = txtPS.Text;
                txtPoruka.Text = "ISPIS FAKTURE: " + sUlaz + " - " + sNazivPart;
                txtPoruka.Refresh();

                string sFaktFile = string.Empty;
                string sFaktPdfLoc = string.Empty;
                string sFaktPdfSrv = string.Empty;
                string sMsg = string.Empty;
                string txFold = @"C:\1XSERVIS\FAKTURIRANJE";
                if (!CommonUtils.CreateFolder(txFold, out sMsg))
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sMsg);
                    bRetval = false;
                }
                if (bRetval)
                    if (GetPdfFile(txFold, dDatp, sNazivPart, sUlaz, out sFaktPdfLoc, out sFaktFile) == false)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error .pdf file nije ispravno formatiran: " + "(" + sUlaz + ")" + " ..?");
                        bRetval = false;
                    }
                if (bRetval)
                {
                    try
                    {
                        //Azuriraj sadžaje faktura
                        AutoIspisFakture Afakt = new AutoIspisFakture();
                        string sPopust = string.Empty;
                        // Flags (true, false), the same as preview. The PDF is written into the
                        // fixed folder, and sDoc stays empty.
                        Afakt.FakturirajOne(sFaktPdfLoc, txFold, sUlaz, sId, sMkd, sPsFakt, true, false, out sPopust);

                        if (sPopust.Length > 0)
                        {
                            MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPopust);
                            bRetval = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied\n" + ex.Message.ToString());
                        bRetval = false;
                    }
                }
            }
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Sends one document from DGW_FAKURE_ALL by email. It asks first, reads the document
        /// header and the partner's two addresses, creates the PDF in a fixed folder, asks again,
        /// and writes the .inf. sDoc receives a value only when the log confirms the send.
        /// </summary>
        private void PosaljiMail(string sUlaz, string szMkd, out string sDoc)
        {
            sDoc = string.Empty; ;
            DialogResult res = MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Slanje maila za fakturu: " + sUlaz, "Dali želite poslati email ?", MessageBoxButtons.YesNo);
            if (res != DialogResult.Yes)
                return;
            bool bRetval = true;
            string sEmail = string.Empty;
            string sEmail2 = string.Empty;
            // Subject and body are fixed here, unlike the queued sends, which take them from the
            // row.
            string sSubject = "[eRačun]F ";
            string sMsg = "Poštovani,##Šaljemo fakturu u prilogu,##Lijep pozdrav..";
            DataTable xDt = new DataTable();
            SqlHelper helper = new SqlHelper();
            DataRow myDataRow = null;
            helper.OpenConnection();
            StringBuilder strBld = new StringBuilder("SELECT TOP 1 datum_promjene, broj_ulaza, naziv_partnera, tip_racuna, maticni_id_podkupca, ");
            strBld.Append("opis_operatera, broj_fakture, sifra_operatera, sifra_partnera, id FROM dbo.glava_dokumenta WHERE sifra_blagajne = '");
            strBld.Append((sMkd ?? string.Empty).Replace("'", "''") + "' AND broj_ulaza = '");
            strBld.Append((sUlaz ?? string.Empty).Replace("'", "''") + "'");
            xDt = helper.ExecuteDataTable(strBld.ToString(), CommandType.Text);
            if (xDt == null || xDt.Rows.Count == 0)
            {
                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Nije pronađen aktivna firma za koju vršimo automatsko fakturiranje");
                bRetval = false;
            }
            else
            {
                myDataRow = xDt.Rows[0];
            }
            if (bRetval)
            {//inicijaliziraj red
                DataTable dtPar = new DataTable();
                // The partner's first address comes from text_dva, the second from text_tri.
                strBld = new StringBuilder("SELECT TOP 1 text_dva, text_tri FROM dbo.partneri WHERE sifra_blagajne = '");
                strBld.Append((sMkd ?? string.Empty).Replace("'", "''") + "' AND sifra_partnera = '");
                // The partner lookup reuses the open connection and the partner code from the
                // header row.
                strBld.Append(myDataRow["sifra_partnera"].ToString().Trim().Replace("'", "''") + "'");
                dtPar = helper.ExecuteDataTable(strBld.ToString(), CommandType.Text);
                if (dtPar == null || dtPar.Rows.Count == 0)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Nije pronađen partner za koga vršimo automatsko fakturiranje");
                    bRetval = false;
                }
                else
                {
                    sEmail = dtPar.Rows[0]["text_dva"].ToString().Trim();
                    sEmail2 = dtPar.Rows[0]["text_tri"].ToString().Trim();
                }
                // A first address shorter than 4 characters stops the send. A missing partner row
                // leaves sEmail empty, so that case also ends up here.
                if (sEmail.Length < 4)
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "U partnerima nije unesena prva email adresa..");
                    bRetval = false;
                }
            }
            // The connection is closed after both lookups, whether or not they succeeded.
            helper.CloseConnection();
            if (bRetval)
            {//inicijaliziraj red
                txtPoruka.Text = "Pripremam email za fakturu: " + sUlaz;
                Cursor.Current = Cursors.WaitCursor;
                string sNazivPart = myDataRow["naziv_partnera"].ToString().Trim();
                string sSifPart = myDataRow["sifra_partnera"].ToString().Trim();
                string sId = myDataRow["id"].ToString().Trim();
                string sRealTo = sEmail.Trim();
                DateTime dDatp = (DateTime)myDataRow["datum_promjene"];
                string xGod = dDatp.ToString("yyyy");
                string sPsFakt = txtPS.Text;
                txtPoruka.Text = "Šaljem fakturu: " + sUlaz + " - " + sNazivPart;
                txtPoruka.Refresh();

                string sDocOnServer = string.Empty;
                string sMessage = string.Empty;
                string sCreatedStatus = string.Empty;
                // This fixed folder differs from the FAKTURIRANJE folder used for printing.
                string pdfDestLocal = @"C:\1XSERVIS\FAKTURIRANJE-AUTO";
                if (!CommonUtils.CreateFolder(pdfDestLocal, out sCreatedStatus))
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sCreatedStatus);
                    bRetval = false;
                }
                string pdfFileNameLocal = string.Empty;
                if (bRetval && !GetPdfFile(pdfDestLocal, dDatp, sNazivPart, sUlaz, out pdfFileNameLocal, out sMessage))
                {
                    MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Error .pdf file nije ispravno formatiran: " + "(" + sUlaz + ")" + " ..?");
                    bRetval = false;
                }
                if (bRetval)
                {//provjeri da li je već slana
                    sMessage = string.Empty;
                    sDocOnServer = pdfFileNameLocal.Substring(pdfFileNameLocal.LastIndexOf('\\') + 1);
                    // A return of 4 from the log lookup called with 500 asks whether to repeat the
                    // send. Any answer but Yes stops.
                    if (webdata.ReadWebMailLog(sDocOnServer, xGod, 500, out sMessage) == 4)
                    {//ovaj dokument je ranije poslan na email
                        DialogResult res1 = MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Worning ovaj email je već ranije poslan..", "Dali ga želite ponoviti ?", MessageBoxButtons.YesNo);
                        if (res1 != DialogResult.Yes)
                            bRetval = false;
                    }
                }
                if (bRetval)
                {
                    try
                    {
                        //Azuriraj sadžaje faktura
                        AutoIspisFakture Afakt = new AutoIspisFakture();
                        string sPopust = string.Empty;
                        // A non-empty sPopust stops the send. Otherwise a second Yes is needed
                        // before the .inf is written.
                        Afakt.FakturirajOne(pdfFileNameLocal, pdfDestLocal, sUlaz, sId, sMkd, sPsFakt, true, false, out sPopust);
                        if (sPopust.Length > 0)
                        {
                            MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, sPopust);
                            bRetval = false;
                        }
                        else
                        {
                            DialogResult res1 = MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "Pošalji fakturu na email..", "Slanje fakture", MessageBoxButtons.YesNo);
                            if (res1 != DialogResult.Yes)
                                bRetval = false;
                        }

                        if (bRetval)
                        {
                            string sInfFile = pdfFileNameLocal.Replace(".pdf", ".inf");
                            if (File.Exists(pdfFileNameLocal))
                            {
                                // The .inf beside the PDF queues it for sending.
                                CreateInfFile(sInfFile, pdfFileNameLocal, sRealTo, sEmail2, "", "", sSubject, sMsg, xGod, "");
                                // Only a return of 4 from the lookup called with 5 lets
                                // UpdateStatusFakture run and set sDoc.
                                if (webdata.ReadWebMailLog(sDocOnServer, xGod, 5, out sMessage) == 4)
                                {//Update status send if send now success NAKON KRATKOG INTERVALA
                                    AutoInvoiceData.UpdateStatusFakture(sMkd, sUlaz, out sDoc);
                                }
                            }
                            else
                            {
                                MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied");
                                bRetval = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(new Form() { TopMost = true, TopLevel = true }, "PDF Document creation falied\n" + ex.Message.ToString());
                        bRetval = false;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Moves a document from DGW_FAKURE_ALL into the recurring queue with a 1- or 3-month
        /// period.
        /// </summary>
        private void PrenesiAutoFakt(string sUlaz, int iTip)
        {//fakuralno 
            if (iTip == 1 || iTip == 3)  //1-mjesec, 3-tri mjeseca    				
            {
                DataGridViewRow dgvRow = DGW_FAKURE_ALL.Rows[rowIndex];
                string sMsg = string.Empty;
                // The result shows in lblMsgFakt and in the row color: OrangeRed with the returned
                // message on failure, SpringGreen on success.
                if (AutoInvoiceData.SetCheckFaktureWait(sMkd, sUlaz, iTip, out sMsg) == false)
                {
                    lblMsgFakt.Text = "MKD[" + sMkd + "], dokument[" + sUlaz + "] " + sMsg;
                    dgvRow.DefaultCellStyle.BackColor = System.Drawing.Color.OrangeRed;
                }
                else
                {
                    lblMsgFakt.Text = "MKD[" + sMkd + "], dokument[" + sUlaz + "] je prenesen u auto fakturiranje!";
                    dgvRow.DefaultCellStyle.BackColor = System.Drawing.Color.SpringGreen;
                }
                // Reloads the queue grid with only this partner's rows, so the newly queued entry
                // is visible among them.
                ShowFaktureWaitPartner(dgvRow.Cells["sifra_partnera"].Value.ToString().Trim());
            }
            else
                MessageBox.Show("Error fakturiranje može biti mjesečno ili tromjewsečno");
        }
        /// <summary>
        /// Loads the line items of one document for sMkd into the bottom grid. Both upper grids
        /// call this on a cell click.
        /// </summary>
        private void ShowStavkeFakture(string sUlaz)
        {
            DataTable dt = new DataTable();
            dt = AutoInvoiceData.GetStavkeFakture(sMkd, sUlaz);
            DGW_FAKURE_STAVKE.AutoGenerateColumns = false;
            this.DGW_FAKURE_STAVKE.DataSource = dt;
        }
        /// <summary>
        /// Writes a single line of nine semicolon-separated fields: the PDF file name, three
        /// recipients, the period text, "Created:" with a local timestamp, subject, body, and
        /// sSentMSg. Example: "F.pdf;to1;to2;;period;Created:yyyy-MM-dd
        /// HH:mm:ss;subject;body;year". The callers in this form pass the year string as sSentMSg.
        /// </summary>
        private bool CreateInfFile(string sFaktInf, string sFaktPdf, string sTo1, string sTo2, string sTo3,
                                    string sPeriod, string sSubMsg, string sBodyMsg, string sSentMSg, string sOper)
        {
            bool bRetval = true;
            StringBuilder infStr = new StringBuilder(sFaktPdf.Substring(sFaktPdf.LastIndexOf('\\') + 1));
            infStr.Append(";" + sTo1);
            infStr.Append(";" + sTo2);
            infStr.Append(";" + sTo3);
            infStr.Append(";" + sPeriod);
            infStr.Append(";" + "Created:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            infStr.Append(";" + sSubMsg);
            infStr.Append(";" + sBodyMsg);
            infStr.Append(";" + sSentMSg);
            try
            {
                // WriteAllText replaces any existing .inf with the same name. A write failure
                // returns false and puts the exception message in txtPoruka.
                System.IO.File.WriteAllText(sFaktInf, infStr.ToString());
            }
            catch (Exception ex)
            {
                bRetval = false;
                txtPoruka.Text = ex.Message.ToString();
            }
            return bRetval;
        }
    }
}
