/*
 * Writes start-up diagnostics to the log through one shared Protokolle instance and detects a
 * second running copy of the program. The start-up record covers a title line with the version
 * date, the program path, the INI name, size figures for the program's drive, the user, the
 * profile path and file counts of the program folder. It returns a low-space warning, or "" when
 * there is enough space. ProgrammIstSchonOffen counts running processes that share the program's
 * name.
 */
using System;
using System.Diagnostics;
using System.IO;
using AldaDor;

namespace ElteVio
{
    class Programme

    {

        Protokolle Prot = new Protokolle();

        /// <summary>
        /// Detail lines are indented by 4 spaces and drive details by 8 through the Leerzeichen
        /// argument. Only ready drives whose name starts with the first three characters of the
        /// program path, such as "C:\", are reported, so a network path produces no drive lines.
        /// </summary>
        public string ProgrammstartDokumentieren(string Kennung, string ProgrammBezeichnung, DateTime VersionsDatum, string INIDateiname)

        {
            string SpeicherHinweis = "";

            string ProgrammPfad = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string strEXEName = Path.GetFileName(ProgrammPfad);
            string strName = strEXEName.Substring(0, strEXEName.Length - 4);

            Prot.ProtokollEintragSchreiben(Kennung, "---------- " + ProgrammBezeichnung + " " + VersionsDatum.ToString("dd.MM.yyyy") + " ----------");
            Prot.ProtokollEintragSchreiben(Kennung, "Programm gestartet", 4);
            Prot.ProtokollEintragSchreiben(Kennung, "ProgrammPfad = " + ProgrammPfad, 4);
            Prot.ProtokollEintragSchreiben(Kennung, "K_INIDateiname = " + INIDateiname, 4);


            // Laufwerke ermitteln

            DriveInfo[] allDrives = DriveInfo.GetDrives();

            foreach (DriveInfo d in allDrives)
            {
                if (d.IsReady == true)
                {
                    string strDriveLetter = d.Name;
                    if (strDriveLetter.StartsWith(ProgrammPfad.Substring(0, 3)))
                    {
                        string strDriveType = d.DriveType.ToString();
                        string strVolumeLabel = d.VolumeLabel;
                        string strDriveFormat = d.DriveFormat;

                        // Bytes are divided by 2^30 and truncated. For example, 500,107,862,016
                        // bytes gives 465 GB, and 4.9 GB available counts as 4.
                        int size = (int)(d.TotalSize / 1073741824);
                        int freeSpace = (int)(d.TotalFreeSpace / 1073741824);
                        int availableSpace = (int)(d.AvailableFreeSpace / 1073741824);

                        Prot.ProtokollEintragSchreiben(Kennung, "Laufwerk: " + strDriveLetter + " Typ: " + strDriveType, 4);
                        Prot.ProtokollEintragSchreiben(Kennung, "Label    : " + strVolumeLabel, 8);
                        Prot.ProtokollEintragSchreiben(Kennung, "Format   : " + strDriveFormat, 8);
                        Prot.ProtokollEintragSchreiben(Kennung, "Größe    : " + size.ToString() + " GB", 8);
                        Prot.ProtokollEintragSchreiben(Kennung, "Frei     : " + freeSpace.ToString() + " GB", 8);
                        Prot.ProtokollEintragSchreiben(Kennung, "Verfügbar: " + availableSpace.ToString() + " GB", 8);

                        // Below 5 whole GB the warning is both logged and returned.
                        if (availableSpace < 5)
                        {
                            SpeicherHinweis = "Achtung: Wenig Speicherplatz auf diesem Laufwerk! Nur mehr " + availableSpace.ToString() + " GB verfügbar.";

                            Prot.ProtokollEintragSchreiben(Kennung, SpeicherHinweis, 8);
                        }
                    }
                }
            }
            // Benutzername und Organisation ermitteln

            string strBenutzername = System.Environment.UserName;
            // Holds the user profile folder path, which is logged under the Organisation label.
            string strOrganisation = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

            string tmpExePath = System.IO.Path.GetDirectoryName(ProgrammPfad);
            int intANzInifiles = Directory.GetFiles(tmpExePath, "*.ini").Length;
            // The "*.*" pattern counts every file in the program folder, the INI files included.
            int intANzApp = Directory.GetFiles(tmpExePath, "*.*").Length;

            Prot.ProtokollEintragSchreiben(Kennung, "Benutzer    : " + strBenutzername, 4);
            Prot.ProtokollEintragSchreiben(Kennung, "Organisation: " + strOrganisation, 4);
            Prot.ProtokollEintragSchreiben(Kennung, "Anzahl INI-Dateien im Programmordner  : " + intANzInifiles.ToString(), 4);
            Prot.ProtokollEintragSchreiben(Kennung, "Anzahl aller Dateien im Programmordner: " + intANzApp.ToString(), 4);

            return SpeicherHinweis;

        }
        /// <summary>
        /// An empty name means this program's file name with its last four characters (".exe") cut
        /// off, which matches ProcessName because it has no extension. The comparison is
        /// case-sensitive. The calling process is counted when the name is its own, so one other
        /// running copy gives AnzVon 2 and true.
        /// </summary>
        public bool ProgrammIstSchonOffen(string ProgrammBezeichnungOhneExe)

            // prüft, ob das Programm bereits mit dem gleichen Namen offen ist 
        {

             string strEXEName = "";

            if (ProgrammBezeichnungOhneExe == "")
            {
                strEXEName = System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                strEXEName = strEXEName.Substring(0, strEXEName.Length - 4);
            }
            else
            {
                strEXEName = ProgrammBezeichnungOhneExe;
            }

            int AnzVon = 0;
            Process[] processlist = Process.GetProcesses();
            foreach (Process process in processlist)
            {
                if (process.ProcessName == strEXEName)
                {
                    AnzVon = AnzVon + 1;
                }

            }
            if (AnzVon > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
