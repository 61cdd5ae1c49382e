/*
 * Tests the periodic-invoice queue by calling AutoInvoiceData against the shared "db" collection
 * database and checking the tables with SQL afterwards. Each test starts from Invoice, which
 * deletes every row of till T2 and inserts one issued invoice: head, one item, a velmsg message
 * and a partner. Queued adds the fakt_wait row that a monthly transfer would leave. Tests rely on
 * this cleanup rather than on their order. The checks concatenate columns with '+' in T-SQL so
 * several values compare as one string.
 */
using System;
using System.Data;
using Xunit;

namespace Lanraren.Tests
{
    /// <summary>The queue of periodic invoices as AutoFakturiranje drives it: transfer, edit, generate.</summary>
    [Collection("db")]
    public class AutoInvoiceTests
    {
        const string Till = "T2";
        const string Doc = "IRP240000041";

        /// <summary>One issued invoice of till T2: its head, one item, its messages and its partner.</summary>
        static void Invoice()
        {
            Database.Blg();
            // Only till T2's rows are removed, so rows of other tills in these shared tables stay.
            // velmsg holds the till in mkd, which is why it needs its own delete.
            foreach (string sTable in new[] { "fakt_wait", "fakt_log", "glava_dokumenta", "stavke_dokumenata", "partneri" })
                Database.Exec("DELETE FROM " + sTable + " WHERE sifra_blagajne = '" + Till + "'");
            Database.Exec("DELETE FROM velmsg WHERE mkd = '" + Till + "'");
            Database.Exec("INSERT INTO glava_dokumenta (sifra_blagajne, broj_ulaza, datum_promjene, datum_narudzbe, vrijeme, sifra_partnera, naziv_partnera, maticni_id_podkupca, vri_maloprodaje, sifra_operatera, opis_operatera, promjenjivost) " +
                "VALUES ('" + Till + "', '" + Doc + "', '2024-11-15', '2024-11-15', '10:00:00', 'P1', 'Kupac d.o.o.', 'PS2', 125.5, '7', 'Ana', 1)");
            Database.Exec("INSERT INTO stavke_dokumenata (sifra_blagajne, broj_ulaza, sifra_robe, roba, kolicina, prodajna, sifra_operatera) VALUES ('" + Till + "', '" + Doc + "', 'A1', 'ODRŽAVANJE sustava', 1, 125.5, '7')");
            Database.Exec("INSERT INTO velmsg (broj_ulaza, mkd, msg00, msg04, status, operater_id, operarater_ime) VALUES ('" + Doc + "', '" + Till + "', 'Hvala', '', 'A', '7', 'Ana')");
            Database.Exec("INSERT INTO partneri (sifra_blagajne, sifra_partnera, text_dva, text_tri) VALUES ('" + Till + "', 'P1', 'kupac@example.com', '')");
        }

        /// <summary>The invoice as a monthly transfer queues it, sent by mail (status @).</summary>
        static void Queued()
        {
            Invoice();
            // Status '@' marks the invoice as sent by mail. datum_next_auto is one month after
            // datum_promjene, as a monthly transfer sets it.
            Database.Exec("INSERT INTO fakt_wait (sifra_blagajne, broj_ulaza, datum_promjene, datum_next_auto, sifra_partnera, naziv_partnera, tip_obracuna_auto, period_text, vri_maloprodaje, sifra_operatera, opis_operatera, status) " +
                "VALUES ('" + Till + "', '" + Doc + "', '2024-11-15', '2024-12-15', 'P1', 'Kupac d.o.o.', 'Mjesečno', '11 Mjesečno', 125.5, '7', 'Ana', '@')");
        }

        [Fact]
        public void TransferQueuesTheInvoiceQuarterlyAndLogsIt()
        {
            Invoice();
            string sRet = null;
            bool bOk = false;
            // The first transfer must pass without any dialog (count 0). The repeat further down
            // shows exactly one dialog.
            Assert.Equal(0, Database.DismissDialogs(() => bOk = AutoInvoiceData.SetCheckFaktureWait(Till, Doc, 3, out sRet)));
            Assert.True(bOk);
            DataTable dt = AutoInvoiceData.GetFaktureWait(Till, true);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("Tromjesečno", dt.Rows[0]["tip_obracuna_auto"]);
            // A quarterly transfer of an invoice dated 2024-11-15 covers months 11, 12 and 1. Its
            // next date is three months on, 2025-02-15.
            Assert.Equal("11,12,1 Tromjesečno", dt.Rows[0]["period_text"]);
            Assert.Equal(new DateTime(2025, 2, 15), dt.Rows[0]["datum_next_auto"]);
            Assert.Equal(125.5m, (decimal)dt.Rows[0]["vri_maloprodaje"]);
            Assert.Equal("7|Ana|A", dt.Rows[0]["sifra_operatera"] + "|" + dt.Rows[0]["opis_operatera"] + "|" + dt.Rows[0]["status"]);
            Assert.Equal("7|Ana|I", Database.Value("SELECT sifra_operatera_auto + '|' + opis_operatera_auto + '|' + status FROM fakt_log WHERE sifra_blagajne = '" + Till + "'"));
            Assert.Equal("ZA PERIOD Mj.: 11,12,1 Tromjesečno", Database.Value("SELECT msg04 FROM velmsg WHERE mkd = '" + Till + "'"));

            // Transferring the same document again, even monthly, is refused, and the reason comes
            // back in sRet.
            Assert.Equal(1, Database.DismissDialogs(() => AutoInvoiceData.SetCheckFaktureWait(Till, Doc, 1, out sRet)));
            Assert.Equal("Ovaj dokument je već bio prenesen za automatsko fakturiranje?", sRet);
        }

        [Fact]
        public void EditingAQueuedInvoiceSavesAndLogsTheChange()
        {
            Queued();
            DataRow rd = AutoInvoiceData.GetFaktureWait(Till, true).Rows[0];
            rd["period_text"] = "12 Mjesečno";
            rd["status"] = "U";
            string sRet;
            // sRet is passed as the assert message so that a failed save shows its reason.
            Assert.True(AutoInvoiceData.UpdateChabgesWait(Till, Doc, rd, out sRet), sRet);
            Assert.Equal("12 Mjesečno", Database.Value("SELECT period_text FROM fakt_wait WHERE sifra_blagajne = '" + Till + "'"));
            Assert.Equal("12 Mjesečno|7|Ana|U", Database.Value("SELECT period_text + '|' + sifra_operatera_auto + '|' + opis_operatera_auto + '|' + status FROM fakt_log WHERE sifra_blagajne = '" + Till + "' AND status = 'U'"));
        }

        [Fact]
        public void GeneratingTheNextPeriodCopiesTheInvoiceUnderANewNumber()
        {
            Queued();
            string sMsg;
            Assert.True(AutoInvoiceData.GenerateNextIfNot(Doc, Till, "1", out sMsg), sMsg);
            // The copy takes the next number after Doc (…41 to …42) and keeps Doc in
            // broj_ulaza_org.
            const string New = "IRP240000042";
            DataTable dt = AutoInvoiceData.GetFaktureWait(Till, true);
            Assert.Equal(2, dt.Rows.Count);
            DataRow drNew = dt.Select("broj_ulaza = '" + New + "'")[0];
            Assert.Equal(Doc, drNew["broj_ulaza_org"]);
            // The copy's next date, 2025-01-15, is one month after the queued 2024-12-15. The head
            // and items are dated 20241215, and msg04 names month 12.
            Assert.Equal(new DateTime(2025, 1, 15), drNew["datum_next_auto"]);
            Assert.Equal("7|Ana|A", drNew["sifra_operatera"] + "|" + drNew["opis_operatera"] + "|" + drNew["status"]);
            Assert.Equal("Kupac d.o.o.|7|Ana|20241215", Database.Value("SELECT naziv_partnera + '|' + sifra_operatera + '|' + opis_operatera + '|' + CONVERT(varchar, dnevnik) FROM glava_dokumenta WHERE broj_ulaza = '" + New + "'"));
            Assert.Equal("ODRŽAVANJE sustava|7|20241215", Database.Value("SELECT roba + '|' + sifra_operatera + '|' + CONVERT(varchar, dnevnik_knjizenja) FROM stavke_dokumenata WHERE broj_ulaza = '" + New + "'"));
            Assert.Equal("Hvala|ZA PERIOD Mj.: 12 Mjesečno|7|Ana", Database.Value("SELECT msg00 + '|' + msg04 + '|' + operater_id + '|' + operarater_ime FROM velmsg WHERE broj_ulaza = '" + New + "'"));

            // A second call for the same document and period returns false, so the period is not
            // generated twice.
            Assert.False(AutoInvoiceData.GenerateNextIfNot(Doc, Till, "1", out sMsg));
        }
    }
}
