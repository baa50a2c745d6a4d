/*
 * Drives the DokPatient form through reflection on its private fields and handlers. The first test
 * seeds an owner and a patient, sets the IDs as command-line arguments would, fires the timer tick
 * that fills the labels, and checks that F3 launches the selected document program with the IDs.
 * The second runs the built executable for a patient without an owner and expects it still to be
 * running after eight seconds.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    public class DokPatientTests
    {
        /// <summary>
        /// A wrong field name yields null, so Feld and SetValue then fail with a
        /// NullReferenceException.
        /// </summary>
        static FieldInfo FeldInfo(string name) => typeof(DokPatient.Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        static object Feld(object o, string name) => FeldInfo(name).GetValue(o);
        static void Aufruf(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        // Besitzer 7 mit Hund Bello (Patient 3); die Dokumentprogramme sind der Stand-in aus stubs/Dokumentprogramme
        [Fact]
        public void ZeigtBesitzerUndPatientUndStartetDasRezeptMitDenIDs()
        {
            string ordner = TestHilfen.DatenOrdner();
            foreach (string db in new[] { "Kontakt", "Tierarzt" }) TestHilfen.Datenbank(db);
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (ID, Namen, Adresse) VALUES (7, 'Huber Hans', 'Dorfstraße 3, 6850 Dornbirn')");
            TestHilfen.Sql("Tierarzt", "INSERT INTO Patienten (ID, PersonenID, Name, Patientennummer) VALUES (3, 7, 'Bello', 'P-42')");
            // One program is copied under every document name, and the test later reads the
            // gestartet.txt that the launched copy leaves in the working folder.
            foreach (string programm in new[] { "EuthanasieBestaetigung", "Rezept", "Traechtigkeitsbescheinigung" })
                File.Copy(Path.Combine(TestHilfen.Wurzel, "stubs", "Dokumentprogramme", "dokumentprogramm"), Path.Combine(ordner, programm + ".exe"));
            using (var f = new DokPatient.Form1())
            {
                // ohne IDs gestartet wird niemand gezeigt
                Assert.Equal(0, Feld(f, "lngPersonenID"));
                Assert.Equal(0, Feld(f, "lngPatientenID"));
                // wie mit den Argumenten "7 3" gestartet; das Beenden nach dem Start des Programms beendete den Testlauf
                FeldInfo("lngPersonenID").SetValue(f, 7);
                FeldInfo("lngPatientenID").SetValue(f, 3);
                FeldInfo("BeendenAusgefuehrt").SetValue(f, true);
                // The tick handler is called directly instead of waiting for the timer. The
                // expected patient label joins name and patient number with a space.
                Aufruf(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("Huber Hans|Dorfstraße 3, 6850 Dornbirn|Bello P-42", ((Label)Feld(f, "lblNamen")).Text + "|" + ((Label)Feld(f, "lblAdresse")).Text + "|" + ((Label)Feld(f, "lblPatient")).Text);
                ((ComboBox)Feld(f, "cmbDokumente")).SelectedItem = "Rezept";
                Aufruf(f, "Form1_KeyUp", f, new KeyEventArgs(Keys.F3));
            }
            string gestartet = Path.Combine(ordner, "gestartet.txt");
            // The launch runs on its own, so the file is polled up to 50 times at 100 ms. The
            // expected line is the program name, then 0, the person ID and the patient ID.
            for (int i = 0; i < 50 && !File.Exists(gestartet); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("Rezept.exe 0 7 3", File.ReadAllText(gestartet).Trim());
        }

        [Fact]
        public void PatientOhneBesitzerStartetOhneAbsturz()
        {
            TestHilfen.DatenOrdner();
            foreach (string db in new[] { "Kontakt", "Tierarzt" }) TestHilfen.Datenbank(db);
            // Patient 4 has no PersonenID, so there is no owner row to show.
            TestHilfen.Sql("Tierarzt", "INSERT INTO Patienten (ID, Name) VALUES (4, 'Mimi')");
            var info = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(TestHilfen.Wurzel, "out", "DokPatient.exe") + "\" 4")
                { WorkingDirectory = Environment.CurrentDirectory, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = System.Diagnostics.Process.Start(info))
            {
                bool beendet = p.WaitForExit(8000);
                if (!beendet) p.Kill();
                // Still running after 8000 ms counts as success, and the process is then killed.
                // If it exited, the assertion message carries its standard error.
                Assert.False(beendet, p.StandardError.ReadToEnd());
            }
        }
    }
}
