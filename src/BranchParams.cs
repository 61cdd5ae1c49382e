using System;

namespace Lanraren
{
    /// <summary>
    /// Static settings shared by the whole process. The connection members stand under AppSettings,
    /// where GetConStringMatBlg builds the two connection strings and DbCheckOpenMatBlg switches them.
    /// </summary>
    class BranchParams // blagajna parametri
    {
        public static int iLipTar { get; set; }
        public static int [] iDnevnik = new int[100]; // svaka blagajna na radnoj stanici ima svoj dnevnik 36, 37, 38, 39, i tako dalje
        public static System.String szHostMat { get; set; }
        public static System.String szDatabaseMat { get; set; }
        public static System.String szUidMat { get; set; }
        public static System.String szSfrMat { get; set; }
        public static System.String szHostBlg { get; set; }
        public static System.String szDatabaseBlg { get; set; }
        public static System.String szUidBlg { get; set; }
        public static System.String szSfrBlg { get; set; }
        /// <summary>
        /// Active connection string; the program switches AppSettings.ConnectionString between the
        /// MAT and BLG strings before creating a SqlHelper.
        /// </summary>
        public static System.String sCnstr { get; set; }
        public static System.String sCnstrMat { get; set; }
        public static System.String sCnstrBlg { get; set; }
        /// <summary>Avizo-1 goes through frmAvizo1 and prints through tpIsp.</summary>
        public static Boolean glAvizoNaprSlices { get; set; }
        /// <summary>Avizo-1 prints only while the day in BLG's dnevik is open (da_otv_dan = 'N').</summary>
        public static Boolean glOtvDan { get; set; }
        /// <summary>The bracelet card takes its colour line from the article's real warehouse colour.</summary>
        public static Boolean glUseRealWhColor { get; set; }
        /// <summary>Decimal places of the prices on the bracelet card.</summary>
        public static Int32 iZnamPrece { get; set; }
        /// <summary>Prefix of the year label on the bracelet card.</summary>
        public static System.String szGodKto { get; set; }
    }
}
