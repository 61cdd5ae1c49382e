/*
 * Form that prints a bracelet card. Its Load handler builds one row from TprnFormData and
 * BranchParams in a table whose columns come from card.Format() through
 * CommonUtils.strToDataTable, and sends it to tpIsp.PrintKomplet for "C" or to rPrn.PrintPreTisak
 * otherwise. Both print paths, and a printer that is not ready, end the program from Load. A timer
 * with the configured interval closes the form on its first tick and can restart the program on a
 * later one.
 */
using System;
using System.Drawing;
using System.Data;
using System.Security.Principal;
using System.Windows.Forms;
using System.Threading;
using Lanraren;

namespace Lanraren
{
    public partial class frmNarukvice : Form
    {
        static RenArt card;
        DataTable dttMaster = new DataTable();
        DataTable dttMasterArt = new DataTable();
        DataTable dttMasterArtDob = new DataTable();
        DataTable dttMasterPlac = new DataTable();
        DataTable dttMasterPlacMis = new DataTable();
        DataTable dttDobavljaci = new DataTable();
        DataTable dttDobavljNove = new DataTable();
        String szRn = "";
        DateTime dt = new DateTime();
        DataTable dttPorezi = new DataTable();
        System.Windows.Forms.Timer tmer = new System.Windows.Forms.Timer();
        Boolean bFirst = true;
        Decimal dBP = 0, dCP = 0, dZPdv = 0, dPdv = 0, dZPpus = 0, dPpus = 0, dIznP = 0, dZaPlatiti = 0, dZaPrikazati = 0, dKol = 0, dRabat = 0, dPf = 0, dPfCij = 0, dCN = 0, dDR = 0;
        String szRobNaz = "", szCodDob = "";
        Decimal dGlavPdvMod = 0;

        public frmNarukvice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the BLG database name is empty only the databases and PTI tables are checked and the form prints
        /// nothing.
        /// </summary>
        private void frmSticker_Load(object sender, EventArgs e)
        {
            // The test for check mode is the BLG database name being empty; in that mode nothing
            // is printed and the timer is never started.
            if (AppSettings.szDatabaseBlg.Length == 0)
            {
                String sErrMsg = "";
                if (CommonUtils.DbCheckOpenMatBlg(out sErrMsg) >= 0)
                {
                    if (CommonUtils.DbCheckPtiTable("ALL", out  sErrMsg) == false)
                    {
                        MessageBox.Show(sErrMsg, "Error bez tablica za PTI");
                    }
                }
                else MessageBox.Show(sErrMsg, "Error bez MAT/BLG");
                return;
            }
            // Setting hr-HR makes the amounts joined into texts below use a decimal comma, so
            // 12.34 prints as "12,34".
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("hr-HR");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("hr-HR");
            MaximizeBox = false;
            MinimizeBox = false;
            ControlBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Size = new System.Drawing.Size(644, 324);
            txtNar.Text = "0123456919788";
            tmer.Enabled = true;
            // Interval in milliseconds from db_config, 3000 by default.
            tmer.Interval = TprnFormData.iOblCek;
            tmer.Tick += new System.EventHandler(tmer_Tick);
            // szRn becomes the configured year prefix followed by the last two digits of the
            // current year, for example "ABC24".
            CommonUtils.GetTemYear(System.DateTime.Now.Year, BranchParams.szGodKto, out szRn);
            card = new RenArt();

            // Every column name written below must be in the card's format, or the row indexer
            // throws.
            DataTable _datatable = CommonUtils.strToDataTable(card.Format());
            DataRow r = _datatable.NewRow();
            if (TprnFormData.dIznos != 0)
                r["i11"] = TprnFormData.dIznos;
            else
                r["i11"] = 0;
            r["i2"] = "Artikal:" + TprnFormData.szMkd;
            r["i4"] = "Br.stola:" + TprnFormData.szRacStol;
            if (TprnFormData.szNabCijDob3 == "1") r["c2"] = TprnFormData.szNP;
            else r["c2"] = "";
            r["l9"] = szRn;
            // Without a ZE number the line shows the current time, for example "05-03-2024 14:30".
            if (TprnFormData.szZe == "") r["l10"] = DateTime.Now.ToString("dd-MM-yyyy HH:mm");
            else r["l10"] = " -  " + TprnFormData.szZe;
            // Example: text "POP", value 12.345 and 2 places give "POP-12,34", since Math.Round
            // rounds the half to even.
            if (TprnFormData.szNabCijDob1 == "1") r["l11"] = TprnFormData.szNabCijDob1Txt + "-" + Math.Round(TprnFormData.dPopustCSif, BranchParams.iZnamPrece);
            else r["l11"] = "";
            if (TprnFormData.szNabCijDob2 == "1") r["l12"] = TprnFormData.szNabCijDob2Txt + "-" + Math.Round(TprnFormData.dFiksnaCij, BranchParams.iZnamPrece);
            else r["l12"] = "";
            r["l13"] = TprnFormData.szPom;
            _datatable.Rows.Add(r);
            String szRetErr, szShowInHead;
            // Only articles whose code starts with "C", or is one character long, go through
            // art.Init and the barcode choice.
            if (TprnFormData.szMkd.StartsWith("C") || TprnFormData.szMkd.Length == 1)
            {
                art.Init();
                // The primary barcode must be longer than 7 characters. The secondary one is used
                // instead only when a row was found, the PLU number is positive, and the secondary
                // is also longer than 7 characters and differs; otherwise the code from the
                // command line is printed.
                if (art.fld_upc_ean_prim.Length > 7)
                    if (art.nRow > 0 && art.fld_plu_broj > 0 && art.fld_upc_ean_sec.Length > 7 && art.fld_upc_ean_sec != art.fld_upc_ean_prim) r["i1"] = art.fld_upc_ean_sec;
                    else r["i1"] = art.fld_upc_ean_prim;
                else r["i1"] = TprnFormData.szMkd;
                // For these kinds of change (14 with 2, or 15) the two price lines always use the
                // third and fourth texts, whatever the display flags say.
                if ((TprnFormData.szVrstaProm == "14" && TprnFormData.szSifVrstaProm == "2") || TprnFormData.szVrstaProm == "15")
                {
                    r["c1"] = TprnFormData.szKnaz + "-C.PROM.";
                    if (TprnFormData.szNabCijDob3 == "2" && (TprnFormData.szVrstaProm == "14" && TprnFormData.szSifVrstaProm == "2"))
                    {
                        // Prints a fixed prefix before szNP, only when the third flag is "2" and
                        // the kind is 14 with 2.
                        r["c2"] = "СРФАКТУРА-" + TprnFormData.szNP;
                    }
                    r["l11"] = TprnFormData.szNabCijDob3Txt + "-" + Math.Round(TprnFormData.dPopustCSif, BranchParams.iZnamPrece);
                    r["l12"] = TprnFormData.szNabCijDob4Txt + "-" + Math.Round(TprnFormData.dFiksnaCij, BranchParams.iZnamPrece);
                }
                else r["c1"] = TprnFormData.szKnaz;
            }
            else if (!BranchParams.glUseRealWhColor) r["c1"] = TprnFormData.szKnaz;
            else
            {
                r["c1"] = TprnFormData.szKnaz;
                // Loads the article's static data, including fld_whColor, which the next line
                // turns into the colour text that replaces c1.
                art.GetStaticDataFromNtw("z", "2",  TprnFormData.szMkd, out szRetErr, out szShowInHead);
                r["c1"] = rProc.GetOtpFromMagToString("5", TprnFormData.szMkd, art.fld_whColor.ToString(), ",");

            }
            // A printer that is not ready ends the program without printing or a message.
            if (CommonUtils.PrinterReady(out szRetErr) == false)
            {
                this.Close();
                Application.Exit();
                return;
            }
            if (TprnFormData.szWhat == "C")
            {
                ttl.Text = "Printam narukvicu Komplet paketa";
                ttl.Show();
                // The form is closed before printing; the prepared table goes to tpIsp as the
                // header and PrintKomplet prints without asking to save.
                this.Close();
                tpIsp.SetMasterPar();
                tpIsp.dttPtiBarcodHeader = _datatable;
                tpIsp.bBezUpitaZaSnimanje = true;
                tpIsp.PrintKomplet(TprnFormData.iDocId, true);
                Application.Exit();
                return;
            }
            else if (TprnFormData.szWhat == "R")
            {
                ttl.Text = "Printam narukvicu sa robom";
            }
            else if (TprnFormData.szWhat == "S")
            {
                ttl.Text = "Printam narukvicu sa uslugom";
                // r was already added to the table, so clearing these fields changes the row that
                // is printed.
                r["l11"] = "";
                r["l12"] = "";
                r["i5"] = "";
            }
            else if (TprnFormData.szWhat == "Z")
            {
                ttl.Text = "Printam narukvicu sa zlatom";
            }
            // Every letter other than "C" prints here, including a value that matched none of the
            // branches above.
            rPrn.PrintPreTisak(_datatable);
            Application.Exit();
        }
        void PlsWait()
        {
            // Restarts the program through CommonUtils, which ends this instance.
            CommonUtils.RestartAppItself("frmNar showt:");
        }
        void tmer_Tick(object sender, EventArgs e)
        {
            tmer.Enabled = false;
            // A tick that finds bFirst set only clears it and then closes the form; a later tick
            // with szWhat set restarts the program instead.
            if (bFirst) bFirst = false;
            else if (TprnFormData.szWhat.Length > 0)
            {
                PlsWait(); // restartaj aplikaciju i onda otvori komplet paket sa db_config 'IMPORT' 'FGENPAR' 'RN_OK_FORM'
                return;
            }
            this.Close();
            Application.Exit();
        }
    }
}
