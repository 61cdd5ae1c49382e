/*
 * Form that lists invoices from dbo.fakt_wait for one register code and a date range, adds a total
 * row and shows the table in a PrintGView dialog. The caller sets sMkd before the form loads; Load
 * copies it into the read-only box, sets the range to the last seven days and fills the report
 * list. The button and a double-click both run PreparePregled, which picks one of four queries by
 * the start of the selected item's text, so the texts in SetupReportList and the StartsWith checks
 * must stay matched.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Lanraren
{
    public partial class PreglrdPopisFaktura : Form
    {
        /// <summary>
        /// Must be set before Load runs, because Load copies it into txtBlag only once.
        /// </summary>
        public string sMkd = string.Empty;
        public PreglrdPopisFaktura()
        {
            InitializeComponent();
        }

        private void PrintingForm_Load(object sender, EventArgs e)
        {
            dtDo.Value = DateTime.Now.Date;
            // Example: if today is 10.03, dtDo is 10.03 and dtOd is 03.03, both at midnight
            // because of .Date.
            dtOd.Value = dtDo.Value - new TimeSpan(7, 0, 0, 0);
            txtBlag.Text = sMkd;
            SetupReportList();
        }

        private void btnOdustani_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        private void SetupReportList()
        {           
            listBox1.Items.Add("Tekući period popis svih faktura");
            listBox1.Items.Add("Popis faktura koje čekaju slanje na email");
            listBox1.Items.Add("Popis poslanih faktura na email za period");
            listBox1.Items.Add("Popis neaktivnih faktura za period");
            // Selecting the first item ensures PreparePregled reads a valid index; with -1,
            // Items[iSelItem] would throw.
            listBox1.SelectedIndex = 0;
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            PreparePregled();
        }

        private void btnPregled_Click(object sender, EventArgs e)
        {
            PreparePregled();
        }

        private void PreparePregled()
        {
            int iSelItem = listBox1.SelectedIndex;
            string sIzbor = listBox1.Items[iSelItem].ToString();
            // Doubling single quotes lets the code sit inside a quoted SQL literal, so O'K becomes
            // O''K. A null code becomes an empty string.
            string sMkdSql = (sMkd ?? string.Empty).Replace("'", "''");
            SqlHelper oSql = new SqlHelper();
            DataTable dtp = new DataTable();
            PrintGView ptz = new PrintGView();
            ptz.bLandScape = true;
            // Each pair maps a SELECT column to its header. sSetDecimal below names the renamed
            // header Iznos, not vri_maloprodaje.
            ptz.sRenameColumn = "datum_promjene=Datum,broj_ulaza=Temeljnica,broj_ulaza_org=Iz temeljnice,sifra_partnera=Šifra,naziv_partnera=Naziv," +
            "tip_obracuna_auto=Tip,period_text=Period,datum_next_auto=Datum dolazi,vri_maloprodaje=Iznos,sifra_operatera=ID operatera,opis_operatera=Opis operatera,status=Stat";
            ptz.sSetDecimal = "Iznos=N2";
            Cursor.Current = Cursors.WaitCursor;
            decimal dSuma = 0;
            if (sIzbor.StartsWith("Tekući period popis svih faktura"))
            {      
                // Overwrites the user's end date with the current date. Only the date part reaches
                // the SQL.
                dtDo.Value = DateTime.Now;
                ptz.sNaslov = sIzbor + " od " + dtOd.Value.ToString("dd.MM.yyyy") + " do " + dtDo.Value.ToString("dd.MM.yyyy") + " za MKD - " + txtBlag.Text;
                ptz.iMarginsLeft = 20;
                ptz.iMarginsRight = 15;
                StringBuilder sb = new StringBuilder("SELECT datum_promjene,broj_ulaza,broj_ulaza_org,sifra_partnera,naziv_partnera,");
                sb.Append("tip_obracuna_auto,period_text,datum_next_auto,vri_maloprodaje,sifra_operatera,opis_operatera,status ");
                sb.Append("FROM dbo.fakt_wait ");
                sb.Append("WHERE sifra_blagajne = '" + sMkdSql);
                sb.Append("' AND datum_promjene >= '" + dtOd.Value.ToString("yyyy-MM-dd"));
                sb.Append("' AND datum_promjene <= '" + dtDo.Value.ToString("yyyy-MM-dd"));
                sb.Append("' AND status = 'A' ");               
                sb.Append("ORDER BY datum_promjene DESC, naziv_partnera");
                oSql.OpenConnection();
                dtp = oSql.ExecuteDataTable(sb.ToString(), CommandType.Text);
                oSql.CloseConnection();
                // Returning here skips the total row and the dialog, so an empty list is never
                // shown.
                if (dtp.Rows.Count == 0)
                {
                    MessageBox.Show("Za ovaj dokument ne postoje stavke ?");
                    return;
                }
                
            }
            else if (sIzbor.StartsWith("Popis faktura koje čekaju"))
            {            
                // Only rows dated strictly after today match. dtOd is not used in this case.
                dtDo.Value = DateTime.Now;
                ptz.sNaslov = sIzbor + " za datum promjene koji je veći od " + dtDo.Value.ToString("dd.MM.yyyy") + " za MKD - " + txtBlag.Text;
                ptz.iMarginsLeft = 20;
                ptz.iMarginsRight = 15;
                StringBuilder sb = new StringBuilder("SELECT datum_promjene,broj_ulaza,broj_ulaza_org,sifra_partnera,naziv_partnera,");
                sb.Append("tip_obracuna_auto,period_text,datum_next_auto,vri_maloprodaje,sifra_operatera,opis_operatera,status ");
                sb.Append("FROM dbo.fakt_wait ");
                sb.Append("WHERE sifra_blagajne = '" + sMkdSql);
                sb.Append("' AND datum_promjene > '" + dtDo.Value.ToString("yyyy-MM-dd"));              
                sb.Append("' AND status = 'A' ");
                sb.Append("ORDER BY datum_promjene DESC, naziv_partnera");
                oSql.OpenConnection();
                dtp = oSql.ExecuteDataTable(sb.ToString(), CommandType.Text);
                oSql.CloseConnection();
                if (dtp.Rows.Count == 0)
                {
                    MessageBox.Show("Za ovaj dokument ne postoje stavke ?");
                    return;
                }
            }
            else if (sIzbor.StartsWith("Popis poslanih faktura"))
            {
                // Uses the dates as the user set them. This case and the next differ from the
                // first only in status: '@' here, 'N' below, and 'A' in the first.
                ptz.sNaslov = sIzbor + " od " + dtOd.Value.ToString("dd.MM.yyyy") + " do " + dtDo.Value.ToString("dd.MM.yyyy") + " za MKD - " + txtBlag.Text;
                ptz.iMarginsLeft = 20;
                ptz.iMarginsRight = 15;
                StringBuilder sb = new StringBuilder("SELECT datum_promjene,broj_ulaza,broj_ulaza_org,sifra_partnera,naziv_partnera,");
                sb.Append("tip_obracuna_auto,period_text,datum_next_auto,vri_maloprodaje,sifra_operatera,opis_operatera,status ");
                sb.Append("FROM dbo.fakt_wait ");
                sb.Append("WHERE sifra_blagajne = '" + sMkdSql);
                sb.Append("' AND datum_promjene >= '" + dtOd.Value.ToString("yyyy-MM-dd"));
                sb.Append("' AND datum_promjene <= '" + dtDo.Value.ToString("yyyy-MM-dd"));
                sb.Append("' AND status = '@' ");
                sb.Append("ORDER BY datum_promjene DESC, naziv_partnera");
                oSql.OpenConnection();
                dtp = oSql.ExecuteDataTable(sb.ToString(), CommandType.Text);
                oSql.CloseConnection();
                if (dtp.Rows.Count == 0)
                {
                    MessageBox.Show("Za ovaj dokument ne postoje stavke ?");
                    return;
                }
            }
            else if (sIzbor.StartsWith("Popis neaktivnih faktura"))
            {
                ptz.sNaslov = sIzbor + " od " + dtOd.Value.ToString("dd.MM.yyyy") + " do " + dtDo.Value.ToString("dd.MM.yyyy") + " za MKD - " + txtBlag.Text;
                ptz.iMarginsLeft = 20;
                ptz.iMarginsRight = 15;
                StringBuilder sb = new StringBuilder("SELECT datum_promjene,broj_ulaza,broj_ulaza_org,sifra_partnera,naziv_partnera,");
                sb.Append("tip_obracuna_auto,period_text,datum_next_auto,vri_maloprodaje,sifra_operatera,opis_operatera,status ");
                sb.Append("FROM dbo.fakt_wait ");
                sb.Append("WHERE sifra_blagajne = '" + sMkdSql);
                sb.Append("' AND datum_promjene >= '" + dtOd.Value.ToString("yyyy-MM-dd"));
                sb.Append("' AND datum_promjene <= '" + dtDo.Value.ToString("yyyy-MM-dd"));
                sb.Append("' AND status = 'N' ");
                sb.Append("ORDER BY datum_promjene DESC, naziv_partnera");
                oSql.OpenConnection();
                dtp = oSql.ExecuteDataTable(sb.ToString(), CommandType.Text);
                oSql.CloseConnection();
                if (dtp.Rows.Count == 0)
                {
                    MessageBox.Show("Za ovaj dokument ne postoje stavke ?");
                    return;
                }
            }
            else return;

            // The cast requires every vri_maloprodaje value to be a decimal. Example: rows with
            // 100.00 and 25.50 give a total of 125.50.
            foreach (DataRow orow in dtp.Rows)
            {
                dSuma = dSuma + (decimal)orow["vri_maloprodaje"];
            }
            // The total row is added after the sum is taken, so it is not counted. Apart from the
            // label and the amount, its columns stay empty.
            DataRow dr = dtp.NewRow();
            dr["period_text"] = "U K U P N O :";
            dr["vri_maloprodaje"] = dSuma;
            dtp.Rows.Add(dr);
            ptz.dtp = dtp;
            Cursor.Current = Cursors.Default;
            // ShowDialog blocks until the preview closes. Only then is it disposed.
            ptz.ShowDialog();           
            ptz.Dispose();
        }
    }
}
