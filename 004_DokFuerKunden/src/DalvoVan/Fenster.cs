/*
 * Provides WinForms helpers: a status label with black or white text chosen by Farben, a title
 * line with the version date, a settings panel placed near the window's right edge, and centering
 * a form on the primary screen before showing it.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using ElteVio;

namespace DalvoVan
{
    public class StatusZeile
    {
        public void StatusAusgeben(Label lblStatus, Color Farbe, string strText, Int16 AnzeigeDauer)
        {

            Farben Farbwerte = new Farben();
            lblStatus.BackColor = Farbe;
            // The text turns white only on DarkRed, IndianRed or Green, and black on every other
            // background.
            lblStatus.ForeColor = Farbwerte.GegenFarbe_sw(Farbe);
            lblStatus.Text = strText;
            // Refresh repaints the label at once instead of waiting for the next paint cycle.
            lblStatus.Refresh();



        }

    }


    public class Fenster
    {
        public string KopfzeileErstellen(string ProgrammBezeichnung, DateTime VersionsDatum)
        {
            string strReturn = "";



            strReturn = ProgrammBezeichnung + "          Version " + VersionsDatum.ToString("dd.MM.yy HH:mm");

            return strReturn;



        }

        public void EinstellungenImFensterEinblenden(Form MeinFenster, Panel MeinPanel)
        {
            //Breite Vater- minus Kind-Fenster
            int Difrenz = MeinFenster.Width - MeinPanel.Width;
            Difrenz = Difrenz - 17;

            // Example: a form 800 wide and a panel 300 wide put the panel at x 483, on the top
            // edge.
            MeinPanel.Location = new Point(Difrenz, 0);
            MeinPanel.Visible = true;

        }

        public void CenterForm(Form MeinFenster)
        {
            int primaryMonitorSizeWidth = Screen.PrimaryScreen.Bounds.Width;
            int primaryMonitorSizeHeight = Screen.PrimaryScreen.Bounds.Height;

            int screenWidth = primaryMonitorSizeWidth - MeinFenster.Width;
            int screenHeight = primaryMonitorSizeHeight - MeinFenster.Height;

            // Example: a 1920 by 1080 screen and an 800 by 600 form give the location 560, 240.
            MeinFenster.Location = new Point(screenWidth / 2, screenHeight / 2);

            MeinFenster.Show();
        }

    }
}
