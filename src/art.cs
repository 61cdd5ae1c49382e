using System;
using System.Data;
using System.Data.SqlClient;

namespace Lanraren
{
    /// <summary>
    /// The article of the bracelet, read from dbo.artikli in MAT: its barcodes, PLU number and
    /// warehouse colour. nRow is 1 when the article was found, 0 when not.
    /// </summary>
    static class art
    {
        public static Int32 nRow;
        public static String fld_upc_ean_prim = "";
        public static String fld_upc_ean_sec = "";
        public static Int32 fld_plu_broj;
        public static Int32 fld_whColor;

        /// <summary>Reads the article of the command line (TprnFormData.szMkd).</summary>
        public static void Init()
        {
            String szErr, szHead;
            GetStaticDataFromNtw("z", "2", TprnFormData.szMkd, out szErr, out szHead);
        }

        /// <summary>
        /// Reads the article szSifra; szShowInHead gets its name. szWhat and szMode name the kind of
        /// read that the caller asks for; the article is read the same way for each.
        /// </summary>
        public static Boolean GetStaticDataFromNtw(String szWhat, String szMode, String szSifra, out String szRetErr, out String szShowInHead)
        {
            szRetErr = szShowInHead = "";
            nRow = 0;
            fld_upc_ean_prim = fld_upc_ean_sec = "";
            fld_plu_broj = fld_whColor = 0;
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable dt = sh.ExecuteDataTable("SELECT naziv, upc_ean_prim, upc_ean_sec, plu_broj, wh_color FROM dbo.artikli WHERE sifra_robe = @sifra_robe",
                CommandType.Text, new SqlParameter("@sifra_robe", szSifra ?? ""));
            sh.CloseConnection();
            if (dt == null || dt.Rows.Count == 0)
            {
                szRetErr = "Error artikal nije nađen: " + szSifra;
                return false;
            }
            DataRow dr = dt.Rows[0];
            nRow = dt.Rows.Count;
            szShowInHead = dr["naziv"].ToString().Trim();
            fld_upc_ean_prim = dr["upc_ean_prim"].ToString().Trim();
            fld_upc_ean_sec = dr["upc_ean_sec"].ToString().Trim();
            fld_plu_broj = (Int32)dr["plu_broj"];
            fld_whColor = (Int32)dr["wh_color"];
            return true;
        }
    }
}
