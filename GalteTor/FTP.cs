/*
 * Looks up and downloads single files on an FTP server picked by a server name. Both methods build
 * the same kind of URL, a base address followed by up to three folder levels, and set the login
 * that goes with the name. FTPDateiExistiert requests a detailed listing of that folder, scans its
 * lines for the file name and takes the size from the matching line. FTPDateiHolen downloads the
 * file to the given local path and reads size and write time from the local copy. Failures inside
 * the request are caught and reported as flags in the returned object.
 */
using AldaDor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using static GalteTor.FTP;

namespace GalteTor
{
    /// <summary>
    /// Checks for a file by listing the folder over FTP and looking for its name in the lines.
    /// </summary>
    class FTP
    {
        /// <summary>
        /// Returns Existiert and Groesse from the listing. KeinResponse is set only when the
        /// request or the parsing of a line throws.
        /// </summary>
        public FTPDateiExistiertDaten FTPDateiExistiert(
            string strDateinameMitPfad,
            string strZielOrdner,
            string strZielUnterordner,
            string strZielUnterUnterordner,
            bool bolLockDateiVerwenden = false,
            string strServerBezeichnung = "belbedex")
        {
            FTP.FTPDateiExistiertDaten FTPTypes = new FTP.FTPDateiExistiertDaten();

            string strFTPurl = "ftp://";
            string strLoginNutzer = "";
            string strLoginKennwort = "";

            AldaDor.Dateien DateienMgr = new AldaDor.Dateien();
            // Only the bare name is compared with the listing lines, so the folder part of the
            // local path plays no role in the search.
            string strFileToFind = DateienMgr.DateinamenExtrahieren(strDateinameMitPfad);

            if (strServerBezeichnung == "belbedex" || strServerBezeichnung == "belbedex.at")
            {
                strFTPurl += "ftp1.example/";
                strLoginNutzer = "FTP_USER";
                strLoginKennwort = "FTP_PASSWORD";
            }
            if (strServerBezeichnung == "belbedex.eu")
            {
                strFTPurl += "ftp2.example/";
                strLoginNutzer = "FTP_EU_USER";
                strLoginKennwort = "FTP_EU_PASSWORD";
            }

            // Empty folder parts are skipped, so the folder levels must be filled from the first
            // one onward.
            if (strZielOrdner != "")
            {
                strFTPurl = strFTPurl + strZielOrdner + "/";
            }
            if (strZielUnterordner != "")
            {
                strFTPurl = strFTPurl + strZielUnterordner + "/";
            }
            if (strZielUnterUnterordner != "")
            {
                strFTPurl = strFTPurl + strZielUnterUnterordner + "/";
            }

            FtpWebRequest reqFTP;
            reqFTP = (FtpWebRequest)WebRequest.Create(strFTPurl);
            reqFTP.Credentials = new NetworkCredential(strLoginNutzer, strLoginKennwort);
            // A detailed listing gives one line per entry, with the size and the name in it; the
            // parsing below expects the size as the fifth field.
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

            try
            {
                using (FtpWebResponse response2 = (FtpWebResponse)reqFTP.GetResponse())
                using (StreamReader streamReader = new StreamReader(response2.GetResponseStream()))
                {

                List<string> Zeilen = new List<string>();

                // An empty listing returns null here, and the name check then throws; the catch reports
                // that as KeinResponse.
                string strLine = streamReader.ReadLine();
                // The name must end the line after a space, so "a.txt" is not found in a line for
                // "data.txt".
                if (strLine.EndsWith(" " + strFileToFind))
                {
                    //Response mit Inhalt, eine Zeile
                    strLine = strLine.Replace("  ", " ");
                    // Each pass turns a run of n spaces into about n/2 spaces, so the six passes
                    // in all bring runs of up to 64 spaces down to one. For example, 7 spaces
                    // become 4, then 2, then 1.
                    strLine = strLine.Replace("  ", " ");
                    strLine = strLine.Replace("  ", " ");
                    strLine = strLine.Replace("  ", " ");
                    strLine = strLine.Replace("  ", " ");

                    var splitArr = strLine.Split(' ');
                    // In a line such as "-rw-r--r-- 1 user group 1234 ... name", index 4 after
                    // collapsing is "1234".
                    var strSize2 = splitArr[4];

                    FTPTypes.Existiert = true;
                    // A non-numeric field throws here, and the catch then reports KeinResponse
                    // with Existiert false, even though the name matched.
                    FTPTypes.Groesse = Int32.Parse(strSize2);
                }
                else
                {
                    // The first line has already been checked above, so the loop adds it and only
                    // tests the lines after it.
                    while (!(string.IsNullOrEmpty(strLine)))
                    {
                        Zeilen.Add(strLine);
                        strLine = streamReader.ReadLine();
                        // ReadLine returns null at the end of the stream; an empty line also ends
                        // the while loop.
                        if (strLine != null)
                        {
                            // When several lines match, the last one found sets the size.
                            if (strLine.EndsWith(" " + strFileToFind))
                            {
                                //Response mit Inhalt, mehrere Zeilen
                                strLine = strLine.Replace("  ", " ");
                                strLine = strLine.Replace("  ", " ");
                                strLine = strLine.Replace("  ", " ");
                                strLine = strLine.Replace("  ", " ");
                                strLine = strLine.Replace("  ", " ");

                                var splitArr = strLine.Split(' ');
                                var strSize2 = splitArr[4];

                                FTPTypes.Existiert = true;
                                FTPTypes.Groesse = Int32.Parse(strSize2);
                            }
                        }
                    }
                }
                // If no line matched, Existiert and KeinResponse are both false, which tells a
                // missing file apart from a failed request.
                return FTPTypes;
                }
            }
            catch
            {
                // Connection errors, login errors, an empty listing and parse errors all end here.
                FTPTypes.Existiert = false;
                FTPTypes.KeinResponse = true;
                return FTPTypes;
            }
        } //FTPDateiExistiert

        /// <summary>
        /// Lädt die Datei (Name aus strDateinameMitPfad) aus dem Ordner am Server nach strDateinameMitPfad;
        /// Existiert ist nur nach einem vollständigen Download true.
        /// </summary>
        public AldaDor.DateiTyp FTPDateiHolen(
            string strDateinameMitPfad,
            string strZielOrdner,
            string strZielUnterordner,
            string strZielUnterUnterordner,
            bool bolLockDateiVerwenden = false,
            string strServerBezeichnung = "belbedex")
        {
            AldaDor.DateiTyp Datei = new AldaDor.DateiTyp();
            AldaDor.Dateien DateienMgr = new AldaDor.Dateien();
            Datei.DateinameMitPfad = strDateinameMitPfad;
            Datei.DateinameOhnePfad = DateienMgr.DateinamenExtrahieren(strDateinameMitPfad);

            // For an unknown server name the name itself becomes the host, and no credentials are
            // set further down.
            string strFTPurl = "ftp://" + strServerBezeichnung + "/";
            string strLoginNutzer = "";
            string strLoginKennwort = "";

            if (strServerBezeichnung == "belbedex" || strServerBezeichnung == "belbedex.at")
            {
                strFTPurl = "ftp://ftp1.example/";
                strLoginNutzer = "FTP_USER";
                strLoginKennwort = "FTP_PASSWORD";
            }
            if (strServerBezeichnung == "belbedex.eu")
            {
                strFTPurl = "ftp://ftp2.example/";
                strLoginNutzer = "FTP_EU_USER";
                strLoginKennwort = "FTP_EU_PASSWORD";
            }
            if (strZielOrdner != "")
            {
                strFTPurl = strFTPurl + strZielOrdner + "/";
            }
            if (strZielUnterordner != "")
            {
                strFTPurl = strFTPurl + strZielUnterordner + "/";
            }
            if (strZielUnterUnterordner != "")
            {
                strFTPurl = strFTPurl + strZielUnterUnterordner + "/";
            }

            // The local file name is appended to the folder URL, so the remote file must carry the
            // same name.
            FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(strFTPurl + Datei.DateinameOhnePfad);
            if (strLoginNutzer != "")
            {
                reqFTP.Credentials = new NetworkCredential(strLoginNutzer, strLoginKennwort);
            }
            reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;

            try
            {
                // The local file is opened only after GetResponse succeeds, so a failed request
                // leaves an existing local file untouched. FileMode.Create then overwrites it.
                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                using (FileStream Ziel = new FileStream(strDateinameMitPfad, FileMode.Create))
                {
                    // If the copy fails partway, a partial file stays on disk and Existiert is
                    // false.
                    response.GetResponseStream().CopyTo(Ziel);
                }
                // Groesse and LetztesSchreiben come from the local file after both streams are
                // closed, so they describe the downloaded copy, not the server entry.
                FileInfo Info = new FileInfo(strDateinameMitPfad);
                Datei.Existiert = true;
                Datei.Groesse = (int)Info.Length;
                Datei.LetztesSchreiben = Info.LastWriteTime;
            }
            catch
            {
                Datei.Existiert = false;
            }
            // After a failure only the two name fields and Existiert false are set; Groesse and
            // LetztesSchreiben keep their defaults.
            return Datei;
        } //FTPDateiHolen

        /// <summary>
        /// Result of the FTP check; Name and LetztesSchreiben are not filled by FTPDateiExistiert.
        /// </summary>
        public class FTPDateiExistiertDaten
        {
            public string Name { get; set; }
            public bool Existiert { get; set; }
            public int Groesse { get; set; }
            public System.DateTime LetztesSchreiben { get; set; }
            /// <summary>
            /// True only when FTPDateiExistiert caught an exception.
            /// </summary>
            public bool KeinResponse { get; set; }
        }

    }
}
