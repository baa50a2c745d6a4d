using System;
using System.Windows.Forms;
using AldaDor;
namespace DalvoVan
{
    public class Fenster
    {
        private Dateien ExistiertDieDatei = new Dateien();

        /// <summary>
        /// Positionieren des Fensters
        /// </summary>
        /// <param name="myForm">Name des Formulars</param>
        /// <param name="MinBreite">Breite des Fensters, -1 wenn der Minimalwert nicht verwendet werden soll</param>
        /// <param name="MinHoehe">Höhe des Fensters, -1 wenn der Minimalwert nicht verwendet werden soll</param>
        public void FensterPositionieren(System.Windows.Forms.Form myForm, int MinBreite = -1, int MinHoehe = -1)
        {
            // The ini file sits next to the exe with the same name, so C:\P\Tool.exe uses
            // C:\P\Tool.ini. Replace removes every ".exe" in the path.
            string strDateinameIni = Application.ExecutablePath;
            strDateinameIni = strDateinameIni.Replace(".exe", "");

            // The section is the form's Name, so forms with the same name share one stored
            // position.
            string strSektor = myForm.Name;

            ElteVio.FunktionenFuerIni MeineIni = new ElteVio.FunktionenFuerIni();
            int intIniLinks = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Links", -1);
            int intIniOben = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Oben", -1);
            int intIniBreit = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Breit", -1);
            // With the default -1 the minimum has no effect. With a minimum given and no stored
            // value, the minimum is used.
            if(intIniBreit < MinBreite) { intIniBreit = MinBreite; }
            int intIniHoch = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Hoch", -1);
            if (intIniHoch < MinHoehe) { intIniHoch = MinHoehe; }

            // -1 means nothing is stored, so the designer value is kept.
            if (intIniLinks != -1) { myForm.Left = intIniLinks; }
            if (intIniOben != -1) { myForm.Top = intIniOben; }
            if (intIniBreit != -1) { myForm.Width = intIniBreit; }
            if (intIniHoch != -1) { myForm.Height = intIniHoch; }

            // Manual start position stops Windows from overriding the values just set.
            myForm.StartPosition = FormStartPosition.Manual;
            myForm.Show();
            myForm.Refresh();
            // Runs after Show so the visibility check sees the real bounds.
            ZentriereFensterFallsNichtSichtbar(myForm);
        } // void FensterPositionieren

        /// <summary>
        /// Speichern der Fensterposition des Fensters
        /// </summary>
        /// <param name="myForm">Name des Formulars</param>
        public void FensterpositionSpeichern(System.Windows.Forms.Form myForm, string Kennung = " ")
        {
            System.Drawing.Rectangle rectFenster = myForm.WindowState == FormWindowState.Normal ? myForm.Bounds : myForm.RestoreBounds;
            int intPosAngebots_Fenster_Links = rectFenster.Left;
            int intPosAngebots_Fenster_Oben = rectFenster.Top;
            int intPosAngebots_Fenster_Breit = rectFenster.Width;
            int intPosAngebots_Fenster_Hoch = rectFenster.Height;

            string strDateinameIni = Application.ExecutablePath;
            strDateinameIni = strDateinameIni.Replace(".exe", "");

            string strSektor = myForm.Name;

            ElteVio.FunktionenFuerIni MeineIni = new ElteVio.FunktionenFuerIni();
            int intIniLinks = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Links", -1);
            int intIniOben = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Oben", -1);
            int intIniBreit = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Breit", -1);
            int intIniHoch = MeineIni.INIZahlHolen(strDateinameIni + ".ini", strSektor, "Hoch", -1);

            // Writing is skipped when all four values already match the file.
            if (intPosAngebots_Fenster_Links == intIniLinks && intPosAngebots_Fenster_Oben == intIniOben && intPosAngebots_Fenster_Breit == intIniBreit && intPosAngebots_Fenster_Hoch == intIniHoch)
            { return; }

            ElteVio.FunktionenFuerIni MeineIni2 = new ElteVio.FunktionenFuerIni();

            MeineIni2.INISpeichern(strDateinameIni + ".ini", strSektor, "Links", intPosAngebots_Fenster_Links.ToString(), false, 0, false, Kennung);
            MeineIni2.INISpeichern(strDateinameIni + ".ini", strSektor, "Oben", intPosAngebots_Fenster_Oben.ToString(), false, 0, false, Kennung);
            MeineIni2.INISpeichern(strDateinameIni + ".ini", strSektor, "Breit", intPosAngebots_Fenster_Breit.ToString(), false, 0, false, Kennung);
            MeineIni2.INISpeichern(strDateinameIni + ".ini", strSektor, "Hoch", intPosAngebots_Fenster_Hoch.ToString(), false, 0, false, Kennung);

        } // void FensterpositionSpeichern

        /// <summary>
        /// Prüfen ob Fenster innerhalb des sichtbaren Bereichs steht
        /// Wenn nicht wird es auf Mitte gesetzt
        /// </summary>
        /// <param name="myForm">Name des Formulars</param>
        public void ZentriereFensterFallsNichtSichtbar(System.Windows.Forms.Form myForm)
        {
            WindowVisibilityChecker Meine = new WindowVisibilityChecker();
            bool bolIstInnerhalb = Meine.IsWindowVisibleOnScreen(myForm);
            if (bolIstInnerhalb == false)
            {
                // Centering is done on the primary screen, even if the form was on another
                // monitor.
                Fenster Fenster = new Fenster();
                Fenster.CenterForm(myForm, false);
                myForm.Refresh();
            }
        }

        /// <summary>
        /// Erstellt einen Programmversion
        /// </summary>
        /// <param name="ProgrammBezeichnung">Name des Program der als Kopfzeile angezeigt wird</param>
        /// <returns>Text der in die Kopfzeile geschrieben wird in der Form:  xxxx             Version 01.01.20 08:30</returns>
        public string KopfzeileErstellen(string ProgrammBezeichnung)
        {
            string strKopfzeileText = "";
            System.DateTime dtVersion;
            dtVersion = new System.DateTime();
            string Exen = System.Windows.Forms.Application.ExecutablePath;
            DateiTyp myDatei = ExistiertDieDatei.DateiExistiert(Exen);
            dtVersion = myDatei.Erzeugt;
            strKopfzeileText = ProgrammBezeichnung + "          Version " + dtVersion.ToString("dd.MM.yy HH:mm");
            return strKopfzeileText;
        }

        public string KopfzeileErstellen(string ProgrammBezeichnung, DateTime VersionsDatum)
        {
            string strReturn = "";



            // VersionsDatum is shown with a two-digit year and a 24-hour time after a fixed run of
            // spaces.
            strReturn = ProgrammBezeichnung + "          Version " + VersionsDatum.ToString("dd.MM.yy HH:mm");

            return strReturn;



        }

        /// <summary>
        /// Positioniert ein Panel oben rechts in einem Formular
        /// </summary>
        /// <param name="MeinFenster">Formular in dem das Panel positioniert werden soll</param>
        /// <param name="MeinPanel">Panel das positioniert werden soll</param>
        public void EinstellungenImFensterEinblenden(Form MeinFenster, Panel MeinPanel)
        {
            // 17 px are kept free on the right for the scroll bar.
            int x = MeinFenster.Width - MeinPanel.Width;
            x = x - 17; // Abstand rechts damit der Scrollkasten nicht im weg ist
            MeinPanel.Location = new System.Drawing.Point(x, 0);
            MeinPanel.Visible = true;
        }

        /// <summary>
        /// Zentriert ein Window
        /// </summary>
        /// <param name="MeinFenster">Fenster das zentriert werden soll</param>
        /// <param name="ImVordergundHalten">Fenster kommt immer vor den anderen</param>
        public void CenterForm(System.Windows.Forms.Form MeinFenster, bool ImVordergundHalten = false)
        {
            // Größe einer Seite in Pixel
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;

            // Example: screen width 1920 and form width 800 give left (1920-800)/2 = 560.
            int left = screenWidth - MeinFenster.Width;
            int top = screenHeight - MeinFenster.Height;

            MeinFenster.Location = new System.Drawing.Point(left / 2, top / 2);
            if (ImVordergundHalten == true)
            {
                MeinFenster.TopMost = true;
            }
            MeinFenster.Show();
            MeinFenster.Refresh();
        }
    }
}
