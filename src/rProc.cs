using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Lanraren
{
    /// <summary>Warehouse reads for the bracelet card.</summary>
    static class rProc
    {
        /// <summary>
        /// The colour followed by the documents of kind szTip (tip_robe) that took the article out of
        /// the warehouse, joined by szSep, e.g. "3,OTP1,OTP2".
        /// </summary>
        public static String GetOtpFromMagToString(String szTip, String szSifra, String szBoja, String szSep)
        {
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            DataTable dt = sh.ExecuteDataTable("SELECT DISTINCT broj_ulaza FROM dbo.stavke_dokumenata WHERE sifra_robe = @sifra_robe AND tip_robe = @tip_robe ORDER BY broj_ulaza",
                CommandType.Text, new SqlParameter("@sifra_robe", szSifra), new SqlParameter("@tip_robe", szTip));
            sh.CloseConnection();
            List<String> parts = new List<String> { szBoja };
            if (dt != null)
                foreach (DataRow dr in dt.Rows) parts.Add(dr["broj_ulaza"].ToString().Trim());
            return String.Join(szSep, parts);
        }
    }
}
