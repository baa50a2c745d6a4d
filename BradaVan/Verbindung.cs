/*
 * Talks to an FTP mailbox tree in which each number has its own directory Postfach/<number>/ on a
 * server. It can upload a local file there, test whether the directory lists any entry, and
 * download a file as text; it also pings a host to check the network. Each FTP method builds its
 * URL from the server, the fixed folder and the number, and three fixed numbers swap in a second
 * server with its own login. Upload first lists the directory and sends the file only after that
 * succeeds. Failures of the FTP calls are caught and turned into false or an empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace BradaVan
{
    class Verbindung
    {

        /// <summary>
        /// Uploads only when the mailbox directory can be listed, even when it is empty; otherwise
        /// it returns false without uploading.
        /// </summary>
        public bool DateiInsPostfachLaden(string strNummer, string strDateiname = "", bool bolAnlegenWennNichtExistiert = false, int hConnection = 0, bool bolKeineMeldungAusgeben = false, string strFTPServer = "ftp.postfach.example")
        {

            // Default login for the first server; it is replaced below for the numbers served by
            // the second one.
            string Benutzer = "postfach_benutzer";
            string Passwort = "PASSWORT_PLATZHALTER";
            bool KundenneuerFTPServer = false;
            bool existiert = false;

            // These three numbers always go to the second server with its login, whatever
            // strFTPServer the caller passed.
            if (strNummer == "1007-0045") { KundenneuerFTPServer = true; }
            if (strNummer == "0506-0001") { KundenneuerFTPServer = true; }
            if (strNummer == "1512-2103") { KundenneuerFTPServer = true; }

            if (KundenneuerFTPServer == true)
            {
                //Der Kunde ist verschoben: 15.04.2021
                strFTPServer = "ftp.hosting.example";
                KundenneuerFTPServer = true;
                Benutzer = "hosting_benutzer";
                Passwort = "PASSWORT2_PLATZHALTER";
            }


            // The URL ends with '/', so it names the number's directory rather than a file.
            string URL = "ftp://";
            URL = URL + strFTPServer + "/";
            URL = URL + "Postfach/";
            URL = URL + strNummer + "/";

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(URL);

            request.Credentials = new NetworkCredential(Benutzer, Passwort);

            // A listing that answers counts as an existing mailbox, also when it returns no line.
            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            // Timeout is in milliseconds and bounds the wait for the listing response, so an
            // unreachable server costs about three seconds.
            request.Timeout = 3000;

            try
            {
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                // Reached only when GetResponse did not throw; an unknown directory, a refused
                // login or a timeout lands in the empty catch and leaves existiert false.
                existiert = true;

                StreamReader streamReader = new StreamReader(response.GetResponseStream());

                var result = new System.Collections.Generic.List<string>();

                string line = streamReader.ReadLine();
            }
            catch { }

            // Abort ends the listing connection in both cases before the upload opens a new
            // request.
            request.Abort();
            if (existiert == false) { return false; }

            string strImFTPVerzeichnis;
            // strDateiname serves both as the name under the directory here and as the local path
            // opened below.
            strImFTPVerzeichnis = URL + "/" + strDateiname;

            // Get the object used to communicate with the server.
            FtpWebRequest request3 = (FtpWebRequest)WebRequest.Create(strImFTPVerzeichnis);
            request3.Method = WebRequestMethods.Ftp.UploadFile;

            request3.UsePassive = true;

            request3.Credentials = new NetworkCredential(Benutzer, Passwort);

            // The local file is opened outside any try, so a missing or locked file throws to the
            // caller instead of returning false.
            FileStream source = new FileStream(strDateiname, FileMode.Open);

            // The whole file is read into one buffer; Convert.ToInt32 throws OverflowException for
            // files over int.MaxValue bytes.
            byte[] fileContents = new byte[source.Length];
            source.Read(fileContents, 0, System.Convert.ToInt32(source.Length));
            source.Flush();
            source.Close();

            try
            {
                // Get the request stream.
                Stream requestStream = request3.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);

                requestStream.Close();

                // GetResponse completes the upload; a failure while connecting, writing or
                // finishing jumps to the catch and returns false.
                FtpWebResponse response = (FtpWebResponse)request3.GetResponse();
            }
            catch (System.Exception err)
            {
                string Zeile = err.Message;
                return false;
            }

            // Reached only after a successful upload.
            request3.Abort();

            return true;
        }

        /// <summary>
        /// Pings with a 500 ms timeout; the result is true only for IPStatus.Success, and any
        /// exception, such as an unresolvable host, gives false.
        /// </summary>
        public bool InternetVerbindungOK()
        {
            try
            {
                Ping myPing = new Ping();
                String host = "google.com";
                // Einstellung PRAXIS_PINGHOST (Umgebung) richtet die Prüfung auf einen anderen Rechner, z. B. 127.0.0.1
                host = Environment.GetEnvironmentVariable("PRAXIS_PINGHOST") ?? host;
                int timeout = 500;
                PingReply reply = myPing.Send(host, timeout);
                return (reply.Status == IPStatus.Success);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same server choice and directory URL as DateiInsPostfachLaden, but the
        /// directory counts as existing only when its listing returns at least one line.
        /// </summary>
        public bool PostfachExistiert(string strNummer, string strDateiname = "", bool bolAnlegenWennNichtExistiert = false, int hConnection = 0, bool bolKeineMeldungAusgeben = false, string strFTPServer = "ftp.postfach.example")
        {

            string Benutzer = "postfach_benutzer";
            string Passwort = "PASSWORT_PLATZHALTER";
            bool KundenneuerFTPServer = false;
            bool existiert = false;

            if (strNummer == "1007-0045") { KundenneuerFTPServer = true; }
            if (strNummer == "0506-0001") { KundenneuerFTPServer = true; }
            if (strNummer == "1512-2103") { KundenneuerFTPServer = true; }
            // Naming the second server directly also switches to its login, which the other two
            // FTP methods do not do.
            if (strFTPServer == "ftp.hosting.example") { KundenneuerFTPServer = true; }


            if (KundenneuerFTPServer == true)
            {
                //Der Kunde ist verschoben: 15.04.2021
                strFTPServer = "ftp.hosting.example";
                KundenneuerFTPServer = true;
                Benutzer = "hosting_benutzer";
                Passwort = "PASSWORT2_PLATZHALTER";
            }

            string URL = "ftp://";
            URL = URL + strFTPServer + "/";
            URL = URL + "Postfach/";
            URL = URL + strNummer + "/";

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(URL);

            request.Credentials = new NetworkCredential(Benutzer, Passwort);

            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            request.Timeout = 3000;

            try
            {
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                StreamReader streamReader = new StreamReader(response.GetResponseStream());

                var result = new System.Collections.Generic.List<string>();

                string line = streamReader.ReadLine();

                // An empty directory gives null here and so reports false, while
                // DateiInsPostfachLaden would still upload into it.
                if (line != null)
                {
                    existiert = true;
                }
            }
            catch { }

            // Abort closes the listing connection whether or not the listing succeeded.
            request.Abort();
            return existiert;
        }

        /// <summary>
        /// Holt strDateiname aus dem Postfach (Server und Zugang wie beim Hochladen) und liefert ihren Text (UTF-8);
        /// "" solange die Datei nicht im Postfach liegt.
        /// </summary>
        public string DateiAusDemPostfachHolen(string strNummer, string strDateiname, string strFTPServer = "ftp.postfach.example")
        {
            string Benutzer = "postfach_benutzer";
            string Passwort = "PASSWORT_PLATZHALTER";

            // The same three numbers as in the other methods select the second server and its
            // login.
            if (strNummer == "1007-0045" || strNummer == "0506-0001" || strNummer == "1512-2103")
            {
                strFTPServer = "ftp.hosting.example";
                Benutzer = "hosting_benutzer";
                Passwort = "PASSWORT2_PLATZHALTER";
            }

            // The URL names the file itself; DownloadFile fetches it with the same three-second
            // timeout as the listings.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + strFTPServer + "/Postfach/" + strNummer + "/" + strDateiname);
            request.Credentials = new NetworkCredential(Benutzer, Passwort);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Timeout = 3000;

            try
            {
                // Both usings dispose the reader and the response even when ReadToEnd throws.
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                {
                    return streamReader.ReadToEnd();
                }
            }
            catch
            {
                // Any failure, including a refused login or a timeout, returns "" just like an
                // empty file, so callers cannot tell these cases apart.
                return "";
            }
        }
    }
}
