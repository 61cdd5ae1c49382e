/*
 * Static data-access and formatting helpers for automatic recurring invoicing. Every query is
 * built as SQL text: string values are quoted through SqlText, and ids and amounts go through
 * SqlNumber or SqlDecimal. Each method creates its own SqlHelper and opens and closes a connection
 * around its work. Multi-step writes (registering a document for auto-invoicing, editing or
 * deleting a queue entry, generating the next invoice) run inside one transaction, which is
 * committed only when every step affected at least one row and rolled back otherwise. The
 * fakt_wait queue links them: SetCheckFaktureWait adds rows with status 'A', UpdateStatus marks
 * them '@', GetSveTekuceFaktWait lists '@' rows that are due, and GenerateNextIfNot copies a due
 * document under a new IRP number. Alongside these sit helpers that spell amounts in words,
 * compare dates, keep the active register code in the current user's registry hive, and create
 * three pti_ tables.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;


namespace Lanraren
{
    /// <summary>
    /// The class holds no fields or instance state, so every call is independent and the only thing
    /// shared between calls is the database and the registry key.
    /// </summary>
    public class AutoInvoiceData
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside the '...' literal it is concatenated
        /// into; for example it's becomes it''s. A null input becomes an empty string, so the query
        /// compares against '' instead of failing. Every string value placed between quotes in this
        /// class passes through here, except the fixed constants and formatted dates.
        /// </summary>
        private static string SqlText(string sVal)
        {
            return sVal == null ? string.Empty : sVal.Replace("'", "''");
        }

        /// <summary>
        /// Parses the text as a 64-bit integer and writes it back, so only digits and an optional
        /// sign reach the query. Text that does not parse ("12a", an empty string or null) becomes
        /// the literal NULL. A condition such as "id = NULL" matches no row under SQL Server's
        /// default ANSI_NULLS behaviour, so an unparsable id leads to zero affected rows, which the
        /// callers treat as failure.
        /// </summary>
        private static string SqlNumber(string sVal)
        {
            long nVal;
            return long.TryParse(sVal, out nVal) ? nVal.ToString() : "NULL";
        }

        /// <summary>
        /// Trims the text and turns a comma into a point before parsing with the invariant culture,
        /// so both "1234,50" and "1234.50" become the decimal 1234.50. That decimal is written back
        /// as "1234.50" with a point, whatever the machine's culture. Null, empty or unparsable
        /// text yields the unquoted literal NULL. Text holding both a grouping separator and a
        /// decimal comma, such as "1.234,50", becomes "1.234.50", which does not parse, so it also
        /// ends as NULL.
        /// </summary>
        private static string SqlDecimal(string sVal)
        {
            decimal dVal;
            string sNum = sVal == null ? string.Empty : sVal.Trim().Replace(',', '.');
            return decimal.TryParse(sNum, NumberStyles.Float, CultureInfo.InvariantCulture, out dVal) ? dVal.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        #region OPERATIONS FOR JUST A TEMPORRY//

        /// <summary>
        /// Asks INFORMATION_SCHEMA.TABLES whether a table with this schema and name exists; the
        /// query returns the scalar 1 or 0. The method returns true only when the returned text is
        /// exactly "1", so any other result, including an empty one, counts as "not there". Use it
        /// before the AddNewTable methods below, because a CREATE TABLE for an existing table
        /// fails.
        /// </summary>
        public static bool DataTableExist(string sShema, string sTable)
        {
            bool bRet = false;
            SqlHelper sqlH = new SqlHelper();
            string szQ = "IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA='" + SqlText(sShema) + "' AND TABLE_NAME='" + SqlText(sTable) + "') SELECT 1 ELSE SELECT 0";
            sqlH.OpenConnection();
            string szResult = sqlH.ExecuteToString(szQ, CommandType.Text);
            sqlH.CloseConnection();
            // The comparison is against the string form of the scalar, so this depends on
            // ExecuteToString returning the value's text.
            if (szResult == "1")
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Builds and runs a CREATE TABLE for dbo.pti_barcod inside a transaction, then commits. It
        /// does not check for the table first, so the caller must make sure it is absent (see
        /// DataTableExist).
        /// </summary>
        public static void AddNewTablePtiBarcod()
        {
            SqlHelper sqlH = new SqlHelper();
            // The opening text has no newline, so the first column follows the parenthesis
            // directly. Each AppendLine then ends a column definition with a line break, which SQL
            // Server treats as ordinary whitespace.
            StringBuilder sb = new StringBuilder("CREATE TABLE [dbo].[pti_barcod] (");
            // The id column is a bigint identity starting at 1 and stepping by 1, so the database
            // numbers rows on insert and no caller supplies id.
            sb.AppendLine("id bigint IDENTITY(1, 1) NOT NULL,");
            // Every text column is NOT NULL with an empty-string default and a case- and
            // accent-insensitive Latin1 collation, so an insert that omits a text column stores ''
            // and never NULL.
            sb.AppendLine("sifra_blagajne nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_pom nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("int_ean78 int DEFAULT 0987654 NOT NULL,");
            // datum_promjene is the only nullable column here; all numeric columns default to 0
            // and are NOT NULL.
            sb.AppendLine("datum_promjene datetime NULL,");
            sb.AppendLine("int_1 int DEFAULT 0 NOT NULL,");
            sb.AppendLine("iznos_1 decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("note nvarchar(60) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_operatera nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("opis_operatera nvarchar(64) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("status nvarchar(1) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            // The clustered primary key on id orders the stored rows by identity value. The
            // constraint name must be unique in the database, which is why each table builds its
            // own PK_ name.
            sb.AppendLine("CONSTRAINT[PK_pti_barcod] PRIMARY KEY CLUSTERED([id])");
            sb.AppendLine(") ON [PRIMARY]");
            // The statement runs and is committed on one connection, and the connection is closed
            // after the commit.
            sqlH.OpenConnection();
            sqlH.BeginTransaction();
            sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text);
            sqlH.CommitTransaction();
            sqlH.CloseConnection();
        }

        /// <summary>
        /// Creates dbo.pti_stavke with the same open, transaction, execute, commit, close sequence
        /// as pti_barcod. Its column list matches AddNewTablePtiStavkeArhiva exactly; only the
        /// table and constraint names differ. A column added to one list and not the other leaves
        /// the two tables with different shapes.
        /// </summary>
        public static void AddNewTablePtiStavke()
        {
            SqlHelper sqlH = new SqlHelper();
            StringBuilder sb = new StringBuilder("CREATE TABLE [dbo].[pti_stavke] (");
            sb.AppendLine("id bigint IDENTITY(1, 1) NOT NULL,");
            // Text widths are fixed here (for example 14 for sifra_robe and 32 for roba), so
            // longer values written later are rejected by SQL Server instead of being stored.
            sb.AppendLine("sifra_robe nvarchar(14) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("roba nvarchar(32) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("ean_upc nvarchar(16) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("broj_ulaza nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("datum_promjene datetime NULL,");
            sb.AppendLine("sifra_objekta nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_mjesta_troska nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_cjenika nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("tip_robe nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_blagajne nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("broj_racuna nvarchar(22) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_partnera nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_operatera nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("dnevnik_knjizenja int DEFAULT 0 NOT NULL,");
            // Quantities and all monetary or percentage columns use decimal(18, 5): up to 13
            // digits before the point and 5 after.
            sb.AppendLine("kolicina decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("jedinica_mjere nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("broj_decimala int DEFAULT 0 NOT NULL,");
            sb.AppendLine("tarifa nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("tarifna_grupa nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("postotak decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("porezna_osnovica decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("posto_poreza decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("posto_potrosnje decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("prodajna decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("cijena_dva decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("cijena_popusta decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("knjizio nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("prioritet_popusta int DEFAULT 0 NOT NULL,");
            sb.AppendLine("sifra_nacina_placanja nvarchar(40) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_vraste_poreza nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("tip_racuna nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("dnevni nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("ima_normativ nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("aktivna int DEFAULT 0 NOT NULL,");
            sb.AppendLine("mj_boniranja nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("vrijeme nvarchar(16) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("ps nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("plu nvarchar(14) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("cijena_pr decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("stol nvarchar(22) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_pod nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_gr nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_nac_gru nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("opis_popusta nvarchar(32) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_nom int DEFAULT 0 NOT NULL,");
            sb.AppendLine("indikator_art nvarchar(3) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            // The izlaz_ columns form a second group of date, time, register, price list, document
            // number, daily, entry and operator values, held beside the primary ones in the same
            // row.
            sb.AppendLine("izlaz_datum_promjene datetime NULL,");
            sb.AppendLine("izlaz_vrijeme nvarchar(16) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_sifra_blagajne nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_sifra_cjenika nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_broj_racuna nvarchar(22) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_dnevni nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_broj_ulaza nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_operater_id nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_operater_ime nvarchar(25) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            // The primary key constraint is PK_pti_stavke here and PK_pti_stavke_arhiva in the
            // archive table, so both can exist side by side.
            sb.AppendLine("CONSTRAINT[PK_pti_stavke] PRIMARY KEY CLUSTERED([id])");
            sb.AppendLine(") ON [PRIMARY]");
            sqlH.OpenConnection();
            sqlH.BeginTransaction();
            sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text);
            sqlH.CommitTransaction();
            sqlH.CloseConnection();
        }

        /// <summary>
        /// Creates dbo.pti_stavke_arhiva with exactly the column list of pti_stavke, so a row of
        /// one table fits the other column for column.
        /// </summary>
        public static void AddNewTablePtiStavkeArhiva()
        {
            SqlHelper sqlH = new SqlHelper();
            StringBuilder sb = new StringBuilder("CREATE TABLE [dbo].[pti_stavke_arhiva] (");
            sb.AppendLine("id bigint IDENTITY(1, 1) NOT NULL,");
            sb.AppendLine("sifra_robe nvarchar(14) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("roba nvarchar(32) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("ean_upc nvarchar(16) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("broj_ulaza nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("datum_promjene datetime NULL,");
            sb.AppendLine("sifra_objekta nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_mjesta_troska nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_cjenika nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("tip_robe nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_blagajne nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("broj_racuna nvarchar(22) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_partnera nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_operatera nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("dnevnik_knjizenja int DEFAULT 0 NOT NULL,");
            sb.AppendLine("kolicina decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("jedinica_mjere nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("broj_decimala int DEFAULT 0 NOT NULL,");
            sb.AppendLine("tarifa nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("tarifna_grupa nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("postotak decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("porezna_osnovica decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("posto_poreza decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("posto_potrosnje decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("prodajna decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("cijena_dva decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("cijena_popusta decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("knjizio nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("prioritet_popusta int DEFAULT 0 NOT NULL,");
            sb.AppendLine("sifra_nacina_placanja nvarchar(40) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sifra_vraste_poreza nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("tip_racuna nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("dnevni nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("ima_normativ nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("aktivna int DEFAULT 0 NOT NULL,");
            sb.AppendLine("mj_boniranja nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("vrijeme nvarchar(16) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("ps nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("plu nvarchar(14) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("cijena_pr decimal(18, 5) DEFAULT 0 NOT NULL,");
            sb.AppendLine("stol nvarchar(22) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_pod nvarchar(5) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_gr nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_nac_gru nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("opis_popusta nvarchar(32) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("sif_nom int DEFAULT 0 NOT NULL,");
            sb.AppendLine("indikator_art nvarchar(3) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_datum_promjene datetime NULL,");
            sb.AppendLine("izlaz_vrijeme nvarchar(16) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_sifra_blagajne nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_sifra_cjenika nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_broj_racuna nvarchar(22) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_dnevni nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_broj_ulaza nvarchar(20) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_operater_id nvarchar(10) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            sb.AppendLine("izlaz_operater_ime nvarchar(25) COLLATE SQL_Latin1_General_CP1_CI_AS DEFAULT '' NOT NULL,");
            // The constraint name differs from the live table's; otherwise the two CREATE
            // statements would collide on it.
            sb.AppendLine("CONSTRAINT[PK_pti_stavke_arhiva] PRIMARY KEY CLUSTERED([id])");
            sb.AppendLine(") ON [PRIMARY]");
            sqlH.OpenConnection();
            sqlH.BeginTransaction();
            sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text);
            sqlH.CommitTransaction();
            sqlH.CloseConnection();
        }
        
        #endregion//

        /// <summary>
        /// Spells an amount in words as "PLATITI: &lt;whole part&gt; Kn  &lt;two-digit fraction&gt;
        /// Lipa", using NumberToWords for both parts. Trace for 1234.5: round to 1234.5, format as
        /// "1234.5", split into "1234" and "5", pad the fraction to "50". The result is "PLATITI:
        /// jedan tisuća dva sto i trideset-četiri Kn  pedeset Lipa". Parse failures put an error
        /// phrase into that part instead of words.
        /// </summary>
        public static string Br_SlovaKn(decimal dValueDec)
        {
            string szRet = string.Empty;
            string szTKn, szTLp;
            string szKn = szRet;
            szTLp = szRet;
            szTKn = szRet;
            // The decimal is converted to double for rounding and formatting; the largest accepted
            // value, 999999999999.99, has 14 significant digits and fits a double's precision.
            double dValue = (double)dValueDec;
            // Exactly zero takes a fixed text with its own spacing ("PLATITI   nula Kn    nula
            // Lipa") instead of the normal "PLATITI: ..." layout.
            if (dValue == 0)
            {
                return string.Format("{0}   nula {1}    nula {2}", "PLATITI", "Kn", "Lipa");
            }
            // Amounts above the limit return an error text in the same three-part layout. Negative
            // amounts pass this check and are spelled with a "minus" prefix on the whole part.
            if (dValue > 999999999999.99)
            {
                return string.Format("{0}   Error prevelik iznos: max=999999999999.99 {1}    error {2}", "PLATITI", "Kn", "Lipa");
            }
            // Double.ToString uses the current culture, so a decimal comma is first turned into a
            // point and the text is then split on it. For example, 12.345 rounds to 12.35, which
            // gives ["12", "35"]; 15.0 formats as "15", which gives a single element.
            string[] sValInArr = Math.Round(dValue, 2).ToString().Replace(',', '.').Trim().Split('.');
            // A whole amount produces no fractional element, so the fraction is "0" and is spelled
            // "nula Lipa".
            if (sValInArr.Count() < 2)
            {
                szKn = "0";
            }
            else
            {
                // ToString drops trailing zeros, so 12.5 yields the fraction "5". Padding on the
                // right turns it into "50", which makes it fifty lipa rather than five. Despite
                // its name, szKn holds the lipa digits.
                szKn = sValInArr[1].PadRight(2, '0');
            }
            string szVal = sValInArr[0];
            long nVal = 0;
            // The whole-part text parses as a long, including a leading minus; -12.5 gives -12,
            // which is spelled "minus dvanaest", while the fraction "5" stays positive and becomes
            // "pedeset".
            if (long.TryParse(szVal, out nVal))
            {
                szTKn = NumberToWords(nVal) + " Kn  ";
            }
            else
            {
                szTKn = "Error parse iznos u kunama ";
            }
            // nVal is reset before reuse; TryParse overwrites it anyway, and on failure the else
            // branch ignores it.
            nVal = 0;
            if (long.TryParse(szKn, out nVal))
            {
                szTLp = NumberToWords(nVal) + " Lipa";
            }
            else
            {
                szTLp = "Error parse iznos u lipama ";
            }
            // Both parts always appear, even when one holds an error phrase, so callers get a
            // single string and cannot tell failure from success except by its text.
            return "PLATITI: " + szTKn + szTLp;
        }
        /// <summary>
        /// Recursively spells a whole number in Croatian words. It peels off billions, millions,
        /// thousands and hundreds in that order; each count is spelled by a recursive call followed
        /// by a fixed scale word with a trailing space. What remains below 100 comes from the two
        /// lookup tables, joined with "i " when anything precedes it. Example: 2005 gives "dva" + "
        /// tisuća " with 5 left over, and the join makes "dva tisuća i pet". The scale words are
        /// used unchanged for every count.
        /// </summary>
        public static string NumberToWords(long number)
        {
            // Zero is handled only at the top; recursive calls are made only with counts greater
            // than zero, so "nula" never appears inside a longer number.
            if (number == 0)
            {
                return "nula";
            }
            // Negative input is spelled as "minus " plus the words for its absolute value, so -7
            // gives "minus sedam".
            if (number < 0)
            {
                return "minus " + NumberToWords(Math.Abs(number));
            }
            string words = "";
            // Integer division tests whether a scale is present, and the recursive call spells its
            // count (0 to 999 for thousands and millions, larger for billions). The modulo then
            // keeps only the remainder for the smaller scales.
            if ((number / 1000000000) > 0)
            {
                words += NumberToWords(number / 1000000000) + " miliardi ";
                number %= 1000000000;
            }
            if ((number / 1000000) > 0)
            {
                words += NumberToWords(number / 1000000) + " miliona ";
                number %= 1000000;
            }
            if ((number / 1000) > 0)
            {
                words += NumberToWords(number / 1000) + " tisuća ";
                number %= 1000;
            }
            // The hundreds count is a single digit, so 300 gives "tri sto ". When nothing below
            // 100 follows, the trailing space stays in the result.
            if ((number / 100) > 0)
            {
                words += NumberToWords(number / 100) + " sto ";
                number %= 100;
            }
            if (number > 0)
            {
                // The "i " joiner is added only when a larger scale was already written. So 1005
                // gives "jedan tisuća i pet" and 105 gives "jedan sto i pet", while 5 alone gives
                // just "pet".
                if (words != "")
                {
                    words += "i ";
                }
                // unitsMap covers 0 to 19 directly by index, and tensMap is indexed by the tens
                // digit. Both arrays are rebuilt on each call that reaches this branch.
                string[] unitsMap = new string[] { "nula", "jedan", "dva", "tri", "četiri", "pet", "šest", "sedam", "osam", "devet", "deset", "jedanaest", "dvanaest", "trinaest", "četrnaest", "petnaest", "šesnaest", "sedamnaest", "osamnaest", "devetnaest" };
                string[] tensMap = new string[] { "nula", "deset", "dvadeset", "trideset", "četrdeset", "pedeset", "šezdeset", "sedamdeset", "osamdeset", "devedeset" };
                // Values 1 to 19 have their own words, so they are looked up directly instead of
                // being split into tens and units.
                if (number < 20)
                {
                    words += unitsMap[number];
                }
                else
                {
                    // For 20 to 99 the tens word is written and, when the units digit is nonzero,
                    // joined with a hyphen. 47 gives "četrdeset-sedam", while 40 stays
                    // "četrdeset".
                    words += tensMap[number / 10];
                    if ((number % 10) > 0)
                    {
                        words = words + "-" + unitsMap[number % 10];
                    }
                }
            }
            return words;
        }


        #region DateHelper //
        /// <summary>
        /// Compares only year and month, so any two moments in the same calendar month match,
        /// whatever their day and time.
        /// </summary>
        public static bool DateSameMonth(DateTime dtLeft, DateTime dtRight)
        {
            if (!(dtLeft.Year == dtRight.Year)) { return false; }
            if (!(dtLeft.Month == dtRight.Month)) { return false; }
            return true;
        }

        /// <summary>
        /// True when both values fall on the same calendar day; the time of day is ignored.
        /// </summary>
        public static bool DateSame(DateTime dtLeft, DateTime dtRight)
        {
            if ((dtLeft.Year == dtRight.Year) && (dtLeft.Month == dtRight.Month) && (dtLeft.Day == dtRight.Day)) { return true; }
            return false;
        }

        /// <summary>
        /// The same calendar day counts as "same or less" even when the left time is later: 18:00
        /// against 09:00 on one day is true. On different days the full DateTime comparison
        /// decides, so any earlier day is true and any later day is false.
        /// </summary>
        public static bool DateSameOrLess(DateTime dtLeft, DateTime dtRight)
        {
            if ((dtLeft.Year == dtRight.Year) && (dtLeft.Month == dtRight.Month) && (dtLeft.Day == dtRight.Day)) { return true; }
            if (dtLeft < dtRight) { return true; }
            return false;
        }

        /// <summary>
        /// Compares by year first and then by month, ignoring day and time. A left value in
        /// December and a right value in January of the following year is true, and the same month
        /// in the same year is also true.
        /// </summary>
        public static bool DateLeftMonthSameOrLess(DateTime dtLeft, DateTime dtRight)
        {
            if (dtLeft.Year > dtRight.Year) { return false; }
            if (dtLeft.Year < dtRight.Year) { return true; }
            if (dtLeft.Year == dtRight.Year)
            {
                if (dtLeft.Month > dtRight.Month) { return false; }
                else { return true; }
            }

            return false;
        }
        #endregion DateHelper//

        /// <summary>
        /// Reads the opis_ps name of the business entity with the given sifra_ps. When no row is
        /// found it returns a fixed sentence saying that no active firm was found, so callers
        /// always get a string and must compare texts to detect the missing case.
        /// </summary>
        public static string GetPsNaziv(string sPs)
        {
            string sRet = string.Empty;
            SqlHelper sqlH = new SqlHelper();
            DataTable dt = new DataTable();
            string szQ = "SELECT TOP 1 sifra_ps, opis_ps FROM dbo.poslovni_sub WHERE sifra_ps = '" + SqlText(sPs) + "'";
            sqlH.OpenConnection();
            dt = sqlH.ExecuteDataTable(szQ, CommandType.Text);
            sqlH.CloseConnection();
            if (dt == null || dt.Rows.Count == 0)
            {
                sRet = "Nije pronađena aktivna firma koja vrši automatsko fakturiranje";
            }
            else
            {
                // Only the first row is read, and its text is trimmed of the padding that
                // fixed-width columns can carry.
                sRet = dt.Rows[0]["opis_ps"].ToString().Trim();
            }
            return sRet;
        }

        /// <summary>
        /// Returns all queue rows (fakt_wait) of one register. With bCheckedPartner they are
        /// grouped by status and partner name, oldest change first; without it they are newest
        /// first and then by partner name.
        /// </summary>
        public static DataTable GetFaktureWait(string sMkd, bool bCheckedPartner)
        {
            string szQ = string.Empty;
            if (bCheckedPartner)
            {
                szQ = "SELECT * FROM dbo.fakt_wait WHERE sifra_blagajne = '" + SqlText(sMkd) + "' ORDER BY status, naziv_partnera, datum_promjene";
            }
            else
            {
                szQ = "SELECT * FROM dbo.fakt_wait WHERE sifra_blagajne = '" + SqlText(sMkd) + "' ORDER BY datum_promjene DESC, naziv_partnera";
            }
            SqlHelper sqlH = new SqlHelper();
            DataTable dt = new DataTable();
            sqlH.OpenConnection();
            dt = sqlH.ExecuteDataTable(szQ, CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }

        /// <summary>
        /// Returns the queue rows of one register restricted to one partner code, newest first.
        /// </summary>
        public static DataTable GetFaktureWaitPart(string sMkd, string sSifPartnera)
        {
            string szQ = string.Empty;
            szQ = "SELECT * FROM dbo.fakt_wait WHERE sifra_blagajne = '" + SqlText(sMkd) + "' AND sifra_partnera = '" + SqlText(sSifPartnera) + "'  ORDER BY datum_promjene DESC";
            SqlHelper sqlH = new SqlHelper();
            DataTable dt = new DataTable();
            sqlH.OpenConnection();
            dt = sqlH.ExecuteDataTable(szQ, CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }

        /// <summary>
        /// Registers one existing document for automatic re-invoicing every iTip months. The
        /// document must have items, one of whose names starts with ODRŽAVANJE or RAČUNO. It must
        /// not already be queued, must have a head row, and its partner must have a first mail
        /// address of at least four characters. It then inserts the fakt_wait row (status 'A'),
        /// writes the period into the document's velmsg msg04, and adds a fakt_log row (status
        /// 'I'), all in one transaction. Each failure also shows a message box and leaves the text
        /// in sRet.
        /// </summary>
        public static bool SetCheckFaktureWait(string sMkd, string sUlaz, int iTip, out string sRet)
        {
            sRet = string.Empty;
            bool bRet = true;

            DataTable dtStavGener = new DataTable();
            DataTable dtPartner = new DataTable();
            DataRow drPartner = null;

            // The item check uses its own connection through GetStavkeFakture, before this method
            // opens one.
            dtStavGener = GetStavkeFakture(sMkd, sUlaz);
            if (dtStavGener == null || dtStavGener.Rows.Count == 0)
            {
                sRet = "Ne postoji niti jedna stavka za fakturiranje?";
                // A new topmost form is passed as the owner, so the message box is placed above
                // other windows.
                MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                return false;
            }
            string szVal = string.Empty;
            int iPostojiRoba = 0;
            // The scan stops at the first row whose name starts with either prefix; a result of
            // zero means no row matched, and the method stops there.
            foreach (DataRow drVal in dtStavGener.Rows)
            {
                szVal = drVal["roba"].ToString().Trim();
                if (szVal.StartsWith("ODRŽAVANJE")) { iPostojiRoba = 3; break; }
                if (szVal.StartsWith("RAČUNO")) { iPostojiRoba = 1; break; }
            }
            if (iPostojiRoba == 0)
            {
                sRet = "Ne postoji u stavkama niti jedna stavka za fakturiranje (ODRŽAVANJE, RAČUNO..)?";
                MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                // Both early returns happen before the SqlHelper below is created, so no
                // connection is open yet and none needs closing.
                return false;
            }

            SqlHelper sqlH = new SqlHelper();
            DataTable dt = new DataTable();
            sqlH.OpenConnection();
            // The connection opened here stays open for every later query and write in this method
            // and is closed only at the end.
            StringBuilder sb = new StringBuilder("SELECT sifra_blagajne, datum_promjene, broj_ulaza, sifra_partnera, naziv_partnera, tip_obracuna_auto, period_text, vri_maloprodaje, sifra_operatera, opis_operatera, status FROM dbo.fakt_wait WHERE sifra_blagajne = '");
            sb.Append(SqlText(sMkd) + "' AND broj_ulaza = '");
            sb.Append(SqlText(sUlaz) + "'");
            dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            // Any existing queue row with the same register and document number blocks a second
            // registration.
            if (dt.Rows.Count > 0)
            {
                sRet = "Ovaj dokument je već bio prenesen za automatsko fakturiranje?";
                MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                bRet = false;
            }
            if (bRet)
            {
                dt = new DataTable();
                // The document head supplies the date, partner, operator and retail value used in
                // both inserted rows; TOP 1 keeps a single head row.
                sb = new StringBuilder("SELECT TOP 1 datum_promjene, broj_ulaza, naziv_partnera, tip_racuna, maticni_id_podkupca, opis_operatera, broj_fakture, sifra_operatera, sifra_partnera, id, vri_maloprodaje FROM dbo.glava_dokumenta WHERE sifra_blagajne = '");
                sb.Append(SqlText(sMkd) + "' AND broj_ulaza = '");
                sb.Append(SqlText(sUlaz) + "'");
                dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
                if (dt == null || dt.Rows.Count == 0)
                {
                    sRet = "Nije pronađen aktivna firma za koju vršimo automatsko fakturiranje";
                    MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                    bRet = false;
                }
                else
                {
                    drPartner = dt.Rows[0];
                }
                //Provjeri koje su email adrese za Partnera
                string szMail_01;
                string szMail_02;
                szMail_01 = szMail_02 = string.Empty;
                // The partner lookup runs only when the head row was found, keyed by register and
                // the head's partner code. text_dva becomes the first mail address and text_tri
                // the second.
                if (drPartner != null)
                {
                    dtPartner = new DataTable();
                    sb = new StringBuilder("SELECT TOP 1 text_dva, text_tri FROM dbo.partneri WHERE sifra_blagajne = '");
                    sb.Append(SqlText(sMkd) + "' AND sifra_partnera = '");
                    sb.Append(SqlText(drPartner["sifra_partnera"].ToString().Trim()) + "'");
                    dtPartner = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
                    if (dtPartner == null || dtPartner.Rows.Count == 0)
                    {
                        sRet = "Nije pronađen partner za koga vršimo automatsko fakturiranje";
                        MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                        bRet = false;
                    }
                    else
                    {
                        szMail_01 = dtPartner.Rows[0]["text_dva"].ToString().Trim();
                        szMail_02 = dtPartner.Rows[0]["text_tri"].ToString().Trim();
                    }
                }
                // Addresses shorter than four characters, including an empty one, are treated as
                // missing.
                if (szMail_01.Length < 4)
                {
                    sRet = "U partnerima nije unesena prva email adresa..";
                    MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                    bRet = false;
                }
                // The subject and body constants contain no single quote, so they are appended to
                // the SQL text without SqlText; they are written unchanged into both fakt_wait and
                // fakt_log.
                const string szSubjekt = "[eRačun] ";
                const string szBody = "Poštovani,##Šaljemo fakturu u prilogu,##Lijep pozdrav..";
                if (bRet)//Ako je sve u redu onda insert zapis u tablu fakt_wait i racun u log tablu
                {
                    // The head's datum_promjene must be a non-null datetime for this cast; it is
                    // the base date for both the period text and the next run date.
                    DateTime dtTemeljnice = (DateTime)drPartner["datum_promjene"];
                    // AddMonths keeps the day of month and moves to the last valid day when
                    // needed, so a head dated the 31st with iTip 1 lands on the 30th or 31st of
                    // the next month, or the end of February.
                    DateTime dtNext = dtTemeljnice.AddMonths(iTip);
                    string szTip;
                    string szPeriod;
                    szTip = szPeriod = string.Empty;
                    // Only 1 and 3 have period texts. For any other iTip the type becomes "ERROR"
                    // and the period stays empty, while dtNext is still shifted by iTip months.
                    if (iTip == 1)
                    {
                        szTip = "Mjesečno";
                        szPeriod = dtTemeljnice.Month.ToString();
                        szPeriod = string.Format("{0} {1}", dtTemeljnice.Month.ToString(), szTip);
                    }
                    else if (iTip == 3)
                    {
                        szTip = "Tromjesečno";
                        DateTime dtTemeljnice1 = dtTemeljnice.AddMonths(1);
                        DateTime dtTemeljnice2 = dtTemeljnice.AddMonths(2);
                        // The three months are taken with AddMonths, so the period wraps across a
                        // year end: a document in month 11 gives "11,12,1 Tromjesečno".
                        szPeriod = string.Format("{0},{1},{2} {3}", dtTemeljnice.Month.ToString(), dtTemeljnice1.Month.ToString(), dtTemeljnice2.Month.ToString(), szTip);
                    }
                    else { szTip = "ERROR"; }



                    // The transaction starts only after every check has passed and covers the
                    // three writes that follow.
                    sqlH.BeginTransaction();
                    // The queue row copies register, date, document number, partner and operator
                    // from the head. It stores dtNext as the next run date and the two mail
                    // addresses, and starts with status 'A'.
                    sb = new StringBuilder("INSERT INTO dbo.fakt_wait (sifra_blagajne,datum_promjene,broj_ulaza,sifra_partnera,naziv_partnera,tip_obracuna_auto,period_text,datum_next_auto,email_send_auto, email_send_to2, subjekt_text, body_text, destination_local_auto,vri_maloprodaje,sifra_operatera,opis_operatera,status) VALUES('");
                    sb.Append(SqlText(sMkd) + "', '");
                    sb.Append(dtTemeljnice.ToString("yyyy-MM-dd") + "', '");
                    sb.Append(SqlText(drPartner["broj_ulaza"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(drPartner["sifra_partnera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(drPartner["naziv_partnera"].ToString().Trim()) + "', '");
                    sb.Append(szTip + "', '");
                    sb.Append(szPeriod + "', '" + dtNext.ToString("yyyy-MM-dd") + "', '");
                    sb.Append(SqlText(szMail_01) + "', '" + SqlText(szMail_02) + "', '");
                    sb.Append(szSubjekt + "', '" + szBody);
                    // The destination column always receives the same fixed local folder path. The
                    // retail value goes through SqlDecimal, so a null head value (empty text) is
                    // stored as NULL.
                    sb.Append("', 'C:\\ZENTEMEX\\FAKTURIRANJE-AUTO'," + SqlDecimal(drPartner["vri_maloprodaje"].ToString()) + ", '");
                    sb.Append(SqlText(drPartner["sifra_operatera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(drPartner["opis_operatera"].ToString().Trim()) + "', 'A')");

                    // An insert that reports fewer than one affected row counts as failure.
                    if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                    {
                        bRet = false;
                        sRet = "Error INSERT stavke auto fakture nije uspio ?";
                        MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                    }

                    // The msg04 update runs only after a successful insert. If the document has no
                    // velmsg row, zero rows are affected and the whole registration is rolled
                    // back.
                    if (bRet) 
                    {
                        sb = new StringBuilder("UPDATE dbo.velmsg SET msg04 = 'ZA PERIOD Mj.: ");
                        sb.Append(szPeriod + "' WHERE broj_ulaza = '");
                        sb.Append(SqlText(sUlaz) + "' AND mkd = '");
                        sb.Append(SqlText(sMkd) + "'");
                        if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                        {
                            bRet = false;
                            sRet = "Error UPDATE poruke dokumenta (velmsg) nije uspio ?";
                            MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                        }
                    }

                    // The log row is written whatever the earlier steps returned; the combined
                    // flag then decides commit or rollback, so the log insert never stands alone.
                    // Its status 'I' is what ObrisiFakturuWait later deletes.
                    sb = new StringBuilder("INSERT INTO dbo.fakt_log (sifra_blagajne, datum_promjene, broj_ulaza, sifra_partnera, naziv_partnera, tip_obracuna_auto, period_text, vri_maloprodaje,email_send_auto, email_send_to2, subjekt_text, body_text,sifra_operatera_auto, opis_operatera_auto, status) VALUES('");
                    sb.Append(SqlText(sMkd) + "', '");
                    sb.Append(((DateTime)drPartner["datum_promjene"]).ToString("yyyy-MM-dd") + "', '");
                    sb.Append(SqlText(drPartner["broj_ulaza"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(drPartner["sifra_partnera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(drPartner["naziv_partnera"].ToString().Trim()) + "', '");
                    sb.Append(szTip + "', '");
                    sb.Append(szPeriod + "', ");
                    sb.Append(SqlDecimal(drPartner["vri_maloprodaje"].ToString()) + ", '");
                    sb.Append(SqlText(szMail_01) + "', '" + SqlText(szMail_02) + "', '");
                    sb.Append(szSubjekt + "', '" + szBody + "', '");
                    sb.Append(SqlText(drPartner["sifra_operatera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(drPartner["opis_operatera"].ToString().Trim()) + "', 'I')");
                    if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                    {
                        bRet = false;
                        sRet = "Error inser stavke u log table, auto fakture nije uspio ?";
                        MessageBox.Show(new Form { TopMost = true, TopLevel = true }, sRet);
                    }

                    // Commit needs all three writes to have succeeded; otherwise the queue row,
                    // the msg04 change and the log row are all undone together.
                    if (bRet)
                    {
                        sqlH.CommitTransaction();
                    }
                    else
                    {
                        sqlH.RollbackTransaction();
                    }
                }
            }



            // Reached on every path that opened this connection, including failed checks, so the
            // connection is always closed here.
            sqlH.CloseConnection();
            return bRet;

        }

        /// <summary>
        /// Deletes one queue row by its id, together with the document's 'I' log rows, in one
        /// transaction. Success depends only on the queue row: if the id does not parse or matches
        /// nothing, both deletes are rolled back and sRet names the document.
        /// </summary>
        public static bool ObrisiFakturuWait(string sMkd, string sUlaz, string sId, out string sRet)
        {
            sRet = string.Empty;
            bool bRet = true;
            string szQ;
            // The id goes through SqlNumber, so non-numeric text turns the condition into "id =
            // NULL", which deletes nothing and leads to a rollback.
            szQ = "DELETE FROM dbo.fakt_wait WHERE id = " + SqlNumber(sId);
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            sqlH.BeginTransaction();
            if (sqlH.ExecuteNonQuery(szQ, CommandType.Text) < 1)
            {
                bRet = false;
                sRet = "Error delete stavka fakture (" + sUlaz + ") ?";
            }
            // The log delete is keyed by register and document number, not by id, and its row
            // count is ignored, so a document without 'I' log rows still deletes cleanly.
            StringBuilder sb = new StringBuilder("DELETE FROM dbo.fakt_log WHERE sifra_blagajne = '");
            sb.Append(SqlText(sMkd) + "' AND broj_ulaza = '");
            sb.Append(SqlText(sUlaz) + "' AND status = 'I'");
            sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text);
            if (bRet)
            {
                sqlH.CommitTransaction();
            }
            else
            {
                sqlH.RollbackTransaction();
            }
            sqlH.CloseConnection();
            return bRet;
        }

        /// <summary>
        /// Writes an edited queue row back to fakt_wait, puts its period text into velmsg msg04,
        /// and appends a fakt_log row copying the edited values, all in one transaction. rd must
        /// contain every column read here. datum_next_auto and datum_promjene must be non-null
        /// dates and vri_maloprodaje a decimal, or the casts throw. Unlike SetCheckFaktureWait,
        /// failures return false and set sRet without showing a message box.
        /// </summary>
        public static bool UpdateChabgesWait(string sMkd, string sUlaz, DataRow rd, out string sRet)
        {
            sRet = string.Empty;
            bool bRet = true;

            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            sqlH.BeginTransaction();

            // Eight of the updated columns are trimmed text values; period_text keeps its
            // surrounding spaces here, while the log insert below trims it.
            StringBuilder sb = new StringBuilder("UPDATE dbo.fakt_wait SET tip_obracuna_auto = '");
            sb.Append(SqlText(rd["tip_obracuna_auto"].ToString().Trim()) + "', ");
            sb.Append("period_text = '" + SqlText(rd["period_text"].ToString()) + "', ");
            sb.Append("datum_next_auto = '" + ((DateTime)rd["datum_next_auto"]).ToString("yyyy-MM-dd") + "', ");
            sb.Append("email_send_auto = '" + SqlText(rd["email_send_auto"].ToString().Trim()) + "', ");
            sb.Append("email_send_to2 = '" + SqlText(rd["email_send_to2"].ToString().Trim()) + "', ");
            sb.Append("email_send_to3 = '" + SqlText(rd["email_send_to3"].ToString().Trim()) + "', ");
            sb.Append("subjekt_text = '" + SqlText(rd["subjekt_text"].ToString().Trim()) + "', ");
            sb.Append("body_text = '" + SqlText(rd["body_text"].ToString().Trim()) + "', ");
            sb.Append("destination_local_auto = '" + SqlText(rd["destination_local_auto"].ToString().Trim()) + "', ");
            sb.Append("status = '" + SqlText(rd["status"].ToString().Trim()) + "' WHERE ");
            // The update is keyed by register, document number and id taken from the row itself,
            // not by the sMkd and sUlaz parameters. Those parameters are used for the velmsg
            // update and for the messages.
            sb.Append("sifra_blagajne = '" + SqlText(rd["sifra_blagajne"].ToString().Trim()) + "' AND ");
            sb.Append("broj_ulaza = '" + SqlText(rd["broj_ulaza"].ToString().Trim()) + "' AND ");
            sb.Append("id = " + SqlNumber(rd["id"].ToString().Trim()));
            if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
            {
                bRet = false;
                sRet = "Error update stavka fakt_wait (" + sUlaz + ") ?";
            }

            // The velmsg update uses the parameters. If the document has no velmsg row, zero rows
            // are affected and the queue update is rolled back as well.
            if (bRet) 
            {
                sb = new StringBuilder("UPDATE dbo.velmsg SET msg04 = 'ZA PERIOD Mj.: ");
                sb.Append(SqlText(rd["period_text"].ToString()) + "' WHERE broj_ulaza = '");
                sb.Append(SqlText(sUlaz) + "' AND mkd = '");
                sb.Append(SqlText(sMkd) + "'");
                if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                {
                    bRet = false;
                    sRet = "Error update velmsg msg04 (" + sUlaz + ") ?";
                }
            }

            if (bRet)
            {
                string szDat = string.Empty;
                // A missing last run date is written as the bare literal NULL; a present one
                // becomes a quoted yyyy-MM-dd string.
                if (rd["datum_last_auto"] == DBNull.Value)
                {
                    szDat = "NULL";
                }
                else
                {
                    szDat = "'" + ((DateTime)rd["datum_last_auto"]).ToString("yyyy-MM-dd") + "'";
                }
                sb = new StringBuilder("INSERT INTO dbo.fakt_log (sifra_blagajne,datum_promjene,broj_ulaza,sifra_partnera,naziv_partnera,tip_obracuna_auto,period_text,datum_last_auto,datum_next_auto,email_send_auto,destination_local_auto,vri_maloprodaje,sifra_operatera_auto,opis_operatera_auto,status) VALUES ('");
                sb.Append(SqlText(rd["sifra_blagajne"].ToString().Trim()) + "', '");
                sb.Append(((DateTime)rd["datum_promjene"]).ToString("yyyy-MM-dd") + "', '");
                sb.Append(SqlText(rd["broj_ulaza"].ToString().Trim()) + "', '");
                sb.Append(SqlText(rd["sifra_partnera"].ToString().Trim()) + "', '");
                sb.Append(SqlText(rd["naziv_partnera"].ToString().Trim()) + "', '");
                sb.Append(SqlText(rd["tip_obracuna_auto"].ToString().Trim()) + "', '");
                sb.Append(SqlText(rd["period_text"].ToString().Trim()) + "', ");
                sb.Append(szDat + ", '");
                sb.Append(((DateTime)rd["datum_next_auto"]).ToString("yyyy-MM-dd") + "', '");
                sb.Append(SqlText(rd["email_send_auto"].ToString().Trim()) + "', '");
                sb.Append(SqlText(rd["destination_local_auto"].ToString().Trim()) + "', ");
                // The retail value is formatted with two decimals and the comma is turned into a
                // point, so 1234.5 becomes "1234.50" under any culture.
                sb.Append(((decimal)rd["vri_maloprodaje"]).ToString("0.00").Replace(',', '.') + ", '");
                sb.Append(SqlText(rd["sifra_operatera"].ToString().Trim()) + "', '");
                sb.Append(SqlText(rd["opis_operatera"].ToString().Trim()) + "', '");
                // The log status copies the row's current status, not the 'I' used at
                // registration, so ObrisiFakturuWait removes these entries only when that status
                // happens to be 'I'.
                sb.Append(SqlText(rd["status"].ToString().Trim()) + "')");
                if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                {
                    bRet = false;
                    sRet = "Error insert fakt_log table (" + sUlaz + ")?";
                }
            }
            // All three writes are committed together or rolled back together.
            if (bRet)
            {
                sqlH.CommitTransaction();
            }
            else
            {
                sqlH.RollbackTransaction();
            }
            sqlH.CloseConnection();
            return bRet;
        }

        /// <summary>
        /// Checks that an operator with this code exists for the register, comparing a
        /// right-trimmed register code. The row that is read is discarded, so only existence
        /// matters: true, or false with sRet set.
        /// </summary>
        public static bool GetActivOper(string sMkd, string sSifra, out string sRet)
        {
            sRet = string.Empty;
            bool bRet = true;
            SqlHelper sqlH = new SqlHelper();
            DataTable dt = new DataTable();
            sqlH.OpenConnection();
            StringBuilder sb = new StringBuilder("SELECT TOP 1 id_radnika, ime, tip, key_operatera, aktivan, sifra_druga, promjenjivost, mat_broj FROM dbo.operateri WHERE RTRIM(sifra_blagajne)='");
            sb.Append(SqlText(sMkd) + "' AND sifra = '");
            sb.Append(SqlText(sSifra) + "'");
            dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            if (dt.Rows.Count < 1)
            {
                sRet = "Nije nađen operater sa tom šifrom?";
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Lists document heads of one register whose number starts with IRP and whose date lies
        /// between the two bounds, both written as yyyy-MM-dd literals. bChekDatum orders newest
        /// first and then by partner; otherwise by partner name and then date.
        /// </summary>
        public static DataTable GetFaktureAllPeriod(string sMkd, DateTime dOd, DateTime dDo, bool bChekDatum)
        {
            StringBuilder sb = new StringBuilder("SELECT datum_promjene, broj_ulaza, naziv_partnera, tip_racuna, maticni_id_podkupca, opis_operatera, broj_fakture, sifra_operatera, sifra_partnera, id FROM dbo.glava_dokumenta WHERE sifra_blagajne = '");
            sb.Append(SqlText(sMkd) + "' AND LEFT(broj_ulaza,3) = 'IRP' AND datum_promjene >= '");
            sb.Append(dOd.ToString("yyyy-MM-dd") + "' AND datum_promjene <= '");
            sb.Append(dDo.ToString("yyyy-MM-dd") + "' ");
            if (bChekDatum) { sb.Append("ORDER BY datum_promjene DESC, naziv_partnera"); }
            else { sb.Append("ORDER BY naziv_partnera, datum_promjene"); }
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }
        /// <summary>
        /// The same IRP head listing restricted to one partner code, oldest first.
        /// </summary>
        public static DataTable GetFaktPartnerPeriod(string sMkd,string sSifPart, DateTime dOd, DateTime dDo)
        {
            StringBuilder sb = new StringBuilder("SELECT datum_promjene, broj_ulaza, naziv_partnera, tip_racuna, maticni_id_podkupca, opis_operatera, broj_fakture, sifra_operatera, sifra_partnera, id FROM dbo.glava_dokumenta WHERE sifra_blagajne = '");
            sb.Append(SqlText(sMkd) + "' AND LEFT(broj_ulaza,3) = 'IRP' AND datum_promjene >= '");
            sb.Append(dOd.ToString("yyyy-MM-dd") + "' AND datum_promjene <= '");
            sb.Append(dDo.ToString("yyyy-MM-dd") + "' AND sifra_partnera = '");
            sb.Append(SqlText(sSifPart) + "' ");
            sb.Append("ORDER BY datum_promjene");
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }
        /// <summary>
        /// The same IRP head listing for all partners of the register, oldest first.
        /// </summary>
        public static DataTable GetFaktSveZaPeriod(string sMkd, DateTime dOd, DateTime dDo)
        {
            StringBuilder sb = new StringBuilder("SELECT datum_promjene, broj_ulaza, naziv_partnera, tip_racuna, maticni_id_podkupca, opis_operatera, broj_fakture, sifra_operatera, sifra_partnera, id FROM dbo.glava_dokumenta WHERE sifra_blagajne = '");
            sb.Append(SqlText(sMkd) + "' AND LEFT(broj_ulaza,3) = 'IRP' AND datum_promjene >= '");
            sb.Append(dOd.ToString("yyyy-MM-dd") + "' AND datum_promjene <= '");
            sb.Append(dDo.ToString("yyyy-MM-dd") + "' ");
            sb.Append("ORDER BY datum_promjene");
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }


        /// <summary>
        /// Returns the item rows of one document ordered by id, that is by insertion order.
        /// SetCheckFaktureWait uses them to check the item names.
        /// </summary>
        public static DataTable GetStavkeFakture(string sMkd, string sUlaz)
        {
            StringBuilder sb = new StringBuilder("SELECT sifra_mjesta_troska,broj_ulaza,sifra_robe,roba,jedinica_mjere,kolicina,posto_poreza,cijena_pr,rabat_ulaz_izlaz,prodajna,sif_gr,sifra_partnera,id FROM dbo.stavke_dokumenata WHERE sifra_blagajne = '");
            sb.Append(SqlText(sMkd) + "' AND broj_ulaza = '");
            sb.Append(SqlText(sUlaz) + "' ORDER BY id");
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }

        /// <summary>
        /// CreateSubKey opens the key under the current user's hive or creates it when absent, so
        /// even a read creates the key on first use. When the value is missing, the default "1" is
        /// returned; "1" is also the result if the key cannot be opened.
        /// </summary>
        public static string GetActivMkd()
        {
            string szRet = "1";
            //HKEY_CURRENT_USER "SOFTWARE\RI.POS_MAT\xprog\Fakture" "m_sMkd"
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RI.POS_MAT\xprog\Fakture");
            if (key != null)
            {
                szRet = (string)key.GetValue("m_sMkd", "1");
                key.Close();
            }
            return szRet;
        }

        /// <summary>
        /// An empty code is rejected without touching the registry. Otherwise the value is written
        /// as a string into the same key GetActivMkd reads, and true is returned.
        /// </summary>
        public static bool SaveActivMkd(string sMsg)
        {
            if (sMsg.Length == 0) { return false; }
            bool bRet = false;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RI.POS_MAT\xprog\Fakture");
            //HKEY_CURRENT_USER "SOFTWARE\RI.POS_MAT\xprog\Fakture" "m_sMkd"
            if (key != null)
            {
                key.SetValue("m_sMkd", sMsg);
                key.Close();
                bRet = true;
            }
            return bRet;
        }



        //XDB function
        public static bool XDbOpisBlagajne(string szBlag, out string szOpisBl, out string sMsg)
        {
            // Reads the description of one register from dbo.komunikacije, comparing a
            // right-trimmed code. When no row exists it returns false with a message naming the
            // code and leaves the description empty.
            szOpisBl = sMsg = string.Empty;
            bool bRet = true;
            string szQ = "SELECT TOP 1 opis_blagajne FROM dbo.komunikacije WHERE RTRIM(sifra_blagajne) = '" + SqlText(szBlag) + "'";
            SqlHelper sqlH = new SqlHelper();
            DataTable datRG = new DataTable();
            sqlH.OpenConnection();
            datRG = sqlH.ExecuteDataTable(szQ, CommandType.Text);
            sqlH.CloseConnection();
            if (datRG == null || datRG.Rows.Count == 0)
            {
                sMsg = "Mat nije konfiguriran, ne postoji blagajna sa oznakom: " + szBlag;
                bRet = false;
            }
            else
            {
                DataRow dr = datRG.Rows[0];
                szOpisBl = dr["opis_blagajne"].ToString().Trim();
            }
            return bRet;
        }

        /// <summary>
        /// Lists all registers, with numeric codes first in numeric order and the rest after them
        /// by text. For codes "10", "2" and "A" the order is 2, 10, A, because non-numeric codes
        /// get the large sort key and then fall to the second sort column.
        /// </summary>
        public static DataTable GetAllMkd()
        {
            SqlHelper sqlH = new SqlHelper();
            DataTable datRG = new DataTable();
            sqlH.OpenConnection();
            datRG = sqlH.ExecuteDataTable("SELECT sifra_blagajne,opis_blagajne FROM dbo.komunikacije ORDER BY CASE WHEN ISNUMERIC(sifra_blagajne) = 1 THEN CONVERT(INT, sifra_blagajne) ELSE 9999999999 END, sifra_blagajne", CommandType.Text);
            sqlH.CloseConnection();
            return datRG;
        }
        /// <summary>
        /// Reads the full row of one business entity. The date column is converted to text with SQL
        /// Server style 104 (dd.mm.yyyy) and has no alias, so callers must read it by position
        /// rather than by name.
        /// </summary>
        public static DataTable XDbGetPoslSub(string sPs)
        {
            SqlHelper sqlH = new SqlHelper();
            DataTable datRG = new DataTable();
            string szQ = "SELECT TOP 1 id, sifra_ps, opis_ps, opis_ps2, naziv, adresa, mjesto, broj_poste, kon_osobe, text_1, text_2, mt_g, mt_t, bl_g, bl_t, number_1, number_2, CONVERT(char, datum, 104),operater_id,operater_ime,status,aktivan,promjenjiv FROM   dbo.poslovni_sub WHERE sifra_ps = '" + SqlText(sPs) + "'";
            sqlH.OpenConnection();
            datRG = sqlH.ExecuteDataTable(szQ, CommandType.Text);
            sqlH.CloseConnection();
            return datRG;
        }
        /// <summary>
        /// Sama glava dokumenta i to sva polja
        /// </summary>
        /// <param name="sUlaz">Sifra dokumenta</param>
        /// <param name="sMkd">Sifra blagajne</param>
        /// <returns>DataTable se glavom dokumenta, id unique</returns>
        public static DataTable XDbGetVelHead(string sUlaz, string sMkd)
        {
            // Reads one document head with all of its columns. Dates are converted to text with
            // style 104 (dd.mm.yyyy) and the time with style 108 (hh:mi:ss), under the aliases
            // dat_promjene, dat_upisa, dat_narudzbe, dat_racuna and vrijeme_rac.
            StringBuilder sb = new StringBuilder("SELECT TOP 1 id,sifra_mjesta_troska,sifra_blagajne,sifra_objekta,CONVERT(char,datum_promjene,104) AS dat_promjene,CONVERT(char,datum_upisa,104) AS dat_upisa,CONVERT(char,datum_narudzbe,104) AS dat_narudzbe,");
            sb.Append("CONVERT(char,datum_racuna,104) AS dat_racuna,CONVERT(char,vrijeme,108) AS vrijeme_rac,broj_dostavnice,broj_fakture,broj_narudzbe,sifra_partnera,naziv_partnera,dnevnik,broj_ulaza,");
            sb.Append("sifra_vrste_dokumenta,sifra_nacina_placanja,sifra_vrste_poreza,maticni_broj,tip_racuna,vezni_dokument,");
            sb.Append("rok_placanja,vri_nabave,vri_rabata,vri_ztd,vri_ztk,vri_marze,vri_por_osnove,vri_maloprodaje,vri_bez_poreza,");
            sb.Append("vri_rabata_izlaz,vri_poreza,vri_potrosnje,vri_trosarine,vri_popusta,vri_priznati_iznis,sifra_hotela,");
            sb.Append("broj_sobe,sifra_podkupca,naziv_podkupca,maticni_id_podkupca,mt_partnera,opis_mt_partnera,sifra_drzave,");
            sb.Append("text_jedan,text_dva,int_jedan,dec_jedan,sifra_operatera,opis_operatera,promjenjivost,status_knjizenja ");
            sb.Append("FROM dbo.glava_dokumenta WHERE RTRIM(sifra_blagajne)='" + SqlText(sMkd));
            sb.Append("' AND RTRIM(broj_ulaza)='" + SqlText(sUlaz) + "'");
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }
        /// <summary>
        /// Sve poruke iz dokumenta, svi stupci
        /// </summary>
        /// <param name="sUlaz">Sifra dokumenta(ulaza)</param>
        /// <param name="sMkd">Sifra blagajne</param>
        /// <returns>DataTable se svim porukama</returns>
        public static DataTable XDbGetVelMsg(string sUlaz, string sMkd)
        {
            // Reads the single velmsg row of a document (mkd holds the register code).
            // GenerateNextIfNot reads the same columns and copies them into the new document's
            // row.
            StringBuilder sb = new StringBuilder("SELECT TOP 1 id,broj_ulaza,mkd,mjesto_troska,ps,number01,number02,int01,int02,int03,int04,int05,int06,msg00,msg01,msg02,");
            sb.Append("msg03,msg04,msg05,msg06,msg07,msg08,msg09,msg10,msg11,za_datum,vrijeme,status,operater_id,operarater_ime ");
            sb.Append("FROM dbo.velmsg WHERE broj_ulaza='");
            sb.Append(SqlText(sUlaz) + "'  AND mkd='");
            sb.Append(SqlText(sMkd) + "'");
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }
        /// <summary>
        /// Dohvat partnera, cijele poruke, iz blagajne, prema aktivnosti
        /// </summary>
        /// <param name="bAktiv">1-aktivni 0-ne aktivni</param>
        /// <param name="pszBlag">Šifra blagajne</param>
        /// <param name="pszSifPar">Šifra partnera</param>
        /// <param name="pszMsg">Out error poruka</param>
        /// <returns>DataTable partnera cijele poruke</returns>
        public static DataTable XDbGetPartner(int bAktiv, string pszBlag, string pszSifPar, out string pszMsg)
        {
            // The integer bAktiv is appended unquoted and compared with aktivan, so 1 selects
            // active partners and 0 inactive ones. The two date columns are converted with style
            // 104 and have no alias. pszMsg is always returned empty.
            pszMsg = string.Empty;
            StringBuilder sb = new StringBuilder("SELECT TOP 1 id, sifra_partnera, sifra_blagajne, naziv_partnera, naziv_drugi, tip_partnera, rabat, ugovoreni_rok_placanja, porezni_broj, ziro_racun, adresa, mjesto, postanski_broj, opis_poste, sifra_drzave, kontak_osoba, ");
            sb.Append("sifra_vrste_poreza, telefon, telefax, text_jedan, text_dva, text_tri, text_cetiri, CONVERT(char, datum_aktiviranja, 104), CONVERT(char, datum_deaktiviranja, 104), sifra_operatera, promjenjivost, aktivan ");
            sb.Append("FROM dbo.partneri WHERE RTRIM(sifra_blagajne)='");
            sb.Append(SqlText(pszBlag) + "' AND aktivan = ");
            sb.Append(bAktiv + " AND RTRIM(sifra_partnera)='");
            sb.Append(SqlText(pszSifPar) + "'");
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }
        public static DataTable XDbGetFaktStavke(string sUlaz, string sMkd, out string sRet)
        {
            // Returns every item line of a document ordered by id; sRet is always empty and is not
            // set on an empty result.
            sRet = string.Empty;
            StringBuilder sb = new StringBuilder("SELECT id, sifra_mjesta_troska, sifra_robe, roba, kolicina, prodajna, posto_poreza, posto_potrosnje, jedinica_mjere, nak_broj_komada, nak_jedinicna_cijena, sifra_partnera, rabat_ulaz_izlaz, cijena_pr, porezna_osnovica, roba_duzi_naziv, ean_upc, opis, ima_normativ ");
            sb.Append("FROM dbo.stavke_dokumenata WHERE broj_ulaza='");
            sb.Append(SqlText(sUlaz) + "' AND sifra_blagajne='");
            sb.Append(SqlText(sMkd) + "' ORDER BY id");
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            DataTable dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }

        /// <summary>
        /// Returns at most one queue row for the register and document number, with all columns.
        /// </summary>
        public static DataTable GetStFaktureWait(string sMkd, string sUlaz)
        {
            string szQ = "SELECT TOP 1 * FROM dbo.fakt_wait WHERE sifra_blagajne = '" + SqlText(sMkd) + "' AND broj_ulaza = '" + SqlText(sUlaz) + "'";
            SqlHelper sqlH = new SqlHelper();
            DataTable dt = new DataTable();
            sqlH.OpenConnection();
            dt = sqlH.ExecuteDataTable(szQ, CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }

        /// <summary>
        /// Sets a queue row's status to 'N' in a single statement without a transaction. True when
        /// the register, document number and id matched at least one row; an unparsable id matches
        /// nothing.
        /// </summary>
        public static bool UpdateStatusNeact(string sMkd, string sUlaz, string sId)
        {
            bool bRet = true;
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            StringBuilder sb = new StringBuilder("UPDATE dbo.fakt_wait SET status = 'N' WHERE ");
            sb.Append("sifra_blagajne = '" + SqlText(sMkd) + "' AND ");
            sb.Append("broj_ulaza = '" + SqlText(sUlaz) + "' AND id = " + SqlNumber(sId));
            if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1) { bRet = false; }
            sqlH.CloseConnection();
            return bRet;
        }
        public static bool UpdateStatus(string sMkd, string sUlaz, string sId)
        {
            bool bRet = true;
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            StringBuilder sb = new StringBuilder("UPDATE dbo.fakt_wait SET status = '@' WHERE ");
            sb.Append("sifra_blagajne = '" + SqlText(sMkd) + "' AND ");
            sb.Append("broj_ulaza = '" + SqlText(sUlaz) + "' AND id = " + SqlNumber(sId));
            if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1) { bRet = false; }
            // The existing "@A " marker is removed from the first 36 characters and then put in
            // front again, so repeated calls do not stack it: "R-15" becomes "@A R-15" and stays
            // "@A R-15". The result is at most 39 characters.
            sb = new StringBuilder("UPDATE dbo.glava_dokumenta SET broj_fakture = '@A ' + REPLACE(LEFT(broj_fakture, 36), '@A ', '') ");
            sb.Append("WHERE sifra_blagajne = '" + SqlText(sMkd));
            sb.Append("' AND broj_ulaza = '" + SqlText(sUlaz) + "'");
            sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return bRet;
        }
        public static bool UpdateStatusFakture(string sMkd, string sUlaz, out string sDoku)
        {
            sDoku = string.Empty;
            bool bRet = true;
            SqlHelper sqlH = new SqlHelper();
            sqlH.OpenConnection();
            sqlH.BeginTransaction();
            // The same marker pattern as in UpdateStatus: any earlier "@F " is stripped from the
            // first 36 characters and a single one is prefixed, so "R-15" and "@F R-15" both end
            // as "@F R-15".
            StringBuilder sb = new StringBuilder("UPDATE dbo.glava_dokumenta SET broj_fakture = '@F ' + REPLACE(LEFT(broj_fakture, 36), '@F ', '') ");
            sb.Append("WHERE sifra_blagajne = '" + SqlText(sMkd));
            sb.Append("' AND broj_ulaza = '" + SqlText(sUlaz) + "'");
            if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1) { bRet = false; }
            if (bRet)
            {
                sqlH.CommitTransaction();
            }
            else
            {
                sqlH.RollbackTransaction();
            }
            // The read-back runs after the commit on the same still-open connection, so it sees
            // the committed marker.
            if (bRet)
            {
                DataTable dt = new DataTable();
                sb = new StringBuilder("SELECT TOP 1 broj_fakture FROM dbo.glava_dokumenta ");
                sb.Append("WHERE sifra_blagajne = '" + SqlText(sMkd));
                sb.Append("' AND broj_ulaza = '" + SqlText(sUlaz) + "'");
                dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
                if (dt.Rows.Count == 1)
                {
                    sDoku = dt.Rows[0]["broj_fakture"].ToString().Trim();
                }
                else { bRet = false; }
            }
            sqlH.CloseConnection();
            return bRet;
        }
        /// <summary>
        /// Prirpema i obavlja operacije kod generiranja nove temeljnice fakture
        /// </summary>
        /// <param name="sUlaz">="broj_ulaza"</param>
        /// <param name="sMkd">="sifra_blagajne"</param>
        /// <param name="sPs">="ps"</param>
        /// <param name="sMsg">Out poruka</param>
        /// <returns>true- uspjsehno false- error</returns>
        public static bool GenerateNextIfNot(string sUlaz, string sMkd, string sPs, out string sMsg)
        {
            // Generates the next invoice from a queued one: it copies the queue row, head, velmsg
            // row and every item under a new IRP number dated at the queue row's next run date, in
            // one transaction. sPs replaces the ps value on each copied item. Each failed step
            // sets sMsg and stops the later steps, and any failure after the transaction starts
            // rolls back every insert.
            sMsg = string.Empty;
            bool bRet = true;
            SqlHelper sqlH = new SqlHelper();
            DataTable dtFaktWait = new DataTable();
            DataTable dtGlDok = new DataTable();
            DataTable dtVelMsg = new DataTable();
            DataTable dtStavDok = new DataTable();
            DataRow dr = null;
            sqlH.OpenConnection();
            //Prvo provjera da ovu fakturu za ovaj mkd nismo uradili
            StringBuilder sb = new StringBuilder("SELECT TOP 1 * FROM dbo.fakt_wait WHERE sifra_blagajne = '");
            sb.Append(SqlText(sMkd) + "' AND broj_ulaza_org = '");
            sb.Append(SqlText(sUlaz) + "'");
            dtFaktWait = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            if (dtFaktWait.Rows.Count > 0)
            {
                bRet = false;
                sMsg = "Ova faktura " + sUlaz + " za MKD " + sMkd + " je već generirana i ne može se ponovno generirati.. ?";
            }
            if (bRet)
            {
                dtFaktWait = new DataTable();
                // The queue row for the document supplies the schedule (type, next run date) and
                // the mailing fields copied into the new queue row.
                sb = new StringBuilder("SELECT TOP 1 id,sifra_mjesta_troska,sifra_blagajne,sifra_objekta,datum_promjene,broj_ulaza,broj_ulaza_org,");
                sb.Append("sifra_partnera,naziv_partnera,maticni_broj,sifra_nacina_placanja,tip_obracuna_auto,period_text,");
                sb.Append("dan_dfltmje_auto,datum_last_auto,datum_next_auto,email_send_auto,email_send_to2,email_send_to3,");
                sb.Append("subjekt_text,body_text,destination_local_auto,vri_maloprodaje,dnevnik,rok_placanja,iznos_1,");
                sb.Append("iznos_2,int_1,int_2,datum_1,note_1,note_2,sifra_operatera,opis_operatera,status ");
                sb.Append("FROM dbo.fakt_wait ");
                sb.Append("WHERE sifra_blagajne = '");
                sb.Append(SqlText(sMkd) + "' AND broj_ulaza = '");
                sb.Append(SqlText(sUlaz) + "'");
                dtFaktWait = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
                if (dtFaktWait.Rows.Count < 1)
                {
                    bRet = false;
                    sMsg = "Faktura wait" + sUlaz + " za MKD " + sMkd + " nije pronađena ?";
                }
            }
            if (bRet)
            {
                // The source head is read with every column that the head insert below writes
                // back.
                sb = new StringBuilder("SELECT TOP 1 id, sifra_mjesta_troska, sifra_blagajne, sifra_objekta, datum_promjene,datum_upisa,datum_narudzbe,");
                sb.Append("datum_racuna,vrijeme,broj_dostavnice,broj_fakture,broj_narudzbe,sifra_partnera,naziv_partnera,dnevnik,broj_ulaza,");
                sb.Append("sifra_vrste_dokumenta,sifra_nacina_placanja,sifra_vrste_poreza,maticni_broj,tip_racuna,vezni_dokument,");
                sb.Append("rok_placanja,vri_nabave,vri_rabata,vri_ztd,vri_ztk,vri_marze,vri_por_osnove,vri_maloprodaje,vri_bez_poreza,");
                sb.Append("vri_rabata_izlaz,vri_poreza,vri_potrosnje,vri_trosarine,vri_popusta,vri_priznati_iznis,sifra_hotela,");
                sb.Append("broj_sobe,sifra_podkupca,naziv_podkupca,maticni_id_podkupca,mt_partnera,opis_mt_partnera,sifra_drzave,");
                sb.Append("text_jedan,text_dva,int_jedan,dec_jedan,sifra_operatera,opis_operatera,promjenjivost,status_knjizenja ");
                sb.Append("FROM dbo.glava_dokumenta ");
                sb.Append("WHERE sifra_blagajne = '" + SqlText(sMkd));
                sb.Append("' AND broj_ulaza = '" + SqlText(sUlaz) + "'");
                dtGlDok = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
                if (dtGlDok.Rows.Count < 1)
                {
                    bRet = false;
                    sMsg = "Faktura " + sUlaz + " za MKD " + sMkd + " nije pronađena ?";
                }
            }
            if (bRet)
            {
                // The source velmsg row is required: a document without one cannot be copied and
                // the method stops here.
                sb = new StringBuilder("SELECT TOP 1 id, broj_ulaza, mkd, mjesto_troska, ps, number01, number02, int01, int02, int03, int04, int05, int06, msg00, msg01, msg02,");
                sb.Append("msg03, msg04, msg05, msg06, msg07, msg08, msg09, msg10, msg11, CONVERT(char, za_datum, 104),vrijeme,status,operater_id,operarater_ime ");
                sb.Append("FROM dbo.velmsg ");
                sb.Append("WHERE broj_ulaza = '" + SqlText(sUlaz));
                sb.Append("' AND mkd = '" + SqlText(sMkd) + "'");
                dtVelMsg = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
                if (dtVelMsg.Rows.Count < 1)
                {
                    bRet = false;
                    sMsg = "Poruke fakture " + sUlaz + " za MKD " + sMkd + " nisu pronađene ?";
                }
            }
            if (bRet)
            {
                // At least one item line is required; an empty document is not generated.
                sb = new StringBuilder("SELECT id,sifra_robe,roba,roba_duzi_naziv,ean_upc,broj_ulaza,datum_promjene,sifra_objekta,sifra_mjesta_troska,sifra_cjenika,tip_robe,sifra_blagajne,broj_racuna,sifra_partnera,sifra_operatera,dnevnik_knjizenja,kolicina,ulazna_kolicina,jedinica_mjere,broj_decimala,tarifa,tarifna_grupa,cijena_nabave,postotak,rabat_ulaz_izlaz,zav_trosak_dobavljaca,zav_trosak_kupca,marza,porezna_osnovica,posto_poreza,posto_potrosnje,prodajna,cijena_dva,cijena_popusta,stanje_zaliha,kalo,tara,knjizio,knjizio_arhiva,prioritet_popusta,sifra_nacina_placanja,sifra_vraste_poreza,tip_racuna,dnevni,naziv_valute_dva,tecaj_valute_dva,ima_normativ,aktivna,mj_boniranja,za_datum,vrijeme,opis,ps,plu,cijena_pr,vaga,nak_jedinicna_cijena,nak_broj_komada,stol,sif_pod,sif_gr,vrijednost,sif_nac_gru,opis_popusta,grupa_ponude,sif_nom,opis_sif_nom,indikator_art,broj_dodataka,vrste_popusta ");
                sb.Append("FROM dbo.stavke_dokumenata ");
                sb.Append("WHERE broj_ulaza = '" + SqlText(sUlaz));
                sb.Append("' AND sifra_blagajne = '" + SqlText(sMkd) + "' ");
                sb.Append(" ORDER BY id");
                dtStavDok = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
                if (dtStavDok.Rows.Count < 1)
                {
                    bRet = false;
                    sMsg = "Stavke fakture " + sUlaz + " za MKD " + sMkd + " nisu pronađene ?";
                }
            }
            if (bRet)
            {
                // The current time is used only for the time-of-day columns. All dates on the new
                // rows come from dt, the scheduled run date.
                DateTime dtNow = DateTime.Now;
                
                // The scheduled next run date becomes the date of the new document, and the period
                // is computed from it.
                DateTime dt = (DateTime)dtFaktWait.Rows[0]["datum_next_auto"];
                string sTip = dtFaktWait.Rows[0]["tip_obracuna_auto"].ToString();
                string sBrUlaz = dtFaktWait.Rows[0]["broj_ulaza"].ToString();
                // Only the exact text "Mjesečno" gives monthly; any other type text, including
                // "Tromjesečno", is treated as three months.
                int iTip = sTip == "Mjesečno" ? 1 : 3;
                DateTime dtNext = dt.AddMonths(iTip);
                string szPeriod = string.Empty;
                if(iTip == 1)
                {
                    // A monthly period is "<month> <type>", and a quarterly one lists three
                    // consecutive months, wrapping after 12 just as in SetCheckFaktureWait.
                    szPeriod = string.Format("{0} {1}", dt.Month.ToString(), sTip);
                }
                else if(iTip == 3)
                {
                    DateTime dtTemeljnice1 = dt.AddMonths(1);
                    DateTime dtTemeljnice2 = dt.AddMonths(2);
                    szPeriod = string.Format("{0},{1},{2} {3}", dt.Month.ToString(), dtTemeljnice1.Month.ToString(), dtTemeljnice2.Month.ToString(), sTip);
                }
                else { sTip = "ERROR"; }

                // The number prefix is IRP plus the last two digits of dt's year, so for the year
                // 2031 it is "IRP31". Documents dated in a new year start a new sequence.
                string szGodina = string.Format("IRP{0}", dt.Year.ToString().Substring(2, 2));
                // The transaction starts before the highest number is read, so the number
                // allocation and all four inserts share one transaction.
                sqlH.BeginTransaction();
                //Odradi novu sifru fakture i temeljnice
                sb = new StringBuilder("SELECT  MAX(broj_ulaza) FROM dbo.glava_dokumenta ");
                sb.Append("WHERE sifra_blagajne = '" + SqlText(sMkd));
                sb.Append("' AND LEFT(broj_ulaza,5) = '" + szGodina + "'");
                string sBr = sqlH.ExecuteToString(sb.ToString(), CommandType.Text);
                // A 12-character number is the prefix plus seven digits, which are incremented and
                // zero-padded again: "IRP310000041" becomes "IRP310000042".
                if (sBr.Length == 12)
                {
                    string sOsn = sBr.Substring(5, 7);
                    int iVal = 0;
                    if (int.TryParse(sOsn, out iVal))
                    {
                        iVal++;
                        sBr = string.Format("{0}{1:0000000}", szGodina, iVal);
                    }
                    else
                    {
                        bRet = false;
                        sMsg = "Greška kod kreiranja nove temeljnice: " + sUlaz + " za MKD " + sMkd + " !int.TryParse error";
                        sBr = "Error";
                    }
                }
                else if (sBr.Length == 0)
                {
                    sBr = string.Format("{0}{1:0000000}", szGodina, 1);
                }
                else
                {
                    bRet = false;
                    sMsg = "Greška kod kreiranja nove temeljnice: " + sUlaz + " za MKD " + sMkd;
                }
                if (bRet)
                {
                    // The new queue row takes the new number, keeps the source number in
                    // broj_ulaza_org and starts with status 'A'. It records the source row's date
                    // as datum_last_auto and dtNext as datum_next_auto.
                    dr = dtFaktWait.Rows[0];
                    sb = new StringBuilder("INSERT INTO dbo.fakt_wait (sifra_mjesta_troska,sifra_blagajne,sifra_objekta,datum_promjene,broj_ulaza,broj_ulaza_org,sifra_partnera,naziv_partnera,maticni_broj,sifra_nacina_placanja,tip_obracuna_auto,period_text,dan_dfltmje_auto,datum_last_auto,datum_next_auto,email_send_auto,email_send_to2,email_send_to3,subjekt_text,body_text,destination_local_auto,vri_maloprodaje,dnevnik,rok_placanja,iznos_1,iznos_2,int_1,int_2,note_1,note_2,sifra_operatera,opis_operatera,status) VALUES('");
                    sb.Append(SqlText(dr["sifra_mjesta_troska"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_blagajne"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_objekta"].ToString().Trim()) + "', '");
                    sb.Append(dt.ToString("yyyy-MM-dd") + "', '");
                    sb.Append(SqlText(sBr) + "', '");
                    sb.Append(SqlText(sBrUlaz) + "', '");
                    sb.Append(SqlText(dr["sifra_partnera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["naziv_partnera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["maticni_broj"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_nacina_placanja"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["tip_obracuna_auto"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(szPeriod.Trim()) + "', ");
                    // dan_dfltmje_auto, rok_placanja, int_1 and int_2 are appended as their plain
                    // text, so these columns must hold non-null numbers for the statement to be
                    // valid.
                    sb.Append(dr["dan_dfltmje_auto"].ToString() + ", '");
                    sb.Append(((DateTime)dr["datum_promjene"]).ToString("yyyy-MM-dd") + "', '");
                    sb.Append(dtNext.ToString("yyyy-MM-dd") + "', '");
                    sb.Append(SqlText(dr["email_send_auto"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["email_send_to2"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["email_send_to3"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["subjekt_text"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["body_text"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["destination_local_auto"].ToString().Trim()) + "', ");
                    // Numeric columns are written from their culture-formatted text with a comma
                    // turned into a point, so 12,5 under a comma culture becomes 12.5 in the SQL.
                    sb.Append(dr["vri_maloprodaje"].ToString().Replace(',', '.') + ", ");
                    // dnevnik receives dt as an eight-digit yyyyMMdd number, the same value used
                    // for dnevnik_knjizenja on the copied items.
                    sb.Append(dt.ToString("yyyyMMdd") + ", ");
                    sb.Append(dr["rok_placanja"].ToString() + ", ");
                    sb.Append(dr["iznos_1"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["iznos_2"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["int_1"].ToString().Trim() + ", ");
                    sb.Append(dr["int_2"].ToString().Trim() + ", '");
                    sb.Append(SqlText(dr["note_1"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["note_2"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_operatera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["opis_operatera"].ToString().Trim()) + "', 'A')");
                    if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                    {
                        bRet = false;
                        sMsg = "Error INSERT nove auto fakture nije uspio ?";
                    }
                }
                if (bRet)
                {
                    // The head copy sets datum_promjene, datum_upisa and datum_racuna to dt and
                    // the time to now. It keeps the source's order date and invoice number, so any
                    // "@A " or "@F " prefix on the source carries over.
                    dr = dtGlDok.Rows[0];
                    sb = new StringBuilder("INSERT INTO dbo.glava_dokumenta (sifra_mjesta_troska, sifra_blagajne, sifra_objekta, datum_promjene,datum_upisa,datum_narudzbe,datum_racuna,vrijeme,broj_dostavnice,broj_fakture,broj_narudzbe,sifra_partnera,naziv_partnera,dnevnik,broj_ulaza,sifra_vrste_dokumenta,sifra_nacina_placanja,sifra_vrste_poreza,maticni_broj,tip_racuna,vezni_dokument,rok_placanja,vri_nabave,vri_rabata,vri_ztd,vri_ztk,vri_marze,vri_por_osnove,vri_maloprodaje,vri_bez_poreza,vri_rabata_izlaz,vri_poreza,vri_potrosnje,vri_trosarine,vri_popusta,vri_priznati_iznis,sifra_hotela,broj_sobe,sifra_podkupca,naziv_podkupca,maticni_id_podkupca,mt_partnera,opis_mt_partnera,sifra_drzave,text_jedan,text_dva,int_jedan,dec_jedan,sifra_operatera,opis_operatera,promjenjivost,status_knjizenja) VALUES('");
                    sb.Append(SqlText(dr["sifra_mjesta_troska"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_blagajne"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_objekta"].ToString().Trim()) + "', '");
                    sb.Append(dt.ToString("yyyy-MM-dd") + "', '");//datum_promjene
                    sb.Append(dt.ToString("yyyy-MM-dd") + "', '");//datum_upisa
                    sb.Append(((DateTime)dr["datum_narudzbe"]).ToString("yyyy-MM-dd") + "', '");//datum_narudzbe
                    sb.Append(dt.ToString("yyyy-MM-dd") + "', '");//datum_racuna
                    sb.Append(dtNow.ToString("HH:mm:ss") + "', '");//vrijeme
                    sb.Append(SqlText(dr["broj_dostavnice"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["broj_fakture"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["broj_narudzbe"].ToString().Trim()) + "', '");//broj_narudzbe

                    sb.Append(SqlText(dr["sifra_partnera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["naziv_partnera"].ToString().Trim()) + "', ");
                    sb.Append(dt.ToString("yyyyMMdd") + ", '");
                    // Only broj_ulaza receives the newly allocated number; every other identifying
                    // column of the head is copied unchanged.
                    sb.Append(SqlText(sBr) + "', '");//broj_ulaza
                    sb.Append(SqlText(dr["sifra_vrste_dokumenta"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_nacina_placanja"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_vrste_poreza"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["maticni_broj"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["tip_racuna"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["vezni_dokument"].ToString().Trim()) + "', ");
                    sb.Append(dr["rok_placanja"].ToString().Trim() + ", ");
                    sb.Append(dr["vri_nabave"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_rabata"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_ztd"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_ztk"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_marze"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_por_osnove"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_maloprodaje"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_bez_poreza"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_rabata_izlaz"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_poreza"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_potrosnje"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_trosarine"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_popusta"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["vri_priznati_iznis"].ToString().Replace(',', '.') + ", '");
                    sb.Append(SqlText(dr["sifra_hotela"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["broj_sobe"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_podkupca"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["naziv_podkupca"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["maticni_id_podkupca"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["mt_partnera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["opis_mt_partnera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["sifra_drzave"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["text_jedan"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["text_dva"].ToString().Trim()) + "', ");
                    sb.Append(dr["int_jedan"].ToString() + ", ");
                    sb.Append(dr["dec_jedan"].ToString().Replace(',', '.') + ", '");
                    sb.Append(SqlText(dr["sifra_operatera"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["opis_operatera"].ToString().Trim()) + "', ");
                    // promjenjivost must be a non-null bit column here; it is written back as 1 or
                    // 0.
                    sb.Append(((bool)dr["promjenjivost"] ? 1 : 0).ToString() + ", '");
                    sb.Append(SqlText(dr["status_knjizenja"].ToString().Trim()) + "')");
                    if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                    {
                        bRet = false;
                        sMsg = "Error INSERT nove temeljnice glave dokumenata nije uspio ?";
                    }
                }
                if (bRet)
                {
                    // The velmsg copy takes the new number and copies every message column. Only
                    // msg04 is replaced, by the new period text in the same "ZA PERIOD Mj.: " form
                    // the other methods write.
                    dr = dtVelMsg.Rows[0];
                    sb = new StringBuilder("INSERT INTO dbo.velmsg (broj_ulaza, mkd, mjesto_troska, ps, number01, number02, int01, int02, int03, int04, int05, int06, msg00, msg01, msg02,msg03, msg04, msg05, msg06, msg07, msg08, msg09, msg10, msg11, za_datum,vrijeme,status,operater_id,operarater_ime) VALUES('");
                    sb.Append(SqlText(sBr) + "', '");
                    sb.Append(SqlText(dr["mkd"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["mjesto_troska"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["ps"].ToString().Trim()) + "', ");
                    sb.Append(dr["number01"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["number02"].ToString().Replace(',', '.') + ", ");
                    sb.Append(dr["int01"].ToString() + ", ");
                    sb.Append(dr["int02"].ToString() + ", ");
                    sb.Append(dr["int03"].ToString() + ", ");
                    sb.Append(dr["int04"].ToString() + ", ");
                    sb.Append(dr["int05"].ToString() + ", ");
                    sb.Append(dr["int06"].ToString() + ", '");
                    sb.Append(SqlText(dr["msg00"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg01"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg02"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg03"].ToString().Trim()) + "', '");

                    sb.Append("ZA PERIOD Mj.: " + SqlText(szPeriod.Trim()) + "', '");

                    sb.Append(SqlText(dr["msg05"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg06"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg07"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg08"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg09"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg10"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["msg11"].ToString().Trim()) + "', '");
                    // za_datum is written with dt's time portion, while the separate vrijeme
                    // column receives the current time of day.
                    sb.Append(dt.ToString("yyyy-MM-dd HH:mm:ss") + "', '");
                    sb.Append(dtNow.ToString("HH:mm:ss") + "', '");//vrijeme
                    sb.Append(SqlText(dr["status"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["operater_id"].ToString().Trim()) + "', '");
                    sb.Append(SqlText(dr["operarater_ime"].ToString().Trim()) + "')");
                    if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                    {
                        bRet = false;
                        sMsg = "Error INSERT nove veleprodajne poruke nije uspio ?";
                    }
                }
                if (bRet)
                {
                    // Items are copied one statement at a time in their original id order. The
                    // loop stops at the first failed insert, and the rollback below then undoes
                    // everything, including items already inserted.
                    foreach (DataRow drVal in dtStavDok.Rows)
                    {
                        sb = new StringBuilder("INSERT INTO dbo.stavke_dokumenata (sifra_robe,roba,roba_duzi_naziv,ean_upc,broj_ulaza,datum_promjene,sifra_objekta,sifra_mjesta_troska,sifra_cjenika,tip_robe,sifra_blagajne,broj_racuna,sifra_partnera,sifra_operatera,dnevnik_knjizenja,kolicina,ulazna_kolicina,jedinica_mjere,broj_decimala,tarifa,tarifna_grupa,cijena_nabave,postotak,rabat_ulaz_izlaz,zav_trosak_dobavljaca,zav_trosak_kupca,marza,porezna_osnovica,posto_poreza,posto_potrosnje,prodajna,cijena_dva,cijena_popusta,stanje_zaliha,kalo,tara,knjizio,knjizio_arhiva,prioritet_popusta,sifra_nacina_placanja,sifra_vraste_poreza,tip_racuna,dnevni,naziv_valute_dva,tecaj_valute_dva,ima_normativ,aktivna,mj_boniranja,za_datum,vrijeme,opis,ps,plu,cijena_pr,vaga,nak_jedinicna_cijena,nak_broj_komada,stol,sif_pod,sif_gr,vrijednost,sif_nac_gru,opis_popusta,grupa_ponude,sif_nom,opis_sif_nom,indikator_art,broj_dodataka,vrste_popusta) VALUES('");
                        sb.Append(SqlText(drVal["sifra_robe"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["roba"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["roba_duzi_naziv"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["ean_upc"].ToString().Trim()) + "', '");
                        // Every item is moved to the new document number and dated at dt; its own
                        // register, partner and operator codes are kept.
                        sb.Append(SqlText(sBr) + "', '");//broj_ulaza
                        sb.Append(dt.ToString("yyyy-MM-dd") + "', '");//datum_promjene
                        sb.Append(SqlText(drVal["sifra_objekta"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sifra_mjesta_troska"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sifra_cjenika"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["tip_robe"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sifra_blagajne"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["broj_racuna"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sifra_partnera"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sifra_operatera"].ToString().Trim()) + "', ");
                        sb.Append(dt.ToString("yyyyMMdd") + ", ");
                        sb.Append(drVal["kolicina"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["ulazna_kolicina"].ToString().Replace(',', '.') + ", '");
                        sb.Append(SqlText(drVal["jedinica_mjere"].ToString().Trim()) + "', ");
                        sb.Append(drVal["broj_decimala"].ToString().Trim() + ", '");
                        sb.Append(SqlText(drVal["tarifa"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["tarifna_grupa"].ToString().Trim()) + "', ");
                        sb.Append(drVal["cijena_nabave"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["postotak"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["rabat_ulaz_izlaz"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["zav_trosak_dobavljaca"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["zav_trosak_kupca"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["marza"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["porezna_osnovica"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["posto_poreza"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["posto_potrosnje"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["prodajna"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["cijena_dva"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["cijena_popusta"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["stanje_zaliha"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["kalo"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["tara"].ToString().Replace(',', '.') + ", '");
                        sb.Append(SqlText(drVal["knjizio"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["knjizio_arhiva"].ToString().Trim()) + "', ");
                        sb.Append(drVal["prioritet_popusta"].ToString() + ", '");
                        sb.Append(SqlText(drVal["sifra_nacina_placanja"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sifra_vraste_poreza"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["tip_racuna"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["dnevni"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["naziv_valute_dva"].ToString().Trim()) + "', ");
                        sb.Append(drVal["tecaj_valute_dva"].ToString().Replace(',', '.') + ", '");
                        sb.Append(SqlText(drVal["ima_normativ"].ToString().Trim()) + "', ");
                        sb.Append(drVal["aktivna"].ToString().Trim() + ", '");
                        sb.Append(SqlText(drVal["mj_boniranja"].ToString().Trim()) + "', '");
                        sb.Append(dt.ToString("yyyy-MM-dd") + "', '");//za_datum
                        sb.Append(dtNow.ToString("HH:mm:ss") + "', '");//vrijeme
                        sb.Append(SqlText(drVal["opis"].ToString().Trim()) + "', '");
                        // The ps value comes from the caller's sPs parameter, not from the source
                        // item.
                        sb.Append(SqlText(sPs.Trim()) + "', '");
                        sb.Append(SqlText(drVal["plu"].ToString().Trim()) + "', ");
                        sb.Append(drVal["cijena_pr"].ToString().Replace(',', '.') + ", '");
                        sb.Append(SqlText(drVal["vaga"].ToString().Trim()) + "', ");
                        sb.Append(drVal["nak_jedinicna_cijena"].ToString().Replace(',', '.') + ", ");
                        sb.Append(drVal["nak_broj_komada"].ToString() + ", '");
                        sb.Append(SqlText(drVal["stol"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sif_pod"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sif_gr"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["vrijednost"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["sif_nac_gru"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["opis_popusta"].ToString().Trim()) + "', ");
                        sb.Append(drVal["grupa_ponude"].ToString() + ", ");
                        sb.Append(drVal["sif_nom"].ToString() + ", '");
                        sb.Append(SqlText(drVal["opis_sif_nom"].ToString().Trim()) + "', '");
                        sb.Append(SqlText(drVal["indikator_art"].ToString().Trim()) + "', ");
                        sb.Append(drVal["broj_dodataka"].ToString().Replace(',', '.') + ", '");
                        sb.Append(SqlText(drVal["vrste_popusta"].ToString().Trim()) + "')");
                        if (sqlH.ExecuteNonQuery(sb.ToString(), CommandType.Text) < 1)
                        {
                            bRet = false;
                            // The failure message here repeats the text used for the velmsg
                            // insert, so it alone cannot tell which of the two inserts failed.
                            sMsg = "Error INSERT nove veleprodajne poruke nije uspio ?";
                        }
                        if (!bRet) { break; }
                    }
                }
                // Commit happens only when the number was allocated and all four kinds of insert
                // succeeded; otherwise the whole generation is rolled back.
                if (bRet)
                {
                    sqlH.CommitTransaction();
                }
                else
                {
                    sqlH.RollbackTransaction();
                }
            }
            // Closed on every path, including the ones that failed before the transaction started.
            sqlH.CloseConnection();
            return bRet;
        }

        /// <summary>
        /// Lists the register's queue rows that are marked '@' and dated today or earlier, oldest
        /// first. Rows with a later date or any other status, such as 'A' or 'N', are left out.
        /// </summary>
        public static DataTable GetSveTekuceFaktWait(string sMkd)
        {
            SqlHelper sqlH = new SqlHelper();
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder("SELECT id,sifra_mjesta_troska,sifra_blagajne,sifra_objekta,datum_promjene,broj_ulaza,broj_ulaza_org,");
            sb.Append("sifra_partnera,naziv_partnera,maticni_broj,sifra_nacina_placanja,tip_obracuna_auto,period_text,");
            sb.Append("dan_dfltmje_auto,datum_last_auto,datum_next_auto,email_send_auto,email_send_to2,email_send_to3,");
            sb.Append("subjekt_text,body_text,destination_local_auto,vri_maloprodaje,dnevnik,rok_placanja,iznos_1,");
            sb.Append("iznos_2,int_1,int_2,datum_1,note_1,note_2,sifra_operatera,opis_operatera,status ");
            sb.Append("FROM dbo.fakt_wait ");
            sb.Append("WHERE sifra_blagajne = '" + SqlText(sMkd));
            // "Today" is the local machine's date formatted as yyyy-MM-dd, so a row dated today
            // qualifies from the start of the day.
            sb.Append("' AND datum_promjene <= '" + DateTime.Now.ToString("yyyy-MM-dd"));
            sb.Append("' AND status = '@' ");
            sb.Append("ORDER BY datum_promjene");
            sqlH.OpenConnection();
            dt = sqlH.ExecuteDataTable(sb.ToString(), CommandType.Text);
            sqlH.CloseConnection();
            return dt;
        }

    }
}
