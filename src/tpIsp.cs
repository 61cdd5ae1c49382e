using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lanraren
{
    /// <summary>
    /// Printing of the complete package (komplet paket): its bracelet header and its Avizo-1, the
    /// delivery advice of document iDocId (glava_dokumenta.id) with its items.
    /// </summary>
    static class tpIsp
    {
        /// <summary>"R" asks for an Avizo with status 'DA' and charged deliveries before printing.</summary>
        public static String kl_opis_1 = "";
        public static DataTable dttPtiBarcodHeader;
        public static Boolean bBezUpitaZaSnimanje;

        /// <summary>Reads the master parameters of the package from db_config.</summary>
        public static void SetMasterPar()
        {
            kl_opis_1 = CommonUtils.GetDbString("", "IMPORT", "FGENPAR", "kl_opis_1", "", 1);
        }

        /// <summary>Checks MAT and its PTI tables, then reads the master parameters.</summary>
        public static Boolean Init(out String sErrMsg)
        {
            if (CommonUtils.DbCheckOpenMat(out sErrMsg) < 0) return false;
            if (CommonUtils.DbCheckPtiTable("ALL", out sErrMsg) == false) return false;
            SetMasterPar();
            return true;
        }

        /// <summary>True when the partner iSif has a document with status 'DA'.</summary>
        public static Boolean GetKlOraceneIsprSif(Int32 iSif)
        {
            return Scalar("SELECT COUNT(*) FROM dbo.glava_dokumenta WHERE sifra_partnera = @sifra AND status_knjizenja = 'DA'",
                new SqlParameter("@sifra", iSif.ToString())) != "0";
        }

        /// <summary>True when document iDocId of partner iSif has charged items.</summary>
        public static Boolean GetOraceneIspr(Int32 iSif, Int32 iDocId)
        {
            String szIznos = Scalar("SELECT SUM(s.kolicina * s.prodajna) FROM dbo.glava_dokumenta g JOIN dbo.stavke_dokumenata s ON s.broj_ulaza = g.broj_ulaza " +
                "WHERE g.id = @id AND g.sifra_partnera = @sifra", new SqlParameter("@id", iDocId), new SqlParameter("@sifra", iSif.ToString()));
            Decimal dIznos;
            return Decimal.TryParse(szIznos, out dIznos) && dIznos > 0;
        }

        /// <summary>Prints the Avizo-1 of document iDocId: its head, each item and the total.</summary>
        public static Boolean AvizoOsobno1Print(Int32 iSif, Int32 iDocId, out String sErrMsg)
        {
            sErrMsg = "";
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable gd = sh.ExecuteDataTable("SELECT broj_ulaza, naziv_partnera, datum_promjene FROM dbo.glava_dokumenta WHERE id = @id",
                CommandType.Text, new SqlParameter("@id", iDocId));
            DataTable st = gd != null && gd.Rows.Count > 0 ? sh.ExecuteDataTable("SELECT roba, kolicina, prodajna FROM dbo.stavke_dokumenata WHERE broj_ulaza = @broj_ulaza ORDER BY id",
                CommandType.Text, new SqlParameter("@broj_ulaza", gd.Rows[0]["broj_ulaza"])) : null;
            sh.CloseConnection();
            if (st == null)
            {
                sErrMsg = "dokument nije nađen: " + iDocId;
                return false;
            }
            DataRow g = gd.Rows[0];
            rPrn.PrintLines("Avizo-1", lines =>
            {
                lines.Add("AVIZO-1");
                lines.Add("Dokument: " + g["broj_ulaza"].ToString().Trim() + "   Komitent: " + iSif + " " + g["naziv_partnera"].ToString().Trim());
                if (g["datum_promjene"] != DBNull.Value) lines.Add("Datum: " + ((DateTime)g["datum_promjene"]).ToString("dd.MM.yyyy"));
                Decimal dUkupno = 0;
                foreach (DataRow r in st.Rows)
                {
                    Decimal dIznos = Math.Round((Decimal)r["kolicina"] * (Decimal)r["prodajna"], 2);
                    dUkupno += dIznos;
                    lines.Add(String.Format("{0}  {1:0.00} x {2:0.00} = {3:0.00}", r["roba"].ToString().Trim(), r["kolicina"], r["prodajna"], dIznos));
                }
                lines.Add(String.Format("UKUPNO: {0:0.00}", dUkupno));
            });
            return true;
        }

        /// <summary>
        /// Saves the package header into dbo.pti_barcod (asking first unless bBezUpitaZaSnimanje)
        /// and, with bPrint, prints its bracelet.
        /// </summary>
        public static void PrintKomplet(Int32 iDocId, Boolean bPrint)
        {
            if (bBezUpitaZaSnimanje || MessageBox.Show("Snimiti komplet paket?", "Komplet paket", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (DataRow r in dttPtiBarcodHeader.Rows)
                {
                    SqlHelper sh = new SqlHelper();
                    sh.OpenConnection();
                    sh.ExecuteNonQuery("INSERT INTO dbo.pti_barcod (sifra_blagajne, datum_promjene, int_1, iznos_1, note) VALUES (COALESCE(@sifra_blagajne, ''), @datum, @int_1, @iznos_1, COALESCE(@note, ''))",
                        CommandType.Text, new SqlParameter("@sifra_blagajne", TprnFormData.szRNaz ?? ""), new SqlParameter("@datum", DateTime.Now),
                        new SqlParameter("@int_1", iDocId), new SqlParameter("@iznos_1", r["i11"]), new SqlParameter("@note", r["i2"]));
                    sh.CloseConnection();
                }
            }
            if (bPrint) rPrn.PrintPreTisak(dttPtiBarcodHeader);
        }

        static String Scalar(String szSql, params SqlParameter[] pars)
        {
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            object o = sh.ExecuteScalar(szSql, CommandType.Text, pars);
            sh.CloseConnection();
            return o == null ? "" : o.ToString();
        }
    }
}
