/*
 * Static store that the print forms read. CommonUtils.CreateTprnImportDirect fills the form choice
 * and the bracelet fields from the command line, and LoadSettings then fills the configured texts,
 * flags and numbers from dbo.db_config, also writing several flags into BranchParams. Main calls
 * the two in that order before it opens a form.
 */
using System;
using System.Data;

namespace Lanraren
{
    class TprnFormData
    {
        /// <summary>Form ids that a first argument of the same name opens.</summary>
        public enum TPRNV { TPRNI = 1, TPRNIII = 3, TPRNIV = 4 }

        public static String szRNaz { get; set; }
        public static Int32 iFormId { get; set; }
        public static String szWhat { get; set; }
        public static String szMkd { get; set; }
        public static String szRacStol { get; set; }
        public static System.String szTopColor { get; set; }
        /// <summary>
        /// A public field rather than a property, because CreateTprnImportDirect passes it directly
        /// as the out argument of Decimal.TryParse, which a property cannot be.
        /// </summary>
        public static Decimal dIznos;
        public static String szZe { get; set; }
        public static String szPom { get; set; }

        public static Int32 iPsId { get; set; }

        public static String szNabCijDob1 { get; set; }
        public static String szNabCijDob1Ext { get; set; }
        public static String szNabCijDob1Txt { get; set; }
        public static String szNabCijDob2 { get; set; }
        public static String szNabCijDob2Ext { get; set; }
        public static String szNabCijDob2Txt { get; set; }
        public static String szNabCijDob3 { get; set; }
        public static String szNabCijDob3Ext { get; set; }
        public static String szNabCijDob3Txt { get; set; }
        public static String szNabCijDob4 { get; set; }
        public static String szNabCijDob4Ext { get; set; }
        public static String szNabCijDob4Txt { get; set; }
        public static Decimal dFiksnaCij { get; set; }
        public static Decimal dPopustCSif { get; set; }
        public static String szKnaz { get; set; }
        public static String szDatKomplet { get; set; }
        public static Boolean bKomprirDat { get; set; }

        public static String szPakDat { get; set; }
        public static String szNP { get; set; }
        public static Int32 iSif { get; set; }
        public static Int32 iDocId { get; set; }
        public static Int32 iPtiObr { get; set; }
        public static Int32 iKkym { get; set; }
        public static Boolean bRadBar { get; set; }
        public static Boolean bMalIsp { get; set; }
        public static String szBlidocSlat { get; set; }
        public static String szBlagIs { get; set; }
        public static String szNazRad { get; set; }
        public static Int32 iVirartSlat { get; set; }
        public static Int32 iPrimKum { get; set; }
        public static Int32 iPrimSlat { get; set; }
        public static String sDokSlat { get; set; }
        public static String sIspSlat { get; set; }
        public static String sDoRdgSlat { get; set; }
        public static String sDoRdgSlatBl { get; set; }
        public static Int32 iDobRok { get; set; }
        public static String sCitSlat { get; set; }
        public static String szNap { get; set; }
        public static String szNabCij { get; set; }
        public static String szNaprom { get; set; }
        public static String szGodKto { get; set; }
        public static String szBlidoc { get; set; }
        public static Int32 iBrojarhSlat { get; set; }
        public static Boolean bOtpoz { get; set; }
        public static Boolean bIsPdv { get; set; }
        public static Int32 iPdvRa { get; set; }
        public static Int32 iVrCij { get; set; }
        public static Decimal dBrRnOdat { get; set; }
        public static Decimal dKol { get; set; }

        public static Int32 iKomMedUpit { get; set; }
        public static Int32 iTimOpk { get; set; }
        public static Boolean bObrCJ { get; set; }
        public static Boolean bObrCJ1 { get; set; }
        public static Boolean bObrCJ2 { get; set; }
        public static Boolean bObrCJ3 { get; set; }
        public static Int32 iTimZet { get; set; }
        public static Int32 iOblCek { get; set; }
        public static System.String szVrstaProm { get; set; }
        public static System.String szSifVrstaProm { get; set; }
        public static DataSet dsRealCSif { get; set; }
        public static DataSet dsGpInfo { get; set; }

        /// <summary>
        /// Loads the settings that the print forms read from dbo.db_config (group IMPORT, subgroup
        /// FGENPAR, the row of no particular till, variable named as the field); a missing row
        /// gives the default.
        /// </summary>
        public static void LoadSettings()
        {
            // Used by frmNarukvice as its timer interval in milliseconds: 1 to 600000, 3000 when
            // missing or not a number.
            iOblCek = Int("iOblCek", 1, 600000, 3000);
            szKnaz = Str("szKnaz", 40);
            // Cut to one character because frmNarukvice compares these flags with "1" or "2".
            szNabCijDob1 = Str("szNabCijDob1", 1);
            szNabCijDob1Txt = Str("szNabCijDob1Txt", 20);
            szNabCijDob2 = Str("szNabCijDob2", 1);
            szNabCijDob2Txt = Str("szNabCijDob2Txt", 20);
            szNabCijDob3 = Str("szNabCijDob3", 1);
            szNabCijDob3Txt = Str("szNabCijDob3Txt", 20);
            szNabCijDob4 = Str("szNabCijDob4", 1);
            szNabCijDob4Txt = Str("szNabCijDob4Txt", 20);
            dPopustCSif = Dec("dPopustCSif");
            dFiksnaCij = Dec("dFiksnaCij");
            szVrstaProm = Str("szVrstaProm", 2);
            szSifVrstaProm = Str("szSifVrstaProm", 2);
            szRNaz = Str("szRNaz", 10);
            iSif = Int("iSif", 0, Int32.MaxValue, 0);
            iDocId = Int("iDocId", 0, Int32.MaxValue, 0);
            iPtiObr = Int("iPtiObr", 0, Int32.MaxValue, 0);
            // Each flag is read as 0..1 and compared with 1; a stored 5 clamps to 1 and counts as
            // on, while text that is not a number gives the default 0.
            BranchParams.glAvizoNaprSlices = Int("glAvizoNaprSlices", 0, 1, 0) == 1;
            BranchParams.glOtvDan = Int("glOtvDan", 0, 1, 0) == 1;
            BranchParams.glUseRealWhColor = Int("glUseRealWhColor", 0, 1, 0) == 1;
            // Decimal places for the prices shown on the card: 0..4, default 2.
            BranchParams.iZnamPrece = Int("iZnamPrece", 0, 4, 2);
            BranchParams.szGodKto = Str("szGodKto", 10);
        }

        /// <summary>
        /// Every lookup uses the empty till code, group IMPORT and subgroup FGENPAR, with the field
        /// name as the variable.
        /// </summary>
        static String Str(String szVar, Int32 iLen) { return CommonUtils.GetDbString("", "IMPORT", "FGENPAR", szVar, "", iLen); }
        static Int32 Int(String szVar, Int32 iMin, Int32 iMax, Int32 iDefault) { return CommonUtils.GetDbInt("", "IMPORT", "FGENPAR", szVar, iMin, iMax, iDefault); }
        static Decimal Dec(String szVar)
        {
            Decimal dRet;
            // A comma becomes a dot and the text is parsed in the invariant culture, so "12,5" and
            // "12.5" both give 12.5; empty or unreadable text gives 0.
            return Decimal.TryParse(Str(szVar, 20).Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out dRet) ? dRet : 0;
        }

    }
}
