using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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

        /// <summary>The first value of the query's result, as text.</summary>
        public static string Value(string sSql)
        {
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            string s = sh.ExecuteToString(sSql, System.Data.CommandType.Text);
            sh.CloseConnection();
            return s;
        }

        /// <summary>MAT with the PTI tables, made as AlterPti makes them when they are missing.</summary>
        public static void PtiTables()
        {
            Mat();
            string sMsg;
            if (!CommonUtils.DbCheckPtiTable("ALL", out sMsg))
            {
                AutoInvoiceData.AddNewTablePtiBarcod(); AutoInvoiceData.AddNewTablePtiStavke(); AutoInvoiceData.AddNewTablePtiStavkeArhiva();
            }
        }

        static int iDialogs;
        static bool bYes;
        static readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();

        /// <summary>
        /// SqlHelper and the forms show a MessageBox on errors; no test may wait on one. This
        /// closes every message box of the test process shortly after it opens (inside AnswerYes it
        /// answers Yes), and hands a form that a test waits for to that test's handler, then closes it.
        /// </summary>
        static Database()
        {
            Thread watcher = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(150);
                    try
                    {
                        foreach (Form f in Application.OpenForms)
                        {
                            if (!f.Visible || f.Tag as string == "handled") continue;
                            Action<Form> handler;
                            lock (handlers) handlers.TryGetValue(f.GetType(), out handler);
                            if (handler == null && f.GetType().Name != "MessageBoxForm") continue;
                            if (handler == null) Interlocked.Increment(ref iDialogs);
                            f.Tag = "handled";
                            Form form = f;
                            f.BeginInvoke(new Action(() =>
                            {
                                Button yes = bYes ? form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") : null;
                                if (yes != null) yes.PerformClick();
                                else { if (handler != null) handler(form); form.Close(); }
                            }));
                            break;
                        }
                    }
                    catch (InvalidOperationException) { }
                }
            }) { IsBackground = true };
            watcher.Start();
        }

        /// <summary>Runs the action; returns how many message boxes it opened.</summary>
        public static int DismissDialogs(Action action)
        {
            int iBefore = iDialogs;
            action();
            return iDialogs - iBefore;
        }

        /// <summary>While the action runs, a message box that asks Yes or No is answered Yes.</summary>
        public static void AnswerYes(Action action)
        {
            bYes = true;
            try { action(); }
            finally { bYes = false; }
        }

        /// <summary>While the action runs, a form of type T that opens is handed to the handler and closed.</summary>
        public static void WhenShown<T>(Action<T> handler, Action action) where T : Form
        {
            lock (handlers) handlers[typeof(T)] = f => handler((T)f);
            try { action(); }
            finally { lock (handlers) handlers.Remove(typeof(T)); }
        }
    }
}
