/*
 * Drives a tabbed form over records read through PtiDataAccess on a SqlHelper connection. On load
 * it reads the archive parameters into fields and text boxes. Selecting the archiving tab uses the
 * stored archiveStoreCode and the two-digit current year to show the last and next values. On the
 * daily tab, the combo box text picks a numeric mode for GetPtiNarukvice, the resulting table is
 * bound to DG_DNEVNI, and totals from grid columns 6, 7 and 8 fill the summary boxes. Buttons
 * drill down from the selected row into DG_DNEVNI_RACUNI and from there into DG_DNEVNI_STAVKE, and
 * a reload, a search or a row change clears those dependent grids so they do not keep showing data
 * for another row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Lanraren
{
    public partial class NAR_RUKOVANJE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Table bound to DG_DNEVNI, replaced by a new instance on each reload; the search filter
        /// reaches it again through the grid's DataSource rather than through this field.
        /// </summary>
        private System.Data.DataTable dta_dnevni;
        private System.Data.DataTable dta_arhiva;
        /// <summary>
        /// Replaced with a fresh instance by Load, the archiving tab, a daily reload and printing;
        /// each use opens the connection, makes one PtiDataAccess call and closes it again.
        /// </summary>
        private SqlHelper sqlHelper;
        /// <summary>
        /// Last current row index of DG_DNEVNI; DG_DNEVNI_SelectionChanged compares against it so
        /// the dependent grids are cleared only when the current row really moves. It starts at 0
        /// like any int field.
        /// </summary>
        public int iRowDnevni;
        /// <summary>
        /// Same role as iRowDnevni, but for DG_DNEVNI_RACUNI, whose row changes clear only
        /// DG_DNEVNI_STAVKE.
        /// </summary>
        public int iRowRacun;
        public int iRowArhivski;
        public int iRowRacunArh;
        /// <summary>
        /// These three are filled once by GetArhParams in NAR_RUKOVANJE_Load; archiveStoreCode is
        /// passed on later when the archiving tab is selected, so Load has to have run first.
        /// </summary>
        public string sMinVriArh;
        public string sMaxVriArh;
        public string archiveStoreCode;

        #region cAKTIVNE
        public int iIspis;
        public bool bDateChecked;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private ToolTip toolTip1;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewImageColumn dataGridViewImageColumn6;
        private DataGridViewImageColumn dataGridViewImageColumn7;
        private DataGridViewImageColumn cDimage;
        private DataGridViewTextBoxColumn cDidNar;
        private DataGridViewTextBoxColumn cDDatumUlaza;
        private DataGridViewTextBoxColumn cDvrijemaUlaza;
        private DataGridViewTextBoxColumn cDdatumIzlaza;
        private DataGridViewTextBoxColumn cDvrijemeIzlaza;
        private DataGridViewTextBoxColumn cDpredujam;
        private DataGridViewTextBoxColumn cDIznosPotrosen;
        private DataGridViewTextBoxColumn cDRazlika;
        private DataGridViewTextBoxColumn cDRacIzlaz;
        private DataGridViewImageColumn cAimage;
        private DataGridViewTextBoxColumn cAidNar;
        private DataGridViewTextBoxColumn cADatumUlaza;
        private DataGridViewTextBoxColumn cAvrijemaUlaza;
        private DataGridViewTextBoxColumn cAdatumIzlaza;
        private DataGridViewTextBoxColumn cAvrijemeIzlaza;
        private DataGridViewTextBoxColumn cApredujam;
        private DataGridViewTextBoxColumn cAIznosPotrosen;
        private DataGridViewTextBoxColumn cARazlika;
        private DataGridViewTextBoxColumn cARacIzlaz;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewTextBoxColumn ArchiveBraceletIdColumn;
        private DataGridViewTextBoxColumn cARDatUl;
        private DataGridViewTextBoxColumn cARVriUla;
        private DataGridViewTextBoxColumn cARDatIz;
        private DataGridViewTextBoxColumn cARVriIz;
        private DataGridViewTextBoxColumn cARPred;
        private DataGridViewTextBoxColumn cARPot;
        private DataGridViewTextBoxColumn cARRaz;
        private DataGridViewTextBoxColumn InvoiceExitColumn;
        private TabPage TBC_ARHIVIRANJE;
        private SplitContainer SPLIT_ARHIVIRANJE_1;
        private SplitContainer SPLIT_ARHIVIRANJE_2;
        private GroupBox GB_ARHIVIRANJE_PAR;
        private Label label1;
        private TextBox TB_ARHIVIRANJE_N_ZAK;
        private TextBox TB_ARHIVIRANJE_VR_OD;
        private Label label5;
        private TextBox TB_ARHIVIRANJE_VR_DO;
        private Label label4;
        private TextBox TB_ARHIVIRANJE_MKD;
        private Label label3;
        private TextBox TB_ARHIVIRANJE_ZAK;
        private Label label2;
        private SplitContainer SPLIT_ARHIVIRANJE_3;
        private Button BTN_ARHIVIRANJE_ARHIVA;
        private Button BTN_ARHIVIRANJE_CHECK;
        private RichTextBox RTB_ARHIVIRANJE;
        private DataGridView DG_ARHIVIRANJE;
        private DateTimePicker DT_PICK_OD_ARHIVIRANJE;
        private CheckBox CHK_SHOW_ARHIVIRANJE;
        private TabPage TBC_REPORT;
        private SplitContainer SPLIT_REPORT_1;
        private SplitContainer SPLIT_REPORT_2;
        private SplitContainer SPLIT_REPORT_3;
        private Panel PAN_REPORT_1;
        private Button BTN_SHOW_REP;
        private Button BTN_PRINT_REP;
        private TreeView TV_REPORT;
        private Panel PAN_REPORT_2;
        private DateTimePicker DT_PICK_REP_OD;
        private DateTimePicker DT_PICK_REP_DO;
        private DateTimePicker VR_PICK_DO_REP;
        private DateTimePicker VR_PICK_OD_REP;
        private SplitContainer SPLIT_REPORT_4;
        private DataGridView DG_REPORT_A;
        private DataGridView DG_REPORT_B;
        private TabPage TBC_ARHIVSKE;
        private SplitContainer SPLIT_ARHIVSKI_1;
        private CheckBox CHK_SHOW_ARH;
        private DateTimePicker VR_PICK_OD_ARH;
        private DateTimePicker VR_PICK_DO_ARH;
        private DateTimePicker DT_PICK_DO;
        private Label LB_ARHIVSKI_BROJ;
        private TextBox TB_ARHIVSKI_BROJ;
        private Button BTN_ARHIVSKI_PRINT;
        private Label LB_ARHIVSKI_PREGLED;
        private ComboBox CB_ARHIVSKI_PREGLED;
        private DateTimePicker DT_PICK_OD;
        private TextBox TB_SEARCH_ARHIVSKI;
        private PictureBox PB_ARHIVSKI_SEARCH;
        private SplitContainer SPLIT_ARHIVSKI_2;
        private SplitContainer SPLIT_ARHIVSKI_3;
        private DataGridView ArchiveGrid;
        private Label LB_ARHIVSKI_BR_RACUN;
        private TextBox ArchiveInvoiceCountBox;
        private Label LB_ID_NARUKVICE_ARH;
        private TextBox TB_ARHIVSKI_POTROSENO;
        private TextBox TB_ARHIVSKI_PREDUJAM;
        private TextBox ArchiveDifferenceBox;
        private Button BTN_ARHIVSKI_RACUNI;
        private SplitContainer SPLIT_ARHIVSKI_4;
        private SplitContainer splitContainer5;
        private DataGridView DG_ARHIVSKI_RACUNI;
        private DataGridView DG_ARHIVSKI_STAVKE;
        private TextBox TB_ARHIVSKI_RACUN_UKUPNO;
        private Label LB_ID_RACUNA_ARH;
        private Button BTN_ARHIVSKI_STAVKE;
        private TabPage TBC_DNEVNE;
        private SplitContainer SPLIT_DNEVNI_1;
        private CheckBox CHK_SHOW_DNE;
        private DateTimePicker VR_PICK_OD_DNE;
        private DateTimePicker VR_PICK_DO_DNE;
        private Label LB_DNEVNI_BROJ;
        private TextBox TB_DNEVNI_BROJ;
        private Button BTN_DNEVNI_PRINT;
        private Label LB_DNEVNI_PREGLED;
        private ComboBox CB_DNEVNI_PREGLED;
        private DateTimePicker DT_PICK_DNEVNI;
        private TextBox TB_SEARCH_DNEVNI;
        private PictureBox PB_DNEVNI_SEARCH;
        private SplitContainer SPLIT_DNEVNI_2;
        private SplitContainer SPLIT_DNEVNI_3;
        private DataGridView DG_DNEVNI;
        private Label LB_DNEVNI_BR_RACUN;
        private TextBox TB_DNEVNI_BR_RAC;
        private Label LB_ID_NARUKVICE;
        private TextBox TB_DNEVNI_POTROSENO;
        private TextBox TB_DNEVNI_PREDUJAM;
        private TextBox TB_DNEVNI_RAZLIKA;
        private Button BTN_DNEVNI_RACUNI;
        private SplitContainer SPLIT_DNEVNI_4;
        private SplitContainer SPLIT_DNEVNI_5;
        private DataGridView DG_DNEVNI_RACUNI;
        private DataGridView DG_DNEVNI_STAVKE;
        private TextBox TB_DNEVNI_RACUN_UKUPNO;
        private Label LB_ID_RACUNA;
        private Button BTN_DNEVNI_STAVKE;
        private TabControl TAB_NARUKVICE;
        private DataGridViewImageColumn cARImage;
        private DataGridViewTextBoxColumn cARMkd;
        private DataGridViewTextBoxColumn cARBrRacun;
        private DataGridViewTextBoxColumn cARVrijeme;
        private DataGridViewTextBoxColumn cARKnjizio;
        private DataGridViewTextBoxColumn cARSt;
        private DataGridViewTextBoxColumn cARIznos;
        private DataGridViewTextBoxColumn cARDatum;
        private DataGridViewTextBoxColumn cARZe;
        private Button BTN_REFRESH;
        private DataGridViewImageColumn cASImage;
        private DataGridViewTextBoxColumn cASSifra;
        private DataGridViewTextBoxColumn cASRoba;
        private DataGridViewTextBoxColumn cASActiv;
        private DataGridViewTextBoxColumn cASJedMj;
        private DataGridViewTextBoxColumn cASKolicina;
        private DataGridViewTextBoxColumn cASProdajna;
        private DataGridViewTextBoxColumn cASIznos;
        private DataGridViewTextBoxColumn cASSifGr;
        private DataGridViewTextBoxColumn cASPorez;
        private DataGridViewTextBoxColumn cASMt;
        private DataGridViewImageColumn cDRImage;
        private DataGridViewTextBoxColumn cDRMkd;
        private DataGridViewTextBoxColumn cDRBrRacun;
        private DataGridViewTextBoxColumn cDRVrijeme;
        private DataGridViewTextBoxColumn cDRKnjizio;
        private DataGridViewTextBoxColumn cDRSt;
        private DataGridViewTextBoxColumn cDRIznos;
        private DataGridViewTextBoxColumn cDRDatum;
        private DataGridViewTextBoxColumn cDRZe;
        private DataGridViewImageColumn cDSImage;
        private DataGridViewTextBoxColumn cDSSifra;
        private DataGridViewTextBoxColumn cDSRoba;
        private DataGridViewTextBoxColumn cDSActiv;
        private DataGridViewTextBoxColumn cDSJedMj;
        private DataGridViewTextBoxColumn cDSKolicina;
        private DataGridViewTextBoxColumn cDSProdajna;
        private DataGridViewTextBoxColumn cDSIznos;
        private DataGridViewTextBoxColumn cDSSifGr;
        private DataGridViewTextBoxColumn cDSPorez;
        private DataGridViewTextBoxColumn cDSMt;

        /// <summary>
        /// Only builds the controls; the helper and the archive parameters are set up in
        /// NAR_RUKOVANJE_Load.
        /// </summary>
        public NAR_RUKOVANJE()
        {
            InitializeComponent();
        }

        private void NAR_RUKOVANJE_Load(object sender, EventArgs e)
        {
            #region INICIJALIZACIJA
            // Created before anything else here needs the connection.
            sqlHelper = new SqlHelper();
            // Starting text for the daily view; this exact string matches none of the named modes
            // in CB_DNEVNI_PREGLED_SelectedIndexChanged, so when it is used there it loads with
            // mode 2.
            CB_DNEVNI_PREGLED.Text = "Sve narukvice";            
            CB_ARHIVSKI_PREGLED.Text = "";            
            TV_REPORT.ExpandAll();
            // The archive button starts disabled and is disabled again each time the archiving tab
            // is selected.
            BTN_ARHIVIRANJE_ARHIVA.Enabled = false;

            #region AHIVIRANJE MIN MAX
            // The connection stays open only for the single parameter read.
            sqlHelper.OpenConnection();
            {
                PtiDataAccess.GetArhParams(sqlHelper, out sMinVriArh, out sMaxVriArh, out archiveStoreCode);
            }
            sqlHelper.CloseConnection();

            // The values are kept in the fields as well as shown, because archiveStoreCode is
            // needed again on the archiving tab.
            TB_ARHIVIRANJE_VR_OD.Text = sMinVriArh;
            TB_ARHIVIRANJE_VR_DO.Text = sMaxVriArh;
            TB_ARHIVIRANJE_MKD.Text = archiveStoreCode;
            #endregion
            #endregion
        }

        private void TAB_NARUKVICE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the archiving tab does work on a tab change; the daily tab loads when its combo
            // box changes or Refresh is pressed.
            if (TAB_NARUKVICE.SelectedTab == TBC_ARHIVIRANJE)
            {
                #region ARHIVIRANJE                
                BTN_ARHIVIRANJE_ARHIVA.Enabled = false;

                sqlHelper = new SqlHelper();
                string sMax;
                string sNext;                

                #region ZADNJI AHIVIRANO
                sqlHelper.OpenConnection();
                {
                    // The year is passed as today's date in "yy" format, together with the store
                    // code read at load.
                    PtiDataAccess.CheckAktivZe(sqlHelper, out sMax, out sNext, DateTime.Today.ToString("yy"), archiveStoreCode);
                }
                sqlHelper.CloseConnection();
                {
                    TB_ARHIVIRANJE_ZAK.Text = sMax;
                    TB_ARHIVIRANJE_N_ZAK.Text = sNext;
                }
                #endregion
                #endregion
            }
        }

        #region DNEVNI TAB
        private void CB_DNEVNI_PREGLED_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text means no view has been chosen, so nothing is fetched and the grids keep
            // their contents.
            if (CB_DNEVNI_PREGLED.Text != "")
            {
                // Focus moves to the search box so the user can start filtering right after the
                // load.
                this.ActiveControl = TB_SEARCH_DNEVNI;
                Cursor.Current = Cursors.WaitCursor;

                sqlHelper = new SqlHelper();
                dta_dnevni = new DataTable();
                int iMod;
                string sOd = "";
                string sDo = "";

                DateTime dtm = DT_PICK_DNEVNI.Value;
                
                // The time window is sent only while the checkbox is ticked; otherwise both bounds
                // go to GetPtiNarukvice as empty strings.
                if (CHK_SHOW_DNE.Checked)
                {
                    sOd = VR_PICK_OD_DNE.Value.ToString("HH:mm:ss");
                    sDo =VR_PICK_DO_DNE.Value.ToString("HH:mm:ss");
                }
                // Each listed string maps to its own mode; any other text, including the form's
                // starting "Sve narukvice", falls through to mode 2. Modes 3 and 4 are never
                // produced here.
                if (CB_DNEVNI_PREGLED.Text == "Aktivne narukvice") { iMod = 0; }
                else if (CB_DNEVNI_PREGLED.Text == "Arhivske narukvice") { iMod = 1; }
                else if (CB_DNEVNI_PREGLED.Text == "Dnevne narukvice") { iMod = 5; }
                else if (CB_DNEVNI_PREGLED.Text == "Dnevne Aktivne narukvice") { iMod = 6; }
                else if (CB_DNEVNI_PREGLED.Text == "Dnevne Arhivske narukvice") { iMod = 7; }
                else if (CB_DNEVNI_PREGLED.Text == "Dnevne narukvice (Predujam)") { iMod = 8; }
                else if (CB_DNEVNI_PREGLED.Text == "Dnevne Aktivne narukvice (Predujam)") { iMod = 9; }
                else if (CB_DNEVNI_PREGLED.Text == "Dnevne Arhivske narukvice (Predujam)") { iMod = 10; }
                else { iMod = 2; }

                sqlHelper.OpenConnection();
                {
                    // The date is sent in yyyyMMdd form, and the result replaces dta_dnevni
                    // through the out parameter.
                    PtiDataAccess.GetPtiNarukvice(sqlHelper, out dta_dnevni, dtm.ToString("yyyyMMdd"), "", sOd, sDo, iMod);
                }
                sqlHelper.CloseConnection();

                // With automatic columns off, only the columns defined on the grid appear,
                // whatever else the table holds.
                DG_DNEVNI.AutoGenerateColumns = false;
                DG_DNEVNI.DataSource = dta_dnevni;

                string sPREDUJAM = "";
                string sPOTROSENO = "";
                string sRAZLIKA = "";
                int iNARUKVICA = 0;

                // Columns 6, 7 and 8 give the three totals and the count of rows goes to
                // TB_DNEVNI_BROJ; these indexes follow the grid's column order, so reordering
                // columns changes what is summed.
                PtiDataAccess.SumDataGrid(DG_DNEVNI, out sPREDUJAM, out sPOTROSENO, out sRAZLIKA, out iNARUKVICA, 6, 7, 8, 0);

                TB_DNEVNI_PREDUJAM.Text = sPREDUJAM;
                TB_DNEVNI_POTROSENO.Text = sPOTROSENO;
                TB_DNEVNI_RAZLIKA.Text = sRAZLIKA;
                TB_DNEVNI_BROJ.Text = iNARUKVICA.ToString();

                int stolRow;
                // CheckDatum is run against the picked date after every rebind, search and sort,
                // so that it sees the grid's current rows.
                PtiDataAccess.CheckDatum(DG_DNEVNI, dtm, out stolRow, 0);

                Cursor.Current = Cursors.Default;

                // The invoice and item grids belong to the previous data, so they, their labels
                // and their totals are reset after every reload.
                PtiDataAccess.ClearDataGrid(DG_DNEVNI_RACUNI);
                PtiDataAccess.ClearDataGrid(DG_DNEVNI_STAVKE);
                LB_ID_NARUKVICE.Hide();
                LB_ID_RACUNA.Hide();
                TB_DNEVNI_BR_RAC.Text = "0";
                TB_DNEVNI_RACUN_UKUPNO.Text = "0.00";
                                
            }
        }

        private void BTN_REFRESH_Click(object sender, EventArgs e)
        {
            // Refresh simply reruns the load with the current combo text, so an empty selection
            // still does nothing.
            CB_DNEVNI_PREGLED_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// The search text as literal text inside a RowFilter LIKE pattern: quotes doubled, and
        /// brackets and wildcards put in brackets.
        /// </summary>
        static string LikeText(string sText)
        {
            // For example, "a'b*" first becomes "a''b*" and then "a''b[*]", and "[x]" becomes
            // "[[]x[]]", so the typed characters are matched literally inside the LIKE pattern.
            return System.Text.RegularExpressions.Regex.Replace(sText.Replace("'", "''"), @"[\[\]*%]", "[$0]");
        }

        private void TB_SEARCH_DNEVNI_TextChanged(object sender, EventArgs e)
        {
            // Before the first load there is no bound table to filter. After that, the filter
            // below is set on the table's DefaultView, so the grid shrinks in place without a
            // database call; it matches the text anywhere in stol or in predujam converted to a
            // string.
            if (DG_DNEVNI.DataSource == null)
            {
                return;
            }
            ((DG_DNEVNI.DataSource as DataTable).DefaultView).RowFilter = string.Format("stol LIKE '%{0}%' OR Convert(predujam, 'System.String') LIKE '%{0}%'", LikeText(TB_SEARCH_DNEVNI.Text));


            
            string sPREDUJAM = "";
            string sPOTROSENO = "";
            string sRAZLIKA = "";
            int iNARUKVICA = 0;

            // Totals and the row count are recomputed after filtering, so the summary boxes follow
            // what the grid shows.
            PtiDataAccess.SumDataGrid(DG_DNEVNI, out sPREDUJAM, out sPOTROSENO, out sRAZLIKA, out iNARUKVICA, 6, 7, 8, 0);
            int stolRow;
            PtiDataAccess.CheckDatum(DG_DNEVNI, DT_PICK_DNEVNI.Value, out stolRow, 0);

            TB_DNEVNI_PREDUJAM.Text = sPREDUJAM;
            TB_DNEVNI_POTROSENO.Text = sPOTROSENO;
            TB_DNEVNI_RAZLIKA.Text = sRAZLIKA;
            TB_DNEVNI_BROJ.Text = iNARUKVICA.ToString();

           
            // Filtering can remove the row whose invoices were loaded, so any loaded invoices and
            // items are cleared together with their labels and totals.
            if((DG_DNEVNI_RACUNI.RowCount > 0) ||(DG_DNEVNI_STAVKE.RowCount > 0))
            {
                PtiDataAccess.ClearDataGrid(DG_DNEVNI_RACUNI);
                PtiDataAccess.ClearDataGrid(DG_DNEVNI_STAVKE);
                LB_ID_NARUKVICE.Hide();
                LB_ID_RACUNA.Hide();
                TB_DNEVNI_BR_RAC.Text = "0";
                TB_DNEVNI_RACUN_UKUPNO.Text = "0.00";
            }
            
        }

        private void TB_SEARCH_DNEVNI_KeyDown(object sender, KeyEventArgs e)
        {
            int keyCode = e.KeyValue;
            // Key value 40 is Keys.Down.
            if (keyCode == 40) // On press arrow_down
            {
                // Marking the key handled keeps the text box from processing it while focus moves
                // into the grid.
                e.Handled = true;
                this.ActiveControl = DG_DNEVNI;
            }
        }

        private void CHK_SHOW_DNE_CheckedChanged(object sender, EventArgs e)
        {
            // The time pickers are shown only while the checkbox is ticked, which matches when the
            // load reads them.
            if (CHK_SHOW_DNE.Checked)
            {
                VR_PICK_OD_DNE.Visible = true;
                VR_PICK_DO_DNE.Visible = true;
            }
            else
            {
                VR_PICK_OD_DNE.Visible = false;
                VR_PICK_DO_DNE.Visible = false;
            }
        }

        private void BTN_DNEVNI_RACUNI_Click(object sender, EventArgs e)
        {
            // Without any rows there is no selected row to load invoices for.
            if (DG_DNEVNI.RowCount <= 0)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Loads the invoices for the row selected in DG_DNEVNI into DG_DNEVNI_RACUNI. The
            // items grid, the total and count boxes and both labels are passed in as well, so this
            // one call can update them too.
            PtiDataAccess.GetDataGridRacun(DG_DNEVNI_RACUNI, DG_DNEVNI, DG_DNEVNI_STAVKE, TB_DNEVNI_RACUN_UKUPNO, TB_DNEVNI_BR_RAC, LB_ID_NARUKVICE, LB_ID_RACUNA, false, 0);
            Cursor.Current = Cursors.Default;
            // Focus moves to the invoice grid so that the next drill-down step can be chosen from
            // the keyboard.
            this.ActiveControl = DG_DNEVNI_RACUNI;
        }

        private void BTN_DNEVNI_STAVKE_Click(object sender, EventArgs e)
        {
            // Items are loaded from the selected invoice, so an empty invoice grid leaves nothing
            // to load.
            if (DG_DNEVNI_RACUNI.RowCount <= 0)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Fills DG_DNEVNI_STAVKE for the invoice selected in DG_DNEVNI_RACUNI, with
            // LB_ID_RACUNA passed along.
            PtiDataAccess.GetDataGridStavke(DG_DNEVNI_STAVKE, DG_DNEVNI_RACUNI, LB_ID_RACUNA, false, 0);
            Cursor.Current = Cursors.Default;
            this.ActiveControl = DG_DNEVNI_STAVKE;
        }

        private void BTN_DNEVNI_PRINT_Click(object sender, EventArgs e)
        {
            if (DG_DNEVNI.RowCount <= 0)
            {
                return;
            }

            DataTable dtPRINT = new DataTable(); 
            
            sqlHelper = new SqlHelper();

            string sStol;
            string sDatum;
            string sDat;

            // Heading text for the printout, passed to PrintGView as sFirma.
            string sFirma = AutoInvoiceData.GetPsNaziv("1");
            
            string sRacIzlaz = "";
            decimal dPredujam;
            decimal dPotroseno;
            decimal dRazlika;
            string sRacVrijeme;

            // Reads the selected row's values, which serve both as the item query's keys and as
            // the figures in the print title.
            PtiDataAccess.GetDataGridSelectRow(DG_DNEVNI, out sStol, out sDatum, out sDat, out sRacVrijeme, out dPredujam, out dPotroseno, out dRazlika, out sRacIzlaz);

            {
                Cursor.Current = Cursors.WaitCursor;
                sqlHelper.OpenConnection();
                    // Fetches the item rows for the selected row with mode 3; the first two
                    // filters are left empty.
                    bool bOk = PtiDataAccess.GetPtiNarukviceStavke(sqlHelper, out dtPRINT, "", "", sDatum, sStol, sDat, sRacVrijeme, sRacIzlaz, false, 3);
                sqlHelper.CloseConnection();

            // When the fetch reports failure, nothing is printed.
            if (bOk == false)
                return ;
            }

            
            // The fetched table is passed through PtiGetPrintStavke before it is shown.
            PtiDataAccess.PtiGetPrintStavke(dtPRINT);


            Cursor.Current = Cursors.Default;

            PrintGView frmIspisGrida = new PrintGView();
            frmIspisGrida.dtp = dtPRINT;
            // For example, sStol "12" with 50, 32.5 and 17.5 gives "Ispis po stavkama -  Nar. 12;
            // Pred.: 50.00; Potr.: 32.50; Raz.: 17.50;  "; the "0.00" format uses the current
            // culture's decimal separator.
            frmIspisGrida.sNaslov = "Ispis po stavkama -  Nar. " + sStol + "; Pred.: " + dPredujam.ToString("0.00")
                + "; Potr.: " + dPotroseno.ToString("0.00") + "; Raz.: " + dRazlika.ToString("0.00") + ";  ";
            frmIspisGrida.sFirma = sFirma;
            // Both settings are comma-separated name=value pairs keyed by the table's column
            // names: the first gives a number format per column, and the second gives the heading
            // to show for each column.
            frmIspisGrida.sSetDecimal = "kolicina=0.00,prodajna=0.00,iznos=0.00";
            frmIspisGrida.sRenameColumn = "sifra_blagajne=Mkd,broj_racuna=Račun,sifra_robe=Šifra,roba=Roba,sif_gr=Gr,broj_ulaza=Ze,"
                + "datum_promjene=Datum,jedinica_mjere=J.M,kolicina=Kolicina,prodajna=Prodajna,iznos=Iznos,aktivna=Storno";
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            frmIspisGrida.ShowDialog();
            frmIspisGrida.Dispose();
        }

        private void DG_DNEVNI_SelectionChanged(object sender, EventArgs e)
        {
            if (DG_DNEVNI.RowCount <= 0)
            {
                return;
            }

            int iRows = DG_DNEVNI.CurrentCell.RowIndex;
            // Reselecting the same row keeps the loaded invoices; only a move to another row
            // clears them.
            if (iRowDnevni != iRows)
            {
                iRowDnevni = iRows;
                // Clearing is skipped when neither dependent grid holds rows.
                if ((DG_DNEVNI_RACUNI.RowCount > 0) || (DG_DNEVNI_STAVKE.RowCount > 0))
                {
                    PtiDataAccess.ClearDataGrid(DG_DNEVNI_RACUNI);
                    PtiDataAccess.ClearDataGrid(DG_DNEVNI_STAVKE);
                    LB_ID_NARUKVICE.Hide();
                    LB_ID_RACUNA.Hide();
                    TB_DNEVNI_BR_RAC.Text = "0";
                    TB_DNEVNI_RACUN_UKUPNO.Text = "0.00";
                }
            }
        }

        private void DG_DNEVNI_RACUNI_SelectionChanged(object sender, EventArgs e)
        {
            if (DG_DNEVNI_RACUNI.RowCount <= 0)
            {
                return;
            }

            int iRows = DG_DNEVNI_RACUNI.CurrentCell.RowIndex;
            // A new invoice row makes the loaded items stale, but the invoice list itself stays,
            // because it still belongs to the same DG_DNEVNI row.
            if (iRowRacun != iRows)
            {
                iRowRacun = iRows;
                if (DG_DNEVNI_STAVKE.RowCount > 0)
                {
                    PtiDataAccess.ClearDataGrid(DG_DNEVNI_STAVKE);
                    LB_ID_RACUNA.Hide();
                }
            }
        }

        /// <summary>
        /// Sorting reorders the rows, so CheckDatum is run again on the new order with the picked
        /// date.
        /// </summary>
        private void DG_DNEVNI_Sorted(object sender, EventArgs e)
        {
            int stolRow;
            PtiDataAccess.CheckDatum(DG_DNEVNI, DT_PICK_DNEVNI.Value, out stolRow, 0);
        }
        #endregion
    }
}
