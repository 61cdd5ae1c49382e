/*
 * Shared static helpers for the program. They build and test the MAT and BLG SQL Server connection
 * strings, read till settings from dbo.db_config, parse the command line into TprnFormData, and do
 * tax arithmetic on DataTables. They also convert date strings and handle files, folders and
 * access rules. The database helpers create their own SqlHelper, which reads
 * AppSettings.ConnectionString, so the MAT or BLG string last assigned there decides which
 * database is queried. DbCheckOpenMat, DbCheckOpenMatBlg and DbCheckPtiTable leave it pointing at
 * MAT. The file helpers work together through a naming rule: sRenameFor puts '_' in front of a
 * name, and DelRenamedFiles later deletes files that match '_*.*'.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Globalization;

namespace Lanraren
{
    public static class CommonUtils
    {
        // konekcija na mssql server kod blagajne tipa 02
        public static void GetConStringMatBlg()
        {
            // An empty host name falls back to the local server; the stored AppSettings value
            // itself is changed, not just the string being built.
            if (AppSettings.szHostMat.Length == 0) AppSettings.szHostMat = "localhost";
            // Unless the secret equals the fixed marker value, a fixed suffix is appended to the
            // stored secret in place, so the extended value stays in AppSettings after this call.
            if (AppSettings.MatSecret != "ROOT_PASSWORD_PLACEHOLDER") AppSettings.MatSecret += "PASSWORD_SUFFIX_PLACEHOLDER";
            AppSettings.MatConnectionString = String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", AppSettings.szHostMat, AppSettings.szDatabaseMat, AppSettings.szUidMat, AppSettings.MatSecret);
            if (AppSettings.szHostBlg.Length == 0) AppSettings.szHostBlg = "localhost";
            if (AppSettings.BlgSecret != "ROOT_PASSWORD_PLACEHOLDER") AppSettings.BlgSecret += "PASSWORD_SUFFIX_PLACEHOLDER";
            AppSettings.BlgConnectionString = String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", AppSettings.szHostBlg, AppSettings.szDatabaseBlg, AppSettings.szUidBlg, AppSettings.BlgSecret);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the SQL text
        /// built by the callers; for example O'Neil becomes O''Neil. A null input is returned as
        /// null.
        /// </summary>
        internal static String SqlEsc(String sValue)
        {
            if (sValue == null) return sValue;
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns 0 when both databases open, -1 or -2 on the first failure. BLG is checked before
        /// MAT, and ConnectionString is left pointing at MAT on success.
        /// </summary>
        public static Int32 DbCheckOpenMatBlg(out String sErrMsg)
        {
            sErrMsg = "";
            // SqlHelper reads ConnectionString, so it must be set before the helper is created.
            AppSettings.ConnectionString = AppSettings.BlgConnectionString;
            SqlHelper shBlg = new SqlHelper();
            // CheckOpenConnection reports -1 for an already open connection and 0 for a failed
            // open; any other value counts as opened, and that connection is closed again before
            // MAT is tried.
            Int32 iState = shBlg.CheckOpenConnection();

            if (iState == -1)
            {
                sErrMsg = "BLG Connection is already open.";
                return -1;
            }
            else if (iState == 0)
            {
                sErrMsg = "BLG Error open connection.. ?";
                return -2;
            }
            else
            {
                shBlg.CloseConnection();
            }
            // On BLG success the result and message come from the MAT check, so a MAT failure
            // still gives -1 or -2, with a message that starts with MAT.
            return DbCheckOpenMat(out sErrMsg);
        }
        /// <summary>
        /// Returns 0 when MAT opens, -1 or -2 when it does not; ConnectionString is left pointing at MAT.
        /// </summary>
        public static Int32 DbCheckOpenMat(out String sErrMsg)
        {
            sErrMsg = "";
            // Stays 0, so a return that reaches the end always means MAT opened and closed again.
            Int32 iRet = 0;
            AppSettings.ConnectionString = AppSettings.MatConnectionString;
            SqlHelper shMat = new SqlHelper();
            Int32 iState = shMat.CheckOpenConnection();

            if (iState == -1)
            {
                sErrMsg = "MAT Connection is already open.";
                return -1;
            }
            else if (iState == 0)
            {
                sErrMsg = "MAT Error open connection.. ?";
                return -2;
            }
            else
            {
                shMat.CloseConnection();
            }

            return iRet;
        }

        /// <summary>
        /// True when the till has a printer set for that port in db_config (group IMPORT, subgroup
        /// the port, variable the printer).
        /// </summary>
        public static Boolean IsPassPrinter(String szBlag, String szPort, String szPrinter)
        {
            // Reads from whichever database AppSettings.ConnectionString points at when called,
            // and takes up to 100 characters; any non-empty conf_opis counts as a configured
            // printer.
            return GetDbString(szBlag, "IMPORT", szPort, szPrinter, "", 100).Length > 0;
        }

        /// <summary>
        /// True when the default printer is installed and can take a print.
        /// </summary>
        public static Boolean PrinterReady(out String sErrMsg)
        {
            sErrMsg = "";
            // A new PrinterSettings refers to the default printer, so the loop only confirms that
            // this name is among the installed printers and that its settings are valid.
            System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
            foreach (String sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (sPrinter == ps.PrinterName && ps.IsValid) return true;
            }
            sErrMsg = "Error printer nije spreman: " + ps.PrinterName;
            return false;
        }

        /// <summary>
        /// sTable selects one of pti_barcod, pti_stavke or pti_stavke_arhiva, or "ALL" for the
        /// three; any other name runs no query and returns true. Missing tables add to the same
        /// message, so with "ALL" every missing table is listed, each text ending in " | ".
        /// </summary>
        public static Boolean DbCheckPtiTable(String sTable, out String sErrMsg)
        {
            sErrMsg = "";
            Boolean bRet = true;
            String strSQL = String.Empty;
            // Switches the shared connection to MAT as a side effect that outlives this call.
            AppSettings.ConnectionString = AppSettings.MatConnectionString;
            DataTable dtt = new DataTable();
            SqlHelper shMat = new SqlHelper();
            shMat.OpenConnection();
            if (sTable == "ALL" || sTable == "pti_barcod")
            {
                strSQL = "SELECT* FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'pti_barcod'";
                dtt = shMat.ExecuteDataTable(strSQL, CommandType.Text);
                if (dtt == null || dtt.Rows.Count == 0)
                {
                    sErrMsg = "Error no any table pti_barcod present ? | ";
                    bRet = false;
                }
            }
            if (sTable == "ALL" || sTable == "pti_stavke")
            {
                strSQL = "SELECT* FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'pti_stavke'";
                dtt = shMat.ExecuteDataTable(strSQL, CommandType.Text);
                if (dtt == null || dtt.Rows.Count == 0)
                {
                    sErrMsg += "Error no any table pti_stavke present ? | ";
                    bRet = false;
                }
            }
            if (sTable == "ALL" || sTable == "pti_stavke_arhiva")
            {
                strSQL = "SELECT* FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'pti_stavke_arhiva'";
                dtt = shMat.ExecuteDataTable(strSQL, CommandType.Text);
                if (dtt == null || dtt.Rows.Count == 0)
                {
                    sErrMsg += "Error no any table pti_stavke_arhiva present ? | ";
                    bRet = false;
                }
            }
            shMat.CloseConnection();
            return bRet;
        }

        /// <summary>
        /// Builds one SELECT TOP 1 on dbo.db_config with every key escaped by SqlEsc, then cuts the
        /// result to iLen characters; for example iLen 1 turns "12" into "1". TprnFormData relies
        /// on this cut for its one-character flags.
        /// </summary>
        public static String GetDbString(String szBlag, String szGrupa, String szPodgru, String szVariabla, String szDefault, Int32 iLen)
        {
            StringBuilder sbCmd = new StringBuilder("SELECT TOP 1 conf_opis FROM dbo.db_config WHERE conf_broj_blagajne = '");
            sbCmd.Append(SqlEsc(szBlag) + "' AND RTRIM(conf_grupa) = '");
            sbCmd.Append(SqlEsc(szGrupa) + "' AND RTRIM(conf_podgrupa) = '");
            sbCmd.Append(SqlEsc(szPodgru) + "' AND RTRIM(conf_varijabla) = '");
            sbCmd.Append(SqlEsc(szVariabla) + "'");
            SqlHelper shMat = new SqlHelper();
            shMat.OpenConnection();
            String szOut = shMat.ExecuteToString(sbCmd.ToString(), CommandType.Text);
            shMat.CloseConnection();
            if (szOut.Length > iLen) return szOut.Substring(0, iLen);
            return szOut;
        }
        /// <summary>
        /// Same lookup as GetDbString, then a text that is not an integer gives iDefault unchanged,
        /// and a parsed value is clamped into iNajmanji..iNahveci. With limits 1..600000 and
        /// default 3000, "0" gives 1, "900000" gives 600000 and "abc" gives 3000.
        /// </summary>
        public static Int32 GetDbInt(String szBlag, String szGrupa, String szPodgru, String szVariabla, Int32 iNajmanji, Int32 iNahveci, Int32 iDefault)
        {
            StringBuilder sbCmd = new StringBuilder("SELECT TOP 1 conf_opis FROM dbo.db_config WHERE conf_broj_blagajne = '");
            sbCmd.Append(SqlEsc(szBlag) + "' AND RTRIM(conf_grupa) = '");
            sbCmd.Append(SqlEsc(szGrupa) + "' AND RTRIM(conf_podgrupa) = '");
            sbCmd.Append(SqlEsc(szPodgru) + "' AND RTRIM(conf_varijabla) = '");
            sbCmd.Append(SqlEsc(szVariabla) + "'");
            SqlHelper shMat = new SqlHelper();
            shMat.OpenConnection();
            String szOut = shMat.ExecuteToString(sbCmd.ToString(), CommandType.Text);
            shMat.CloseConnection();
            Int32 iRet = 0;
            if (Int32.TryParse(szOut, out iRet) == false) return iDefault;
            if (iRet < iNajmanji) iRet = iNajmanji;
            else if (iRet > iNahveci) iRet = iNahveci;
            return iRet;
        }

        public static Boolean CheckAndDeletePtiFiles(out String sOutMsg)
        {
            sOutMsg = String.Empty;
            // Only the top level of this fixed folder is searched, because GetFiles is called
            // without a search option; subfolders keep their .PTI files.
            String szFiePath = @"C:\1XSERVIS";
            String szFileExtension = "*.PTI";
            // A missing folder is the one failure reported; an empty folder still returns true.
            if (!System.IO.Directory.Exists(szFiePath)) { sOutMsg = "Error CheckAndDeletePtiFiles service folder not exis: " + szFiePath; return false; }
            DirectoryInfo dInfo = new DirectoryInfo(szFiePath);
            FileInfo[] Files = dInfo.GetFiles(szFileExtension);
            Int32 len = Files.Count();
            String szFileToSearch = "";
            for (Int32 i = 0; i < len; i++)
            {
                szFileToSearch = Files[i].FullName;
                if (System.IO.File.Exists(szFileToSearch))
                {
                    System.IO.File.Delete(szFileToSearch);
                }
            }
            return true;
        }
        /// <summary>
        /// Logs the reason, starts a hidden cmd.exe and ends this instance with Application.Exit.
        /// The shell waits while ping sends three echo requests to the local machine and then
        /// starts the same executable again without any command-line arguments.
        /// </summary>
        public static void RestartAppItself(String sWay)
        {
            CommonUtils.TrcLog("Fakturiranje auto", sWay);
            // code for restart app 
            ProcessStartInfo Info = new ProcessStartInfo();
            Info.Arguments = "/C ping 127.0.0.1 -n 3 && \"" + Application.ExecutablePath + "\"";
            Info.WindowStyle = ProcessWindowStyle.Hidden;
            Info.CreateNoWindow = true;
            Info.FileName = "cmd.exe";
            Process.Start(Info);
            Application.Exit();
        }

        public static void TrcLog(String sLogPrefix, String sLogString)
        {
            System.String sTimeStamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Appends to Lanraren.log in C:\1XSERVIS\DATA; AppendText creates the file when
            // missing, but the folder must already exist or the call throws.
            using (StreamWriter sW = File.AppendText(string.Format("{0}.log", @"C:\1XSERVIS\DATA\Lanraren")))
            {
                sW.WriteLine("{0} {1} {2}", sLogPrefix, sTimeStamp, sLogString);
                sW.Flush();
                sW.Close();
            }
        }

        /// <summary>
        /// args[0] is skipped; args[1] needs at least 5 characters. A name of TprnFormData.TPRNV
        /// selects that form; otherwise the fifth character selects it.
        /// C needs only 2 args, the others need a third with at least 6 '|' separated fields.
        /// </summary>
        public static Boolean CreateTprnImportDirect(String[] args, out String sOutMsg)
        {
            sOutMsg = string.Empty;
            // Counts the whole array, so with args[0] included a valid call has two or three
            // elements.
            Int32 iCnt = args.Count();
            if (iCnt != 2 && iCnt != 3) { sOutMsg = "Error Lanraren have to 2 or 3 params? -> Count() = " + iCnt.ToString(); return false; }
            String sWhat1 = args[1].Trim();
            if (sWhat1.Length < 5) { sOutMsg = "Error prvi argument mora imati 5 znakova = " + sWhat1; return false; }

            // IsDefined with a string matches member names exactly and case-sensitively, so
            // "TPRNIII" sets iFormId to 3 and returns at once, before szWhat is assigned.
            if (Enum.IsDefined(typeof(TprnFormData.TPRNV), sWhat1)) { TprnFormData.iFormId = (int)Enum.Parse(typeof(TprnFormData.TPRNV), sWhat1); return true; }
            // The fifth character decides the form, for example "ABCDR" gives "R" and form 200;
            // characters after the fifth are not read.
            TprnFormData.szWhat = sWhat1[4].ToString();
            if (TprnFormData.szWhat == "C") { TprnFormData.iFormId = 100; return true; } // forma cj paketa za gotov paket +
            else if (TprnFormData.szWhat == "R") TprnFormData.iFormId = 200; // forma narukvice za robu +
            else if (TprnFormData.szWhat == "S") TprnFormData.iFormId = 200; // forma narukvice za usluge
            else if (TprnFormData.szWhat == "Z") TprnFormData.iFormId = 500; // ispis 500 forma za zlato
            else { sOutMsg = "Error predviđeno peto slovo može biti C,R,S,Z: ->" + sWhat1[4].ToString(); return false; }

            // Reached only for R, S and Z, which need the third argument.
            if (iCnt < 3) { sOutMsg = "Error za otvaranje forme narukvice moramo imati tri argumenta? -> Count() = " + iCnt.ToString(); return false; }
            // sljedeci argument narukvice je obavezan i u njemu su strukturirani podatci za narukvicu odvojeni znakom '|'
            String[] szListAtr1 = args[2].Split(new char[] { '|' });
            // Example: "MKD1|5|NP|12,50|ZE1|X" gives six fields; fields after the sixth are
            // ignored, and empty fields are accepted as empty strings.
            if (szListAtr1.Count() < 6) { sOutMsg = "Error za otvaranje forme narukvice moramo imati min 6 podataka? -> Count() = " + szListAtr1.Count().ToString(); return false; }

            TprnFormData.szMkd = szListAtr1[0].Trim();
            TprnFormData.szRacStol = szListAtr1[1].Trim();
            TprnFormData.szNP = szListAtr1[2].Trim();
            // A comma is turned into a dot and the amount parsed in the invariant culture, so both
            // 12.50 and 12,50 read as 12.50 on any machine; an unparsable amount becomes 0.
            if (Decimal.TryParse(szListAtr1[3].Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out TprnFormData.dIznos) == false) TprnFormData.dIznos = 0;
            TprnFormData.szZe = szListAtr1[4].Trim();
            TprnFormData.szPom = szListAtr1[5].Trim();
            return true;
        }

        /// <summary>
        /// Splits the tax out of a gross amount. The second tax is taken first as dMpv * dpPp /
        /// (100 + dpPdv + dpPp) and rounded to iDec places; VAT is then extracted from what
        /// remains. Example: 128 with 25 and 3 gives 128 * 3 / 128 = 3, then (128 - 3) * (1 - 1 /
        /// 1.25) = 25. A rate of 0 or below leaves that output at 0.
        /// </summary>
        public static void StPorez(Decimal dMpv, Decimal dpPdv, Decimal dpPp, Int32 iDec, out Decimal dOutPdv, out Decimal dOutPp)
        {
            dOutPdv = dOutPp = 0;
            Decimal dPdv = 0, dPp = 0;
            if (dpPp > 0) { dPp = dMpv * dpPp / (100 + dpPdv + dpPp); dOutPp = Math.Round(dPp, iDec); }
            // Uses the already rounded dOutPp, so the VAT base matches the printed second tax;
            // Math.Round on decimals rounds halves to even.
            if (dpPdv > 0) { dPdv = (dMpv - dOutPp) * (1 - (1 / (1 + (dpPdv / 100)))); dOutPdv = Math.Round(dPdv, iDec); }
        }
        /// <summary>
        /// The table must hold Decimal columns dMpv, dvPovrt, dpPdv and dpPp, and for iTip other
        /// than 0 also dPdv, dPp and dOsn; a DBNull in a read column makes the cast throw. iTip 0
        /// adds one line into the row with the same pair of rates, or starts a new row. Any other
        /// iTip fills in the taxes of every row.
        /// </summary>
        public static void ListPorezi(DataTable lPor, Decimal dpPdv, Decimal dpPp, Decimal dMpv, Decimal dvPovrt, Int32 iTip)
        {
            Boolean bNew = true;
            if (iTip == 0)
            {
                foreach (DataRow pR in lPor.Rows)
                {
                    // Rates are compared exactly, so 25 and 25.00 match as decimals but 25 and
                    // 24.99 start separate rows.
                    if ((Decimal)pR["dpPdv"] == dpPdv && (Decimal)pR["dpPp"] == dpPp)
                    {
                        pR["dMpv"] = (Decimal)pR["dMpv"] + dMpv;
                        pR["dvPovrt"] = (Decimal)pR["dvPovrt"] + dvPovrt;
                        bNew = false;
                        break;
                    }
                }
                if (bNew)
                {
                    DataRow ddR = lPor.NewRow();
                    ddR["dMpv"] = dMpv;
                    ddR["dvPovrt"] = dvPovrt;
                    ddR["dpPdv"] = dpPdv;
                    ddR["dpPp"] = dpPp;
                    lPor.Rows.Add(ddR);
                }
            }
            else
            {
                foreach (DataRow pR in lPor.Rows)
                {
                    Decimal dPdv = 0, dPp = 0;
                    // The taxes are worked out on the net of returns, dMpv minus dvPovrt, always
                    // at 2 decimals.
                    StPorez((Decimal)pR["dMpv"] - (Decimal)pR["dvPovrt"], (Decimal)pR["dpPdv"], (Decimal)pR["dpPp"], 2, out dPdv, out dPp);
                    pR["dPdv"] = dPdv;
                    pR["dPp"] = dPp;
                    // The base is what remains, for example 128 - 3 - 25 - 0 = 100.
                    pR["dOsn"] = ((Decimal)pR["dMpv"] - dPp - dPdv - (Decimal)pR["dvPovrt"]);
                }
            }
        }

        /// <summary>
        /// Turns a spec such as "i11=d,i2=S,l9=SABC" into an empty table with those columns. In
        /// each entry, the first character after '=' picks the type and the rest, trimmed, is the
        /// default value. Every entry must contain '=', or reading splitColumns[1] throws. Entries
        /// are split on ',' only, so a default cannot contain a comma.
        /// </summary>
        public static DataTable strToDataTable(string strToTable)
        {
            DataTable tempTable = new DataTable();

            #region Create the Columns in tempTable
            string[] strColumns = strToTable.Split(new Char[] { ',' });
            for (Int32 i = 0, iMax = strColumns.Length; i < iMax; i++)
            {
                string[] splitColumns = strColumns[i].Split(new Char[] { '=' });

                DataColumn dc = new DataColumn();

                dc.ColumnName = splitColumns[0].Trim();
                // Nulls are not allowed, so a new row relies on these defaults for every column
                // the caller leaves unset.
                dc.AllowDBNull = false;
                string del1 = splitColumns[1].Trim();
                string deldef = "";
                if (del1.Length > 1) deldef = del1.Substring(1, del1.Length - 1).Trim();
                if (del1.Length > 0)
                {
                    if (del1[0] == 'B')
                    {
                        dc.DataType = System.Type.GetType("System.Byte[]");
                        // An empty byte array as default for a byte-array column.
                        if (deldef.Length == 0) dc.DefaultValue = new byte[0];
                        else dc.DefaultValue = System.Text.Encoding.UTF8.GetBytes(deldef);
                    }
                    else if (del1[0] == 'd')
                    {
                        dc.DataType = System.Type.GetType("System.Decimal");
                        if (deldef.Length == 0) dc.DefaultValue = 0m;
                        else
                            dc.DefaultValue = Convert.ToDecimal(deldef);
                    }
                    else if (del1[0] == 'S')
                    {
                        dc.DataType = System.Type.GetType("System.String");
                        dc.DefaultValue = deldef;
                    }
                    else if (del1[0] == 'I')
                    {
                        dc.DataType = System.Type.GetType("System.Int32");
                        if (deldef.Length == 0) dc.DefaultValue = 0;
                        else dc.DefaultValue = Convert.ToInt32(deldef);
                    }
                    else if (del1[0] == 'b')
                    {
                        dc.DataType = System.Type.GetType("System.Boolean");
                        if (deldef.Length == 0) dc.DefaultValue = false;
                        else dc.DefaultValue = true;
                    }
                    else if (del1[0] == 'D')
                    {
                        dc.DataType = System.Type.GetType("System.DateTime");
                        if (deldef.Length == 0) dc.DefaultValue = Convert.ToDateTime("1900-01-01");
                        else dc.DefaultValue = Convert.ToDateTime(deldef);
                    }
                    else if (del1[0] == 'T')
                    {
                        // Text after 'T' is ignored; the default is always zero.
                        dc.DataType = System.Type.GetType("System.TimeSpan");
                        dc.DefaultValue = new TimeSpan(0, 0, 0, 0, 0);
                    }
                    else
                    {
                        // An unknown type letter gives a string column whose default is the text
                        // after that letter; an empty type gives a string column with "".
                        dc.DataType = System.Type.GetType("System.String");
                        dc.DefaultValue = deldef;
                    }
                }
                else
                {
                    dc.DataType = System.Type.GetType("System.String");
                    dc.DefaultValue = "";
                }
                // A repeated column name makes Columns.Add throw.
                tempTable.Columns.Add(dc);
            }
            #endregion

            return tempTable;
        }


        /// <summary>
        /// Turns "dd.mm.yyyy" into the number yyyymmdd; "05.03.2024" gives 20240305. Parts without
        /// leading zeros fail the length check, for example "5.3.2024" gives "202435" and returns
        /// -1. errMsg is only set when the conversion throws.
        /// </summary>
        public static Int32 IntDnevikFromStr(String sDatum, out String errMsg)
        {
            errMsg = "";
            Int32 iRet = 0;
            String szRet = "";
            String[] szArr = sDatum.Trim().Split(new Char[] { '.' });
            if (szArr.Count() < 3) return -1;
            szRet = szArr[2] + szArr[1] + szArr[0];
            if (szRet.Length != 8) return -1;
            try
            {
                iRet = Convert.ToInt32(szRet);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
            return iRet;
        }
        public static Boolean GetBlgZeFromDate(String sBlag, String sDatOdGer, String sDatDoGer, out String sZeOd,
            out String sZeDo, out String szMsg)
        {
            sZeOd = String.Empty;
            sZeDo = String.Empty;
            szMsg = String.Empty;

            if (sBlag.Length == 0)
            {
                szMsg = "Error parametar od blagajne nedostaje ?";
                return false;
            }
            // Both dates must be exactly ten characters, the dd.MM.yyyy form that StrToSqlDate
            // expects.
            if (sDatOdGer.Length != 10 || sDatDoGer.Length != 10)
            {
                szMsg = "Error parametar od datuma nije ispravan ?";
                return false;
            }

            String sDatOdSql = StrToSqlDate(sDatOdGer);
            String sDatDoSql = StrToSqlDate(sDatDoGer);
            // Finds ZAK documents of the till changed in the period; the same SELECT TOP 1 is run
            // twice on one open connection, once in ascending and once in descending order of
            // broj_ulaza.
            StringBuilder sbCmd = new StringBuilder("SELECT TOP 1 RTRIM(broj_ulaza) FROM glava_dokumenta WHERE sifra_blagajne = '");
            sbCmd.Append(SqlEsc(sBlag) + "' AND LEFT(broj_ulaza,3) = 'ZAK' AND datum_promjene >= '");
            sbCmd.Append(SqlEsc(sDatOdSql) + "' AND datum_promjene <= '");
            sbCmd.Append(SqlEsc(sDatDoSql) + "'");
            String sComSql = sbCmd.ToString();
            SqlHelper shMat = new SqlHelper();
            shMat.OpenConnection();
            // The first number is the lowest, the last the highest.
            sZeOd = shMat.ExecuteToString(sComSql + " ORDER BY broj_ulaza", CommandType.Text);
            sComSql += " ORDER BY broj_ulaza desc";
            sZeDo = shMat.ExecuteToString(sComSql, CommandType.Text);
            shMat.CloseConnection();
            // Both numbers must be exactly 12 characters after RTRIM, so an empty result, meaning
            // no reading in the period, fails here.
            if (sZeOd.Length != 12 || sZeDo.Length != 12) { szMsg = "Error za zadani period nije nađeno ZE čitanje ?"; return false; }
            return true;
        }

        /// <summary>
        /// Inverse of IntDnevikFromStr: 20240305 gives "05.03.2024". The same text is returned and
        /// written to sDnevnikDat; a number that is not eight characters long gives "Error".
        /// </summary>
        public static String StrDnevikFromInt(Int32 iDnevnikIn, out String sDnevnikDat)
        {
            sDnevnikDat = "";
            String sDat = iDnevnikIn.ToString();
            if (sDat.Length != 8) sDnevnikDat = "Error";
            else
            {
                sDnevnikDat = String.Format("{0}.{1}.{2}", sDat.Substring(6, 2), sDat.Substring(4, 2), sDat.Substring(0, 4));
            }
            return sDnevnikDat;
        }

        public static String StrToSqlDate(String sDateGerman)
        {
            // Reads fixed positions and ignores the separators: "05.03.2024" gives "2024-03-05".
            // Input shorter than ten characters makes Substring throw.
            return String.Format("{0}-{1}-{2}", sDateGerman.Substring(6, 4), sDateGerman.Substring(3, 2), sDateGerman.Substring(0, 2));
        }

        public static String GetSafeFilename(String filename)
        {

            // Each invalid file-name character becomes '_', so "a:b?c" gives "a_b_c" and two
            // invalid characters in a row give "__".
            return String.Join("_", filename.Split(Path.GetInvalidFileNameChars()));

        }

        /// <summary>
        /// An existing folder counts as success, with a message saying so. A new folder is created
        /// and then given full control for the current user; only an exception makes this return
        /// false.
        /// </summary>
        public static Boolean CreateFolder(String sFolderName, out String strMsg)
        {
            strMsg = "";
            if (Directory.Exists(sFolderName)) strMsg = "The folder exist: " + sFolderName;
            else
            {
                try
                {
                    CreateFolderIfNotExist(sFolderName, true);
                    strMsg = "Folder is created ok -> " + sFolderName;
                }
                catch (Exception ex)
                {
                    strMsg = "Error folder not created -> " + ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A file that does not exist counts as success.
        /// </summary>
        public static Boolean DeleteFile(String sFilePath, out String sMessage)
        {
            sMessage = "";
            if (File.Exists(sFilePath))
            {
                try
                {
                    File.Delete(sFilePath);
                }
                catch (Exception ex)
                {
                    sMessage = ex.Message;
                    return false;
                }
            }
            return true;
        }

        public static Boolean CreateFolderIfNotExist(String sFullFolderPath)
        {
            // CreateDirectory also creates any missing parent folders; the result is checked again
            // rather than assumed.
            if (!Directory.Exists(sFullFolderPath)) Directory.CreateDirectory(sFullFolderPath);

            if (Directory.Exists(sFullFolderPath)) return true;
            else return false;
        }
        public static Boolean CreateFolderIfNotExist(String sFullFolderPath, Boolean bPerDown)
        {
            if (!Directory.Exists(sFullFolderPath)) Directory.CreateDirectory(sFullFolderPath);

            if (Directory.Exists(sFullFolderPath))
            {
                if (bPerDown)
                {
                    // The result of setting the rule is not passed on; true only means the folder
                    // exists.
                    FolderPermissionsDown(sFullFolderPath);
                }
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Puts '_' before the file-name part of a path: "C:\A\x.txt" gives "C:\A\_x.txt", and
        /// "x.txt" gives "_x.txt". That prefix is what DelRenamedFiles later matches with "_*.*".
        /// </summary>
        public static String sRenameFor(String strIn)
        {
            String strRenameFor = "";
            String strName;
            Int32 iDouzPos;
            Int32 iLen = strIn.Length;
            if (iLen == 0) return strRenameFor;
            Int32 ipos = strIn.LastIndexOf("\\");
            if (ipos < 0)
            {
                strRenameFor = "_" + strIn;
                return strRenameFor;
            }
            iDouzPos = ipos + 1;
            strName = "";
            String sLeftSide = strIn.Substring(0, iDouzPos);
            strName = strIn.Substring(iDouzPos, iLen - iDouzPos);
            strRenameFor = sLeftSide + "_" + strName;
            return strRenameFor;
        }
        /// <summary>
        /// Puts a timestamp before the last '.' and adds ".bkp", e.g. x.pdf gives
        /// x20240101120000.pdf.bkp; a file name without a dot gets the timestamp at its end;
        /// returns "" for an empty name.
        /// </summary>
        public static String sRenameArhFor(String strIn)
        {
            String strRenameFor = "";
            String strName;
            Int32 iDouzPos;
            Int32 iLen = strIn.Length;
            if (iLen == 0) return strRenameFor;
            Int32 ipos = strIn.LastIndexOf(".");
            // A dot that only occurs in a folder name is ignored: for "C:\a.b\file", the dot at 4
            // comes before the last backslash at 6, so the timestamp goes at the end.
            if (ipos < 0 || ipos < strIn.LastIndexOf("\\")) ipos = iLen;
            String strDatTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            iDouzPos = ipos;
            strName = "";
            String sLeftSide = strIn.Substring(0, iDouzPos);
            strName = strIn.Substring(iDouzPos, iLen - iDouzPos);
            strRenameFor = sLeftSide + strDatTime + strName + ".bkp";
            return strRenameFor;
        }

        /// <summary>
        /// Renaming needs an existing source. A file already at the target is first set to normal
        /// attributes, given access and deleted; if it is still there, nothing is moved. sMsg only
        /// carries a delete error, and exceptions from File.Move are not caught here.
        /// </summary>
        public static Boolean FileRename(String strIn, String strRenameFor, Boolean bPer, out String sMsg)
        {
            sMsg = "";
            if (File.Exists(strIn) == false) return false;
            if (File.Exists(strRenameFor))
            {
                SetFileAtribut(strRenameFor, "N"); // clean File Attributes
                GrantAccess(strRenameFor);
                TryToDelete(strRenameFor, out sMsg);
                if (File.Exists(strRenameFor)) return false;

            }

            File.Move(strIn, strRenameFor);
            // After a short wait, success is judged by the files on disk: the target must exist
            // and the source must be gone.
            Thread.Sleep(50);
            if (File.Exists(strRenameFor) && !File.Exists(strIn)) return true;

            return false;
        }
        public static String[] GetAllFiles(String sDirectory, String sWay, out Int32 iCount)
        {
            iCount = 0;
            if (System.IO.Directory.Exists(sDirectory))
            {
                // Searches all subfolders; returns null with a count of 0 when the folder is
                // missing.
                String[] sFiles = System.IO.Directory.GetFiles(sDirectory, sWay, System.IO.SearchOption.AllDirectories);
                iCount = sFiles.Count();
                return sFiles;
            }
            else return null;
        }

        public static Boolean TryToDelete(String sFilePath, out String strMsg)
        {
            strMsg = "";
            // File.Delete does not throw for a missing file, so a missing path also returns true.
            try { File.Delete(sFilePath); return true; }
            catch (Exception ex) { strMsg = ex.Message; return false; }
        }

        /// <summary>
        /// Deletes every file whose name starts with '_' in the folder and all its subfolders. It
        /// stops at the first file that cannot be deleted, and files deleted before that stay
        /// deleted. A missing folder gives a count of 0 and returns true.
        /// </summary>
        public static Boolean DelRenamedFiles(String sFolder, out String strMsg)
        {
            strMsg = "";
            Int32 iFilCou = 0;
            String[] sFiles = GetAllFiles(sFolder, "_*.*", out iFilCou);
            if (iFilCou > 0)
            {
                for (Int32 iF = 0; iF < iFilCou; iF++)
                {
                    GrantAccess(sFiles[iF]);
                    Thread.Sleep(50);
                    SetFileAtribut(sFiles[iF], "N"); // clean File Attributes
                    if (TryToDelete(sFiles[iF], out strMsg) == false)
                    {
                        // The exception text from TryToDelete is replaced by this fixed message
                        // with the path.
                        strMsg = "Error rename files -> " + sFiles[iF];
                        return false;
                    }
                }
            }
            return true;
        }

        public static Boolean RenameOneFile(String sFileToRename, out String strMsg)
        {
            strMsg = "";

            // A missing file is not an error: the method returns true with an empty message.
            if (File.Exists(sFileToRename))
            {
                String sRen = sRenameFor(sFileToRename);
                strMsg = "";
                if (FileRename(sFileToRename, sRen, true, out strMsg) == true)
                {
                    strMsg = "File renamed ok, with all permissions -> " + sRen;
                }
                else
                {
                    strMsg = "Error - File not renamed -> " + sRen;
                    return false;
                }
            }
            return true;
        }

        public static Boolean RenameFileArhFor(String sFileToRename, out String strMsg)
        {
            strMsg = "";
            // As with RenameOneFile, a missing file returns true with an empty message.
            if (File.Exists(sFileToRename))
            {
                String sRen = sRenameArhFor(sFileToRename);
                if (FileRename(sFileToRename, sRen, true, out strMsg) == true)
                {
                    strMsg = "File renamed ok -> " + sRen;
                }
                else
                {
                    strMsg = "Error - File not renamed -> " + sRen;
                    return false;
                }
            }
            return true;
        }

        public static Boolean FolderPermissionsDown(String sFullFolderPath)
        {
            // Reading the rules fails where the platform has none (Mono on Linux), as setting them may.
            try
            {
                DirectorySecurity dSecurity = Directory.GetAccessControl(sFullFolderPath);
                SecurityIdentifier sid = WindowsIdentity.GetCurrent().User;
                // Full control for the current Windows user, inherited by every subfolder and file
                // below the folder.
                dSecurity.AddAccessRule(new FileSystemAccessRule(sid, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit |
                    InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                Directory.SetAccessControl(sFullFolderPath, dSecurity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static Boolean FolderUserPermissionsDown(String sFullFolderPath, String sUser, out String sMsg)
        {
            sMsg = "";
            try
            {
                // The rule built from an account name has no inheritance flags, so it covers the
                // folder itself only.
                AddDirectorySecurity(sFullFolderPath, sUser, FileSystemRights.FullControl, AccessControlType.Allow);
                return true;
            }
            catch (Exception ex)
            {
                sMsg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Reads the folder's current rules, adds one rule and writes the whole set back; lookup or
        /// permission errors are thrown to the caller.
        /// </summary>
        public static void AddDirectorySecurity(String FileName, String Account, FileSystemRights Rights, AccessControlType ControlType)
        {
            DirectoryInfo info = new DirectoryInfo(FileName);
            DirectorySecurity dSecurity = info.GetAccessControl();
            dSecurity.AddAccessRule(new FileSystemAccessRule(Account, Rights, ControlType));
            info.SetAccessControl(dSecurity);
        }
        public static void RemoveDirectorySecurity(String FileName, String Account, FileSystemRights Rights, AccessControlType ControlType)
        {
            DirectoryInfo info = new DirectoryInfo(FileName);
            DirectorySecurity dSecurity = info.GetAccessControl();
            // RemoveAccessRule takes away the matching rights for this account and type from the
            // existing rules, then the set is written back.
            dSecurity.RemoveAccessRule(new FileSystemAccessRule(Account, Rights, ControlType));
            info.SetAccessControl(dSecurity);
        }
        public static Boolean GrantAccess(String fullPath)
        {
            // Nothing to do for a missing path, which counts as success; any exception while
            // reading or writing the rules gives false.
            if (!File.Exists(fullPath)) return true;
            DirectoryInfo info = new DirectoryInfo(fullPath);
            try
            {
                DirectorySecurity dSecurity = info.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(
                    WindowsIdentity.GetCurrent().User,
                    FileSystemRights.FullControl, InheritanceFlags.ContainerInherit |
                    InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit,
                    AccessControlType.Allow));
                Thread.Sleep(50);
                info.SetAccessControl(dSecurity); return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Replaces all attributes rather than adding one: "R" leaves only ReadOnly, "H" only
        /// Hidden, and any other value, such as "N", sets Normal, which clears ReadOnly before a
        /// delete.
        /// </summary>
        public static void SetFileAtribut(String fullPath, String sAtr)
        {
            if (!File.Exists(fullPath)) return;
            if (sAtr == "R")
            {
                FileAttributes curFile = File.GetAttributes(fullPath);
                File.SetAttributes(fullPath, FileAttributes.ReadOnly);
            }
            else if (sAtr == "H")
            {
                FileAttributes curFile = File.GetAttributes(fullPath);
                File.SetAttributes(fullPath, FileAttributes.Hidden);
            }
            else
            {
                FileAttributes curFile = File.GetAttributes(fullPath);
                File.SetAttributes(fullPath, FileAttributes.Normal);
            }
            Thread.Sleep(50);
        }


        public static void GetTemYear(Int32 iYear, String sTemRoot, out String sTem)
        {
            // Appends the last two digits of the year: 2024 with "ABC" gives "ABC24".
            sTem = sTemRoot + Right(iYear.ToString(), 2);
        }

        /// <summary>
        /// Extension method that keeps the last iMaxLength characters: "2024" with 2 gives "24".
        /// Null or empty gives "", and shorter text is returned unchanged.
        /// </summary>
        static public String Right(this String sValue, Int32 iMaxLength)
        {
            if (String.IsNullOrEmpty(sValue))
            {
                sValue = String.Empty;
            }
            else if (sValue.Length > iMaxLength)
            {
                sValue = sValue.Substring(sValue.Length - iMaxLength, iMaxLength);
            }

            return sValue;
        }

        /// <summary>
        /// Trims every string column in place and returns the same table; DBNull values are
        /// skipped, so they stay null.
        /// </summary>
        public static DataTable TrimAllStringField(DataTable dtt)
        {

            DataColumn[] stringColumns = dtt.Columns
                       .Cast<DataColumn>()
                       .Where(c => c.DataType == typeof(string))
                       .ToArray();

            foreach (DataRow dr in dtt.Rows)
            {
                foreach (DataColumn column in stringColumns)
                {
                    if (dr[column] != System.DBNull.Value)
                        dr.SetField(column, dr.Field<string>(column).Trim());
                }
            }
            return dtt;
        }
    }
}
