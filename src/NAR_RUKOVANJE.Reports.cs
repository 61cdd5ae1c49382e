/*
 * Runs the form's report tab. The show button reads the selected tree node's name, runs one or two
 * data-access queries, adjusts the resulting tables and binds them to grids A and B. It also
 * stores a report code in iIspis, which the print button later uses to pick the grid, title and
 * number formats for PrintGView. The picker handlers keep the two time pickers checked or
 * unchecked together through bDateChecked, and they clear both grids when any filter changes.
 * sqlHelper, iIspis and bDateChecked are shared across these handlers, so a report must be shown
 * before it can be printed.
 */
using System;
using System.Data;
using System.Windows.Forms;


using System.Web;

namespace Lanraren
{
    public partial class NAR_RUKOVANJE : System.Windows.Forms.Form
    {
        // ****************************** START REPORT *************************

        private void BTN_SHOW_REP_Click(object sender, EventArgs e)
        {
            // Check if TreeNode is not selected
            if (this.TV_REPORT.SelectedNode == null) return;

            // These tables are only placeholders: each branch replaces them through the out
            // parameters of the data-access calls, and branches that never fill dtB leave it
            // unused.
            DataTable dtA = new DataTable();
            DataTable dtB = new DataTable();

            // Set sql
            this.sqlHelper = new SqlHelper();

            // Both strings are comma-separated name=value lists. RenameColumns is called either
            // with a table and sRenameCols or with a grid and sSetDecCols, where every value is
            // the format 0.00.
            string sRenameCols, sSetDecCols;
            // An empty string is passed to the queries when no time bound applies.
            string sDateTimeOD = "";
            string sDateTimeDO = "";

            // Autosize gridview columns
            this.DG_REPORT_A.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            // In Fill mode the columns share the whole grid width, so rows do not scroll sideways.
            this.DG_REPORT_B.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

            // Check if datetimepickers are set
            if (this.VR_PICK_OD_REP.Checked == false || this.VR_PICK_DO_REP.Checked == false)
            {
                // If either time picker is unchecked, both bounds are cleared. A time filter is
                // applied only when both are checked, for example when the start picker is checked
                // and the end picker is not, neither bound is sent.
                sDateTimeOD = "";
                sDateTimeDO = "";
            }
            // Otherwise use datetimepickers other values
            else if (this.VR_PICK_OD_REP.Checked == true || this.VR_PICK_DO_REP.Checked == true)
            {
                // This branch is reached only when both pickers are checked. Only the time of day
                // is formatted, as hours, minutes and seconds, so the picker's date part is
                // dropped.
                sDateTimeOD = this.VR_PICK_OD_REP.Value.ToString("HH:mm:ss");
                sDateTimeDO = this.VR_PICK_DO_REP.Value.ToString("HH:mm:ss");
            }

            // Check node name and set query
            switch (this.TV_REPORT.SelectedNode.Name)
            {
                // Aktivne narukvice povrat
                case "Aktivna_Povrat":
                    // Get PtiNarukvice
                    this.sqlHelper.OpenConnection();
                    // This report passes empty dates and times, so it ignores every picker. Both
                    // queries run on the same open connection, which is closed only after dtB is
                    // filled.
                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtA, "", "", "", "", 0);
                    PtiDataAccess.GetPredujamPovrat(this.sqlHelper, out dtB, "", "", "", 0);
                    this.sqlHelper.CloseConnection();

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice," 
                        + "datum_promjene=datum ulaza," 
                        + "vrijeme=vrijeme ulaza," 
                        + "izlaz_datum_promjene=datum izlaza," 
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    // The formats refer to potrošeno, the name that prodajna gets through the
                    // rename. The table must therefore be renamed before the grid is bound and
                    // formatted, or the column would not be found.
                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    sSetDecCols = "";

                    // dtB is bound unrenamed, so the formats for grid B use its raw column names.
                    this.DG_REPORT_B.DataSource = dtB;

                    sSetDecCols = "predUkup=0.00,predGot=0.00,predKar=0.00,predKar=0.00,IznosPot=0.00,Razlika=0.00";

                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_B, sSetDecCols);
                    // Code 0 tells the print button to print grid B under the title for all active
                    // bracelets.
                    this.iIspis = 0;
                    break;

                // Sve aktivne narukvice svi nar.
                case "Aktivna_Sve_Nar":
                    this.sqlHelper.OpenConnection();
                    // Same processing as the previous report, but the last argument is 2 and the
                    // time bounds are passed.
                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtA, "", "", sDateTimeOD, sDateTimeDO, 2);
                    this.sqlHelper.CloseConnection();

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice,"
                        + "datum_promjene=datum ulaza,"
                        + "vrijeme=vrijeme ulaza,"
                        + "izlaz_datum_promjene=datum izlaza,"
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    // Code 1 prints grid A under the all-active title.
                    this.iIspis = 1;
                    break;

                // Aktivne aktivne svi nar.
                case "Aktivna":
                    this.sqlHelper.OpenConnection();
                    // Uses the same last argument 0 as the return report, but this call also
                    // passes the time bounds.
                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtA, "", "", sDateTimeOD, sDateTimeDO, 0);
                    this.sqlHelper.CloseConnection();

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice,"
                        + "datum_promjene=datum ulaza,"
                        + "vrijeme=vrijeme ulaza,"
                        + "izlaz_datum_promjene=datum izlaza,"
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    // Code 2 prints grid A, and the title takes its date from DT_PICK_DNEVNI, not
                    // from the report date pickers.
                    this.iIspis = 2;
                    break;

                // Arhivske sve narukvice
                case "Arhivske":
                    this.sqlHelper.OpenConnection();
                    // Last argument 1 with the time bounds and no date range.
                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtA, "", "", sDateTimeOD, sDateTimeDO, 1);
                    this.sqlHelper.CloseConnection();

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice,"
                        + "datum_promjene=datum ulaza,"
                        + "vrijeme=vrijeme ulaza,"
                        + "izlaz_datum_promjene=datum izlaza,"
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    // Building this string after the rename changes nothing, since it is only
                    // applied to the grid after binding.
                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    // Code 3 prints grid A, with a title dated from DT_PICK_DNEVNI.
                    this.iIspis = 3;
                    break;

                // Arhivske narukvice
                case "Arhivske_Narukvice":
                    this.sqlHelper.OpenConnection();
                    // The date range is sent as two eight-digit strings, year first and without
                    // separators, together with the time bounds and last argument 3.
                    PtiDataAccess.GetPtiNarukvicePrint(
                        this.sqlHelper, out dtA, 
                        this.DT_PICK_REP_OD.Value.ToString("yyyyMMdd"),
                        this.DT_PICK_REP_DO.Value.ToString("yyyyMMdd"),
                        sDateTimeOD, sDateTimeDO, 3);
                    this.sqlHelper.CloseConnection();

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice,"
                        + "datum_promjene=datum ulaza,"
                        + "vrijeme=vrijeme ulaza,"
                        + "izlaz_datum_promjene=datum izlaza,"
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    // Code 4 prints grid A with a title showing the report's date range.
                    this.iIspis = 4;
                    break;

                // Arhivske izgubljene narukvice
                case "Arhivske_Izgubljene":
                    this.sqlHelper.OpenConnection();
                    // Same range and time bounds as the previous report, with last argument 4.
                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtA,
                        this.DT_PICK_REP_OD.Value.ToString("yyyyMMdd"),
                        this.DT_PICK_REP_DO.Value.ToString("yyyyMMdd"),
                        sDateTimeOD, sDateTimeDO, 4);
                    this.sqlHelper.CloseConnection();

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice,"
                        + "datum_promjene=datum ulaza,"
                        + "vrijeme=vrijeme ulaza,"
                        + "izlaz_datum_promjene=datum izlaza,"
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    // Code 5 prints grid A with a title showing the same range.
                    this.iIspis = 5;
                    break;

                // Arhivske/izgubljene narukvice
                case "Arhivske_Arh_Izg":
                    // Get PtiNarukvice
                    this.sqlHelper.OpenConnection();

                    // This report runs the queries of the two previous reports (arguments 3 and 4)
                    // over the same range, each on its own open and close of the connection.
                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtA,
                        this.DT_PICK_REP_OD.Value.ToString("yyyyMMdd"),
                        this.DT_PICK_REP_DO.Value.ToString("yyyyMMdd"),
                        sDateTimeOD, sDateTimeDO, 3);

                    this.sqlHelper.CloseConnection();

                    // Get PtiNarukvice
                    this.sqlHelper.OpenConnection();

                    // dtB only serves here as a source for the merge into dtA. It is never bound
                    // to grid B in this branch.
                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtB,
                        this.DT_PICK_REP_OD.Value.ToString("yyyyMMdd"),
                        this.DT_PICK_REP_DO.Value.ToString("yyyyMMdd"),
                        sDateTimeOD, sDateTimeDO, 4);

                    this.sqlHelper.CloseConnection();

                    // Merge DT rows
                    dtA.Merge(dtB);

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice,"
                        + "datum_promjene=datum ulaza,"
                        + "vrijeme=vrijeme ulaza,"
                        + "izlaz_datum_promjene=datum izlaza,"
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    // Because the sum row is added after the merge, it totals the rows of both
                    // queries.
                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    // Code 6 prints the merged grid A with a range title.
                    this.iIspis = 6;
                    break;

                // Grid A gets last argument 5 over the date range. Grid B gets the return query
                // for only the start date, with last argument 1.
                case "Arhiva_Povrat":
                    this.sqlHelper.OpenConnection();

                    PtiDataAccess.GetPtiNarukvicePrint(this.sqlHelper, out dtA,
                        this.DT_PICK_REP_OD.Value.ToString("yyyyMMdd"),
                        this.DT_PICK_REP_DO.Value.ToString("yyyyMMdd"),
                        sDateTimeOD, sDateTimeDO, 5);

                    // Only this branch checks the result of a query call.
                    bool bP = PtiDataAccess.GetPredujamPovrat(this.sqlHelper, out dtB,
                        this.DT_PICK_REP_OD.Value.ToString("yyyyMMdd"),
                        "", "", 1);

                    // The connection is closed before the result check, so it is not left open
                    // when the method returns early.
                    this.sqlHelper.CloseConnection();

                    // Check result
                    if (bP == false)
                    {
                        // On a failed query the method leaves before binding anything. The grids
                        // keep what they showed before and iIspis keeps its previous code.
                        return;
                    }

                    // Add last row to calculate sum
                    PtiDataAccess.SumDataTableLastRow(dtA, 5);

                    // Rename columns for table A
                    sRenameCols = "stol=Id narukvice,"
                        + "datum_promjene=datum ulaza,"
                        + "vrijeme=vrijeme ulaza,"
                        + "izlaz_datum_promjene=datum izlaza,"
                        + "izlaz_vrijeme=vrijeme izlaza,"
                        + "prodajna=potrošeno";

                    sSetDecCols = "predujam=0.00,potrošeno=0.00,razlika=0.00";

                    // Dodaj kolone u datarable
                    PtiDataAccess.RenameColumns(dtA, sRenameCols, null, "");

                    // Set datagrid source
                    this.DG_REPORT_A.DataSource = dtA;

                    // Set decimal format for grid A
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_A, sSetDecCols);

                    sSetDecCols = "";

                    // As in the first report, grid B receives dtB without renaming.
                    this.DG_REPORT_B.DataSource = dtB;

                    sSetDecCols = "predUkup=0.00,predGot=0.00,predKar=0.00,predKar=0.00,IznosPot=0.00,Razlika=0.00";

                    // These formats match the first report's grid B, because both come from the
                    // same return query.
                    PtiDataAccess.RenameColumns(null, "", this.DG_REPORT_B, sSetDecCols);

                    // Code 7 prints grid B under a title that shows the start date.
                    this.iIspis = 7;
                    break;

                // Names that match no case, such as grouping nodes, change neither the grids nor
                // iIspis.
                default:

                    break;
            }
        }
        // ******************************* END REPORT **************************

        // ************************* START BTN_PRINT REPORT ********************

        private void BTN_PRINT_REP_Click(object sender, EventArgs e)
        {
            // Check for results
            if (this.DG_REPORT_A.RowCount <= 0 && this.DG_REPORT_B.RowCount <= 0)
            {
                // The print continues if either grid has rows, even when the grid this report
                // prints is the empty one.
                return;
            }

            // Create form for print
            PrintGView frmIspisGrida = new PrintGView();

            // Get naziv
            string sNazivTvrtke = AutoInvoiceData.GetPsNaziv("1");
            
            // NArukvice
            switch (iIspis)
            {
                // Codes 0 and 7 print grid B and codes 1 to 6 print grid A. The as cast yields
                // null if the grid's source is not a DataTable.
                case 0:
                    frmIspisGrida.dtp = this.DG_REPORT_B.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Povrat izgubljenih narukvica za datum: Sve aktivne";
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predUkup=0.00,predGot=0.00,predKar=0.00,predKar=0.00,IznosPot=0.00,Razlika=0.00";
                    break;

                // Each case repeats the same format list that the show button applied to the
                // printed grid, so the printout uses the same 0.00 formatting.
                case 1:
                    frmIspisGrida.dtp = this.DG_REPORT_A.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Ispis narukvica: Sve aktivne";
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predujam=0.00,potrošeno=0.00,razlika=0.00";
                    break;

                // The date in this title comes from DT_PICK_DNEVNI, which the show button never
                // reads.
                case 2:
                    frmIspisGrida.dtp = this.DG_REPORT_A.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Ispis aktivnih narukvica za datum: " +
                        this.DT_PICK_DNEVNI.Value.ToString("dd.MM.yyyy");
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predujam=0.00,potrošeno=0.00,razlika=0.00";
                    break;

                // This title also reads DT_PICK_DNEVNI.
                case 3:
                    frmIspisGrida.dtp = this.DG_REPORT_A.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Ispis aktivnih/arhivskih narukvica za datum: " +
                        this.DT_PICK_DNEVNI.Value.ToString("dd.MM.yyyy");
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predujam=0.00,potrošeno=0.00,razlika=0.00";
                    break;

                // The title shows the report's from and to dates, separated by a dash, in
                // day.month.year form.
                case 4:
                    frmIspisGrida.dtp = this.DG_REPORT_A.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Ispis arhivskih narukvica za period: " +
                        this.DT_PICK_REP_OD.Value.ToString("dd.MM.yyyy")
                        + " - " +
                        this.DT_PICK_REP_DO.Value.ToString("dd.MM.yyyy");
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predujam=0.00,potrošeno=0.00,razlika=0.00";
                    break;

                case 5:
                    frmIspisGrida.dtp = this.DG_REPORT_A.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Ispis izgubljenih narukvica za period: " +
                        this.DT_PICK_REP_OD.Value.ToString("dd.MM.yyyy")
                        + " - " +
                        this.DT_PICK_REP_DO.Value.ToString("dd.MM.yyyy");
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predujam=0.00,potrošeno=0.00,razlika=0.00";
                    break;

                case 6:
                    frmIspisGrida.dtp = this.DG_REPORT_A.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Ispis arhivskih/izgubljenih narukvica za period: " +
                        this.DT_PICK_REP_OD.Value.ToString("dd.MM.yyyy")
                        + " - " +
                        this.DT_PICK_REP_DO.Value.ToString("dd.MM.yyyy");
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predujam=0.00,potrošeno=0.00,razlika=0.00";
                    break;

                // The title shows only the start date, because grid B was queried for that single
                // date.
                case 7:
                    frmIspisGrida.dtp = this.DG_REPORT_B.DataSource as DataTable;
                    frmIspisGrida.sNaslov = "Povrat izgubljenih narukvica za datum: " +
                        this.DT_PICK_REP_OD.Value.ToString("dd.MM.yyyy") + " ";
                    frmIspisGrida.sFirma = sNazivTvrtke;
                    frmIspisGrida.sSetDecimal = "predUkup=0.00,predGot=0.00,predKar=0.00,predKar=0.00,IznosPot=0.00,Razlika=0.00";
                    break;
            }

            // Open print form
            frmIspisGrida.ShowDialog();
            // A form opened with ShowDialog is not disposed when it closes, so it is disposed here
            // after the dialog returns. If iIspis holds any value outside 0 to 7, no property is
            // set before the dialog opens.
            frmIspisGrida.Dispose();
        }
        // ************************* END BTN_PRINT REPORT **********************

        // ************************* START DATE REPORT *************************
        private void VR_PICK_OD_REP_ValueChanged(object sender, EventArgs e)
        {
            // Check both time pickers
            if (this.VR_PICK_OD_REP.Checked != this.bDateChecked)
            {
                // Check if checked but not other one
                if (this.VR_PICK_OD_REP.Checked == true && this.VR_PICK_DO_REP.Checked == false)
                {
                    // Checking the start picker also checks the end picker, so the show button
                    // sees both as checked and applies the time filter.
                    this.VR_PICK_DO_REP.Checked = true;
                }
                else if (this.VR_PICK_OD_REP.Checked == false && this.VR_PICK_DO_REP.Checked == true)
                {
                    // Unchecking the start picker unchecks the end picker as well.
                    this.VR_PICK_DO_REP.Checked = false;
                }
                else if (this.VR_PICK_OD_REP.Checked == false && this.VR_PICK_DO_REP.Checked == false)
                {
                    this.VR_PICK_DO_REP.Checked = false;
                }

                // Update values
                this.bDateChecked = this.VR_PICK_OD_REP.Checked;
            }

            // Clear grids
            if (this.DG_REPORT_A.RowCount > 0 || this.DG_REPORT_B.RowCount > 0)
            {
                // Any change to a filter unbinds both grids, so results that no longer match the
                // filters cannot stay on screen or be printed.
                this.DG_REPORT_A.DataSource = null;
                this.DG_REPORT_B.DataSource = null;
            }
        }

        /// <summary>
        /// Mirrors the start picker's handler: the end picker's checked state is copied onto the
        /// start picker, and bDateChecked is still taken from the start picker.
        /// </summary>
        private void VR_PICK_DO_REP_ValueChanged(object sender, EventArgs e)
        {
            // Check both time pickers
            if (this.VR_PICK_DO_REP.Checked != this.bDateChecked)
            {
                // Check if checked but not other one
                if (this.VR_PICK_DO_REP.Checked == false && this.VR_PICK_OD_REP.Checked == true)
                {
                    // Example: the end picker is unchecked while both were checked. The start
                    // picker becomes unchecked, and bDateChecked is then recorded as false.
                    this.VR_PICK_OD_REP.Checked = false;
                }
                else if (this.VR_PICK_DO_REP.Checked == true && this.VR_PICK_OD_REP.Checked == false)
                {
                    // Checking the end picker alone also checks the start picker.
                    this.VR_PICK_OD_REP.Checked = true;
                }
                else if (this.VR_PICK_DO_REP.Checked == true && this.VR_PICK_OD_REP.Checked == true)
                {
                    this.VR_PICK_OD_REP.Checked = true;
                }

                // Update values
                this.bDateChecked = this.VR_PICK_OD_REP.Checked;
            }

            // Clear grids
            if (this.DG_REPORT_A.RowCount > 0 || this.DG_REPORT_B.RowCount > 0)
            {
                this.DG_REPORT_A.DataSource = null;
                this.DG_REPORT_B.DataSource = null;
            }
        }

        /// <summary>
        /// The date-range pickers only clear the grids. They have no checked state to keep in step.
        /// </summary>
        private void DT_PICK_REP_OD_ValueChanged(object sender, EventArgs e)
        {
            // Clear grids
            if (this.DG_REPORT_A.RowCount > 0 || this.DG_REPORT_B.RowCount > 0)
            {
                this.DG_REPORT_A.DataSource = null;
                this.DG_REPORT_B.DataSource = null;
            }
        }

        /// <summary>
        /// Same clearing rule for the end of the date range.
        /// </summary>
        private void DT_PICK_REP_DO_ValueChanged(object sender, EventArgs e)
        {
            // Clear grids
            if (this.DG_REPORT_A.RowCount > 0 || this.DG_REPORT_B.RowCount > 0)
            {
                this.DG_REPORT_A.DataSource = null;
                this.DG_REPORT_B.DataSource = null;
            }
        }

        // ************************* END DATE REPORT ***************************

        protected override void Dispose(bool disposing)
        {
            // Designer pattern: managed components in the components container are disposed only
            // when disposing is true, and components can be null if the designer created none.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Form releases the window handle and its child controls.
            base.Dispose(disposing);
        }
    }
}
