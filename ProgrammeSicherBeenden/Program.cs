/*
 * Ends running processes whose name exactly matches the single command-line argument, which must
 * be one of two fixed names. Abarbeiten prints a banner, waits, checks the arguments, calls
 * ProzessBeenden for a recognized name and passes the returned count to BerichtAusgeben. Main then
 * waits two more seconds before exiting.
 */
using System;
using System.Diagnostics;

namespace ProgrammeSicherBeenden
{
    class Program
    {
        static void Main(string[] args)
        {
            Program programm = new Program();
            programm.Abarbeiten();

            System.Threading.Thread.Sleep(2000);
        }

        public void Abarbeiten()
        {
            int PrcBeendet = 0;

            Console.WriteLine(Global.ProgrammBezeichnung + " gestartet.");
            Console.WriteLine("Datum der Version: " + Global.VersionsDatum.ToString());

            System.Threading.Thread.Sleep(2000);

            // Element 0 is the program path, so one user argument gives a length of 2; with none
            // or several, no process is touched and no report is printed.
            string[] commandLineArgs = System.Environment.GetCommandLineArgs();
            // A string[] is a single-dimensional System.Array. The Length property can therefore be used to determine the number of arguments.

            int args = commandLineArgs.Length;
            if (args != 2)
            {
                Console.WriteLine("Es wurde kein Argument übergeben.");
            }
            else
            {
                // The argument can equal at most one of the two names, so at most one search runs;
                // an unrecognized argument still reaches the report, which then shows 0.
                if (commandLineArgs[1] == "Geld4")
                {
                    Console.WriteLine("Argument Geld4 wurde übergeben.");
                    PrcBeendet = PrcBeendet + ProzessBeenden("Geld4");
                }

                if (commandLineArgs[1] == "Praxis_2")
                {
                    Console.WriteLine("Argument Praxis_2 wurde übergeben.");
                    PrcBeendet = PrcBeendet + ProzessBeenden("Praxis_2");
                }

                BerichtAusgeben(PrcBeendet);
            }
        }

        public void BerichtAusgeben(int Beendet)
        {
            // Only a count of exactly 1 takes the singular wording; 0 and larger counts use the
            // plural.
            if (Beendet == 1)
            {
                Console.WriteLine(Beendet.ToString() + " Prozess wurde beendet.");
            }
            else
            {
                Console.WriteLine(Beendet.ToString() + " Prozesse wurden beendet.");
            }
        }

        public int ProzessBeenden(string Gesucht)
        {
            string ProcessName = "";
            Boolean Found;
            Int16 PrcBeendet = 0;

            // The list is a one-time snapshot, so processes started after this call are not
            // considered.
            Process[] processlist = Process.GetProcesses();

            foreach (Process process in processlist)
            {
                ProcessName = process.ProcessName.ToString();
                // The substring test only decides what gets printed: with "Praxis_2" as the
                // search, a process "Praxis_2Helper" is listed but left running, because only an
                // identical name is killed below.
                Found = ProcessName.Contains(Gesucht);
                if (Found == true)
                {
                    Console.WriteLine(ProcessName);
                    if (ProcessName == Gesucht)
                    {
                        Console.WriteLine(Gesucht + " läuft, wird beendet.");
                        // Kill ends the process without letting it save; if it throws (process
                        // already exited or access denied), the match is skipped and not counted.
                        try
                        {
                            process.Kill();
                        }
                        catch (Exception ex) when (ex is InvalidOperationException || ex is System.ComponentModel.Win32Exception)
                        {
                            Console.WriteLine(Gesucht + " konnte nicht beendet werden: " + ex.Message);
                            continue;
                        }
                        Console.WriteLine(Gesucht + " wurde beendet.");
                        PrcBeendet++;
                    }
                }
            }
            // Only successful kills are counted, so two running instances with the same name
            // return 2.
            return PrcBeendet;
        }
    }
    /// <summary>
    /// Static values printed in the startup banner.
    /// </summary>
    public static class Global
    {
        public static string ProgrammBezeichnung = "ProgrammeSicherBeenden";
        public static string ProgrammKuerzel = "X";
        public static DateTime VersionsDatum = new DateTime(2024, 8, 13, 18, 9, 57);
    }
}
