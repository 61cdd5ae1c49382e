/*
 * Callers take Now before starting a print and pass it to PagesSince. PagesSince polls the folder,
 * converts the oldest new PDF with pdftotext and deletes it, so no later call sees it again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Lanraren.Tests
{
    /// <summary>Reads what the CUPS PDF printer (stubs/setup-printer.sh) wrote for a print.</summary>
    static class Printer
    {
        /// <summary>
        /// The PDF folder lies under HOME, falling back to /root when HOME is unset.
        /// </summary>
        static string Folder { get { return Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF"); } }

        /// <summary>
        /// One second is taken off so that a PDF stamped in the same second as the start still
        /// counts as new.
        /// </summary>
        public static DateTime Now() { return DateTime.Now.AddSeconds(-1); }

        /// <summary>The text of each page of the first PDF printed since dtSince (waits up to iSeconds).</summary>
        public static string[] PagesSince(DateTime dtSince, int iSeconds = 30)
        {
            // Each empty pass sleeps 200 ms, so the default 30 seconds allows 150 passes before
            // the timeout.
            for (int i = 0; i < iSeconds * 5; i++)
            {
                // The oldest PDF written since dtSince is taken, and a missing folder counts as
                // nothing printed yet.
                FileInfo f = Directory.Exists(Folder) ? new DirectoryInfo(Folder).GetFiles("*.pdf").Where(x => x.LastWriteTime >= dtSince).OrderBy(x => x.LastWriteTime).FirstOrDefault() : null;
                if (f != null)
                {
                    // The half-second pause gives the printer time to finish writing the file
                    // before it is read.
                    Thread.Sleep(500);
                    Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + f.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string sText = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    // Deleting the PDF keeps a later call with an earlier start time from finding
                    // it.
                    File.Delete(f.FullName);
                    // The form feed after the last page is trimmed, so each element is exactly one
                    // page.
                    return sText.TrimEnd('\f').Split('\f');
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("Nothing was printed");
        }
    }
}
