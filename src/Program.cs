/*
 * Starts the program: it logs the start, runs two startup checks (one given the command line) and
 * loads MAT and BLG database credentials plus BLG socket settings from the current user's registry
 * into AppSettings. It stops on any empty database name, user or password. It then sets up the
 * connection strings, tests the databases and shows one dialog chosen by TprnFormData.iFormId.
 * Before a dialog that needs a particular database, it first sets the shared
 * AppSettings.ConnectionString. Every failure shows a message box and exits with code 0, the same
 * code as a normal end.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.IO;

namespace Lanraren
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the main thread in a single-threaded COM apartment for dialogs and
        /// the clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CommonUtils.TrcLog("PTI narukvice", "Start app Lanraren");

            // Both startup checks write their error text to this variable; each failure shows it
            // and exits before the next step.
            string sErrMsg = string.Empty;
            if (!CommonUtils.CheckAndDeletePtiFiles(out sErrMsg))
            {
                MessageBox.Show(sErrMsg);
                Environment.Exit(0);
            }

            string[] cmdLineParams = Environment.GetCommandLineArgs();
            if (!CommonUtils.CreateTprnImportDirect(cmdLineParams, out sErrMsg))
            {
                MessageBox.Show(sErrMsg);
                Environment.Exit(0);
            }

            // CreateSubKey opens the key, or creates it empty when missing, so a first run reads
            // the default empty strings and is stopped by the checks below rather than here.
            RegistryKey rkMat = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RI.POS_MAT\\xprog\\Params");
            if (rkMat != null)
            {
                AppSettings.MatSecret = (string)rkMat.GetValue("password", "");
                AppSettings.szUidMat = (string)rkMat.GetValue("user", "");
                AppSettings.szDatabaseMat = (string)rkMat.GetValue("database", "");
                AppSettings.szHostMat = (string)rkMat.GetValue("host", "");
                rkMat.Close();
            }
            else
            {
                MessageBox.Show("Error open RegistryKey MAT-a: DocReg");
                System.Environment.Exit(0);
            }

            RegistryKey rkBlg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\PC-SHIFT_DG\\xprog\\Params");
            if (rkBlg != null)
            {
                AppSettings.BlgSecret = (string)rkBlg.GetValue("password", "");
                AppSettings.szUidBlg = (string)rkBlg.GetValue("user", "");
                AppSettings.szDatabaseBlg = (string)rkBlg.GetValue("database", "");
                AppSettings.szHostBlg = (string)rkBlg.GetValue("host", "");

                // The socket host defaults to localhost; unlike the database values, neither it
                // nor the port is checked before the forms start.
                AppSettings.SocketIpBlg = (string)rkBlg.GetValue("SocketIp", "localhost");
                AppSettings.SocketPortBlg = (string)rkBlg.GetValue("SocketPort", "");
                // Port text becomes a number, with 0 for missing or unusable input: "" or "  "
                // gives 0, "abc" fails TryParse and gives 0, "5000" gives 5000.
                if (AppSettings.SocketPortBlg.Trim().Length == 0)
                    AppSettings.iSocketPortBlg = 0;
                else if (!Int32.TryParse(AppSettings.SocketPortBlg, out AppSettings.iSocketPortBlg))
                    AppSettings.iSocketPortBlg = 0;

                rkBlg.Close();
            }
            else
            {
                MessageBox.Show("Error open RegistryKey BLG-a: BlgReg");
                System.Environment.Exit(0);
            }

            // Six checks, MAT then BLG, each on database, user and password; the first empty one
            // stops the program. Host values are not checked.
            if(AppSettings.szDatabaseMat.Length == 0)
            {
                MessageBox.Show("Error MAT database params not exist");
                Environment.Exit(0);
            }
            if (AppSettings.szUidMat.Length == 0)
            {
                MessageBox.Show("Error MAT database user ?");
                Environment.Exit(0);
            }
            if (AppSettings.MatSecret.Length == 0)
            {
                MessageBox.Show("Error MAT database pwdr ?");
                Environment.Exit(0);
            }

            if (AppSettings.szDatabaseBlg.Length == 0)
            {
                MessageBox.Show("Error BLG database params not exist");
                Environment.Exit(0);
            }
            if (AppSettings.szUidBlg.Length == 0)
            {
                MessageBox.Show("Error BLG database user ?");
                Environment.Exit(0);
            }
            if (AppSettings.BlgSecret.Length == 0)
            {
                MessageBox.Show("Error BLG database pwdr ?");
                Environment.Exit(0);
            }

            // Runs only once all six required values are known to be non-empty.
            CommonUtils.GetConStringMatBlg();

            // The trailing backslash lets file names be appended directly; the value is assigned
            // only now, after the file and command-line checks have run.
            AppSettings.sStartupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";

            string sDbErrMsg = string.Empty;
            // A negative result counts as failure, and the returned text is shown before exiting.
            if (CommonUtils.DbCheckOpenMatBlg(out sDbErrMsg) < 0)
            {
                MessageBox.Show(sDbErrMsg);
                Environment.Exit(0);
            }

            Application.EnableVisualStyles();

            //FORMS SELECT ID
            //====================

            Application.SetCompatibleTextRenderingDefault(false);

            // TprnFormData.iFormId chooses the screen. Any value other than those handled here
            // ends the process.
            if (TprnFormData.iFormId == (int)TprnFormData.TPRNV.TPRNIII)
            {
                // The table check runs on the MAT database; a SqlHelper reads
                // AppSettings.ConnectionString when constructed, so the value must be set first.
                AppSettings.ConnectionString = AppSettings.MatConnectionString;
                string sTableErrMsg = string.Empty;
                if (!CommonUtils.DbCheckPtiTable("ALL", out sTableErrMsg))
                {
                    // Any answer but Yes ends the program; after Yes and the AlterPti dialog, the
                    // flow goes on without checking the tables again.
                    if (MessageBox.Show(sTableErrMsg, "DALI ŽELITE KREIRATI TABLICE ? ", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        Environment.Exit(0);
                    }
                    AlterPti dlgAlterPti = new AlterPti();
                    dlgAlterPti.ShowDialog();
                }
                // AutoFakturiranje then runs with the BLG connection string.
                AppSettings.ConnectionString = AppSettings.BlgConnectionString;
                AutoFakturiranje DlgCfgPTI = new AutoFakturiranje();
                DlgCfgPTI.ShowDialog();
            }
            else if (TprnFormData.iFormId == (int)TprnFormData.TPRNV.TPRNI)
            {
                // No connection string is set here, so RACUN_STOR sees whatever
                // AppSettings.ConnectionString already holds.
                RACUN_STOR DlgRacunStor = new RACUN_STOR();
                DlgRacunStor.ShowDialog();
            }
            else if (TprnFormData.iFormId == (int)TprnFormData.TPRNV.TPRNIV)
            {
                // Same table check as the TPRNIII branch, but NAR_RUKOVANJE also runs on MAT, set
                // again after AlterPti.
                AppSettings.ConnectionString = AppSettings.MatConnectionString;
                string sTableErrMsg = string.Empty;
                if (!CommonUtils.DbCheckPtiTable("ALL", out sTableErrMsg))
                {
                    if (MessageBox.Show(sTableErrMsg, "DALI ŽELITE KREIRATI TABLICE ? ", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        Environment.Exit(0);
                    }
                    AlterPti dlgAlterPti = new AlterPti();
                    dlgAlterPti.ShowDialog();
                }

                AppSettings.ConnectionString = AppSettings.MatConnectionString;
                NAR_RUKOVANJE DlgNarRukovanje = new NAR_RUKOVANJE();
                DlgNarRukovanje.ShowDialog();
            }
            else if (TprnFormData.iFormId == 100 || TprnFormData.iFormId == 200 || TprnFormData.iFormId == 500)
            {
                // The print forms are chosen by the fifth letter of the same command line.
                Lanraren.Main(cmdLineParams);
            }
            else
            {
                // The unhandled form id is included so the user can see which value arrived.
                MessageBox.Show("Ne postoji traženi zahtjev: " + TprnFormData.iFormId);
                Environment.Exit(0);
            }
        }
    }
}
