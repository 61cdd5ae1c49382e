/*
 * Holds process-wide values as public static fields with defaults, so any code in the program
 * reads and writes the same copy without passing it around. AppSettings groups layout numbers,
 * flags, a directory path and connection details for two databases and one socket endpoint.
 * WorkingState holds values for the current operation plus untyped scratch slots. Nothing here
 * synchronizes access or validates values, and the connection and credential strings stay empty
 * until something assigns them.
 */
namespace Lanraren
{
    static public class AppSettings
    {
        public static string sStartupPath = "";
        public static string bcamPath = "";
        public static int iImageCol = 3;
        public static int iPageLeft = 50;
        public static int iPageTop = 50;
        public static int iPageRight = 50;
        public static int iPageBottom = 50;
        public static double dPdfLeft = 0.35;
        public static double dPdfRight = 8.25;
        public static int iTipLabel = 0;

        public static bool bSkupne = true;
        public static bool bDelete = false;
        public static bool bTrcLog = false;
        public static string sDflDir = "C:\\ZENTEMEX\\SqlErrorLog\\";
        public static string ConnectionString = "";

        public static string MatConnectionString = "";
        public static string szHostMat = "";
        public static string szDatabaseMat = "";
        public static string MatSecret = "";
        public static string szUidMat = "";
        /// <summary>
        /// Default of 30; this class does not apply it to any command itself.
        /// </summary>
        public static int iCommandTimeOut = 30;

        public static string BlgConnectionString = "";
        public static string szHostBlg = "";
        public static string szDatabaseBlg = "";
        public static string BlgSecret = "";
        public static string szUidBlg = "";
        public static string SocketIpBlg = "";
        public static string SocketPortBlg = "";
        /// <summary>
        /// Kept beside the string SocketPortBlg, but neither is derived from the other here, so the
        /// two agree only if whoever sets one also sets the other.
        /// </summary>
        public static int iSocketPortBlg = 0;

        public static string sSend = "";
        public static string sReceive = "";
    }

    /// <summary>
    /// Values persist for the life of the process and change only by assignment, so whatever one
    /// form leaves here is what the next one reads.
    /// </summary>
    static public class WorkingState
    {
        public static int iFormId = 0;
        public static string szSocket = "";
        public static string szWhatSocket = "";

        public static string szWhat = "";
        public static string CashRegisterCode = "";
        public static string szRacStol = "";
        public static string SalesOrderNumber = "";
        public static decimal dIznos = 0;
        public static string ReferenceCode = "";
        public static string TempText = "";
        /// <summary>
        /// The scratch fields have no fixed meaning in this class; their meaning comes from
        /// whichever code writes and reads them.
        /// </summary>
        public static string ScratchText1 = "";
        public static string ScratchText2 = "";
        public static string ScratchText3 = "";
        public static string ScratchText4 = "";
        public static string ScratchText5 = "";
        public static int ScratchNumber1 = 0;
        public static int ScratchNumber2 = 0;
        public static decimal ScratchAmount1 = 0;
        public static decimal ScratchAmount2 = 0;
    }
}
