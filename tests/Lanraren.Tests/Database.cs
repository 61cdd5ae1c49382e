using System;
using System.Windows.Forms;

namespace Lanraren.Tests
{
    /// <summary>
    /// Points AppSettings at the MAT and BLG databases of the SQL Server stand-in, as Program does
    /// from the registry (stubs/setup-db.sh makes them; its settings are read the same way here).
    /// </summary>
    static class Database
    {
        static bool bReady;

        public static void Use()
        {
            if (bReady) return;
            AppSettings.szHostMat = AppSettings.szHostBlg = "127.0.0.1," + Setting("LANRAREN_SQL_PORT", "14330");
            AppSettings.szUidMat = AppSettings.szUidBlg = Setting("LANRAREN_DB_USER", "lanraren");
            AppSettings.MatSecret = AppSettings.BlgSecret = Setting("LANRAREN_DB_PASSWORD", "lanraren");
            AppSettings.szDatabaseMat = Setting("LANRAREN_DB_MAT", "MAT");
            AppSettings.szDatabaseBlg = Setting("LANRAREN_DB_BLG", "BLG");
            AppSettings.sDflDir = System.IO.Path.GetTempPath() + "\\";
            CommonUtils.GetConStringMatBlg();
            bReady = true;
        }

        public static void Mat() { Use(); AppSettings.ConnectionString = AppSettings.MatConnectionString; }
        public static void Blg() { Use(); AppSettings.ConnectionString = AppSettings.BlgConnectionString; }

        static string Setting(string sName, string sDefault)
        {
            return Environment.GetEnvironmentVariable(sName) ?? sDefault;
        }

        public static void Exec(string sSql)
        {
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            sh.ExecuteNonQuery(sSql, System.Data.CommandType.Text);
            sh.CloseConnection();
        }

        /// <summary>Runs the action and closes each dialog that it opens; returns how many were closed.</summary>
        public static int DismissDialogs(Action action)
        {
            int iClosed = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal) { f.Close(); iClosed++; break; }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return iClosed;
        }
    }
}
