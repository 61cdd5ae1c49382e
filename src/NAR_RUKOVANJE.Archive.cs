/*
 * Event handlers for a form's archive views. Choosing an entry in CB_ARHIVSKI_PREGLED loads rows
 * from PtiDataAccess.GetPtiNarukvice into dta_arhiva and ArchiveGrid, the search box filters that
 * table's default view, and two buttons drill down from the selected ArchiveGrid row to
 * DG_ARHIVSKI_RACUNI and then to DG_ARHIVSKI_STAVKE. Whenever a higher-level selection or the
 * filter changes, the lower grids are cleared so they don't show rows of a different parent. A
 * separate check-then-archive pair fills DG_ARHIVIRANJE and then processes its rows in one
 * database transaction, committing only if no row fails. Each handler here that passes sqlHelper
 * to PtiDataAccess first replaces it with a new SqlHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using System.Web.UI;

namespace Lanraren
{
    public partial class NAR_RUKOVANJE : Form
    {
        /// <summary>
        /// Only the four listed texts trigger a reload. An empty text only recomputes the totals
        /// from whatever ArchiveGrid already shows, and any other text does nothing.
        /// </summary>
        private void CB_ARHIVSKI_PREGLED_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_ARHIVSKI_PREGLED.Text == "Arhivske narukvice" ||
                CB_ARHIVSKI_PREGLED.Text == "Izgubljene narukvice" ||
                CB_ARHIVSKI_PREGLED.Text == "Arhivske/Izgubljene narukvice" ||
                CB_ARHIVSKI_PREGLED.Text == "Arhivske narukvice (Predujam)")
            {
                ActiveControl = TB_SEARCH_ARHIVSKI;
                Cursor.Current = Cursors.WaitCursor;

                // A fresh DataTable means the row filter set by the search box is lost with the
                // old table's DefaultView. Text left in TB_SEARCH_ARHIVSKI is not reapplied until
                // it changes again.
                sqlHelper = new SqlHelper();
                dta_arhiva = new DataTable();

                // Dates are passed as yyyyMMdd strings. When CHK_SHOW_ARH is checked the two time
                // pickers are added as HH:mm:ss strings; otherwise empty strings are passed. The
                // final argument is chosen by the combo text: 3 here, 11 and 4 in the next two
                // branches.
                if (CB_ARHIVSKI_PREGLED.Text == "Arhivske narukvice")
                {
                    sqlHelper.OpenConnection();
                    if (CHK_SHOW_ARH.Checked)
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), VR_PICK_OD_ARH.Value.ToString("HH:mm:ss"), VR_PICK_DO_ARH.Value.ToString("HH:mm:ss"), 3);
                    else
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), "", "", 3);
                    sqlHelper.CloseConnection();
                }

                else if (CB_ARHIVSKI_PREGLED.Text == "Arhivske narukvice (Predujam)")
                {
                    sqlHelper.OpenConnection();
                    if (CHK_SHOW_ARH.Checked)
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), VR_PICK_OD_ARH.Value.ToString("HH:mm:ss"), VR_PICK_DO_ARH.Value.ToString("HH:mm:ss"), 11);
                    else
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), "", "", 11);
                    sqlHelper.CloseConnection();
                }

                else if (CB_ARHIVSKI_PREGLED.Text == "Izgubljene narukvice")
                {
                    sqlHelper.OpenConnection();
                    if (CHK_SHOW_ARH.Checked)
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), VR_PICK_OD_ARH.Value.ToString("HH:mm:ss"), VR_PICK_DO_ARH.Value.ToString("HH:mm:ss"), 4);
                    else
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), "", "", 4);
                    sqlHelper.CloseConnection();
                }

                else if (CB_ARHIVSKI_PREGLED.Text == "Arhivske/Izgubljene narukvice")
                {
                    // Runs the code-3 and code-4 queries, each in its own open/close pair, and
                    // combines them. DataTable.Merge adds tmpTable1's rows to dta_arhiva; if the
                    // tables carried a primary key, rows with equal keys would be combined rather
                    // than duplicated.
                    DataTable tmpTable1 = new DataTable();

                    sqlHelper.OpenConnection();
                    if (CHK_SHOW_ARH.Checked)
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), VR_PICK_OD_ARH.Value.ToString("HH:mm:ss"), VR_PICK_DO_ARH.Value.ToString("HH:mm:ss"), 3);
                    else
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_arhiva, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), "", "", 3);
                    sqlHelper.CloseConnection();

                    sqlHelper.OpenConnection();
                    if (CHK_SHOW_ARH.Checked)
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out tmpTable1, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), VR_PICK_OD_ARH.Value.ToString("HH:mm:ss"), VR_PICK_DO_ARH.Value.ToString("HH:mm:ss"), 4);
                    else
                        PtiDataAccess.GetPtiNarukvice(sqlHelper, out tmpTable1, DT_PICK_OD.Value.ToString("yyyyMMdd"), DT_PICK_DO.Value.ToString("yyyyMMdd"), "", "", 4);
                    sqlHelper.CloseConnection();

                    dta_arhiva.Merge(tmpTable1);
                }

                // With AutoGenerateColumns off, only the columns defined on the grid appear, bound
                // by their DataPropertyName.
                ArchiveGrid.AutoGenerateColumns = false;
                ArchiveGrid.DataSource = dta_arhiva;

                string sum1 = "";
                string sum2 = "";
                string sum3 = "";
                int iredovi = 0;
                // SumDataGrid is given grid column indices 6, 7, 8 and 0. Its three sums and row
                // count fill the four total boxes below.
                PtiDataAccess.SumDataGrid(ArchiveGrid, out sum1, out sum2, out sum3, out iredovi, 6, 7, 8, 0);

                TB_ARHIVSKI_PREDUJAM.Text = sum1;
                TB_ARHIVSKI_POTROSENO.Text = sum2;
                ArchiveDifferenceBox.Text = sum3;
                TB_ARHIVSKI_BROJ.Text = iredovi.ToString();

                Cursor.Current = Cursors.Default;
                // The invoice and item grids belonged to the previous list, so they are cleared
                // and their ID labels hidden. The count and total are reset to "0" and "0.00".
                PtiDataAccess.ClearDataGrid(DG_ARHIVSKI_RACUNI);
                PtiDataAccess.ClearDataGrid(DG_ARHIVSKI_STAVKE);
                LB_ID_NARUKVICE_ARH.Hide();
                LB_ID_RACUNA_ARH.Hide();
                ArchiveInvoiceCountBox.Text = "0";
                TB_ARHIVSKI_RACUN_UKUPNO.Text = "0.00";
            }

            // No data is fetched here and the detail grids are not cleared. Only the totals are
            // recomputed and the labels and boxes reset.
            if (CB_ARHIVSKI_PREGLED.Text == "")
            {
                string sum1 = "";
                string sum2 = "";
                string sum3 = "";
                int iredovi = 0;
                PtiDataAccess.SumDataGrid(ArchiveGrid, out sum1, out sum2, out sum3, out iredovi, 6, 7, 8, 0);

                TB_ARHIVSKI_PREDUJAM.Text = sum1;
                TB_ARHIVSKI_POTROSENO.Text = sum2;
                ArchiveDifferenceBox.Text = sum3;
                TB_ARHIVSKI_BROJ.Text = iredovi.ToString();

                LB_ID_NARUKVICE_ARH.Hide();
                LB_ID_RACUNA_ARH.Hide();
                ArchiveInvoiceCountBox.Text = "0";
                TB_ARHIVSKI_RACUN_UKUPNO.Text = "0.00";
            }
        }

        private void TB_SEARCH_ARHIVSKI_TextChanged(object sender, EventArgs e)
        {
            // Before the first load there is no data source to filter. The filter keeps rows whose
            // stol contains the typed text or whose predujam, converted to a string, contains it;
            // LikeText prepares the text for the LIKE pattern. For example, typing 12 keeps a row
            // with stol A12 and one with predujam 120.
            if (ArchiveGrid.DataSource == null) return;

            (ArchiveGrid.DataSource as DataTable).DefaultView.RowFilter = string.Format("stol LIKE '%{0}%' OR Convert(predujam, 'System.String') LIKE '%{0}%'",
                LikeText(TB_SEARCH_ARHIVSKI.Text));

            string sum1 = "";
            string sum2 = "";
            string sum3 = "";
            int iredovi = 0;
            // The totals are recomputed after the filter is set, so they are taken from the grid's
            // filtered rows.
            PtiDataAccess.SumDataGrid(ArchiveGrid, out sum1, out sum2, out sum3, out iredovi, 6, 7, 8, 0);

            TB_ARHIVSKI_PREDUJAM.Text = sum1;
            TB_ARHIVSKI_POTROSENO.Text = sum2;
            ArchiveDifferenceBox.Text = sum3;
            TB_ARHIVSKI_BROJ.Text = iredovi.ToString();

            // A changed filter can hide the row the detail grids were loaded for, so they are
            // cleared whenever either one has rows.
            if (DG_ARHIVSKI_RACUNI.RowCount > 0 || DG_ARHIVSKI_STAVKE.RowCount > 0)
            {
                PtiDataAccess.ClearDataGrid(DG_ARHIVSKI_RACUNI);
                PtiDataAccess.ClearDataGrid(DG_ARHIVSKI_STAVKE);
                LB_ID_NARUKVICE_ARH.Hide();
                LB_ID_RACUNA_ARH.Hide();
                ArchiveInvoiceCountBox.Text = "0";
                TB_ARHIVSKI_RACUN_UKUPNO.Text = "0.00";
            }
        }

        private void TB_SEARCH_ARHIVSKI_KeyDown(object sender, KeyEventArgs e)
        {
            int divLen;
            int divRem;

            // Both locals just hold the key value. For key value 40 the keystroke is marked
            // handled, so the text box does not process it too, and focus moves to ArchiveGrid.
            divLen = e.KeyValue;
            divRem = divLen;

            if (divRem == 40)
            {
                e.Handled = true;
                ActiveControl = ArchiveGrid;
            }

        }

        /// <summary>
        /// This only shows or hides the pickers and does not reload. The combo handler reads the
        /// checkbox on its next run to decide whether times are sent.
        /// </summary>
        private void CHK_SHOW_ARH_CheckedChanged(object sender, EventArgs e)
        {
            if (CHK_SHOW_ARH.Checked)
            {
                VR_PICK_OD_ARH.Visible = true;
                VR_PICK_DO_ARH.Visible = true;
            }
            else
            {
                VR_PICK_OD_ARH.Visible = false;
                VR_PICK_DO_ARH.Visible = false;
            }
        }

        /// <summary>
        /// Needs rows in ArchiveGrid. GetDataGridRacun is given all three archive grids, the total
        /// and count boxes and both ID labels. Focus then moves to the invoice grid so keyboard
        /// navigation continues there.
        /// </summary>
        private void BTN_ARHIVSKI_RACUNI_Click(object sender, EventArgs e)
        {
            if (ArchiveGrid.RowCount <= 0) return;

            Cursor.Current = Cursors.WaitCursor;
            PtiDataAccess.GetDataGridRacun(DG_ARHIVSKI_RACUNI, ArchiveGrid, DG_ARHIVSKI_STAVKE, TB_ARHIVSKI_RACUN_UKUPNO, ArchiveInvoiceCountBox, LB_ID_NARUKVICE_ARH, LB_ID_RACUNA_ARH, true, 1);
            Cursor.Current = Cursors.Default;
            ActiveControl = DG_ARHIVSKI_RACUNI;
        }

        /// <summary>
        /// Needs rows in DG_ARHIVSKI_RACUNI, so BTN_ARHIVSKI_RACUNI must have loaded invoices
        /// first.
        /// </summary>
        private void BTN_ARHIVSKI_STAVKE_Click(object sender, EventArgs e)
        {
            if (DG_ARHIVSKI_RACUNI.RowCount <= 0) return;

            Cursor.Current = Cursors.WaitCursor;
            PtiDataAccess.GetDataGridStavke(DG_ARHIVSKI_STAVKE, DG_ARHIVSKI_RACUNI, LB_ID_RACUNA_ARH, true, 1);
            Cursor.Current = Cursors.Default;
            ActiveControl = DG_ARHIVSKI_STAVKE;
        }

        /// <summary>
        /// Prints the items of the selected ArchiveGrid row. The row's ID, dates, time and invoice
        /// value feed the item query, and its three amounts go into the report title.
        /// </summary>
        private void BTN_ARHIVSKI_PRINT_Click(object sender, EventArgs e)
        {
            if (ArchiveGrid.RowCount <= 0) return;

            DataTable dtPrint = new DataTable();
            sqlHelper = new SqlHelper();

            string sIdNarukvice, sDatumNarukvice, sDatumIzlaz, sIzlazVrijeme, sIzlazRac;
            Decimal dPredujam, dPotroseno, dRazlika;

            String sFirma = AutoInvoiceData.GetPsNaziv("1");
            // dPredujam, dPotroseno and dRazlika are the prepaid, spent and difference values that
            // appear in the report title.
            PtiDataAccess.GetDataGridSelectRow(ArchiveGrid, out sIdNarukvice, out sDatumNarukvice, out sDatumIzlaz, out sIzlazVrijeme, out dPredujam, out dPotroseno, out dRazlika, out sIzlazRac);

            Cursor.Current = Cursors.WaitCursor;

            sqlHelper.OpenConnection();
            // The two empty strings fill the first two string parameters, and true and 2 are
            // passed as fixed flags. On failure the handler returns without opening the report.
            bool bOk = PtiDataAccess.GetPtiNarukviceStavke(sqlHelper, out dtPrint, "", "", sDatumNarukvice, sIdNarukvice, sDatumIzlaz, sIzlazVrijeme, sIzlazRac, true, 2);
            sqlHelper.CloseConnection();

            if (!bOk) return;

            // dtPrint is handed to PtiGetPrintStavke after loading and before it is bound to the
            // print form.
            PtiDataAccess.PtiGetPrintStavke(dtPrint);

            Cursor.Current = Cursors.Default;

            PrintGView frmIspisGrida = new PrintGView();
            frmIspisGrida.dtp = dtPrint;
            // Example: ID 15 with amounts 100, 80.5 and 19.5 gives "Ispis po stavkama -  Nar. 15;
            // Pred.: 100.00; Potr.: 80.50; Raz.: 19.50;  ". The format "0.00" uses the current
            // culture's decimal separator.
            frmIspisGrida.sNaslov = "Ispis po stavkama -  Nar. " + sIdNarukvice + "; Pred.: " + dPredujam.ToString("0.00") + "; Potr.: " + dPotroseno.ToString("0.00") + "; Raz.: " + dRazlika.ToString("0.00") + ";  ";
            frmIspisGrida.sFirma = sFirma;
            // Both settings are comma-separated column=value pairs. The first gives a number
            // format per column; the second maps raw column names to report headers.
            frmIspisGrida.sSetDecimal = ("kolicina=0.00," +
                                "prodajna=0.00," +
                                "iznos=0.00");
            frmIspisGrida.sRenameColumn = ("sifra_blagajne=Mkd," +
                                "broj_racuna=Račun," +
                                "sifra_robe=Šifra," +
                                "roba=Roba," +
                                "sif_gr=Gr," +
                                "broj_ulaza=Ze," +
                                "datum_promjene=Datum," +
                                "jedinica_mjere=J.M," +
                                "kolicina=Kolicina," +
                                "prodajna=Prodajna," +
                                "iznos=Iznos," +
                                "aktivna=Storno");
            // ShowDialog blocks until the print form closes, and only then is the form disposed.
            frmIspisGrida.ShowDialog();
            frmIspisGrida.Dispose();
        }

        /// <summary>
        /// iRowArhivski remembers the last row, so moving between cells of the same row keeps the
        /// loaded invoices and items. Only a change of row clears them.
        /// </summary>
        private void DG_ARHIVSKI_SelectionChanged(object sender, EventArgs e)
        {
            if (ArchiveGrid.RowCount <= 0) return;

            int rowCurDg = ArchiveGrid.CurrentCell.RowIndex;
            if (iRowArhivski != rowCurDg)
            {
                iRowArhivski = rowCurDg;
                if (DG_ARHIVSKI_RACUNI.RowCount > 0 || DG_ARHIVSKI_STAVKE.RowCount > 0)
                {
                    PtiDataAccess.ClearDataGrid(DG_ARHIVSKI_RACUNI);
                    PtiDataAccess.ClearDataGrid(DG_ARHIVSKI_STAVKE);
                    LB_ID_NARUKVICE_ARH.Hide();
                    LB_ID_RACUNA_ARH.Hide();
                    ArchiveInvoiceCountBox.Text = "0";
                    TB_ARHIVSKI_RACUN_UKUPNO.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// Same pattern one level down: a new invoice row clears only the item grid and its label,
        /// keeping the loaded invoices.
        /// </summary>
        private void DG_ARHIVSKI_RACUNI_SelectionChanged(object sender, EventArgs e)
        {
            if (DG_ARHIVSKI_RACUNI.RowCount <= 0) return;

            int rowCurDg = DG_ARHIVSKI_RACUNI.CurrentCell.RowIndex;
            if (iRowRacunArh != rowCurDg)
            {
                iRowRacunArh = rowCurDg;
                if (DG_ARHIVSKI_STAVKE.RowCount > 0)
                {
                    PtiDataAccess.ClearDataGrid(DG_ARHIVSKI_STAVKE);
                    LB_ID_RACUNA_ARH.Hide();
                }
            }
        }

        private void BTN_ARHIVIRANJE_CHECK_Click(object sender, EventArgs e)
        {
            RTB_ARHIVIRANJE.Clear();
            sqlHelper = new SqlHelper();

            DataTable dta_aax = new DataTable();

            bool b_secArh;
            // Only the date part of the daily picker is used as today.
            DateTime dt_today = DT_PICK_DNEVNI.Value.Date;

            if (CHK_SHOW_ARHIVIRANJE.Checked)
                b_secArh = true;
            else
                b_secArh = false;

            // With the checkbox, the checked range runs from DT_PICK_OD_ARHIVIRANJE to the daily
            // date; without it, both ends are the daily date. b_secArh mirrors the checkbox.
            // RTB_ARHIVIRANJE, cleared above, is passed in along with the fields sMinVriArh,
            // sMaxVriArh and archiveStoreCode.
            if (CHK_SHOW_ARHIVIRANJE.Checked)
                PtiDataAccess.CheckUvjeteArhiviranja(sqlHelper, RTB_ARHIVIRANJE, out dta_aax, sMinVriArh, sMaxVriArh, archiveStoreCode, DT_PICK_OD_ARHIVIRANJE.Value.Date, dt_today, b_secArh);
            else
                PtiDataAccess.CheckUvjeteArhiviranja(sqlHelper, RTB_ARHIVIRANJE, out dta_aax, sMinVriArh, sMaxVriArh, archiveStoreCode, dt_today, dt_today, b_secArh);

            DG_ARHIVIRANJE.AutoGenerateColumns = false;
            DG_ARHIVIRANJE.DataSource = dta_aax;

            int iRetColor;
            // Colours rows by date against the daily date of the check. Its return value and its out
            // value both go to iRetColor, and neither is used afterwards.
            iRetColor = PtiDataAccess.CheckDatum(DG_ARHIVIRANJE, dt_today, out iRetColor, 0);

            // The archive button is enabled only when the check returned rows. A successful or
            // failed archive run and any change to the range controls disable it again.
            if (DG_ARHIVIRANJE.RowCount > 0)
                BTN_ARHIVIRANJE_ARHIVA.Enabled = true;

        }

        /// <summary>
        /// Archives every row listed by the last check in one transaction, writing one result line
        /// per row to RTB_ARHIVIRANJE.
        /// </summary>
        private void BTN_ARHIVIRANJE_ARHIVA_Click(object sender, EventArgs e)
        {
            if (DG_ARHIVIRANJE.RowCount <= 0) return;

            RTB_ARHIVIRANJE.Clear();
            sqlHelper = new SqlHelper();

            bool bCommit = false;
            string vPtiAktivna = "";

            sqlHelper.OpenConnection();
            sqlHelper.BeginTransaction();
            Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow row in DG_ARHIVIRANJE.Rows)
            {
                // A cARRacIzlaz value shorter than 6 characters first gets vPtiAktivna from
                // PtiCheckLost, using the ID and the daily date's year, and is archived with mode
                // 0. Longer values use mode 1 and pass vPtiAktivna as left by the last short-value
                // row, or the empty string if there was none.
                if (row.Cells["cARRacIzlaz"].Value.ToString().Length < 6) //nije racun izlaz,nego Zadnji datum prometa
                {
                    PtiDataAccess.PtiCheckLost(sqlHelper, row.Cells["cARidNar"].Value.ToString(), DT_PICK_DNEVNI.Value.ToString("yyyy"), out vPtiAktivna);
                    bCommit = PtiDataAccess.PtiStavkeAktivneArhiviraj(sqlHelper, row.Cells["cARidNar"].Value.ToString(), row.Cells["cARRacIzlaz"].Value.ToString(), vPtiAktivna, 0);
                }
                else
                    bCommit = PtiDataAccess.PtiStavkeAktivneArhiviraj(sqlHelper, row.Cells["cARidNar"].Value.ToString(), row.Cells["cARRacIzlaz"].Value.ToString(), vPtiAktivna, 1);


                if (bCommit)
                    RTB_ARHIVIRANJE.AppendText(string.Format("{0} {1} {2}", row.Cells["cARidNar"].Value.ToString(), "  --> Arhiva ok.", Environment.NewLine));
                else
                {
                    RTB_ARHIVIRANJE.AppendText(string.Format("{0} {1} {2}", row.Cells["cARidNar"].Value.ToString(), "  --> Arhiva error.", Environment.NewLine));
                    // The first failure stops the loop with bCommit false, so the rollback below
                    // undoes the rows already reported as "ok" as well.
                    break;
                }
            }

            // After a rollback nothing is archived. The button is disabled, so a new check must
            // run before retrying.
            if (!bCommit)
            {
                sqlHelper.RollbackTransaction();
                sqlHelper.CloseConnection();

                MessageBox.Show("Error kod arhiviranja narukvica. Narukvice nisu arhivirane.", "Arhiviranje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BTN_ARHIVIRANJE_ARHIVA.Enabled = false;

                Cursor.Current = Cursors.Default;
                return;
            }
            else
            {
                // After the commit, the grid is cleared and the button disabled, so the same rows
                // cannot be archived twice.
                sqlHelper.CommitTransaction();
                sqlHelper.CloseConnection();

                RTB_ARHIVIRANJE.AppendText(string.Format("{0} {1} {2}", Environment.NewLine, "Narukvice su uspješno arhivirane.", Environment.NewLine));
                PtiDataAccess.ClearDataGrid(DG_ARHIVIRANJE);
                BTN_ARHIVIRANJE_ARHIVA.Enabled = false;

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sorting reorders the rows, so CheckDatum runs again after each sort. It is given the
        /// daily picker's full value here, not only its date as in the check handler.
        /// </summary>
        private void DG_ARHIVIRANJE_Sorted(object sender, EventArgs e)
        {
            int iRetColor;
            iRetColor = PtiDataAccess.CheckDatum(DG_ARHIVIRANJE, DT_PICK_DNEVNI.Value, out iRetColor, 0);
        }

        /// <summary>
        /// Toggling enables or disables the start-date picker. In either state the grid is cleared
        /// and the archive button disabled, because the checked range has changed.
        /// </summary>
        private void CHK_SHOW_ARHIVIRANJE_CheckedChanged(object sender, EventArgs e)
        {
            if (CHK_SHOW_ARHIVIRANJE.Checked)
            {
                DT_PICK_OD_ARHIVIRANJE.Enabled = true;
                if (DG_ARHIVIRANJE.RowCount >= 0)
                {
                    PtiDataAccess.ClearDataGrid(DG_ARHIVIRANJE);
                    BTN_ARHIVIRANJE_ARHIVA.Enabled = false;
                }
            }
            else
            {
                DT_PICK_OD_ARHIVIRANJE.Enabled = false;
                if (DG_ARHIVIRANJE.RowCount >= 0)
                {
                    PtiDataAccess.ClearDataGrid(DG_ARHIVIRANJE);
                    BTN_ARHIVIRANJE_ARHIVA.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A new start date likewise makes the checked rows stale, so a new check is needed before
        /// archiving.
        /// </summary>
        private void DT_PICK_OD_ARHIVIRANJE_ValueChanged(object sender, EventArgs e)
        {
            if (DG_ARHIVIRANJE.RowCount >= 0)
            {
                PtiDataAccess.ClearDataGrid(DG_ARHIVIRANJE);
                BTN_ARHIVIRANJE_ARHIVA.Enabled = false;
            }
        }

        /// <summary>
        /// The node name picks the last argument to GetParamsForPrint: Aktivna_Povrat passes 0,
        /// Arhiva_Povrat 1, Aktivna_Sve_Nar, Aktivna and Arhivske 2, and the three Arhivske_ names
        /// 3. Any other node calls nothing.
        /// </summary>
        private void TV_REPORT_AfterSelect(object sender, TreeViewEventArgs e)
        {

            switch (e.Node.Name)
            {
                case "Aktivna_Povrat":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 0);
                    break;
                case "Aktivna_Sve_Nar":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 2);
                    break;
                case "Aktivna":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 2);
                    break;
                case "Arhivske":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 2);
                    break;
                case "Arhiva_Povrat":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 1);
                    break;
                case "Arhivske_Narukvice":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 3);
                    break;
                case "Arhivske_Izgubljene":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 3);
                    break;
                case "Arhivske_Arh_Izg":
                        PtiDataAccess.GetParamsForPrint(true, false, DT_PICK_REP_OD, DT_PICK_REP_DO, VR_PICK_OD_REP, VR_PICK_DO_REP, 3);
                    break;
            }

            // After any node is selected, both report grids are unbound and emptied when either
            // has rows, so no earlier report stays on screen.
            if (DG_REPORT_A.RowCount > 0 || DG_REPORT_B.RowCount > 0)
            {
                DG_REPORT_A.DataSource = null;
                DG_REPORT_B.DataSource = null;
                DG_REPORT_A.Rows.Clear();
                DG_REPORT_B.Rows.Clear();
            }
        }
    }
}
