/*
 * Integration tests that run the data access code against the MAT and BLG databases that Database
 * points AppSettings at. Every test first selects its database through Database.Use, Mat, Blg or
 * PtiTables. Most then clear the rows they own, mostly keyed by test codes such as T1, insert
 * fixtures with plain SQL, and call the code under test. Error paths show message boxes, so those
 * calls go through Database.DismissDialogs, which closes and counts them.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace Lanraren.Tests
{
    /// <summary>
    /// The db collection makes xUnit run these classes one test at a time, which matters because
    /// they switch AppSettings.ConnectionString and clear shared tables.
    /// </summary>
    [Collection("db")]
    public class DatabaseTests
    {
        [Fact]
        public void BothDatabasesOpen()
        {
            Database.Use();
            string sMsg;
            // A result of 0 means both databases opened, and afterwards ConnectionString is left
            // on the MAT connection.
            Assert.Equal(0, CommonUtils.DbCheckOpenMatBlg(out sMsg));
            Assert.Equal(AppSettings.MatConnectionString, AppSettings.ConnectionString);
        }

        [Fact]
        public void WrongPasswordFailsWithItsMessage()
        {
            Database.Use();
            string sGood = AppSettings.BlgConnectionString;
            // Putting x right after Password= makes only the BLG password wrong, so MAT still
            // opens and the BLG check is the one that fails.
            AppSettings.BlgConnectionString = sGood.Replace("Password=", "Password=x");
            // Restoring the string in finally keeps a failed assertion from leaving BLG broken for
            // later tests.
            try
            {
                string sMsg = "";
                int iRet = 0;
                // The failed BLG open shows exactly one message box, and the watcher thread closes
                // it so the call can return.
                Assert.Equal(1, Database.DismissDialogs(() => iRet = CommonUtils.DbCheckOpenMatBlg(out sMsg)));
                Assert.Equal(-2, iRet);
                Assert.Equal("BLG Error open connection.. ?", sMsg);
            }
            finally { AppSettings.BlgConnectionString = sGood; }
        }
    }
}

namespace Lanraren.Tests
{
    [Collection("db")]
    public class DataAccessTests
    {
        [Fact]
        public void PtiTablesAreMissingUntilAlterPtiCreatesThem()
        {
            Database.Mat();
            Database.Exec("DROP TABLE IF EXISTS pti_barcod; DROP TABLE IF EXISTS pti_stavke; DROP TABLE IF EXISTS pti_stavke_arhiva");
            string sMsg;
            Assert.False(CommonUtils.DbCheckPtiTable("ALL", out sMsg));
            // With ALL, each missing table adds its own message, joined by " | " with a trailing
            // separator.
            Assert.Equal("Error no any table pti_barcod present ? | Error no any table pti_stavke present ? | Error no any table pti_stavke_arhiva present ? | ", sMsg);
            Assert.False(AutoInvoiceData.DataTableExist("dbo", "pti_stavke"));

            AutoInvoiceData.AddNewTablePtiBarcod();
            // ALL stays false until every table exists, while the check for pti_barcod alone
            // already passes.
            Assert.False(CommonUtils.DbCheckPtiTable("ALL", out sMsg));
            Assert.True(CommonUtils.DbCheckPtiTable("pti_barcod", out sMsg));
            AutoInvoiceData.AddNewTablePtiStavke();
            AutoInvoiceData.AddNewTablePtiStavkeArhiva();
            Assert.True(CommonUtils.DbCheckPtiTable("ALL", out sMsg));
            Assert.True(AutoInvoiceData.DataTableExist("dbo", "pti_stavke"));
        }

        [Fact]
        public void SettingsAreReadFromDbConfig()
        {
            Database.Mat();
            Database.Exec("DELETE FROM db_config WHERE conf_broj_blagajne = 'T1'");
            Database.Exec("INSERT INTO db_config (conf_broj_blagajne, conf_grupa, conf_podgrupa, conf_varijabla, conf_opis) VALUES ('T1', 'IMPORT', 'FGENPAR', 'TXT', 'abcdefgh'), ('T1', 'IMPORT', 'FGENPAR', 'NUM', '250'), ('T1', 'IMPORT', 'FGENPAR', 'BAD', '12x')");
            // A length of 4 cuts the stored "abcdefgh" down to "abcd".
            Assert.Equal("abcd", CommonUtils.GetDbString("T1", "IMPORT", "FGENPAR", "TXT", "", 4));
            // A missing key gives an empty string, not the "z" passed as the default.
            Assert.Equal("", CommonUtils.GetDbString("T1", "IMPORT", "FGENPAR", "NONE", "z", 10));
            // The stored 250 exceeds the range 0 to 100 and comes back as the upper bound 100, not
            // as the default.
            Assert.Equal(100, CommonUtils.GetDbInt("T1", "IMPORT", "FGENPAR", "NUM", 0, 100, 7));
            // "12x" does not parse, so the default 7 comes back, as it does for a missing key.
            Assert.Equal(7, CommonUtils.GetDbInt("T1", "IMPORT", "FGENPAR", "BAD", 0, 100, 7));
            Assert.Equal(7, CommonUtils.GetDbInt("T1", "IMPORT", "FGENPAR", "NONE", 0, 100, 7));
        }

        [Fact]
        public void TillsSortNumericallyAndDocumentHeadReadsDates()
        {
            Database.Blg();
            Database.Exec("DELETE FROM komunikacije; INSERT INTO komunikacije (sifra_blagajne, opis_blagajne) VALUES ('10', 'deset'), ('B', 'slovo'), ('2', 'dva')");
            DataTable dt = AutoInvoiceData.GetAllMkd();
            // Numeric codes sort by value, so 2 comes before 10, and the non-numeric B follows
            // them.
            Assert.Equal(new[] { "2", "10", "B" }, new[] { dt.Rows[0][0], dt.Rows[1][0], dt.Rows[2][0] });

            Database.Exec("DELETE FROM glava_dokumenta WHERE sifra_blagajne = 'T1'");
            Database.Exec("INSERT INTO glava_dokumenta (sifra_blagajne, broj_ulaza, datum_promjene, vrijeme, vri_maloprodaje, naziv_partnera) VALUES ('T1', 'IRP1', '2024-03-05', '14:05:09', 125.5, 'Kupac'), ('T1', 'IRP1', '2024-03-06', '10:00:00', 1, 'Drugi')");
            // Two heads share the number IRP1 for T1, but only the Kupac row comes back, with its
            // date as dd.MM.yyyy and its time as HH:mm:ss.
            DataTable vh = AutoInvoiceData.XDbGetVelHead("IRP1", "T1");
            Assert.Equal(1, vh.Rows.Count);
            Assert.Equal("Kupac", vh.Rows[0]["naziv_partnera"]);
            Assert.Equal("05.03.2024", vh.Rows[0]["dat_promjene"].ToString().Trim());
            Assert.Equal("14:05:09", vh.Rows[0]["vrijeme_rac"].ToString().Trim());
            Assert.Equal(125.5m, (decimal)vh.Rows[0]["vri_maloprodaje"]);
        }

        [Fact]
        public void BraceletTotalsAddUpPrepaidAndConsumed()
        {
            Database.PtiTables();
            Database.Exec("DELETE FROM pti_stavke");
            // N7 has a TUP prepaid row of 50 and consumed 3 × 10.8 = 32.4. Its second PIC row,
            // with aktivna -1, is not counted. N8's only TUP row carries ean_upc ZATVARANJE and is
            // expected to add nothing to predujam.
            Database.Exec("INSERT INTO pti_stavke (stol, datum_promjene, vrijeme, sif_gr, ean_upc, kolicina, prodajna, dnevni, aktivna, ima_normativ) VALUES " +
                "('N7', '2024-03-05', '10:00', 'TUP', '', 1, 50, '', 0, ''), ('N7', '2024-03-05', '10:05', 'PIC', '', 3, 10.8, '', 0, ''), " +
                "('N7', '2024-03-05', '10:06', 'PIC', '', 1, 99, '', -1, ''), ('N8', '2024-03-05', '11:00', 'TUP', 'ZATVARANJE', 1, 20, '', 0, '')");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable dta;
            // Empty filters and mode 0 give one result row per stol from the rows inserted above.
            Assert.True(PtiDataAccess.GetPtiNarukvice(sh, out dta, "", "", "", "", 0));
            sh.CloseConnection();
            Assert.Equal(2, dta.Rows.Count);
            Assert.Equal("N7", dta.Rows[0]["stol"]);
            Assert.Equal(50m, (decimal)dta.Rows[0]["predujam"]);
            Assert.Equal(32.4m, (decimal)dta.Rows[0]["prodajna"]);
            // razlika is predujam minus prodajna: 50 − 32.4 = 17.6.
            Assert.Equal(17.6m, (decimal)dta.Rows[0]["razlika"]);
            Assert.Equal(new System.DateTime(2024, 3, 5), (System.DateTime)dta.Rows[0]["datum_promjene"]);
            Assert.Equal(0m, (decimal)dta.Rows[1]["predujam"]);
        }

        [Fact]
        public void PrepaidArchiveViewListsClosedBraceletsWithSpending()
        {
            Database.PtiTables();
            Database.Exec("DELETE FROM pti_stavke_arhiva");
            Database.Exec("INSERT INTO pti_stavke_arhiva (stol, datum_promjene, vrijeme, izlaz_datum_promjene, izlaz_broj_racuna, sif_gr, ean_upc, kolicina, prodajna, dnevni, aktivna, ima_normativ) VALUES " +
                "('N7', '2024-03-05', '10:00', '2024-03-05', 'R1', 'TUP', '', 1, 50, '', 0, ''), ('N7', '2024-03-05', '10:05', '2024-03-05', 'R1', 'PIC', '', 2, 10, '', 0, ''), " +
                "('N8', '2024-03-05', '11:00', '2024-03-05', 'R2', 'TUP', '', 1, 0, '', 0, '')");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable dta;
            // Mode 11 with a yyyyMMdd range lists the archived rows inserted above. N8, with zero
            // prepaid and nothing consumed, is left out.
            Assert.True(PtiDataAccess.GetPtiNarukvice(sh, out dta, "20240301", "20240331", "", "", 11));
            sh.CloseConnection();
            Assert.Equal(1, dta.Rows.Count);
            Assert.Equal("N7", dta.Rows[0]["stol"]);
            // razlika is the 50 prepaid less the 2 × 10 consumed, which gives 30.
            Assert.Equal(30m, (decimal)dta.Rows[0]["razlika"]);
        }

        [Fact]
        public void ArchivingALostBraceletStampsItsLostNumber()
        {
            Database.PtiTables();
            Database.Exec("DELETE FROM pti_stavke; DELETE FROM pti_stavke_arhiva");
            Database.Exec("INSERT INTO pti_stavke (stol, datum_promjene, vrijeme, izlaz_broj_racuna, sif_gr, ean_upc, kolicina, prodajna, dnevni, aktivna, ima_normativ) VALUES " +
                "('N9', '2024-03-05', '10:00', 'R5', 'TUP', '', 1, 20, '', 0, '')");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            // N9's R5 row moves to the archive with izlaz_broj_racuna overwritten by IZG-77, and
            // the two checks below confirm both halves of the move.
            Assert.True(PtiDataAccess.PtiStavkeAktivneArhiviraj(sh, "N9", "R5", "IZG-77", 0));
            sh.CloseConnection();
            Assert.Equal("IZG-77", Database.Value("SELECT izlaz_broj_racuna FROM pti_stavke_arhiva WHERE stol = 'N9'"));
            Assert.Equal("0", Database.Value("SELECT COUNT(*) FROM pti_stavke"));
        }

        [Fact]
        public void RefundReportNamesItsColumnsAsWritten()
        {
            Database.PtiTables();
            Database.Exec("DELETE FROM pti_stavke");
            Database.Exec("INSERT INTO pti_stavke (stol, datum_promjene, vrijeme, sif_gr, sifra_nacina_placanja, ean_upc, kolicina, prodajna, dnevni, aktivna, ima_normativ) VALUES " +
                "('N7', '2024-03-05', '10:00', 'TUP', 'GOT', '', 1, 50, '', 0, ''), ('N7', '2024-03-05', '10:01', 'TUP', 'KAR', '', 1, 20, '', 0, ''), ('N7', '2024-03-05', '10:05', 'PIC', 'NAR', '', 3, 10, '', 0, '')");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable dta;
            Assert.True(PtiDataAccess.GetPredujamPovrat(sh, out dta, "", "", "", 0));
            sh.CloseConnection();
            // The column names are compared exactly, mixed case included.
            Assert.Equal(new[] { "predUkup", "predGot", "predKar", "IznosPot", "Razlika" }, dta.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // predUkup adds the GOT and KAR prepaid rows, 50 + 20 = 70. IznosPot is the consumed 3
            // × 10 = 30, and Razlika is 70 − 30 = 40.
            Assert.Equal(new object[] { 70m, 50m, 20m, 30m, 40m }, dta.Rows[0].ItemArray);
        }

        [Fact]
        public void TillPickedInTheComboListsItsQueueDespiteTheTrailingBlank()
        {
            Database.Blg();
            Database.Exec("DELETE FROM fakt_wait WHERE sifra_blagajne IN ('4', 'T1')");
            Database.Exec("INSERT INTO fakt_wait (sifra_blagajne, broj_ulaza, status) VALUES ('4', 'IRP7', 'A'), ('T1', 'IRP8', 'A')");
            // "4 " with its trailing blank must still match the code 4 and leave out the T1 row.
            DataTable dt = AutoInvoiceData.GetFaktureWait("4 ", true);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("IRP7", dt.Rows[0]["broj_ulaza"]);
        }

        [Fact]
        public void DeletingAQueuedInvoiceRollsBackWhenTheRowIsGone()
        {
            Database.Blg();
            Database.Exec("DELETE FROM fakt_wait WHERE sifra_blagajne = 'T1'; DELETE FROM fakt_log WHERE sifra_blagajne = 'T1'");
            Database.Exec("INSERT INTO fakt_wait (sifra_blagajne, broj_ulaza) VALUES ('T1', 'IRP9')");
            Database.Exec("INSERT INTO fakt_log (sifra_blagajne, broj_ulaza, status) VALUES ('T1', 'IRP9', 'I')");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            string sId = sh.ExecuteToString("SELECT id FROM fakt_wait WHERE sifra_blagajne = 'T1'", CommandType.Text);
            sh.CloseConnection();
            string sRet;

            // An id with no fakt_wait row makes the call fail, and the fakt_log row is still there
            // afterwards, so no part of the delete is kept.
            Assert.False(AutoInvoiceData.ObrisiFakturuWait("T1", "IRP9", "999999", out sRet));
            Assert.Equal("Error delete stavka fakture (IRP9) ?", sRet);
            Assert.Equal("1", Count("fakt_log"));

            // With the real id, both the queue row and its fakt_log row go; sId and sRet go into
            // the failure text if the call fails.
            Assert.True(AutoInvoiceData.ObrisiFakturuWait("T1", "IRP9", sId, out sRet), sId + "/" + sRet);
            Assert.Equal("0", Count("fakt_wait"));
            Assert.Equal("0", Count("fakt_log"));
        }

        [Fact]
        public void DateUpdateTouchesOnlyTheBraceletsOfTheRowsGiven()
        {
            Database.PtiTables();
            Database.Exec("DELETE FROM pti_stavke");
            Database.Exec("INSERT INTO pti_stavke (stol, datum_promjene, vrijeme, sif_gr, ean_upc, kolicina, prodajna, dnevni, aktivna, ima_normativ) VALUES " +
                "('N1', '2024-03-05', '10:00', 'TUP', '', 1, 50, '', 0, ''), ('N2', '2024-03-05', '11:00', 'TUP', '', 1, 20, '', 0, '')");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable dta;
            Assert.True(PtiDataAccess.GetDatumPtiStavke(sh, out dta));
            // RemoveAt takes the N2 row out of the DataTable instead of marking it Deleted, so the
            // update below sends nothing for it and N2 keeps 20240305.
            dta.Rows.RemoveAt(1);
            Assert.True(PtiDataAccess.UpdateDatumPtiStavke(sh, dta));
            sh.CloseConnection();
            Assert.Equal("N1", Database.Value("SELECT stol FROM pti_stavke WHERE datum_promjene = '" + System.DateTime.Today.ToString("yyyyMMdd") + "'"));
            Assert.Equal("N2", Database.Value("SELECT stol FROM pti_stavke WHERE datum_promjene = '20240305'"));
        }

        [Fact]
        public void ZakRangeOfATillRunsFromItsLowestToItsHighestNumber()
        {
            Database.Mat();
            Database.Exec("DELETE FROM glava_dokumenta WHERE sifra_blagajne = 'T4'");
            // The ZAK numbers are inserted out of order, and an IRP number falls within the same
            // dates, to show that only ZAK numbers count and that they are ranked by value.
            Database.Exec("INSERT INTO glava_dokumenta (sifra_blagajne, broj_ulaza, datum_promjene) VALUES " +
                "('T4', 'ZAK260000002', '2026-03-02'), ('T4', 'ZAK260000001', '2026-03-01'), ('T4', 'ZAK260000003', '2026-03-03'), ('T4', 'IRP260000009', '2026-03-02')");
            string sOd, sDo, sMsg;
            // Dates go in as dd.MM.yyyy, and the outputs are the lowest and highest ZAK numbers.
            Assert.True(CommonUtils.GetBlgZeFromDate("T4", "01.03.2026", "31.03.2026", out sOd, out sDo, out sMsg));
            Assert.Equal("ZAK260000001", sOd);
            Assert.Equal("ZAK260000003", sDo);
        }

        [Fact]
        public void ParametersOfAFailedCommandServeAgainAndOneThatCannotBeAttachedStopsTheCommand()
        {
            Database.Mat();
            Database.Exec("DELETE FROM db_config WHERE conf_broj_blagajne = 'T2'");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            string sSql = "INSERT INTO db_config (conf_broj_blagajne, conf_opis) VALUES (@b, @o)";
            // An empty value is sent as NULL, which conf_opis refuses.
            SqlParameter pB = new SqlParameter("@b", "T2"), pO = new SqlParameter("@o", "");
            // The failed insert returns 0 and shows one message box. It must leave pB and pO free,
            // since the next call reuses them.
            Assert.Equal(1, Database.DismissDialogs(() => Assert.Equal(0, sh.ExecuteNonQuery(sSql, CommandType.Text, pB, pO))));
            pO.Value = "x";
            // Reusing both parameters with a non-empty value now inserts one row.
            Assert.Equal(1, sh.ExecuteNonQuery(sSql, CommandType.Text, pB, pO));

            SqlParameter pOwned = new SqlParameter("@o", "y");
            // Adding pOwned to another SqlCommand ties it to that command's collection, and
            // SqlClient refuses to add a parameter that already belongs to another collection.
            new SqlCommand().Parameters.Add(pOwned);
            // The command then does not run at all: it returns 0, shows one message box, and pB is
            // not inserted a second time.
            Assert.Equal(1, Database.DismissDialogs(() => Assert.Equal(0, sh.ExecuteNonQuery("INSERT INTO db_config (conf_broj_blagajne) VALUES (@b)", CommandType.Text, pB, pOwned))));
            sh.CloseConnection();
            Assert.Equal("1", Database.Value("SELECT COUNT(*) FROM db_config WHERE conf_broj_blagajne = 'T2'"));
        }

        [Fact]
        public void ATransactionEndedWithItsConnectionDoesNotBlockTheNextOne()
        {
            Database.Mat();
            Database.Exec("DELETE FROM db_config WHERE conf_broj_blagajne = 'T3'");
            SqlHelper sh = new SqlHelper();
            // A transaction's connection is closed twice, once by CloseConnection and once by
            // Connection.Close before CommitTransaction. Together these steps show exactly one
            // message box, and the third transaction must still commit its insert.
            Assert.Equal(1, Database.DismissDialogs(() =>
            {
                sh.OpenConnection();
                sh.BeginTransaction();
                sh.CloseConnection();
                sh.OpenConnection();
                sh.BeginTransaction();
                sh.Connection.Close();
                sh.CommitTransaction();
                sh.OpenConnection();
                sh.BeginTransaction();
                Assert.Equal(1, sh.ExecuteNonQuery("INSERT INTO db_config (conf_broj_blagajne) VALUES ('T3')", CommandType.Text));
                sh.CommitTransaction();
                sh.CloseConnection();
            }));
            Assert.Equal("1", Database.Value("SELECT COUNT(*) FROM db_config WHERE conf_broj_blagajne = 'T3'"));
        }

        /// <summary>
        /// Counts only T1 rows, since other codes may hold rows that the test does not own.
        /// </summary>
        static string Count(string sTable)
        {
            return Database.Value("SELECT COUNT(*) FROM " + sTable + " WHERE sifra_blagajne = 'T1'");
        }
    }
}
