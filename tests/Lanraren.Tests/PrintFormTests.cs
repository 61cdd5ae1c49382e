/*
 * Drives the program's print-form entry points by calling Lanraren.Main with TPRN arguments on a
 * separate STA thread, then checks through Printer what reached the PDF printer. Settings rewrites
 * the IMPORT group of db_config before each test. Database.WhenShown hooks forms that open during
 * a run, so a test can press their buttons. Amounts are checked with decimal commas because Start
 * runs the program under hr-HR, and the last test removes the PDF printer and restores it in a
 * finally.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lanraren.Tests
{
    [Collection("db")]
    public class PrintFormTests
    {
        /// <summary>The print forms' settings of db_config (group IMPORT, no till), as name/value pairs.</summary>
        static void Settings(params string[] nameValues)
        {
            Database.Mat();
            Database.Exec("DELETE FROM db_config WHERE conf_broj_blagajne = '' AND conf_grupa = 'IMPORT'");
            // Arguments come in name/value pairs. A name with a slash gives subgroup then
            // variable, so FPORT/PRINTER1 goes to subgroup FPORT, while a plain name goes to
            // FGENPAR. An odd count fails on the missing value, and no arguments only clears the
            // group.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                string[] key = nameValues[i].Split('/');
                Database.Exec("INSERT INTO db_config (conf_broj_blagajne, conf_grupa, conf_podgrupa, conf_varijabla, conf_opis) VALUES ('', 'IMPORT', '" +
                    (key.Length > 1 ? key[0] : "FGENPAR") + "', '" + key[key.Length - 1] + "', '" + nameValues[i + 1] + "')");
            }
        }

        /// <summary>
        /// Runs the program's print-form dispatch as the start does: in a process of its own
        /// message loop (a new thread here) under the culture that the start sets.
        /// </summary>
        static void Start(params string[] args)
        {
            Thread t = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
                // args[0] is the executable name, as at a real start, and the TPRN arguments
                // follow it.
                Lanraren.Main(new[] { "Lanraren.exe" }.Concat(args).ToArray());
            });
            // Windows Forms needs an STA thread. IsBackground keeps a program that never ends from
            // holding the test process open after the 60-second join fails.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            Assert.True(t.Join(TimeSpan.FromSeconds(60)), "the program did not end");
        }

        static void Lp(string sArgs)
        {
            // Runs bash with the given arguments and waits, both for the lpadmin command and for
            // the printer setup script.
            Process.Start(new ProcessStartInfo("bash", sArgs) { UseShellExecute = false }).WaitForExit();
        }

        [Fact]
        public void BraceletsPrintTheirCommandLineData()
        {
            // These settings are expected on the bracelet as MPC-10,5 and as RN followed by the
            // two-digit year.
            Settings("szNabCijDob1", "1", "szNabCijDob1Txt", "MPC", "dPopustCSif", "10.5", "szGodKto", "RN");
            DateTime dtStart = Printer.Now();
            // The second argument holds pipe-separated fields: code, table number, NP, amount, a
            // ZE code and a note.
            Start("TPRNR", "ART1|17|NP|12.50|ZE000001|napomena");
            string sRoba = string.Join("\n", Printer.PagesSince(dtStart));
            Assert.Contains("Artikal:ART1", sRoba);
            Assert.Contains("Br.stola:17", sRoba);
            Assert.Contains("Iznos: 12,50", sRoba);
            Assert.Contains("MPC-10,5", sRoba);
            Assert.Contains("RN" + DateTime.Now.ToString("yy"), sRoba);

            dtStart = Printer.Now();
            // The minute is read both before and after the print, so a change of minute during the
            // run still passes.
            string sBefore = DateTime.Now.ToString("dd-MM-yyyy HH:mm");
            Start("TPRNS", "USL2|18|NP|7.25||");
            string sUsluga = string.Join("\n", Printer.PagesSince(dtStart));
            Assert.True(sUsluga.Contains(sBefore) || sUsluga.Contains(DateTime.Now.ToString("dd-MM-yyyy HH:mm")), sUsluga);
            Assert.Contains("Artikal:USL2", sUsluga);
            Assert.Contains("Br.stola:18", sUsluga);
            Assert.Contains("Iznos: 7,25", sUsluga);
            // The TPRNS print is expected without the MPC text even though the same settings
            // remain.
            Assert.DoesNotContain("MPC", sUsluga);
        }

        [Fact]
        public void AvizoPrintsTheDocumentAfterSavingIsCancelled()
        {
            Database.Mat();
            Database.Exec("DELETE FROM glava_dokumenta WHERE broj_ulaza = 'AV9'; DELETE FROM stavke_dokumenata WHERE broj_ulaza = 'AV9'");
            Database.Exec("INSERT INTO glava_dokumenta (broj_ulaza, naziv_partnera, sifra_partnera) VALUES ('AV9', 'Kupac paketa', '55')");
            // Two of Paket A at 15.5 and one of Paket B at 9 make the 40,00 total checked below.
            Database.Exec("INSERT INTO stavke_dokumenata (broj_ulaza, roba, kolicina, prodajna) VALUES ('AV9', 'Paket A', 2, 15.5), ('AV9', 'Paket B', 1, 9)");
            SqlHelper sh = new SqlHelper();
            sh.OpenConnection();
            // The document's id is read back and passed to the program as the iDocId setting.
            string sId = sh.ExecuteToString("SELECT id FROM glava_dokumenta WHERE broj_ulaza = 'AV9'", System.Data.CommandType.Text);
            sh.CloseConnection();
            Settings("glAvizoNaprSlices", "1", "iDocId", sId, "FPORT/PRINTER1", "PDF");
            DateTime dtStart = Printer.Now();
            // The avizo form is cancelled with btnOdustani as soon as it opens, and the message
            // box that follows is left as it is. The inner Start runs while both hooks are active.
            Database.WhenShown<frmAvizo1>(f => f.btnOdustani.PerformClick(), () =>
                Database.WhenShown<frmMsgBox>(f => { }, () =>
                    Start("TPRNC")));
            string sText = string.Join("\n", Printer.PagesSince(dtStart));
            Assert.Contains("AVIZO-1", sText);
            Assert.Contains("AV9", sText);
            Assert.Contains("Paket A", sText);
            Assert.Contains("UKUPNO: 40,00", sText);
        }

        [Fact]
        public void AvizoEndsWhenTheDayIsNotOpen()
        {
            Database.Blg();
            // Till K7's journal 9 is seeded with da_otv_dan 'D', and the settings below point the
            // program at K7 and journal 9 with glOtvDan on.
            Database.Exec("DELETE FROM dnevik WHERE sifra_blagajne = 'K7'; INSERT INTO dnevik (sifra_blagajne, dnevnik, da_otv_dan) VALUES ('K7', 9, 'D')");
            Database.PtiTables();
            Settings("glAvizoNaprSlices", "0", "glOtvDan", "1", "szRNaz", "K7", "iPtiObr", "9");
            // Start fails when the program does not end.
            Start("TPRNC");
        }

        [Fact]
        public void GoldOrdersOpenAnEmptyForm()
        {
            Settings();
            // The value stays at -1 if the form never opens, so the assertion also proves that it
            // was shown.
            int iControls = -1;
            Database.WhenShown<tpZlatoPorud>(f => iControls = f.Controls.Count, () =>
                Start("TPRNZ", "A|1|NP|0|ZE|x"));
            Assert.Equal(0, iControls);
        }

        [Fact]
        public void BraceletIsNotPrintedWithoutAReadyPrinter()
        {
            Settings();
            // lpadmin -x deletes the PDF print queue, so the program finds no ready printer.
            Lp("-c \"lpadmin -x PDF\"");
            // The finally reruns the setup script so the PDF printer exists again for later tests,
            // even if an assertion fails.
            try
            {
                string sMsg;
                Assert.False(CommonUtils.PrinterReady(out sMsg));
                DateTime dtStart = Printer.Now();
                Start("TPRNR", "ART1|17|NP|12.50|ZE000001|napomena");
                // Five seconds without a new PDF make PagesSince throw TimeoutException, which
                // shows that nothing was printed.
                Assert.Throws<TimeoutException>(() => Printer.PagesSince(dtStart, 5));
            }
            finally { Lp("../../../../../stubs/setup-printer.sh"); }
        }
    }
}
