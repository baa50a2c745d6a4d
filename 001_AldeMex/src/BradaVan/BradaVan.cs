using ElteVio;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BradaVan
{
    class Verbindung
    {
        /// <summary>
        /// Requests the folder listing with a 30-second timeout; a failed request returns false
        /// right after the cursor is reset.
        /// </summary>
        public bool DateiInsPostfachLaden(string strNummer,
            string strDateiname = "",
            bool bolAnlegenWennNichtExistiert = false,
            int hConnection = 0,
            bool bolKeineMeldungAusgeben = false,
            string strFTPServer = "ftp1.example")

        {
            string strLoginNutzer = "FTP_USER";
            string strLoginKennwort = "FTP_PASSWORD";
            bool bolNutzeEuBelbedex = false;

            //Sonderroutine für die Steiermark: Umschalten auf den eu-Server
            if (strNummer == "1007-0045") { bolNutzeEuBelbedex = true; }
            if (strNummer == "0506-0001") { bolNutzeEuBelbedex = true; }
            if (strNummer == "1512-2103") { bolNutzeEuBelbedex = true; }

            // Any of the three numbers above replaces whatever server was passed with the second
            // server and its login.
            if (bolNutzeEuBelbedex == true)
            {
                strFTPServer = "ftp2.example";
                bolNutzeEuBelbedex = true;
                strLoginNutzer = "FTP_EU_USER";
                strLoginKennwort = "FTP_EU_PASSWORD";
            }

            // The wait cursor is put back after the try block whether the request worked or threw,
            // because the catch swallows every exception.
            Cursor.Current = Cursors.WaitCursor;

            string strFTPurl = "ftp://";
            strFTPurl += strFTPServer + "/";
            strFTPurl += "Postfach/";
            strFTPurl += strNummer + "/";

            FtpWebRequest reqFTP;
            reqFTP = (FtpWebRequest)WebRequest.Create(strFTPurl);
            reqFTP.Credentials = new NetworkCredential(strLoginNutzer, strLoginKennwort);
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            reqFTP.Timeout = 30000;
            bool bolErreichbar = false;
            
            try
            {
                // Reaching this point means the server answered the listing; an empty folder
                // listing still counts as reachable.
                FtpWebResponse response2 = (FtpWebResponse)reqFTP.GetResponse();
                // A folder that lists with no lines is reachable too.
                bolErreichbar = true;

                System.IO.StreamReader streamReader = new System.IO.StreamReader(response2.GetResponseStream());

                List<string> Zeilen = new List<string>();

                string strLine = streamReader.ReadLine();
                streamReader.Close();
                response2.Close();

            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;
            if (bolErreichbar == false) { return false; }

            string strDateimitPfad = strFTPurl + "/" + strDateiname;

            return false;
        }


        /// <summary>
        /// Sends one ping to google.com with a 500 ms timeout. A failed name lookup, a blocked ping
        /// or a slow answer all end in false, either through a non-success status or through the
        /// catch.
        /// </summary>
        public bool InternetVerbindungOK()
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
                return (false);
            }
        }


        /// <summary>
        /// Unlike the upload method, passing the second server's name here also selects its login.
        /// The listing timeout is only 3 seconds.
        /// </summary>
        public bool PostfachExistiert(string strNummer,
            string strDateiname = "",
            bool bolAnlegenWennNichtExistiert = false,
            int hConnection = 0,
            bool bolKeineMeldungAusgeben = false,
            string strFTPServer = "ftp1.example")
        {

            string strLoginNutzer = "FTP_USER";
            string strLoginKennwort = "FTP_PASSWORD";
            bool bolNutzeEuBelbedex = false;
            bool bolExistiert = false;

            if (strNummer == "1007-0045") { bolNutzeEuBelbedex = true; }
            if (strNummer == "0506-0001") { bolNutzeEuBelbedex = true; }
            if (strNummer == "1512-2103") { bolNutzeEuBelbedex = true; }
            if (strFTPServer == "ftp2.example") { bolNutzeEuBelbedex = true; }

            if (bolNutzeEuBelbedex == true)
            {
                strFTPServer = "ftp2.example";
                bolNutzeEuBelbedex = true;
                strLoginNutzer = "FTP_EU_USER";
                strLoginKennwort = "FTP_EU_PASSWORD";
            }

            Cursor.Current = Cursors.WaitCursor;

            string strFTPurl = "ftp://";
            strFTPurl += strFTPServer + "/";
            strFTPurl += "Postfach/";
            strFTPurl += strNummer + "/";

            FtpWebRequest reqFTP;
            reqFTP = (FtpWebRequest)WebRequest.Create(strFTPurl);
            reqFTP.Credentials = new NetworkCredential(strLoginNutzer, strLoginKennwort);
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            reqFTP.Timeout = 3000;

            try
            {
                FtpWebResponse response2 = (FtpWebResponse)reqFTP.GetResponse();

                System.IO.StreamReader streamReader = new System.IO.StreamReader(response2.GetResponseStream());

                List<string> Zeilen = new List<string>();

                string strLine = streamReader.ReadLine();
                streamReader.Close();
                response2.Close();

                // The folder counts as existing only when the listing returns at least one line,
                // so an empty folder reports false, the same as a timeout or an error.
                if (strLine != null)
                {
                    bolExistiert = true;
                }

            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;

            return bolExistiert;
        }

    } //Klasse

    class Adressen
    {
        /// <summary>
        /// Checks only the shape of the address: more than eight characters, at least two
        /// characters before the "@", and a dot later in the rest. Null gives false.
        /// </summary>
        public bool MailAdresseOK(string EMailAdresse)
        {
            if (EMailAdresse == null) { return false; }
            if (EMailAdresse.Length <= 8) { return false; }
            // IndexOf starts at index 1, and the +1 makes the position 1-based, so 0 means no "@"
            // after the first character. Below 3 rejects an "@" at index 0 or 1.
            int MitPosition = EMailAdresse.IndexOf("@", 1) + 1;
            if (MitPosition < 3) { return false; }
            if (EMailAdresse.Length > MitPosition)
            {
                int Host = EMailAdresse.IndexOf(".", MitPosition + 1);
                if (Host < MitPosition) { return false; }
                else
                {
                    return true;
                }
            }
            else
            { return false; }
        }

    } //Klasse
}
