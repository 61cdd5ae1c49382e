using System;

namespace Lanraren
{
    /// <summary>
    /// Static settings shared by the whole process; the two connection strings are built from these
    /// by GetConStringMatBlg.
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
        /// Active connection string; DbCheckOpenMatBlg and others switch it between sCnstrMat and
        /// sCnstrBlg before creating a SqlHelper.
        /// </summary>
        public static System.String sCnstr { get; set; }
        public static System.String sCnstrMat { get; set; }
        public static System.String sCnstrBlg { get; set; }
    }
}
