using System;
using System.Data;

namespace Lanraren
{
    /// <summary>
    /// Static data taken from the command line and settings, shared by every form in one run.
    /// </summary>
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
        /// A field rather than a property because it is passed as an out argument to
        /// Decimal.TryParse.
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

    }
}
