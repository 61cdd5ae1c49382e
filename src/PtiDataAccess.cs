/*
 * Moves and reports on item rows held in the SQL Server tables dbo.pti_stavke and
 * dbo.pti_stavke_arhiva, and pushes the results into Windows Forms grids, text boxes and a
 * rich-text log. The query methods take a SqlHelper and build T-SQL as plain text, doubling quotes
 * through EscapeSqlLiteral and rendering numbers through StrDec, while the grid-binding methods
 * create their own SqlHelper and open and close it around each query. Read paths group rows by
 * stol and izlaz_broj_racuna in SQL and fill computed columns such as razlika in memory
 * afterwards. CheckUvjeteArhiviranja checks a time window and counter numbers before loading the
 * groups that qualify, and PtiStavkeAktivneArhiviraj moves one group by copying it into the
 * archive table and then deleting it from the live one. The grid helpers read the current row by
 * fixed cell index, so they depend on the column order of the grids passed in.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Lanraren
{
    /// <summary>
    /// The class has no fields, so no state survives between calls. The query methods do not open a
    /// connection themselves and run on the SqlHelper as passed in, while GetDataGridRacun,
    /// GetDataGridStavke and CheckUvjeteArhiviranja call OpenConnection and CloseConnection around
    /// each query they issue.
    /// </summary>
    public class PtiDataAccess
    {
        /// <summary>
        /// Doubles every single quote so that the value can sit between the single quotes of a
        /// T-SQL string literal; for example a'b becomes a''b. A null input yields an empty string
        /// instead of throwing.
        /// </summary>
        private static string EscapeSqlLiteral(string sIn)
        {
            return sIn == null ? string.Empty : sIn.Replace("'", "''");
        }
        /*===========================================================================
        get mkd Zak !!!
        ***************************************************************************/
        public static bool GetStavkeDokumnta(SqlHelper _sh, out DataTable dta)
        {
            // Loads every row of dbo.stavke_dokumenata whose broj_ulaza starts with ZAK.
            // LEFT(broj_ulaza,3) compares only the first three characters, so ZAK123 matches and
            // XZAK does not. Returns true when at least one row came back. The column list is the
            // same one DbInsert reads by name, so the table can be passed to it directly.
            dta = null;
            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT [id],[sifra_robe],[roba],[ean_upc],[broj_ulaza],[datum_promjene],[sifra_objekta],[sifra_mjesta_troska],[sifra_cjenika],[tip_robe],[sifra_blagajne],[broj_racuna],[sifra_partnera],[sifra_operatera],[dnevnik_knjizenja],[kolicina],[jedinica_mjere],[broj_decimala],[tarifa],[tarifna_grupa],[postotak],[porezna_osnovica],[posto_poreza],[posto_potrosnje],[prodajna],[cijena_dva],[cijena_popusta],[knjizio],[prioritet_popusta],[sifra_nacina_placanja],[sifra_vraste_poreza],[tip_racuna],[dnevni],[ima_normativ],[aktivna],[mj_boniranja],[vrijeme],[ps],[plu],[cijena_pr],[stol],[sif_pod],[sif_gr],[sif_nac_gru],[opis_popusta],[sif_nom],[indikator_art] FROM dbo.stavke_dokumenata WHERE LEFT(broj_ulaza,3) = 'ZAK'");
            
            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /*===========================================================================
        get pti pti_stavke ZAK !!!
        ***************************************************************************/
        public static bool GetPtiStavke(SqlHelper _sh, out DataTable dta)
        {
            // Uses the same ZAK prefix filter and column list as GetStavkeDokumnta but reads
            // dbo.pti_stavke. The false result on an empty table lets a caller tell whether the
            // live table already holds ZAK rows.
            dta = null;
            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT [id],[sifra_robe],[roba],[ean_upc],[broj_ulaza],[datum_promjene],[sifra_objekta],[sifra_mjesta_troska],[sifra_cjenika],[tip_robe],[sifra_blagajne],[broj_racuna],[sifra_partnera],[sifra_operatera],[dnevnik_knjizenja],[kolicina],[jedinica_mjere],[broj_decimala],[tarifa],[tarifna_grupa],[postotak],[porezna_osnovica],[posto_poreza],[posto_potrosnje],[prodajna],[cijena_dva],[cijena_popusta],[knjizio],[prioritet_popusta],[sifra_nacina_placanja],[sifra_vraste_poreza],[tip_racuna],[dnevni],[ima_normativ],[aktivna],[mj_boniranja],[vrijeme],[ps],[plu],[cijena_pr],[stol],[sif_pod],[sif_gr],[sif_nac_gru],[opis_popusta],[sif_nom],[indikator_art] FROM dbo.pti_stavke WHERE LEFT(broj_ulaza,3) = 'ZAK'");

            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /*===========================================================================
        get pti pti_stavke ZAK_ARHIVA !!!
        ***************************************************************************/
        public static bool GetPtiStavkeArhiva(SqlHelper _sh, out DataTable dta)
        {
            // Reads ZAK-prefixed rows from dbo.pti_stavke_arhiva, adding the izlaz_ columns to the
            // list GetPtiStavke reads. True means at least one row was found.
            dta = null;
            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT [id],[sifra_robe],[roba],[ean_upc],[broj_ulaza],[datum_promjene],[sifra_objekta],[sifra_mjesta_troska],[sifra_cjenika],[tip_robe],[sifra_blagajne],[broj_racuna],[sifra_partnera],[sifra_operatera],[dnevnik_knjizenja],[kolicina],[jedinica_mjere],[broj_decimala],[tarifa],[tarifna_grupa],[postotak],[porezna_osnovica],[posto_poreza],[posto_potrosnje],[prodajna],[cijena_dva],[cijena_popusta],[knjizio],[prioritet_popusta],[sifra_nacina_placanja],[sifra_vraste_poreza],[tip_racuna],[dnevni],[ima_normativ],[aktivna],[mj_boniranja],[vrijeme],[ps],[plu],[cijena_pr],[stol],[sif_pod],[sif_gr],[sif_nac_gru],[opis_popusta],[sif_nom],[indikator_art],[izlaz_datum_promjene],[izlaz_vrijeme],[izlaz_sifra_blagajne],[izlaz_sifra_cjenika],[izlaz_broj_racuna],[izlaz_dnevni],[izlaz_broj_ulaza],[izlaz_operater_id],[izlaz_operater_ime] FROM dbo.pti_stavke_arhiva WHERE LEFT(broj_ulaza,3) = 'ZAK'");
            
            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /*===========================================================================
        DbInsert !!!
        ***************************************************************************/
        public static bool DbInsert(SqlHelper _sh, DataTable dta)
        {       
            // Copies each row of dta into dbo.pti_stavke with one INSERT per row, sent as soon as
            // it is built. Nothing is batched, so if a later row throws, the rows already sent
            // stay inserted. The id column is not in the column list, so the source id is not
            // copied.
            foreach (DataRow dr in dta.Rows)
            {
                // Convert.ToDateTime throws on DBNull, so every source row needs a datum_promjene
                // value. Only the date part survives the yyyyMMdd formatting below.
                DateTime dtDate = Convert.ToDateTime(dr["datum_promjene"]);
                StringBuilder sbQry = new StringBuilder("INSERT INTO dbo.pti_stavke ");
                // The VALUES list built below must follow this column order exactly. Text columns
                // go in quotes; dnevnik_knjizenja, broj_decimala, prioritet_popusta and sif_nom go
                // unquoted through Convert.ToInt32; the decimal columns go unquoted through
                // StrDec.
                sbQry.Append(@"([sifra_robe],[roba],[ean_upc],[broj_ulaza],[datum_promjene],[sifra_objekta],[sifra_mjesta_troska],[sifra_cjenika],[tip_robe],[sifra_blagajne],[broj_racuna],[sifra_partnera],[sifra_operatera],[dnevnik_knjizenja],[kolicina],[jedinica_mjere],[broj_decimala],[tarifa],[tarifna_grupa],[postotak],[porezna_osnovica],[posto_poreza],[posto_potrosnje],[prodajna],[cijena_dva],[cijena_popusta],[knjizio],[prioritet_popusta],[sifra_nacina_placanja],[sifra_vraste_poreza],[tip_racuna],[dnevni],[ima_normativ],[aktivna],[mj_boniranja],[vrijeme],[ps],[plu],[cijena_pr],[stol],[sif_pod],[sif_gr],[sif_nac_gru],[opis_popusta],[sif_nom],[indikator_art]) VALUES (");
                // Text values are trimmed before quoting, so trailing padding from fixed-width
                // source columns is not carried into the new row.
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_robe"].ToString().Trim()) + "', ");
                // roba has its quotes doubled inline instead of through EscapeSqlLiteral; for any
                // non-null string both give the same text.
                sbQry.Append("'" + dr["roba"].ToString().Trim().Replace("'","''") + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["ean_upc"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["broj_ulaza"].ToString().Trim()) + "', ");
                // yyyyMMdd is the unseparated date form that SQL Server reads the same way under
                // every language and date-format setting, so the insert does not depend on the
                // server's locale.
                sbQry.Append("'" + dtDate.ToString("yyyyMMdd") + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_objekta"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_mjesta_troska"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_cjenika"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tip_robe"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_blagajne"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["broj_racuna"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_partnera"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_operatera"].ToString().Trim()) + "', ");
                // Convert.ToInt32 throws on DBNull or on text that is not a whole number, and that
                // aborts the whole method at this row.
                sbQry.Append(Convert.ToInt32(dr["dnevnik_knjizenja"]) + ", ");
                // StrDec renders the value with five decimals and a point separator, which an
                // unquoted T-SQL numeric literal needs; for example 2 becomes 2.00000. Empty or
                // unparseable text becomes 0.
                sbQry.Append(StrDec(dr["kolicina"].ToString(), 5) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["jedinica_mjere"].ToString().Trim()) + "', ");
                sbQry.Append(Convert.ToInt32(dr["broj_decimala"]) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tarifa"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tarifna_grupa"].ToString().Trim()) + "', ");
                sbQry.Append(StrDec(dr["postotak"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["porezna_osnovica"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["posto_poreza"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["posto_potrosnje"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["prodajna"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["cijena_dva"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["cijena_popusta"].ToString(), 5) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["knjizio"].ToString().Trim()) + "', ");
                sbQry.Append(Convert.ToInt32(dr["prioritet_popusta"]) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_nacina_placanja"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_vraste_poreza"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tip_racuna"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["dnevni"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["ima_normativ"].ToString().Trim()) + "', ");
                // aktivna is converted to an integer and then written inside quotes, so -1 is sent
                // as '-1' and is converted implicitly by SQL Server on insert.
                sbQry.Append("'" + Convert.ToInt32(dr["aktivna"]) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["mj_boniranja"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["vrijeme"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["ps"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["plu"].ToString().Trim()) + "', ");
                sbQry.Append(StrDec(dr["cijena_pr"].ToString(), 5) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["stol"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sif_pod"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sif_gr"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sif_nac_gru"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["opis_popusta"].ToString().Trim()) + "', ");
                sbQry.Append(Convert.ToInt32(dr["sif_nom"]) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["indikator_art"].ToString().Trim()) + "')");
                
                _sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text);
            }
            // Returns true once every row has been sent, including for an empty table. A failing
            // row surfaces as an exception, never as false.
            return true;
        }
        /*===========================================================================
        arhiv DbInsert !!!
        ***************************************************************************/
        public static bool DbInsertArhivski(SqlHelper _sh, DataTable dta)
        {
            
            // Mirrors DbInsert row for row but targets dbo.pti_stavke_arhiva. The izlaz_ columns
            // are not in this column list, so this statement leaves them unset, unlike
            // PtiStavkeAktivneArhiviraj, which copies them.
            foreach (DataRow dr in dta.Rows)
            {
                DateTime dtDate = Convert.ToDateTime(dr["datum_promjene"]);

                StringBuilder sbQry = new StringBuilder("INSERT INTO dbo.pti_stavke_arhiva ");
                sbQry.Append(@"([sifra_robe],[roba],[ean_upc],[broj_ulaza],[datum_promjene],[sifra_objekta],[sifra_mjesta_troska],[sifra_cjenika],[tip_robe],[sifra_blagajne],[broj_racuna],[sifra_partnera],[sifra_operatera],[dnevnik_knjizenja],[kolicina],[jedinica_mjere],[broj_decimala],[tarifa],[tarifna_grupa],[postotak],[porezna_osnovica],[posto_poreza],[posto_potrosnje],[prodajna],[cijena_dva],[cijena_popusta],[knjizio],[prioritet_popusta],[sifra_nacina_placanja],[sifra_vraste_poreza],[tip_racuna],[dnevni],[ima_normativ],[aktivna],[mj_boniranja],[vrijeme],[ps],[plu],[cijena_pr],[stol],[sif_pod],[sif_gr],[sif_nac_gru],[opis_popusta],[sif_nom],[indikator_art]) VALUES (");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_robe"].ToString().Trim()) + "', ");
                sbQry.Append("'" + dr["roba"].ToString().Trim().Replace("'", "''") + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["ean_upc"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["broj_ulaza"].ToString().Trim()) + "', ");
                sbQry.Append("'" + dtDate.ToString("yyyyMMdd") + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_objekta"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_mjesta_troska"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_cjenika"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tip_robe"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_blagajne"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["broj_racuna"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_partnera"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_operatera"].ToString().Trim()) + "', ");
                sbQry.Append(Convert.ToInt32(dr["dnevnik_knjizenja"]) + ", ");
                sbQry.Append(StrDec(dr["kolicina"].ToString(), 5) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["jedinica_mjere"].ToString().Trim()) + "', ");
                sbQry.Append(Convert.ToInt32(dr["broj_decimala"]) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tarifa"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tarifna_grupa"].ToString().Trim()) + "', ");
                sbQry.Append(StrDec(dr["postotak"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["porezna_osnovica"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["posto_poreza"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["posto_potrosnje"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["prodajna"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["cijena_dva"].ToString(), 5) + ", ");
                sbQry.Append(StrDec(dr["cijena_popusta"].ToString(), 5) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["knjizio"].ToString().Trim()) + "', ");
                sbQry.Append(Convert.ToInt32(dr["prioritet_popusta"]) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_nacina_placanja"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sifra_vraste_poreza"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["tip_racuna"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["dnevni"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["ima_normativ"].ToString().Trim()) + "', ");
                sbQry.Append("'" + Convert.ToInt32(dr["aktivna"]) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["mj_boniranja"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["vrijeme"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["ps"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["plu"].ToString().Trim()) + "', ");
                sbQry.Append(StrDec(dr["cijena_pr"].ToString(), 5) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["stol"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sif_pod"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sif_gr"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["sif_nac_gru"].ToString().Trim()) + "', ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["opis_popusta"].ToString().Trim()) + "', ");
                sbQry.Append(Convert.ToInt32(dr["sif_nom"]) + ", ");
                sbQry.Append("'" + EscapeSqlLiteral(dr["indikator_art"].ToString().Trim()) + "')");

                _sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text);
            }
            return true;
        }
        /*===========================================================================
        get pti datum narukvice pti_stavke_ !!!
        ***************************************************************************/
        public static bool GetDatumPtiStavke(SqlHelper _sh, out DataTable dta)
        {
            // Reads only datum_promjene and stol from every live row, sorted by stol so that rows
            // sharing a stol value are adjacent. False means the table is empty.
            dta = null;
            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT [datum_promjene],stol FROM dbo.pti_stavke ORDER BY stol");
            
            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /*===========================================================================
        update  get pti datum narukvice pti_stavke_ !!!
        ***************************************************************************/
        public static bool UpdateDatumPtiStavke(SqlHelper _sh, DataTable dta)
        {
            // DateTime.Today gives midnight of the current day. Only its yyyyMMdd form is written,
            // so no time part reaches the database.
            DateTime dtNow = DateTime.Today;
            int iCounter = 0;

            // For every input row, all live rows with that stol get today's date, so a stol that
            // appears on several rows is updated once per row. The counter stops the loop after
            // 200 input rows, not after 200 distinct stol values.
            foreach (DataRow dtr in dta.Rows)
            {
                iCounter = iCounter + 1;
                StringBuilder sbQry = new StringBuilder("UPDATE dbo.pti_stavke SET ");
                sbQry.Append("datum_promjene = '" + dtNow.ToString("yyyyMMdd") + "' ");
                // stol is sent as the @stol SqlParameter instead of being pasted into the text, so
                // its value needs no quote doubling.
                sbQry.Append("WHERE stol = @stol");

                _sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text, new SqlParameter("@stol", dtr["stol"].ToString()));

                if (iCounter == 200)
                {
                    break;
                }
            }
            return true;
        }
        /*===========================================================================
        update  get pti datum narukvice pti_stavke_ !!!
        ***************************************************************************/
        public static bool UpdateDatumPtiStavkeArhiva(SqlHelper _sh, DataTable dta, int i, int m, string idNarukvice)
        {
            // Sets datum_promjene to today on every archive row whose stol equals idNarukvice. The
            // quotes are doubled first because the value is pasted into the WHERE text. The method
            // returns true whenever ExecuteNonQuery does not throw, even when no row matched.
            idNarukvice = EscapeSqlLiteral(idNarukvice);
            DateTime dtNow = DateTime.Today;
            
            StringBuilder sbQry = new StringBuilder("UPDATE dbo.pti_stavke_arhiva SET ");
            sbQry.Append("datum_promjene = '" + dtNow.ToString("yyyyMMdd") + "' ");
            sbQry.Append("WHERE stol ='" + idNarukvice + "'");

            _sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text);
            
            return true;
        }
        /*===========================================================================
        get pti pti_stavke grouped by stol !!!
        ***************************************************************************/
        public static bool GetPtiStavkeMM(SqlHelper _sh, out DataTable dta)
        {
            // Reads every live row with all columns, including the izlaz_ ones, ordered by stol.
            // UpdatePtiGrupaPredujma detects a new group only when stol changes from one row to
            // the next, so it depends on this order.
            dta = null;
            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT [id],[sifra_robe],[roba],[ean_upc],[broj_ulaza],[datum_promjene],[sifra_objekta],[sifra_mjesta_troska],[sifra_cjenika],[tip_robe],[sifra_blagajne],[broj_racuna],[sifra_partnera],[sifra_operatera],[dnevnik_knjizenja],[kolicina],[jedinica_mjere],[broj_decimala],[tarifa],[tarifna_grupa],[postotak],[porezna_osnovica],[posto_poreza],[posto_potrosnje],[prodajna],[cijena_dva],[cijena_popusta],[knjizio],[prioritet_popusta],[sifra_nacina_placanja],[sifra_vraste_poreza],[tip_racuna],[dnevni],[ima_normativ],[aktivna],[mj_boniranja],[vrijeme],[ps],[plu],[cijena_pr],[stol],[sif_pod],[sif_gr],[sif_nac_gru],[opis_popusta],[sif_nom],[indikator_art],[izlaz_datum_promjene],[izlaz_vrijeme],[izlaz_sifra_blagajne],[izlaz_sifra_cjenika],[izlaz_broj_racuna],[izlaz_dnevni],[izlaz_broj_ulaza],[izlaz_operater_id],[izlaz_operater_ime] FROM dbo.pti_stavke ORDER BY stol");

            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
  
        }
        /*===========================================================================
        update  pti pti_stavke grouped by stol !!!
        ***************************************************************************/
        public static bool UpdatePtiBrojNarukvice(SqlHelper _sh, DataTable dta)
        {
            // iNewIdOrder is raised before its first use, so the first group gets 1000000001, the
            // second 1000000002, and so on. Each update writes the number into stol as quoted
            // text.
            int iNewIdOrder = 1000000000;
            string sOldIdBroj = "";
            int iCounter = 0;
            // The loop returns as soon as iCounter reaches iMaxCount, so rows after that position
            // are left untouched.
            int iMaxCount = 278838;

            foreach (DataRow dtr in dta.Rows)
            {
                iCounter = iCounter + 1;

                // A new number is taken whenever broj_racuna differs from the previous row's
                // value, which groups only consecutive rows. With input A, A, B, A, the A rows get
                // 1000000001, then the B rows get 1000000002, then the A rows are overwritten with
                // 1000000003.
                if (sOldIdBroj != dtr["broj_racuna"].ToString().Trim())
                {
                    iNewIdOrder = iNewIdOrder + 1;

                    StringBuilder sbQry = new StringBuilder("UPDATE dbo.pti_stavke SET ");

                    sbQry.Append("stol = '" + iNewIdOrder.ToString() + "' ");
                    // The UPDATE hits every live row with this broj_racuna, not just the current
                    // one, so a single statement gives all items of that receipt the same stol.
                    sbQry.Append("WHERE broj_racuna ='" + EscapeSqlLiteral(dtr["broj_racuna"].ToString()) + "'");

                    _sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text);


                    sOldIdBroj = dtr["broj_racuna"].ToString();
                }

                else
                {

                    // For a row that repeats the previous broj_racuna, the same UPDATE is sent
                    // again with the unchanged number. It rewrites values that are already set.
                    StringBuilder sbQry = new StringBuilder("UPDATE dbo.pti_stavke SET ");

                    sbQry.Append("stol = '" + iNewIdOrder.ToString() + "' ");
                    sbQry.Append("WHERE broj_racuna ='" + EscapeSqlLiteral(sOldIdBroj) + "'");

                    _sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text);

                }

                if (iCounter == iMaxCount)
                {
                    return true;
                }
            }
            return true;
        }
        /*===========================================================================
        update  pti pti_stavke grouped by stol !!!
        ***************************************************************************/
        public static bool UpdatePtiGrupaPredujma(SqlHelper _sh, DataTable dta)
        {
            // XC is a starting value, so the first row opens a group unless its own stol is XC.
            string sOldIdBroj = "XC";

            foreach (DataRow dtr in dta.Rows)
            {
                // Only the first row of each run of equal stol values is touched: that single
                // item, picked by both stol and id, gets sif_gr TUP, which the summary queries
                // count as predujam. Rows must arrive sorted by stol, as GetPtiStavkeMM returns
                // them, or one stol can be marked more than once.
                if (sOldIdBroj != dtr["stol"].ToString().Trim())
                {
                    StringBuilder sbQry = new StringBuilder("UPDATE dbo.pti_stavke SET ");

                    sbQry.Append("sif_gr = 'TUP' ");
                    sbQry.Append("WHERE stol ='" + EscapeSqlLiteral(dtr["stol"].ToString()) + "' " + @"AND id = '" + EscapeSqlLiteral(dtr["id"].ToString()) + "' ");

                    _sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text);


                    sOldIdBroj = dtr["stol"].ToString();
                }
            }
            return true;
        }
        /*===========================================================================
        neISPLACENE - ! get pti by stol !!!
        ***************************************************************************/
        public static bool GetPtiNarukvice(SqlHelper _sh, out DataTable dta, string sDatomOd, string sDatomDo, string sTimeOd, string sTimeDo, int iTip)
        {
            // All four filters have their quotes doubled because each is pasted into the query
            // text.
            sDatomOd = EscapeSqlLiteral(sDatomOd);
            sDatomDo = EscapeSqlLiteral(sDatomDo);
            sTimeOd = EscapeSqlLiteral(sTimeOd);
            sTimeDo = EscapeSqlLiteral(sTimeDo);
            dta = null;
            StringBuilder sbQry = new StringBuilder();

            // Builds one summary row per stol and izlaz_broj_racuna. It takes the earliest
            // datum_promjene and vrijeme and the latest izlaz date and time. predujam sums rounded
            // kolicina*prodajna over TUP items, except those with ean_upc ZATVARANJE, and prodajna
            // sums the same over non-TUP items. razlika starts as the literal 0.00 so that the
            // column exists and can be filled in memory.
            sbQry.Append("SELECT stol,datum_promjene = (SELECT MIN(datum_promjene)),vrijeme = (SELECT MIN(vrijeme)),izlaz_datum_promjene = (SELECT MAX(izlaz_datum_promjene)),izlaz_vrijeme = (SELECT MAX(izlaz_vrijeme)), SUM(CASE WHEN sif_gr = 'TUP' AND ean_upc <> 'ZATVARANJE' THEN ROUND(kolicina * prodajna,2) ELSE 0 end) AS predujam,SUM(CASE WHEN sif_gr <> 'TUP' THEN ROUND(kolicina * prodajna,2) ELSE 0 end) AS prodajna,0.00 AS razlika,izlaz_broj_racuna ");

            // An empty sDatomDo selects the live table and any other value selects the archive,
            // whatever iTip is. So the two-sided date cases 3, 4 and 11 read the archive whenever
            // an end date is passed.
            if(sDatomDo == string.Empty)
            {
                sbQry.Append("FROM dbo.pti_stavke ");
            }
                
            else
            {
                sbQry.Append("FROM dbo.pti_stavke_arhiva ");
            }
            
            //0
            if (iTip == 0)
            {
                // Every case keeps dnevni <> 'NAR', aktivna >= 0 and ima_normativ <> 'DA'. Case 0
                // keeps rows without izlaz_datum_promjene, case 1 rows with one, and case 2 both.
                // An iTip outside 0 to 11 appends no WHERE clause at all.
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NULL ");
            }
            //1
            if (iTip == 1)
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NOT NULL ");
            }
            //2
            if (iTip == 2)
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' ");
            }
            //3
            if (iTip == 3)
            {
                // Cases 3, 4 and 11 bound datum_promjene inclusively on both sides. Case 3 keeps
                // closed rows, case 4 open rows, and case 11 closed rows with positive prodajna.
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + @"' AND datum_promjene <= '" + sDatomDo + "' AND izlaz_datum_promjene IS NOT NULL AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA'");
            }
            //4
            if (iTip == 4)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + @"' AND datum_promjene <= '" + sDatomDo + "' AND izlaz_datum_promjene IS NULL AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA'");
            }
            //5
            if (iTip == 5)
            {
                // Cases 5 to 10 give only a lower date bound. Cases 5, 6 and 7 mirror cases 2, 0
                // and 1, and cases 8, 9 and 10 do the same but drop items whose prodajna is not
                // above zero.
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + "' AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' ");
            }
            //6
            if (iTip == 6)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + "' AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NULL ");
            }
            //7
            if (iTip == 7)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + "' AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NOT NULL ");
            }
            //8
            if (iTip == 8)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + "' AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND prodajna > 0");
            }
            //9
            if (iTip == 9)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + "' AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NULL AND prodajna > 0 ");
            }
            //10
            if (iTip == 10)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + "' AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NOT NULL AND prodajna > 0 ");
            }
            //11
            if (iTip == 11)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + @"' AND datum_promjene <= '" + sDatomDo + "' AND izlaz_datum_promjene IS NOT NULL AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND prodajna > 0");
            }

            // Grouping by izlaz_broj_racuna as well as stol splits one stol into a separate
            // summary row for each exit receipt. That is why each row also carries
            // izlaz_broj_racuna.
            sbQry.Append("GROUP BY izlaz_broj_racuna,stol  ");

            //x
            if (sTimeOd == "" && sTimeDo == "")
            {
                sbQry.Append("ORDER BY datum_promjene,vrijeme");
            }
            //y
            else
            {
                // The time filter applies when either time is non-empty. It tests the group's
                // earliest vrijeme against both bounds in SQL, so the bounds have to be in a form
                // that compares correctly with the stored vrijeme values.
                sbQry.Append("HAVING MIN(vrijeme) >= '" + sTimeOd + "' AND MIN(vrijeme) <= '" + sTimeDo + "' ");
                sbQry.Append("ORDER BY datum_promjene,vrijeme");
            }

            // The finished text runs as it is, and the result's column names come from the aliases
            // above, which lets the loop below address predujam, prodajna and razlika by name.
            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            // False covers both a null table and a query that found no groups.
            if (dta == null)
            {
                return false;
            }
            else if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (DataRow dr in dta.Rows)
                {
                    // razlika is predujam minus prodajna for each group; for example, predujam
                    // 50.00 and prodajna 32.40 give 17.60, and a negative value means prodajna
                    // exceeds predujam. The casts rely on both columns arriving as decimal.
                    dr["razlika"] = (decimal)dr["predujam"] - (decimal)dr["prodajna"];
                }
                return true;
            }
        }

        /*===========================================================================
        neispaltjene get pti by stol grouped by broj_racuna,sifra_blagajne !!!
        ***************************************************************************/
        public static bool GetPtiNarukviceRacuni(SqlHelper _sh, out DataTable dta, string sIdNarukvice, string sDatumNarukvice, string sIzlazRac, int iTip)
        {
            // Lists the receipts behind one stol and exit receipt in the year of sDatumNarukvice,
            // one row per receipt. Convert.ToDateTime parses the date with the current culture and
            // throws if the text is empty or unreadable.
            sIdNarukvice = EscapeSqlLiteral(sIdNarukvice);
            sIzlazRac = EscapeSqlLiteral(sIzlazRac);
            dta = null;
            DateTime myDate = Convert.ToDateTime(sDatumNarukvice);
            StringBuilder sbQry = new StringBuilder();
            // total adds TUP items as positive, ignores non-TUP items with aktivna -2, and
            // subtracts every other item; for example, a TUP item of 100.00 and a normal item of
            // 30.00 give 70.00. aktivna becomes -1 if any item of the receipt is -1 and 0
            // otherwise, and it is cast to text so it can be swapped for a letter.
            sbQry.Append("SELECT sifra_blagajne,broj_racuna,datum_promjene,broj_ulaza,vrijeme, knjizio, SUM(CASE WHEN sif_gr = 'TUP' THEN ROUND(kolicina * prodajna,2) WHEN aktivna = -2 THEN 0 ELSE ROUND(kolicina * prodajna,2) * -1 end) AS total, CAST(MIN(CASE WHEN aktivna = -1 THEN -1 else 0 end) AS varchar) AS aktivna ");

            //Tip 0
            if (iTip == 0)
            {
                // iTip picks the table, 0 for the live one and 1 for the archive; no other value
                // adds a FROM clause.
                sbQry.Append("FROM dbo.pti_stavke ");
            }
                
            
            //Tipo 1
            if (iTip == 1)
            {
                sbQry.Append("FROM dbo.pti_stavke_arhiva ");
            }
                
            
            // Unlike the summary queries, aktivna >= -2 keeps items marked -1 and -2 so that total
            // and the S flag can see them. YEAR(datum_promjene) is compared with the four-digit
            // year written as text.
            sbQry.Append("WHERE stol = '" + sIdNarukvice + "' AND YEAR(datum_promjene) = '" + myDate.ToString("yyyy") + "' AND izlaz_broj_racuna = '" + sIzlazRac + "' AND dnevni <> 'NAR' AND aktivna >= -2 AND ima_normativ <> 'DA' ");
            sbQry.Append("GROUP BY sifra_blagajne,broj_racuna,datum_promjene,broj_ulaza,vrijeme,knjizio ");
            sbQry.Append("ORDER BY datum_promjene,vrijeme ");

            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta == null)
            {
                return false;
            }
            else if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (DataRow dr in dta.Rows)
                {
                    // The text -1 from the CAST becomes S and anything else becomes empty.
                    // SumDataGrid with iTip 1 skips rows whose grid cell 5 holds S.
                    if (dr["aktivna"].ToString() == "-1")
                    {
                        dr["aktivna"] = "S";
                    }
                    else
                    {
                        dr["aktivna"] = string.Empty;
                    }
                }
                return true;
            }
        }
        /*===========================================================================
        neIsplacene get pti by stol grouped by broj_racuna !!!
        ***************************************************************************/
        public static bool GetDataGridRacun(DataGridView dataGridRacun, DataGridView dataGridSelectRow, DataGridView dataGridClear, TextBox TB_RACUN_UKUPNO, TextBox TB_BR_RAC, Label LB_ID_NARUKVICE, Label LB_ID_RACUNA, bool bArhivskiClick, int iTip)
        {
            // Fills the receipt grid for the row currently selected in dataGridSelectRow. It reads
            // that row's stol, date and exit receipt, queries the live or archive table, binds the
            // result, writes the sum and row count into the text boxes, and empties the detail
            // grid.
            SqlHelper _sh = new SqlHelper();
            DataTable dta = new DataTable();

            //metoda GetDataGridSelectRow
            string sIdNarukvice, sDatumNarukvice, sIzlDatum, sIzlVri, sIzlRac;
            decimal dPredujam, dPotorseno, dRazlika;
            // GetDataGridSelectRow turns null cells into empty text or zero. An empty date cell
            // therefore reaches GetPtiNarukviceRacuni as empty text and makes its date parse
            // throw.
            GetDataGridSelectRow(dataGridSelectRow, out sIdNarukvice, out  sDatumNarukvice, out  sIzlDatum, out sIzlVri, out  dPredujam, out  dPotorseno, out dRazlika, out sIzlRac);

            // bArhivskiClick chooses the table through the iTip argument, 0 for live and 1 for the
            // archive. The connection is open only for the query and is closed before any UI work.
            if (!bArhivskiClick)
            {
                _sh.OpenConnection();
                GetPtiNarukviceRacuni(_sh, out dta, sIdNarukvice, sDatumNarukvice, sIzlRac, 0);
                _sh.CloseConnection();
            }
            else
            {
                _sh.OpenConnection();
                GetPtiNarukviceRacuni(_sh, out dta, sIdNarukvice, sDatumNarukvice, sIzlRac, 1);
                _sh.CloseConnection();
            }
            
            // AutoGenerateColumns is switched off so the grid keeps its designed columns and binds
            // them through their DataPropertyName instead of adding one column per result field.
            dataGridRacun.AutoGenerateColumns = false;
            dataGridRacun.DataSource = dta;

            string iSumTotal = "";
            string iSumIzn1 = "";
            string iSumIzn2 = "";
            int iBrRac = 0;
            // SumDataGrid fills its outputs in the order sum 1, sum 2, sum 3. iSumIzn1 gets the
            // sum of grid column 6, while iSumTotal and iSumIzn2 stay 0.00. With iTip 1 the rows
            // flagged S are skipped, but iBrRac still counts every row.
            SumDataGrid(dataGridRacun, out iSumIzn1, out iSumTotal, out iSumIzn2, out iBrRac, 6, 0, 0, 1);

            TB_RACUN_UKUPNO.Text = iSumIzn1;
            TB_BR_RAC.Text = iBrRac.ToString();

            // Emptying the detail grid removes items left from a receipt picked earlier, so it
            // does not show lines that no longer belong to the receipts listed.
            ClearDataGrid(dataGridClear);

            LB_ID_NARUKVICE.Text = sIdNarukvice;
            LB_ID_NARUKVICE.Show();
            LB_ID_RACUNA.Hide();

            return true;
        }
        /*===========================================================================
        get pti by stol and broj_racuna grouped by broj ulaza,id !!!
        ***************************************************************************/
        public static bool GetPtiNarukviceStavke(SqlHelper _sh, out DataTable dta, string sSifBlagajne, string sBrRac, string sDatum, string sIdNar, string sDatumIz, string sVrijIz, string sIzlazRac, bool bArhivskiClick, int iTip)
        {
            // Quotes are doubled in the four values pasted into the query. sDatum must hold a
            // parseable date, or Convert.ToDateTime throws. An empty sDatumIz becomes null and
            // selects the WHERE variants that also require izlaz_datum_promjene to be null.
            sSifBlagajne = EscapeSqlLiteral(sSifBlagajne);
            sBrRac = EscapeSqlLiteral(sBrRac);
            sIdNar = EscapeSqlLiteral(sIdNar);
            sIzlazRac = EscapeSqlLiteral(sIzlazRac);
            dta = null;
            DateTime myDate = Convert.ToDateTime(sDatum);
            DateTime? myDateIzl;
            if (sDatumIz == string.Empty)
                myDateIzl = null;
            else
                myDateIzl = Convert.ToDateTime(sDatumIz);
            StringBuilder sbQry = new StringBuilder();

            //Select 0/1
            if (iTip == 0 || iTip == 1)
            {
                // Cases 0 and 1 share a list that includes sifra_mjesta_troska and posto_poreza.
                // iznos is ROUND(kolicina*prodajna,2), and aktivna is converted to text so it can
                // be replaced by a letter below.
                sbQry.Append("SELECT broj_racuna,sifra_robe,roba,sifra_blagajne,broj_ulaza,datum_promjene,sifra_mjesta_troska,ROUND(kolicina,2) AS kolicina,jedinica_mjere,ROUND(posto_poreza,2) AS posto_poreza,ROUND(prodajna,2) AS prodajna,sif_gr,ROUND(kolicina * prodajna,2) AS iznos,CONVERT(varchar,aktivna) AS aktivna ");
            }
            //Select 2/3
            if (iTip == 2 || iTip == 3)
            {
                // The case 2 and 3 list puts iznos at position 10. That matches the eleven-value
                // Total rows that PtiGetPrintStavke inserts.
                sbQry.Append("SELECT sifra_blagajne,broj_racuna,sifra_robe,roba,sif_gr,broj_ulaza,datum_promjene,jedinica_mjere,ROUND(kolicina,2) AS kolicina,ROUND(prodajna,2) AS prodajna,ROUND(kolicina * prodajna,2) AS iznos,CONVERT(varchar,aktivna) AS aktivna ");
            }

            //FROM 0
            if (!bArhivskiClick)
            {
                sbQry.Append("FROM dbo.pti_stavke ");
            }
            //FROM 1
            else
            {
                sbQry.Append("FROM dbo.pti_stavke_arhiva ");
            }


            //WHERE x : 0 
            if (iTip == 0 || iTip == 1)
            {
                // Cases 0 and 1 select one receipt by cashier code, receipt number and year,
                // excluding ima_normativ SA and dnevni NAR items. aktivna is not tested, so items
                // marked -1 and -2 are listed and flagged.
                sbQry.Append("WHERE sifra_blagajne = '" + sSifBlagajne + "' AND broj_racuna = '" + sBrRac + "' AND YEAR(datum_promjene) = '" + myDate.ToString("yyyy") + "' AND ima_normativ <> 'SA' AND dnevni <> 'NAR' ");
            }
            //WHERE 2
            if (iTip == 2 && myDateIzl != null)
            {
                // Case 2 selects all items of one stol and exit receipt in the year; when no exit
                // date was given, it also requires izlaz_datum_promjene to be null. Case 3 with an
                // exit date is the same. Without one, case 3 drops the exit receipt test and keeps
                // only open items.
                sbQry.Append("WHERE stol = '" + sIdNar + "' AND YEAR(datum_promjene) = '" + myDate.ToString("yyyy") + "' AND ima_normativ <> 'SA' AND dnevni <> 'NAR' AND izlaz_broj_racuna = '" + sIzlazRac + "' ");
            }
            if (iTip == 2  && myDateIzl == null)
            {
                sbQry.Append("WHERE stol = '" + sIdNar + "' AND YEAR(datum_promjene) = '" + myDate.ToString("yyyy") + "' AND ima_normativ <> 'SA' AND dnevni <> 'NAR' AND izlaz_datum_promjene IS NULL AND izlaz_broj_racuna = '" + sIzlazRac + "' ");
            }

            //WHERE 3
            if (iTip == 3 && myDateIzl != null)
            {
                sbQry.Append("WHERE stol = '" + sIdNar + "' AND YEAR(datum_promjene) = '" + myDate.ToString("yyyy") + "' AND ima_normativ <> 'SA' AND dnevni <> 'NAR' AND izlaz_broj_racuna = '" + sIzlazRac + "' ");
            }
            if (iTip == 3 && myDateIzl == null)
            {
                sbQry.Append("WHERE stol = '" + sIdNar + "' AND YEAR(datum_promjene) = '" + myDate.ToString("yyyy") + "' AND ima_normativ <> 'SA' AND dnevni <> 'NAR' AND izlaz_datum_promjene IS NULL ");
            }

            
            if (iTip == 2 || iTip == 3)
            {
                // Sorting by broj_racuna and then sifra_blagajne keeps each receipt's items
                // together, which PtiGetPrintStavke needs in order to place one total after each
                // receipt.
                sbQry.Append("ORDER BY broj_racuna,sifra_blagajne");
            }

            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta == null)
            {
                return false;
            }
            else if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (DataRow dr in dta.Rows)
                {
                    // Flags become letters: -1 gives S, -2 gives B, and anything else gives empty
                    // text. ChangeColorOfDgRow and PtiGetPrintStavke look for B, and SumDataGrid
                    // looks for S.
                    if (dr["aktivna"].ToString() == "-1")
                    {
                        dr["aktivna"] = "S";
                    }
                    else if (dr["aktivna"].ToString() == "-2")
                    {
                        dr["aktivna"] = "B";
                    }
                    else
                    {
                        dr["aktivna"] = "";
                    }
                }
                return true;
            }
        }

        /*===========================================================================
        neIsplacene get pti by stol grouped by broj_racuna !!!
        ***************************************************************************/
        public static bool GetDataGridStavke(DataGridView dataGridStavke, DataGridView dataGridSelectRow, Label LB_ID_RACUNA, bool bArhivskiClick, int iTip)
        {
            
            // Shows the items of the receipt selected in dataGridSelectRow. Cells 1, 2 and 7 of
            // the current row become the cashier code, receipt number and date arguments, and a
            // null cell becomes empty text.
            SqlHelper _sh = new SqlHelper();
            DataTable dta = new DataTable();
            string sSifMkd;
            string sBrRac;
            string sDatum;

            if (dataGridSelectRow[1, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sSifMkd = "";
            }
            else
            {
                sSifMkd = dataGridSelectRow[1, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }
            if (dataGridSelectRow[2, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sBrRac = "";
            }
            else
            {
                sBrRac = dataGridSelectRow[2, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }
            if (dataGridSelectRow[7, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sDatum = "";
            }
            else
            {
                sDatum = dataGridSelectRow[7, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }

            _sh.OpenConnection();
            // Empty strings go in for stol, exit date, exit time and exit receipt, so with iTip 0
            // or 1 only the cashier, receipt and year filters shape the result.
            GetPtiNarukviceStavke(_sh, out dta, sSifMkd, sBrRac, sDatum, "", "", "", "", bArhivskiClick, iTip);
            _sh.CloseConnection();

            dataGridStavke.AutoGenerateColumns = false;
            dataGridStavke.DataSource = dta;

            // Colouring must run after DataSource is set, because the grid rows do not exist
            // before binding.
            ChangeColorOfDgRow(dataGridStavke, 0);

            LB_ID_RACUNA.Text = sBrRac;
            LB_ID_RACUNA.Show();

            return true;
        }
        /*===========================================================================
        get arhiviranje - all pti grouped by 
        ***************************************************************************/
        public static bool GetPtiNarukviceArhiviranje(SqlHelper _sh, out DataTable dta, string sDatumArh, string sIzlazRac, bool bCheckDatum, int iTip)
        {
            // Builds the same per-stol and per-exit-receipt summary as GetPtiNarukvice, always
            // from the live table. Without bCheckDatum it takes every row passing the common
            // filter; with it, only closed rows dated on or before sDatumArh.
            sDatumArh = EscapeSqlLiteral(sDatumArh);
            dta = null;
            StringBuilder sbQry = new StringBuilder();

            sbQry.Append("SELECT stol,datum_promjene = (SELECT MIN(datum_promjene)),vrijeme = (SELECT MIN(vrijeme)),izlaz_datum_promjene = (SELECT MAX(izlaz_datum_promjene)),izlaz_vrijeme = (SELECT MAX(izlaz_vrijeme)), SUM(CASE WHEN sif_gr = 'TUP' AND ean_upc <> 'ZATVARANJE' THEN ROUND(kolicina * prodajna,2) ELSE 0 end) AS predujam,SUM(CASE WHEN sif_gr <> 'TUP' THEN ROUND(kolicina * prodajna,2) ELSE 0 end) AS prodajna,0.00 AS razlika,izlaz_broj_racuna ");
            
            sbQry.Append("FROM dbo.pti_stavke ");
            //0
            if (!bCheckDatum)
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA'");
            }
            //1
            else
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NOT NULL AND datum_promjene <= '" + sDatumArh + "' ");
            }
            


            sbQry.Append("GROUP BY izlaz_broj_racuna,stol ");
            sbQry.Append("ORDER BY datum_promjene,vrijeme");


            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta == null)
            {
                return false;
            }
            else if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (DataRow dr in dta.Rows)
                {
                    // razlika is filled in memory the same way as in GetPtiNarukvice, predujam
                    // minus prodajna per group.
                    dr["razlika"] = (decimal)dr["predujam"] - (decimal)dr["prodajna"];
                }
                return true;
            }
        }
        /*===========================================================================
        check postemja zadnjeg zak-a 
        ***************************************************************************/
        public static bool CheckAktivZe(SqlHelper _sh, out string sBrojZak, out string sBrojZakNar, string sGodina, string sSifMkd)
        {
            // Finds the counter row for cashier sSifMkd and year sGodina, joined to the live items
            // of the same cashier, and keeps the one with the highest broj_ulaza. The result pairs
            // the counter's current number with the latest entry number in the live table.
            sGodina = EscapeSqlLiteral(sGodina);
            sSifMkd = EscapeSqlLiteral(sSifMkd);
            DataTable dta = new DataTable();
            sBrojZak = "";
            sBrojZakNar = "";

            StringBuilder sbQry = new StringBuilder("SELECT TOP 1 a.sifra_blagajne,a.sifra_brojcanika,RTRIM(a.tekuca_godina) AS tekuca_godina, a.broj_dokumenta,b.broj_ulaza ");
            sbQry.Append("FROM dbo.brojac_dokumenata a ");
            // The COLLATE clause makes both cashier columns compare under one case-insensitive,
            // accent-sensitive collation, so the join does not raise a collation conflict when the
            // two tables differ.
            sbQry.Append("JOIN dbo.pti_stavke b ON a.sifra_blagajne = b.sifra_blagajne COLLATE Latin1_General_CI_AS ");
            sbQry.Append("WHERE a.sifra_blagajne = '" + sSifMkd + "' AND a.tekuca_godina = '" + sGodina + "' ");
            sbQry.Append("ORDER BY b.broj_ulaza DESC");


            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta == null)
            {
                return false;
            }
            else if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                // TOP 1 limits this loop to a single pass, so the outputs come from the row with
                // the highest broj_ulaza.
                foreach (DataRow dr in dta.Rows)
                {
                    sBrojZakNar = dr["broj_ulaza"].ToString();
                    // The counter number is left-padded with zeros to seven digits and appended to
                    // sifra_brojcanika and tekuca_godina; for broj_dokumenta 42 the tail is
                    // 0000042. A number of eight or more digits, or an empty one, clears both
                    // outputs and returns false.
                    if (dr["broj_dokumenta"].ToString().Length == 1)
                    {
                        sBrojZak = dr["sifra_brojcanika"].ToString() + dr["tekuca_godina"].ToString() + "000000" + dr["broj_dokumenta"].ToString();
                    }
                    else if (dr["broj_dokumenta"].ToString().Length == 2)
                    {
                        sBrojZak = dr["sifra_brojcanika"].ToString() + dr["tekuca_godina"].ToString() + "00000" + dr["broj_dokumenta"].ToString();
                    }
                    else if (dr["broj_dokumenta"].ToString().Length == 3)
                    {
                        sBrojZak = dr["sifra_brojcanika"].ToString() + dr["tekuca_godina"].ToString() + "0000" + dr["broj_dokumenta"].ToString();
                    }
                    else if (dr["broj_dokumenta"].ToString().Length == 4)
                    {
                        sBrojZak = dr["sifra_brojcanika"].ToString() + dr["tekuca_godina"].ToString() + "000" + dr["broj_dokumenta"].ToString();
                    }
                    else if (dr["broj_dokumenta"].ToString().Length == 5)
                    {
                        sBrojZak = dr["sifra_brojcanika"].ToString() + dr["tekuca_godina"].ToString() + "00" + dr["broj_dokumenta"].ToString();
                    }
                    else if (dr["broj_dokumenta"].ToString().Length == 6)
                    {
                        sBrojZak = dr["sifra_brojcanika"].ToString() + dr["tekuca_godina"].ToString() + "0" + dr["broj_dokumenta"].ToString();
                    }
                    else if (dr["broj_dokumenta"].ToString().Length == 7)
                    {
                        sBrojZak = dr["sifra_brojcanika"].ToString() + dr["tekuca_godina"].ToString() + dr["broj_dokumenta"].ToString();
                    }
                    else
                    {
                        sBrojZakNar = "";
                        sBrojZak = "";
                        return false;
                    }
                    
                }

                return true;
            }
        }
        /*===========================================================================
        check postavljeni uvjeti
        ***************************************************************************/
        public static RichTextBox CheckUvjeteArhiviranja(SqlHelper _sh, RichTextBox RichTextBox1, out DataTable dta, string sMinVriArh, string sMaxVriArh, string sMkdOsnArh, DateTime dDatum, DateTime dDatumToday, bool bCheckDatum)
        {
            dta = null;
            // Writes each archive precondition into the log box and loads the qualifying groups
            // into dta. The current time must lie outside the MinVriArh to MaxVriArh window, and
            // the counter's number must be ahead of the latest entry number. Every early return
            // leaves dta null.
            TimeSpan timeNow = DateTime.Now.TimeOfDay;
            DateTime dnow = DateTime.Today;
            bool bTime = false;
            bool bZak = false;
            RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Datum =", DateTime.Now, Environment.NewLine));
            string sSifMkd, sBrojZakNar;

            TimeSpan minVri;
            // A value that TimeSpan.TryParse rejects stops the check with an error line, before
            // any query runs.
            if (!TimeSpan.TryParse(sMinVriArh, out minVri))
            {
                RichTextBox1.AppendText(string.Format("{0}", "Dozvoljeno vrijeme = Error"));
                return RichTextBox1;
            }
            TimeSpan maxVri;
            if (!TimeSpan.TryParse(sMaxVriArh, out maxVri))
            {
                RichTextBox1.AppendText(string.Format("{0}", "Dozvoljeno vrijeme = Error"));
                return RichTextBox1;
            }
            // bTime is true before minVri or after maxVri. With a window of 06:00 to 22:00,
            // archiving is allowed at 05:30 or 23:10 and refused at 12:00.
            if (timeNow < minVri)
            {
                bTime =  true;   
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Dozvoljeno vrijeme =", bTime.ToString(), Environment.NewLine));
            }
            else if (timeNow > maxVri)
            {
                bTime = true;  
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Dozvoljeno vrijeme =", bTime.ToString(), Environment.NewLine));
            }
            else
            {
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Dozvoljeno vrijeme =", bTime.ToString(), Environment.NewLine));
            }

            _sh.OpenConnection();
            // The year is passed as two digits (yy) and compared as text with tekuca_godina.
            // sSifMkd receives the padded counter number and sBrojZakNar the latest broj_ulaza.
            bool bCheckZak = CheckAktivZe(_sh, out sSifMkd, out sBrojZakNar, dnow.ToString("yy"), sMkdOsnArh);
            _sh.CloseConnection();

            if(!bCheckZak)
            {
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Mkd osnovni =", bCheckZak.ToString(), Environment.NewLine));
                RichTextBox1.AppendText(string.Format("{0}{1}", "Error; Mkd osnovni temeljnica ?", Environment.NewLine));
                return RichTextBox1;
            }
            else
            {
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Mkd osnovni =", bCheckZak.ToString(), Environment.NewLine));
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Aktivni zaključak =", sSifMkd, Environment.NewLine));
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Zaključak narukvice =", sBrojZakNar, Environment.NewLine));
                // Substring(3, 9) skips the first three characters and reads the next nine as a
                // number, so both values need at least twelve characters or Substring throws. With
                // 100000042 against 100000040 the counter is ahead, and bZak becomes true.
                if (Convert.ToInt32(sSifMkd.Substring(3, 9)) > Convert.ToInt32(sBrojZakNar.Substring(3, 9)))
                {
                    bZak = true;
                }
                RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Zaključak uvijet =", bZak.ToString(), Environment.NewLine));
            }

            RichTextBox1.AppendText(string.Format("{0}{1}{2}", Environment.NewLine, "--> Poruka begin:", Environment.NewLine));

            // With bCheckDatum the time and counter results are only logged, and the date alone
            // decides. dDatum must be earlier than dDatumToday, and then closed groups dated up to
            // dDatum are loaded.
            if (bCheckDatum)
            {
                if (dDatum >= dDatumToday)
                {
                    RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Datum traženja mora biti manji od današnjeg. ", dDatum, Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0}{1}", "--> Poruka end:", Environment.NewLine));
                    return RichTextBox1;
                }
                else
                {
                    RichTextBox1.SelectionColor = Color.Green;
                    RichTextBox1.AppendText(string.Format("{0} {1}{2}", "Arhiviranje arhivskih narukvica sa datumom: ", dDatum, Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0}{1}", "--> Poruka end:", Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0}{1}{2}", Environment.NewLine, "--> Uvjet Traženja:", Environment.NewLine));
                    RichTextBox1.SelectionColor = Color.Green;
                    RichTextBox1.AppendText(string.Format("{0} {1}", "Sve arhivske narukvice!", Environment.NewLine));


                    _sh.OpenConnection();
                    GetPtiNarukviceArhiviranje(_sh, out dta, dDatum.ToString("yyyyMMdd"), "", bCheckDatum, 0);
                    _sh.CloseConnection();
                }
            }
            else
            {
                // Without bCheckDatum, both bTime and bZak must hold. Each failing combination
                // writes its own reason and returns without loading anything.
                if (!bTime || !bZak)
                {
                    if ((!bTime && !bZak))
                    {
                        RichTextBox1.AppendText(string.Format("{0} {1}", "Dozvoljeno vrijeme arhiviranja je negativno.", Environment.NewLine));
                        RichTextBox1.AppendText(string.Format("{0} {1}", "Postoje narukvice u aktivnom zaključku, takve narukvice se ne mogu arhivirati.", Environment.NewLine));
                        
                    }
                    else if ((!bTime && bZak))
                    {
                        RichTextBox1.AppendText(string.Format("{0} {1}", "Dozvoljeno vrijeme arhiviranja je negativno.", Environment.NewLine));
                    }
                    else if ((bTime && !bZak))
                    {
                        RichTextBox1.AppendText(string.Format("{0} {1}", "Postoje narukvice u aktivnom zaključku, takve narukvice se ne mogu arhivirati.", Environment.NewLine));
                    }
                    else
                    {
                        RichTextBox1.AppendText(string.Format("{0} {1}", "Postupak je prekinut. Error", Environment.NewLine));
                        return RichTextBox1;
                    }

                    RichTextBox1.AppendText(string.Format("{0}{1}", "--> Poruka end:", Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0}{1}{2}", Environment.NewLine, "--> Uvjet Traženja:", Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0} {1}", "Postupak je prekinut. Možete arhivirati arhivske narukvice samo sa starijim datumom.", Environment.NewLine));
                    return RichTextBox1;
                }
                else if (bTime && bZak)
                {
                    RichTextBox1.SelectionColor = Color.Green;
                    RichTextBox1.AppendText(string.Format("{0} {1}", "Svi uvjeti arhiviranja su prošli. Sve narukvice biti će arhivirane.", Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0}{1}", "--> Poruka end:", Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0}{1}{2}", Environment.NewLine, "--> Uvjet Traženja:", Environment.NewLine));
                    RichTextBox1.SelectionColor = Color.Green;
                    RichTextBox1.AppendText(string.Format("{0} {1}", "Sve narukvice!", Environment.NewLine));

                    _sh.OpenConnection();
                    // bCheckDatum is false on this path, so GetPtiNarukviceArhiviranje ignores the
                    // date and loads every group that passes the common filter, open or closed.
                    GetPtiNarukviceArhiviranje(_sh, out dta, dDatum.ToString("yyyyMMdd"), "", bCheckDatum, 1);
                    _sh.CloseConnection();
                }
                else
                {
                    RichTextBox1.AppendText(string.Format("{0} {1}", "Error nije prepoznat. Arhiviranje prekinuto.", Environment.NewLine));
                    RichTextBox1.AppendText(string.Format("{0}{1}", "--> Poruka end:", Environment.NewLine));
                    return RichTextBox1;
                }
            }

            // The closing note is written only on the two paths that ran a query, so its presence
            // in the log shows that a query was made.
            RichTextBox1.AppendText(string.Format("{0}{1}{2}", Environment.NewLine, "Prije arhiviranja provjerite rezultat.", Environment.NewLine));

            return RichTextBox1;
        }
        /*===========================================================================
        Archive PTI_STAVKE 
        ***************************************************************************/
        public static bool PtiStavkeAktivneArhiviraj(SqlHelper _sh, string sIdNar, string sIzlazRac, string sIdRacLost, int iTip)
        {
            // Moves the rows of one stol and exit receipt from dbo.pti_stavke to
            // dbo.pti_stavke_arhiva with INSERT ... SELECT, followed by a DELETE with the same
            // WHERE. Copying first means a failed insert leaves the live rows in place.
            sIdNar = EscapeSqlLiteral(sIdNar);
            sIzlazRac = EscapeSqlLiteral(sIzlazRac);
            sIdRacLost = EscapeSqlLiteral(sIdRacLost);
            StringBuilder sbQry = new StringBuilder();

            // The column list includes the izlaz_ columns, so each select list below must supply
            // one value per listed column, in the same order.
            sbQry.Append("INSERT INTO dbo.pti_stavke_arhiva(sifra_robe,roba,ean_upc,broj_ulaza,datum_promjene,sifra_objekta,sifra_mjesta_troska,sifra_cjenika,tip_robe,sifra_blagajne,broj_racuna,sifra_partnera,sifra_operatera,dnevnik_knjizenja,kolicina,jedinica_mjere,broj_decimala,tarifa,tarifna_grupa,postotak,porezna_osnovica,posto_poreza,posto_potrosnje,prodajna,cijena_dva,cijena_popusta,knjizio,prioritet_popusta,sifra_nacina_placanja,sifra_vraste_poreza,tip_racuna,dnevni,ima_normativ,aktivna,mj_boniranja,vrijeme,ps,plu,cijena_pr,stol,sif_pod,sif_gr,sif_nac_gru,opis_popusta,sif_nom,indikator_art,izlaz_datum_promjene,izlaz_vrijeme,izlaz_sifra_blagajne,izlaz_sifra_cjenika,izlaz_broj_racuna,izlaz_dnevni,izlaz_broj_ulaza,izlaz_operater_id,izlaz_operater_ime) ");

            //Tipo 0;
            if (iTip == 0)
            {
                // In case 0, the select item izlaz_broj_racuna = 'value' is T-SQL alias syntax, so
                // the archive receives sIdRacLost as the exit receipt instead of the live value.
                // Case 1 copies the live izlaz_broj_racuna unchanged.
                sbQry.Append("SELECT sifra_robe,roba,ean_upc,broj_ulaza,datum_promjene,sifra_objekta,sifra_mjesta_troska,sifra_cjenika,tip_robe,sifra_blagajne,broj_racuna,sifra_partnera,sifra_operatera,dnevnik_knjizenja,kolicina,jedinica_mjere,broj_decimala,tarifa,tarifna_grupa,postotak,porezna_osnovica,posto_poreza,posto_potrosnje,prodajna,cijena_dva,cijena_popusta,knjizio,prioritet_popusta,sifra_nacina_placanja,sifra_vraste_poreza,tip_racuna,dnevni,ima_normativ,aktivna,mj_boniranja,vrijeme,ps,plu,cijena_pr,stol,sif_pod,sif_gr,sif_nac_gru,opis_popusta,sif_nom,indikator_art,izlaz_datum_promjene,izlaz_vrijeme,izlaz_sifra_blagajne,izlaz_sifra_cjenika,izlaz_broj_racuna = '" + sIdRacLost + "',izlaz_dnevni,izlaz_broj_ulaza,izlaz_operater_id,izlaz_operater_ime ");
            }

            //Tipo 1;
            if (iTip == 1)
            {
                sbQry.Append("SELECT sifra_robe,roba,ean_upc,broj_ulaza,datum_promjene,sifra_objekta,sifra_mjesta_troska,sifra_cjenika,tip_robe,sifra_blagajne,broj_racuna,sifra_partnera,sifra_operatera,dnevnik_knjizenja,kolicina,jedinica_mjere,broj_decimala,tarifa,tarifna_grupa,postotak,porezna_osnovica,posto_poreza,posto_potrosnje,prodajna,cijena_dva,cijena_popusta,knjizio,prioritet_popusta,sifra_nacina_placanja,sifra_vraste_poreza,tip_racuna,dnevni,ima_normativ,aktivna,mj_boniranja,vrijeme,ps,plu,cijena_pr,stol,sif_pod,sif_gr,sif_nac_gru,opis_popusta,sif_nom,indikator_art,izlaz_datum_promjene,izlaz_vrijeme,izlaz_sifra_blagajne,izlaz_sifra_cjenika,izlaz_broj_racuna,izlaz_dnevni,izlaz_broj_ulaza,izlaz_operater_id,izlaz_operater_ime ");
            }

            sbQry.Append("FROM dbo.pti_stavke ");
            // The DELETE below repeats this WHERE text, so it targets the same stol and exit
            // receipt that were just copied.
            sbQry.Append("WHERE stol = '" + sIdNar + "' AND izlaz_broj_racuna = '" + sIzlazRac + "' ");

            
            // ExecuteNonQuery reports the affected row count. Zero means nothing matched, so the
            // method returns false before the DELETE runs.
            if (_sh.ExecuteNonQuery(sbQry.ToString(), CommandType.Text) <= 0)
            {
                return false;
            }

            StringBuilder sbQryDelete = new StringBuilder();
            sbQryDelete.Append("DELETE dbo.pti_stavke ");
            sbQryDelete.Append("WHERE stol = '" + sIdNar + "' AND izlaz_broj_racuna = '" + sIzlazRac + "'");

            // False at this point means the copy was made but no live row was removed.
            if (_sh.ExecuteNonQuery(sbQryDelete.ToString(), CommandType.Text) <= 0)
            {
                return false;
            }

            return true;
        }
        /*===========================================================================
        Archive PTI_STAVKE - task check broj lost/izlazni racun
        ***************************************************************************/
        public static bool PtiCheckLost(SqlHelper _sh, string sIdNarukvice, string sYear, out string sIdLost)
        {
            // Proposes the next short exit receipt number for a stol. It takes the largest
            // archived izlaz_broj_racuna of at most six characters in year sYear and adds one, so
            // 17 gives 18; when none is found it gives 1.
            sIdNarukvice = EscapeSqlLiteral(sIdNarukvice);
            sYear = EscapeSqlLiteral(sYear);
            sIdLost = "";
            int iMaxLost;
            string sMaxLost;

            StringBuilder sbQry = new StringBuilder("SELECT MAX(izlaz_broj_racuna)AS izlaz_broj_racuna ");
            sbQry.Append("FROM pti_stavke_arhiva ");
            sbQry.Append("WHERE stol = '" + sIdNarukvice + "' AND LEN(izlaz_broj_racuna) <= 6 AND YEAR(datum_promjene) = '" + sYear + "'");

            object oMaxLostRacun = _sh.ExecuteScalar(sbQry.ToString(), CommandType.Text);

            // A missing result gives null, and MAX over no rows gives DBNull, whose ToString is
            // empty text. Both cases end in the branch that yields 1.
            if (oMaxLostRacun == null)
            {
                oMaxLostRacun = "";
            }
            sMaxLost = oMaxLostRacun.ToString();

            if (sMaxLost == string.Empty)
            {
                sIdLost = "1";
            }
            else
            {
                // Convert.ToInt32 throws when the stored maximum is not whole-number text.
                iMaxLost = Convert.ToInt32(sMaxLost);
                iMaxLost = iMaxLost + 1;
                sIdLost = iMaxLost.ToString();
            }

            // Always returns true; the useful result is only in sIdLost.
            return true;
        }

        public static bool GetPtiNarukvicePrint(SqlHelper _sh, out DataTable dta, string sDatomOd, string sDatomDo, string sTimeOd, string sTimeDo, int iTip)
        {
            // Builds the same summary as GetPtiNarukvice without the izlaz_broj_racuna column.
            // Grouping still splits each stol by exit receipt, so one stol can print on several
            // lines. The live table is used only when both dates are empty.
            sDatomOd = EscapeSqlLiteral(sDatomOd);
            sDatomDo = EscapeSqlLiteral(sDatomDo);
            sTimeOd = EscapeSqlLiteral(sTimeOd);
            sTimeDo = EscapeSqlLiteral(sTimeDo);
            dta = null;
            StringBuilder sbQry = new StringBuilder();

            sbQry.Append("SELECT stol,datum_promjene = (SELECT MIN(datum_promjene)),vrijeme = (SELECT MIN(vrijeme)),izlaz_datum_promjene = (SELECT MAX(izlaz_datum_promjene)),izlaz_vrijeme = (SELECT MAX(izlaz_vrijeme)), SUM(CASE WHEN sif_gr = 'TUP' AND ean_upc <> 'ZATVARANJE' THEN ROUND(kolicina * prodajna,2) ELSE 0 end) AS predujam,SUM(CASE WHEN sif_gr <> 'TUP' THEN ROUND(kolicina * prodajna,2) ELSE 0 end) AS prodajna,0.00 AS razlika ");

            if (sDatomOd == string.Empty && sDatomDo == string.Empty)
            {
                //0
                sbQry.Append("FROM dbo.pti_stavke ");
            }

            else
            {
                //1
                sbQry.Append("FROM dbo.pti_stavke_arhiva ");
            }

            //0
            if (iTip == 0)
            {
                // Cases 0 to 4 match the cases of the same number in GetPtiNarukvice. An iTip
                // above 5 adds no WHERE clause.
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NULL ");
            }
            //1
            if (iTip == 1)
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NOT NULL ");
            }
            //2
            if (iTip == 2)
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' ");
            }
            //3
            if (iTip == 3)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + @"' AND datum_promjene <= '" + sDatomDo + "' AND izlaz_datum_promjene IS NOT NULL AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA'");
            }
            //4
            if (iTip == 4)
            {
                sbQry.Append("WHERE datum_promjene >= '" + sDatomOd + @"' AND datum_promjene <= '" + sDatomDo + "' AND izlaz_datum_promjene IS NULL AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA'");
            }
            //5
            if (iTip == 5)
            {
                // Case 5 here matches one exact datum_promjene and keeps open rows only, unlike
                // case 5 of GetPtiNarukvice, which is a lower bound with no izlaz test.
                sbQry.Append("WHERE datum_promjene = '" + sDatomOd + "' AND izlaz_datum_promjene IS NULL AND dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA'");
            }

            sbQry.Append("GROUP BY izlaz_broj_racuna,stol  ");

            //x
            if (sTimeOd == "" && sTimeDo == "")
            {
                sbQry.Append("ORDER BY datum_promjene,vrijeme");
            }
            //y
            else
            {
                sbQry.Append("HAVING MIN(vrijeme) >= '" + sTimeOd + "' AND MIN(vrijeme) <= '" + sTimeDo + "' ");
                sbQry.Append("ORDER BY datum_promjene,vrijeme");
            }

            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta == null)
            {
                return false;
            }
            else if (dta.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (DataRow dr in dta.Rows)
                {
                    dr["razlika"] = (decimal)dr["predujam"] - (decimal)dr["prodajna"];
                }
                return true;
            }
        }

        public static bool GetPredujamPovrat(SqlHelper _sh, out DataTable dta, string dtZa, string sBrojUlaza, string sSifMkd, int iTip)
        {
            // Totals prepaid and spent amounts over all qualifying rows. predUkup sums TUP items,
            // predGot the TUP items paid GOT, predKar the TUP items paid by anything but GOT or
            // NAR, and IznosPot the non-TUP items. With no GROUP BY, the query returns exactly one
            // row.
            dtZa = EscapeSqlLiteral(dtZa);
            dta = null;
            StringBuilder sbQry = new StringBuilder();

            sbQry.Append("SELECT ");
            sbQry.Append("SUM(CASE WHEN sif_gr = 'TUP' THEN ROUND(kolicina*prodajna,2) ELSE 0 end) AS predUkup, ");
            sbQry.Append("SUM(CASE WHEN sif_gr = 'TUP' AND sifra_nacina_placanja = 'GOT' THEN ROUND(kolicina*prodajna,2) ELSE 0 end) AS predGot, ");
            sbQry.Append("SUM(CASE WHEN sif_gr = 'TUP' AND sifra_nacina_placanja <> 'GOT' AND sifra_nacina_placanja <> 'NAR' THEN ROUND(kolicina*prodajna,2) ELSE 0 end) AS predKar, ");
            sbQry.Append("SUM(CASE WHEN sif_gr <> 'TUP' THEN ROUND(kolicina*prodajna,2) ELSE 0 end) AS IznosPot,0.00 AS Razlika ");

            //0
            if (iTip == 0)
            {
                // iTip 0 reads open live rows. iTip 1 reads open archive rows dated exactly dtZa.
                sbQry.Append("FROM pti_stavke ");
            }
            //1
            if (iTip == 1)
            {
                sbQry.Append("FROM pti_stavke_arhiva ");
            }

            //0
            if (iTip == 0)
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND izlaz_datum_promjene IS NULL");
            }
            //1
            if (iTip == 1)
            {
                sbQry.Append("WHERE dnevni <> 'NAR' AND aktivna >= 0 AND ima_normativ <> 'DA' AND datum_promjene = '" + dtZa + "' AND izlaz_datum_promjene IS NULL");
            }

            dta = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dta == null)
            {
                return false;
            }
            else
            {
                foreach (DataRow dr in dta.Rows)
                {
                    // When no row qualifies, the sums come back as DBNull, which prints as empty
                    // text. The loop then breaks before the decimal casts, leaving Razlika at
                    // 0.00, and the method still returns true.
                    if (dr["predUkup"].ToString() == string.Empty)
                    {
                        break;
                    }
                    // dr["razlika"] finds the Razlika column because DataTable column lookup
                    // ignores case when only one column matches. For example, predUkup 100.00 and
                    // IznosPot 64.50 give 35.50.
                    dr["razlika"] = (decimal)dr["predUkup"] - (decimal)dr["IznosPot"];
                }
                return true;
            }
        }
        /// <summary>
        /// Inserts a total row after the items of each receipt (broj_racuna, sifra_blagajne) for printing
        /// </summary>
        public static DataTable PtiGetPrintStavke(DataTable dta)
        {
            object[] sumItems = new object[] { "Total:", null, null, null, null, null, null, 0 };
            // drLast is captured before any insert, so the reference comparison below still finds
            // the original last item after inserted totals have shifted it. The table needs at
            // least one row, or Rows[-1] throws.
            DataRow drLast = dta.Rows[dta.Rows.Count - 1];
            string sOldRacun = "";
            string sOldBlagajna = "";


            decimal dIznos = 0;
            for (int i = 0; i < dta.Rows.Count; i++)
            {
                // A receipt ends when either broj_racuna or sifra_blagajne changes, so each
                // receipt's rows must be adjacent, as GetPtiNarukviceStavke's sort for iTip 2 and
                // 3 makes them.
                if (dta.Rows[i]["broj_racuna"].ToString() != sOldRacun || dta.Rows[i]["sifra_blagajne"].ToString() != sOldBlagajna)
                {
                    sOldRacun = dta.Rows[i]["broj_racuna"].ToString();
                    sOldBlagajna = dta.Rows[i]["sifra_blagajne"].ToString();

                    // The first row opens the first group. Its iznos is counted, and continue
                    // skips the rest of the body for it.
                    if (i == 0)
                    {
                        if (dta.Rows[i]["aktivna"].ToString() != "B")
                        {
                            dIznos += Convert.ToDecimal(dta.Rows[i]["iznos"]);
                        }
                        continue;
                    }
                    else
                    {
                        // The total goes in at index i, before the first item of the new receipt,
                        // and i is moved on so that it points at that item again. Total: lands in
                        // the first column and the sum in column 10, which is iznos in the iTip 2
                        // and 3 column list.
                        sumItems = new object[] { "Total:", null, null, null, null, null, null, null, null, null, dIznos };
                        DataRow dr = dta.NewRow();
                        dr.ItemArray = sumItems;
                        dta.Rows.InsertAt(dr, i);
                        i = i + 1;
                        dIznos = 0;
                    }
                }

                // Items flagged B are left out of the sum, so items of 5.00 and 3.00 plus a B item
                // of 2.00 give a receipt total of 8.00.
                if (dta.Rows[i]["aktivna"].ToString() != "B")
                {
                    dIznos += Convert.ToDecimal(dta.Rows[i]["iznos"]);
                }

                // After the original last item, the final total is inserted behind it and the loop
                // ends. Receipt A with 5.00 and 3.00 and receipt B with 4.00 come out as A 5.00, A
                // 3.00, Total 8.00, B 4.00, Total 4.00.
                if (drLast == dta.Rows[i])
                {
                    sumItems = new object[] { "Total:", null, null, null, null, null, null, null, null, null, dIznos };
                    i = i + 1;

                    DataRow drLast1 = dta.NewRow();
                    drLast1.ItemArray = sumItems;

                    dta.Rows.InsertAt(drLast1, i);
                    dIznos = 0;
                    break;
                }
            }
            return dta;
        }

        /// <summary>
        /// Adds a "Total" row holding the sum of every column from iColBegin on
        /// </summary>
        public static DataTable SumDataTableLastRow(DataTable dta, int iColBegin)
        {
            //Add sum last row
            DataRow drLast1 = dta.NewRow();
            // Column 0 receives the text Total, so it must accept a string.
            drLast1[0] = "Total";
            for (int i = iColBegin; i < dta.Columns.Count; i++)
            {
                // DataTable.Compute sums each column from iColBegin on over the existing rows; for
                // example, 2.50 and 4.00 give 6.50. The new row is added only afterwards, so it is
                // not part of its own sum.
                drLast1[dta.Columns[i].ColumnName] = dta.Compute("Sum(" + dta.Columns[i].ColumnName + ")", "");
            }

            dta.Rows.Add(drLast1);
            // AcceptChanges marks every row, the total included, as unchanged, so a later
            // GetChanges does not report the added row.
            dta.AcceptChanges();
            return dta;
        }
        /// <summary>
        /// Sets grid column formats (name=format) or, if none are given, renames Datatable columns (old name=new name)
        /// </summary>
        public static bool RenameColumns(DataTable dta, string sRenameColumn, DataGridView Datagrid, string sSetDecimal)
        {
            // A non-empty sSetDecimal wins: grid formats are applied and the method returns
            // without renaming anything, even if sRenameColumn is also filled.
            if (sSetDecimal.Length > 0)
            {
                // Pairs are split on commas and each pair on '='. For example,
                // iznos=N2,kolicina=0.000 sets formats on those two columns, and a pair without
                // '=' is skipped. The grid column is matched by name ignoring case, so each named
                // column must exist, or FirstOrDefault yields null and the property access throws.
                string[] _formats = sSetDecimal.Split(',');

                var _formatCount = _formats.Count();

                for (int i = 0; i < _formatCount; i++)
                {
                    string sNewCol = _formats[i];
                    string[] _formatPair = sNewCol.Split('=');

                    if (_formatPair.Count() >= 2)
                    {
                        Datagrid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.Name, _formatPair[0], StringComparison.OrdinalIgnoreCase)).DefaultCellStyle.Format = _formatPair[1];
                    }
                }

                return true;
            }
            else if (sRenameColumn.Length == 0)
            {
                return false;
            }

            // In rename mode, each old=new pair renames a DataTable column, for example
            // roba=Article. The old name must exist, because an unknown name yields null from the
            // column collection and the assignment then throws.
            string[] _colNames = sRenameColumn.Split(',');

            //make end loop count
            var _colCount = _colNames.Count();

            for (int i = 0; i < _colCount; i++)
            {
                string sColNameDelC = _colNames[i];
                string[] _colNamePair = sColNameDelC.Split('=');


                if (_colNamePair.Count() >= 2)
                {
                    dta.Columns[_colNamePair[0]].ColumnName = _colNamePair[1];
                }
            }

            return true;
        }

        /// <summary>
        /// Enables the report date and time pickers for the chosen case
        /// </summary>
        public static bool GetParamsForPrint(bool bTrue, bool bFalse, DateTimePicker DT_PICK_REP_OD, DateTimePicker DT_PICK_REP_DO, DateTimePicker VR_PICK_OD_REP, DateTimePicker VR_PICK_DO_REP, int iCase)
        {

            // bTrue and bFalse are the values written to Enabled. Case 0 sets all four pickers to
            // bFalse, 1 enables only the start date, 2 only the two times, and 3 all four. Any
            // other case leaves the pickers as they were and still returns true.
            switch (iCase)
            {
                //neisplacene nenaplacene
                case 0:
                    DT_PICK_REP_OD.Enabled = bFalse;
                    DT_PICK_REP_DO.Enabled = bFalse;
                    VR_PICK_OD_REP.Enabled = bFalse;
                    VR_PICK_DO_REP.Enabled = bFalse;
                    break;
                //svi datum od
                case 1:
                    DT_PICK_REP_OD.Enabled = bTrue;
                    DT_PICK_REP_DO.Enabled = bFalse;
                    VR_PICK_OD_REP.Enabled = bFalse;
                    VR_PICK_DO_REP.Enabled = bFalse;
                    break;
                //svi isti datum
                case 2:
                    DT_PICK_REP_OD.Enabled = bFalse;
                    DT_PICK_REP_DO.Enabled = bFalse;
                    VR_PICK_OD_REP.Enabled = bTrue;
                    VR_PICK_DO_REP.Enabled = bTrue;
                    break;
                //svi u periodu od do
                case 3:
                    DT_PICK_REP_OD.Enabled = bTrue;
                    DT_PICK_REP_DO.Enabled = bTrue;
                    VR_PICK_OD_REP.Enabled = bTrue;
                    VR_PICK_DO_REP.Enabled = bTrue;
                    break;
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Formats the input value with the given number of decimals and a decimal point
        /// </summary>
        public static string StrDec(string sInString, int iDec)
        {
            string sRetVal = "0";
            // Blank or empty input yields 0. A null input throws at Trim.
            if (string.IsNullOrEmpty(sInString.Trim()) || sInString.Trim().Length == 0)
            {
                return sRetVal;
            }
            decimal dTest;
            // Points are turned into commas before parsing with the current culture, and commas
            // back into points after formatting. Under a culture with a comma decimal separator,
            // 12.5 becomes 12,5, parses as 12.5, and comes out with iDec 5 as 12.50000. The output
            // uses a point, so it can go unquoted into SQL text.
            if (decimal.TryParse((sInString.Trim().Replace(".", ",")), out dTest))
            {
                // An iDec outside 1 to 5 keeps the format 0, which rounds to a whole number, so
                // 2.6 gives 3.
                string sFormat = "0";
                if (iDec == 1) { sFormat = "0.0"; }
                else if (iDec == 2) { sFormat = "0.00"; }
                else if (iDec == 3) { sFormat = "0.000"; }
                else if (iDec == 4) { sFormat = "0.0000"; }
                else if (iDec == 5) { sFormat = "0.00000"; }

                sRetVal = (dTest.ToString(sFormat)).Replace(',', '.');
            }
            else
            {
                // Text that does not parse as a decimal also yields 0, so bad data is written as
                // zero.
                return sRetVal;
            }
            return sRetVal;
        }

        public static DataTable AddColumsInDataTable(DataTable dta, string sColumn1, string sColumn2, string sColumn3, string sColumn4, string sColumn5)
        {
            // Adds five string columns; a name that is already in the table throws
            // DuplicateNameException. Every column, old and new, is then made writable.
            dta.Columns.Add(sColumn1, typeof(string), "");
            dta.Columns.Add(sColumn2, typeof(string), "");
            dta.Columns.Add(sColumn3, typeof(string), "");
            dta.Columns.Add(sColumn4, typeof(string), "");
            dta.Columns.Add(sColumn5, typeof(string), "");

            foreach (var dc in dta.Columns)
            {
                ((DataColumn)dc).ReadOnly = false;
            }

            return dta;
        }

        public static string SumDataGrid(DataGridView dataGrid, out string sSumIznos1, out string sSumIznos2, out string sSumIznos3, out int iBroj, int iColumn1, int iColumn2, int iColumn3, int iTip)
        {
            // iTip 0 sums three columns over every grid row; iTip 1 sums only iColumn1 and skips
            // rows whose cell 5 shows S; any other iTip sums nothing. Results are formatted 0.00
            // with the current culture's separator, and iBroj counts every visited row in both
            // summing cases.
            decimal iSum1 = 0;
            decimal iSum2 = 0;
            decimal iSum3 = 0;
            iBroj = 0;
            if (iTip == 0)
            {
                foreach (DataGridViewRow dr in dataGrid.Rows)
                {
                    iBroj = iBroj + 1;
                    // Convert.ToDecimal turns a null cell into 0 but throws on text that is not a
                    // number. A grid with AllowUserToAddRows also visits, and counts, its empty
                    // new row.
                    iSum1 = iSum1 + Convert.ToDecimal(dataGrid.Rows[dr.Index].Cells[iColumn1].Value);
                    iSum2 = iSum2 + Convert.ToDecimal(dataGrid.Rows[dr.Index].Cells[iColumn2].Value);
                    iSum3 = iSum3 + Convert.ToDecimal(dataGrid.Rows[dr.Index].Cells[iColumn3].Value);
                }

                sSumIznos1 = iSum1.ToString("0.00");
                sSumIznos2 = iSum2.ToString("0.00");
                sSumIznos3 = iSum3.ToString("0.00");
            }
            else if (iTip == 1)
            {
                foreach (DataGridViewRow dr in dataGrid.Rows)
                {
                    iBroj = iBroj + 1;
                    // Cell 5 is read through ToString, so it must not be null in any row.
                    if (dataGrid.Rows[dr.Index].Cells[5].Value.ToString() != "S")
                    {
                        iSum1 = iSum1 + Convert.ToDecimal(dataGrid.Rows[dr.Index].Cells[iColumn1].Value);
                    }
                }

                sSumIznos1 = iSum1.ToString("0.00");
                sSumIznos2 = iSum2.ToString("0.00");
                sSumIznos3 = iSum3.ToString("0.00");
            }
            else
            {
                sSumIznos1 = iSum1.ToString("0.00");
                sSumIznos2 = iSum2.ToString("0.00");
                sSumIznos3 = iSum3.ToString("0.00");
            }
            return sSumIznos1;
        }

        public static DataGridView ChangeColorOfDgRow(DataGridView dataGrid, int iTip)
        {

            if (iTip == 0)
            {
                // Rows whose cell 3 reads B get a light yellow background. The tooltip on cells 2
                // and 3 is set on every row, flagged or not.
                foreach (DataGridViewRow dr in dataGrid.Rows)
                {
                    if (dataGrid.Rows[dr.Index].Cells[3].Value.ToString() == "B")
                    {
                        dataGrid.Rows[dr.Index].DefaultCellStyle.BackColor = Color.LightYellow;
                    }

                    dataGrid.Rows[dr.Index].Cells[2].ToolTipText = "Stavka je naplaćena sa narukvicom. Kao takva nije uračunata na narukvicu.";
                    dataGrid.Rows[dr.Index].Cells[3].ToolTipText = "Stavka je naplaćena sa narukvicom. Kao takva nije uračunata na narukvicu.";
                }
            }

            return dataGrid;
        }

        public static int CheckDatum(DataGridView dataGrid, DateTime dtNow, out int iExist, int iTip)
        {
            // Marks rows dated before dtNow whose cell 4 is empty. Cell 2 is parsed as the date,
            // cell 0 gets the StatusInvalid icon and cell 1 a tooltip. iExist stays 0 and is also
            // the return value.
            iExist = 0;
            foreach (DataGridViewRow dr in dataGrid.Rows)
            {
                if (Convert.ToDateTime(dataGrid.Rows[dr.Index].Cells[2].Value).Date < dtNow.Date && dataGrid.Rows[dr.Index].Cells[4].Value.ToString() == "")
                {
                    dataGrid.Rows[dr.Index].Cells[0].Value = Properties.Resources.StatusInvalid_16x;
                    dataGrid.Rows[dr.Index].Cells[1].ToolTipText = "Narukvica ima manji datum od današnjeg. Ako je izgubljena ili je želite ponovo koristiti morate ju arhivirati.";
                }
            }

            return iExist;
        }

        public static DataTable ClearDataGrid(DataGridView dataGridView1)
        {
            // The cast requires the DataSource to be a DataTable or null. Clear removes the rows
            // but keeps the columns, and the same table is returned so that a caller can refill
            // it.
            DataTable dt = (DataTable)dataGridView1.DataSource;
            if (dt != null)
            {
                dt.Clear();
            }
            // ResetBindings and Refresh make the grid show the emptied table at once.
            dataGridView1.ResetBindings();
            dataGridView1.Refresh();

            return dt;
        }

        public static string GetArhParams(SqlHelper _sh, out string sMinVriArh, out string sMaxVriArh, out string sMkdOsnArh)
        {
            // Reads three settings from db_config by name, trimmed by RTRIM. A setting with no row
            // leaves its output empty, which CheckUvjeteArhiviranja then reports as an unparseable
            // time. If several rows share a name, the last one read wins. The return value repeats
            // sMinVriArh.
            DataTable dt = new DataTable();
            sMinVriArh = "";
            sMaxVriArh = "";
            sMkdOsnArh = "";

            StringBuilder sbQry = new StringBuilder();
            sbQry.Append("SELECT RTRIM(conf_varijabla) AS conf_varijabla, RTRIM(conf_opis) AS conf_opis ");
            sbQry.Append("FROM db_config ");
            sbQry.Append("WHERE conf_varijabla IN('MinVriArh', 'MaxVriArh', 'MkdOsnArh')");

            dt = _sh.ExecuteDataTable(sbQry.ToString(), CommandType.Text);

            if (dt == null)
            {
                return sMinVriArh;
            }
            else
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["conf_varijabla"].ToString() == "MinVriArh")
                    {
                        sMinVriArh = dr["conf_opis"].ToString();
                    }
                    if (dr["conf_varijabla"].ToString() == "MaxVriArh")
                    {
                        sMaxVriArh = dr["conf_opis"].ToString();
                    }
                    if (dr["conf_varijabla"].ToString() == "MkdOsnArh")
                    {
                        sMkdOsnArh = dr["conf_opis"].ToString();
                    }
                }
            }
            return sMinVriArh;
        }

        public static string GetDataGridSelectRow(DataGridView dataGridSelectRow, out string sIdNarukvice, out string sDatumNarukvice, out string sDatumIzlaz, out string sIzlazVrijeme, out decimal dPredujam, out decimal dPotroseno, out decimal dRazlika, out string sIzlazRac)
        {
            // Outputs start as empty text or zero, and a null cell keeps that default. Values come
            // from the current row by fixed cell index: 1, 2, 4, 5, 6, 7, 8 and 9.
            dPredujam = 0;
            dPotroseno = 0;
            dRazlika = 0;
            sIzlazVrijeme = "";
            sIdNarukvice = "";
            sDatumNarukvice = "";
            sDatumIzlaz = "";
            sIzlazRac = "";

            // CurrentCell must be set, or reading its RowIndex throws. The same row index is used
            // for every cell read below.
            if (dataGridSelectRow[1, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sIdNarukvice = "";
            }
            else
            {
                sIdNarukvice = dataGridSelectRow[1, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }

            if (dataGridSelectRow[2, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sDatumNarukvice = "";
            }
            else
            {
                sDatumNarukvice = dataGridSelectRow[2, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }

            if (dataGridSelectRow[4, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sDatumIzlaz = "";
            }
            else
            {
                sDatumIzlaz = dataGridSelectRow[4, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }

            if (dataGridSelectRow[5, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sIzlazVrijeme = "";
            }
            else
            {
                sIzlazVrijeme = dataGridSelectRow[5, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }

            if (dataGridSelectRow[6, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                dPredujam = 0;
            }
            else
            {
                // Amounts are parsed from the cell's text by Convert.ToDecimal under the current
                // culture, so text written with another decimal separator is read as a different
                // value or throws.
                dPredujam = Convert.ToDecimal(dataGridSelectRow[6, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString());
            }

            if (dataGridSelectRow[7, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                dPotroseno = 0;
            }
            else
            {
                dPotroseno = Convert.ToDecimal(dataGridSelectRow[7, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString());
            }

            if (dataGridSelectRow[8, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                dRazlika = 0;
            }
            else
            {
                dRazlika = Convert.ToDecimal(dataGridSelectRow[8, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString());
            }

            if (dataGridSelectRow[9, dataGridSelectRow.CurrentCell.RowIndex].Value == null)
            {
                sIzlazRac = "";
            }
            else
            {
                sIzlazRac = dataGridSelectRow[9, dataGridSelectRow.CurrentCell.RowIndex].Value.ToString();
            }

            // Returns the stol value again, in addition to its out parameter.
            return sIdNarukvice;
        }
    }
}
