/*
 * Fetches files or text over HTTP, posts text, and reports download progress through one static
 * event. downloadFromWeb and ReadWebFileToString buffer the whole response in memory, read in
 * 1024-byte chunks. They raise bytesDownloaded before reading, after each chunk and once at the
 * end, then save the bytes to disk or decode them as UTF-8. ReadWebMailLog searches a yearly mail
 * log for an invoice number and returns a status code. Every method catches all exceptions and
 * reports failure through its return value.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Web;

namespace Lanraren
{
    public delegate void BytesDownloadedEventHandler(ByteArgs e);

    class webdata
    {
        /// <summary>
        /// Static, so subscribers hear progress from every download; one ByteArgs instance is
        /// reused per call, so a stored reference shows later values.
        /// </summary>
        public static event BytesDownloadedEventHandler bytesDownloaded;

        public static bool downloadFromWeb(string URL, string file, string targetFolder)
        {


            try
            {
                byte[] bt1 = new byte[0];
                // URL and file are joined with no separator, so URL must end with a slash; file is
                // reused for the local path under targetFolder.
                WebRequest request1 = WebRequest.Create(URL + file);
                WebResponse response1 = request1.GetResponse();
                Stream reader1 = response1.GetResponseStream();
                byte[] buffer1 = new byte[1024];
                // ContentLength is -1 when the server sends no length, and then total, including
                // the final report, is -1.
                int total = (int)response1.ContentLength;
                ByteArgs ba = new ByteArgs();
                ba.downloaded = 0;
                ba.total = total;
                if (bytesDownloaded != null)
                {
                    bytesDownloaded(ba);
                }
                MemoryStream ms = new MemoryStream();
                while (true)
                {
                    int read = reader1.Read(buffer1, 0, buffer1.Length);
                    if (read == 0)
                    {
                        ba.downloaded = total;
                        ba.total = total;
                        if (bytesDownloaded != null)
                        {
                            bytesDownloaded(ba);
                        }
                        //then we're done
                        break;
                    }
                    ms.Write(buffer1, 0, read);
                    // downloaded holds only this chunk's size, not a running total, so chunks of
                    // 1024 then 500 report 1024 then 500; handlers must sum.
                    ba.downloaded = read;
                    ba.total = total;
                    if (bytesDownloaded != null)
                    {
                        bytesDownloaded(ba);
                    }
                }
                bt1 = ms.ToArray();
                reader1.Close();
                ms.Close();
                // Create a file stream and write the content of
                // the web site to a local file on the PC

                FileStream fs1 = new FileStream(targetFolder + file, FileMode.Create);
                // FileMode.Create overwrites any existing file of that name.
                fs1.Write(bt1, 0, bt1.Length);
                fs1.Close();
                return true;
            }
            catch (Exception)
            {
                // Any failure, from request to file write, gives false with no detail.
                return false;
            }
        }


        public static bool ReadWebFileToString(string URL, string file, out string srMsg, out string strLc)
        {
            // On failure srMsg gets the exception message and strLc stays empty.
            srMsg = strLc = "";

            try
            {
                byte[] bt1 = new byte[0];
                WebRequest request1 = WebRequest.Create(URL + file);
                WebResponse response1 = request1.GetResponse();
                Stream reader1 = response1.GetResponseStream();
                byte[] buffer1 = new byte[1024];
                int total = (int)response1.ContentLength;
                ByteArgs ba = new ByteArgs();
                ba.downloaded = 0;
                ba.total = total;
                if (bytesDownloaded != null)
                {
                    bytesDownloaded(ba);
                }
                MemoryStream ms = new MemoryStream();
                while (true)
                {
                    int read = reader1.Read(buffer1, 0, buffer1.Length);
                    if (read == 0)
                    {
                        ba.downloaded = total;
                        ba.total = total;
                        if (bytesDownloaded != null)
                        {
                            bytesDownloaded(ba);
                        }
                        //then we're done
                        break;
                    }
                    ms.Write(buffer1, 0, read);
                    ba.downloaded = read;
                    ba.total = total;
                    if (bytesDownloaded != null)
                    {
                        bytesDownloaded(ba);
                    }
                }
                bt1 = ms.ToArray();
                reader1.Close();
                ms.Close();
                // The body is decoded as UTF-8 whatever charset the server declares.
                strLc = System.Text.Encoding.UTF8.GetString(bt1);
                return true;
            }
            catch (Exception ex2)
            {
                srMsg = ex2.Message;
                return false;
            }
        }


        public static bool WriteWebFileFromString(string URL, string file, string strText, out string srMsg)
        {
            srMsg = "";

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(URL + file);

                var data = System.Text.Encoding.UTF8.GetBytes(strText);

                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                // Must be the encoded byte count, not strText.Length: "čaj" is 3 characters but 4
                // UTF-8 bytes.
                request.ContentLength = data.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                // HttpWebRequest throws WebException for error status codes, so reaching the
                // return means a success status.
                var response = (HttpWebResponse)request.GetResponse();

                
                Stream ResposeStream = response.GetResponseStream();

                // Pipe the stream to a higher level stream reader with the required encoding format.
                StreamReader ResponseStreamReader = new StreamReader(ResposeStream);

                HttpUtility.UrlDecode(ResponseStreamReader.ReadToEnd());
                ResponseStreamReader.Close();

                ResposeStream.Close();
                response.Close();


                return true;
            }
            catch (Exception ex2)
            {
                srMsg = ex2.Message;
                return false;
            }
        }


        /// <summary>
        /// Returns 0 if the log cannot be downloaded (sMsg says why) and 1 if the invoice is not
        /// within the last iRedToRead lines. It returns 2 if the invoice is found without the sent
        /// marker, and 4 if the marker is also present.
        /// </summary>
        public static int ReadWebMailLog(string sFaktura, string sGodina, int iRedToRead, out string sMsg)
        {
            sMsg = "";
            int iDeklariran = 0;
            string sAdresa = string.Empty;
            string SentTo = "Faktura Sent: ->";
            
            string spath = string.Format("Mail{0}.txt", sGodina);

            string lokacija = "http://www.invoice-archive.example/AutoPdfMail/ARHIVA/" + spath;

            // Only text before the first space is matched, e.g. "105/2019 X" gives "105/2019".
            string strBrFakture = sFaktura.Split(' ')[0].Trim();

            try
            {
                sAdresa = new WebClient().DownloadString(lokacija);

                iDeklariran = 1;
            }
            catch (Exception ex)
            {
                iDeklariran = 0;

                sMsg = ex.Message;
            }


            if (iDeklariran == 1)
            {
                string sRedak = string.Empty;

                // Splits only on CRLF, so a log with bare LF endings becomes one line; empty lines
                // are dropped and not counted.
                string[] sva_ponuda = sAdresa.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                int svukupno = sva_ponuda.Length - 1;

                int iBroj = 0;

                // Walks back from the last line; with iRedToRead 3 only the last three lines are
                // checked, and 0 or less checks none.
                for (int i = svukupno; i >= 0; i--)
                {
                    iBroj++;

                    if (iBroj > iRedToRead)
                    {
                        break;
                    }


                    // Plain substring match, so "105" also matches a line containing "1050".
                    if (sva_ponuda[i].IndexOf(strBrFakture) >= 0)
                    {
                        sRedak = sva_ponuda[i];
                        iDeklariran = 2;
                        break;
                    }


                }

                
                if (iDeklariran == 2)
                {
                    
                    // The 16-character marker must fit within the first 37 characters, starting by
                    // index 21; Math.Min keeps the count valid for shorter lines.
                    if (sRedak.IndexOf(SentTo, 0, Math.Min(37, sRedak.Length)) >= 0)
                    {
                        iDeklariran = 4; 
                    } 
                }

            }

            return iDeklariran;
        }

    }
}
