/*
 * Writes start-up details to the log through one Protokolle instance and checks whether the
 * program is already running. ProgrammstartDokumentieren logs a banner, the executable path, the
 * settings file name, data for the drive that holds the executable, the user and the file counts
 * of the program folder. It returns a low-space warning, or "" if there is none.
 * ProgrammIstSchonOffen counts the running processes that share the executable's name.
 */
using System;
using System.IO;

using ElteVio;
using AldaDor;


namespace ElteVio
{
    class Programme
    {
        Protokolle Prot = new Protokolle();

        public String ProgrammstartDokumentieren(string Kennung, string ProgrammBezeichnung, DateTime VersionsDatum, string INIDateiname)
        {
            string StrKMeldung = "";

            // The location of the running assembly. Its first three characters, such as "C:\",
            // pick the drive that is reported below.
            string ProgrammPfad = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string ProgrammPfadOhnePfad = Path.GetFileName(ProgrammPfad);
            string ProgrammBezeichnungOhneExe = ProgrammPfadOhnePfad.Substring(0, ProgrammPfadOhnePfad.Length - 4);   //EXE entfernen

            // The banner uses the default indent of 0. The following lines use 4, and the drive
            // details use 8, so the entries nest in the log.
            Prot.ProtokollEintragSchreiben(Kennung, "---------- " + ProgrammBezeichnung + " " + VersionsDatum.ToString("dd.MM.yyyy") + " ----------");
            Prot.ProtokollEintragSchreiben(Kennung, "Programm gestartet", 4, 10);
            Prot.ProtokollEintragSchreiben(Kennung, "ProgrammPfad = " + ProgrammPfad, 4, 10);
            Prot.ProtokollEintragSchreiben(Kennung, "K_INIDateiname = " + INIDateiname, 4, 10);

            DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();

            foreach (DriveInfo d in allDrives)
            {
                if (d.IsReady == true)
                {
                    string Laufwerknamen = d.Name;
                    // Drive names like "C:\" are compared with the start of the path. A path
                    // starting with "\\" matches no drive, and then no drive lines are logged.
                    if (Laufwerknamen.StartsWith(ProgrammPfad.Substring(0, 3)))
                    {
                        string strLTyp = d.DriveType.ToString();
                        string strLabel = d.VolumeLabel;
                        string strFormat = d.DriveFormat;
                        // Sizes are divided by 2^30 bytes and truncated, so 5.9 GiB is logged as
                        // 5.
                        int intGroesse = Convert.ToInt32(d.TotalSize / 1073741824);
                        int intFrei = Convert.ToInt32(d.TotalFreeSpace / 1073741824);
                        int intVerfuegbar = Convert.ToInt32(d.AvailableFreeSpace / 1073741824);

                        Prot.ProtokollEintragSchreiben(Kennung, "Laufwerk: " + Laufwerknamen + " Typ: " + strLTyp, 4, 10);
                        Prot.ProtokollEintragSchreiben(Kennung, "Label    : " + strLabel, 8, 10);
                        Prot.ProtokollEintragSchreiben(Kennung, "Format   : " + strFormat, 8, 10);
                        Prot.ProtokollEintragSchreiben(Kennung, "Größe    : " + intGroesse.ToString() + " GB", 8, 10);
                        Prot.ProtokollEintragSchreiben(Kennung, "Frei     : " + intFrei.ToString() + " GB", 8, 10);
                        Prot.ProtokollEintragSchreiben(Kennung, "Verfügbar: " + intVerfuegbar.ToString() + " GB", 8, 10);

                        // Below 5 whole GB available, the warning is both logged and returned.
                        // Otherwise StrKMeldung stays "".
                        if (intVerfuegbar < 5)
                        {
                            StrKMeldung = "Achtung: Wenig Speicherplatz auf diesem Laufwerk! Nur mehr " + intVerfuegbar.ToString() + " GB verfügbar.";
                            Prot.ProtokollEintragSchreiben(Kennung, StrKMeldung, 8, 10);
                        }
                    }
                }
            }


            string Benutzer = Environment.UserName;
            // The user profile folder is what gets logged under "Organisation".
            string Organisation = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

            string strProgrammOrdner = Path.GetDirectoryName(ProgrammPfad);
            // Counts only the files directly in the program folder, not those in subfolders.
            int IntIniDateianzahl = Directory.GetFiles(strProgrammOrdner, "*.ini").Length;
            int intProgrammDateienanzahl = Directory.GetFiles(strProgrammOrdner, "*.*").Length;

            Prot.ProtokollEintragSchreiben(Kennung, "Benutzer    : " + Benutzer, 4, 10);
            Prot.ProtokollEintragSchreiben(Kennung, "Organisation: " + Organisation, 4, 10);

            Prot.ProtokollEintragSchreiben(Kennung, "Anzahl INI-Dateien im Programmordner  : " + IntIniDateianzahl.ToString(), 4, 10);
            Prot.ProtokollEintragSchreiben(Kennung, "Anzahl aller Dateien im Programmordner: " + intProgrammDateienanzahl.ToString(), 4, 10);

            return StrKMeldung;
        }

        public bool ProgrammIstSchonOffen(string ProgrammBezeichnungOhneExe)
        {
            string m_strCheckName = "";

            if (ProgrammBezeichnungOhneExe == "")
            {
                // For an empty argument, the running assembly's file name without its last four
                // characters (the ".exe" extension) is used.
                m_strCheckName = Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                m_strCheckName = m_strCheckName.Substring(0, m_strCheckName.Length - 4);   //EXE entfernen
            }
            else
            {
                m_strCheckName = ProgrammBezeichnungOhneExe;
            }

            int intI = 0;

            System.Diagnostics.Process[] Prozesse = System.Diagnostics.Process.GetProcesses();

            foreach (System.Diagnostics.Process Prozess in Prozesse)
            {
                // ProcessName has no extension, and the comparison is case-sensitive. The current
                // process counts itself, so true needs more than one match, meaning another
                // instance is running.
                if (Prozess.ProcessName == m_strCheckName)
                {
                    intI++;
                }
            }

            if (intI > 1)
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
