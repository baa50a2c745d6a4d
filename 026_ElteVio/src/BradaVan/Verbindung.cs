/*
 * Uploads files into per-number FTP mailbox folders, checks whether such a folder answers, and
 * tests general internet reachability. Both FTP methods first pick a server and credentials, then
 * list the folder Postfach/<strNummer>/ on that server with a 3-second timeout, treating any error
 * as not found. DateiInsPostfachLaden goes on to upload only if the listing answered, while
 * PostfachExistiert returns whether the listing produced at least one line. InternetVerbindungOK
 * sends a single ping. Nothing is shared between calls; each call builds its own requests.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace BradaVan
{
    class Verbindung
    {
        /// <summary>
        /// Uploads a local file into the FTP mailbox folder of strNummer, but only when a directory
        /// listing of that folder answers, even with no line; an unreachable folder returns
        /// false without uploading. bolAnlegenWennNichtExistiert, hConnection and
        /// bolKeineMeldungAusgeben are not used.
        /// </summary>
        public bool DateiInsPostfachLaden(string strNummer, string strDateiname = "", bool bolAnlegenWennNichtExistiert = false,
            Int32 hConnection = 0, bool bolKeineMeldungAusgeben = false, string strFTPServer = "ftp.postfach.example")
        {
            string strFTPUser = "<FTP_USER>";
            string strFTPPasswort = "<FTP_PASSWORD>";


            bool bolProdi = false;
            bool bolGefunden = false;
            // Three fixed mailbox numbers switch to the second server and its credentials; any
            // other number keeps strFTPServer as passed in and the first credentials.
            if (strNummer == "1007-0045")
            {
                bolProdi = true;
            }
            if (strNummer == "0506-0001")
            {
                bolProdi = true;
            }
            if (strNummer == "1512-2103")
            {
                bolProdi = true;
            }

			if (bolProdi)
            {
                strFTPServer = "ftp2.postfach.example";
                bolProdi = true;
                strFTPUser = "<FTP_USER_2>";
                strFTPPasswort = "<FTP_PASSWORD_2>";
            }

            string strServerURI = "";
            strServerURI = "ftp://";
            strServerURI = strServerURI + strFTPServer + "/";
            strServerURI = strServerURI + "Postfach/";
            // The folder URI always ends in a slash, e.g. strNummer 1234-5678 gives
            // .../Postfach/1234-5678/.
            strServerURI = strServerURI + strNummer + "/";

            FtpWebRequest VerzeichnisReq = (FtpWebRequest)WebRequest.Create(strServerURI);
            VerzeichnisReq.Credentials = new NetworkCredential(strFTPUser, strFTPPasswort);
            VerzeichnisReq.Method = WebRequestMethods.Ftp.ListDirectory;
            // The timeout is in milliseconds, so the listing waits up to 3 seconds; a timeout
            // throws inside the try below and leads to a false return.
            VerzeichnisReq.Timeout = 3000;
            try
            {
                FtpWebResponse VerzeichnisResponse = (FtpWebResponse)VerzeichnisReq.GetResponse();
                // This flag is set before anything is read, so only an exception from GetResponse
                // leaves it false.
                bolGefunden = true;
                StreamReader VerzeichnisStreamReader = new StreamReader(VerzeichnisResponse.GetResponseStream());
                List<string> Verzeichnisliste = new List<string>();
                string line = VerzeichnisStreamReader.ReadLine();
            }
            catch
            {

            }

            // Abort ends the listing request; the upload below opens a separate request with the
            // same credentials.
            VerzeichnisReq.Abort();
            if (!bolGefunden)
            {
                return false;
            }

            // strDateiname serves twice: it is appended to the folder URI here and opened as the
            // local path below.
            string strServerURI2 = strServerURI + @"/" + strDateiname;
            FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(strServerURI2);
            reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
            // In passive mode the client opens the data connection to the server.
            reqFTP.UsePassive = true;
            reqFTP.Credentials = new NetworkCredential(strFTPUser, strFTPPasswort);
            Stream reqStream;
            try
            {
                // The request stream is opened first; the response is read after the data is written.
                reqStream = reqFTP.GetRequestStream();
            }
            catch (Exception EX)
            {
                String exDummy = EX.Message;
                return false;
            }

            // The whole local file is read into one array sized from its length. A missing file
            // throws here, after the request stream is already open, and this method does not
            // catch that exception.
            FileStream DateiStream = new FileStream(strDateiname, FileMode.Open);
            byte[] FileData = new byte[DateiStream.Length];
            DateiStream.Read(FileData, 0, Convert.ToInt32(DateiStream.Length));
            DateiStream.Flush();
            DateiStream.Close();
            reqStream.Write(FileData, 0, FileData.Length);
            reqStream.Close();
            // GetResponse, called after the request stream is closed, completes the upload; an FTP
            // error reply throws WebException to the caller.
            WebResponse response = reqFTP.GetResponse();
            response.Close();
            reqFTP.Abort();
            return true;
        }

        /// <summary>
        /// Lists the mailbox folder the same way as DateiInsPostfachLaden but returns true only
        /// when the listing yields at least one line. A timeout, a failed login or a missing folder
        /// is caught and gives false. Of the trailing parameters, only strFTPServer is read.
        /// </summary>
        public bool PostfachExistiert(string strNummer, string strDateiname = "", bool bolAnlegenWennNichtExistiert = false,
            Int32 hConnection = 0, bool bolKeineMeldungAusgeben = false, string strFTPServer = "ftp.postfach.example")
        {
            string strFTPUser = "<FTP_USER>";
            string strFTPPasswort = "<FTP_PASSWORD>";

            bool bolProdi = false;
            bool bolGefunden = false;
            if (strNummer == "1007-0045")
            {
                bolProdi = true;
            }
            if (strNummer == "0506-0001")
            {
                bolProdi = true;
            }
            if (strNummer == "1512-2103")
            {
                bolProdi = true;
            }
            // Here, passing the second server by name also switches to its credentials.
            if (strFTPServer == "ftp2.postfach.example")
            {
                bolProdi = true;
            }


            if (bolProdi)
            {
                strFTPServer = "ftp2.postfach.example";
                bolProdi = true;
                strFTPUser = "<FTP_USER_2>";
                strFTPPasswort = "<FTP_PASSWORD_2>";
            }

            string strServerURI = "";
            strServerURI = "ftp://";
            strServerURI = strServerURI + strFTPServer + "/";
            strServerURI = strServerURI + "Postfach/";
            strServerURI = strServerURI + strNummer + "/";

            FtpWebRequest VerzeichnisReq = (FtpWebRequest)WebRequest.Create(strServerURI);
            VerzeichnisReq.Credentials = new NetworkCredential(strFTPUser, strFTPPasswort);
            VerzeichnisReq.Method = WebRequestMethods.Ftp.ListDirectory;
            VerzeichnisReq.Timeout = 3000;
            try
            {
                FtpWebResponse VerzeichnisResponse = (FtpWebResponse)VerzeichnisReq.GetResponse();
                StreamReader VerzeichnisStreamReader = new StreamReader(VerzeichnisResponse.GetResponseStream());
                List<string> Verzeichnisliste = new List<string>();
                // Only the first line is read, since one entry is enough to count the folder as
                // existing.
                string line = VerzeichnisStreamReader.ReadLine();
                if (line != null)
                {
                    bolGefunden = true;
                }
                VerzeichnisStreamReader.Close();
                VerzeichnisResponse.Close();
            }
            catch
            {

            }

            return bolGefunden;
        }

        /// <summary>
        /// Pings a fixed public host with a 500 ms timeout and reports true only for
        /// IPStatus.Success. A timeout or blocked echo gives false, and any exception, such as a
        /// failed name lookup, gives false too.
        /// </summary>
        public bool InternetVerbindungOK ()
        {
            try
            {
                Ping myPing = new Ping();
                String host = "google.com";
                int timeout = 500;
                PingReply reply = myPing.Send(host, timeout);
                return (reply.Status == IPStatus.Success);
            }
            catch
            {
                return false;
            }
        }
    }
}
