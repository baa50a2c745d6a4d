/*
 * Saves and restores each form's bounds in an INI file next to the executable, under a section
 * named after the form. FensterPositionieren reads Links/Oben/Breit/Hoch and applies each value
 * unless it is -1. It then shows the form and calls ZentriereFensterFallsNichtSichtbar, which uses
 * WindowVisibilityChecker and CenterForm to recenter windows that are off screen.
 * FensterpositionSpeichern writes the same four keys, but only when one has changed. Farben picks
 * a readable text color for a background, and KopfzeileErstellen builds a title from the
 * executable's creation time.
 */
using AldaDor;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalvoVan
{
    public class Fenster
    {

        /// <summary>
        /// Used only by KopfzeileErstellen to read the executable's timestamps.
        /// </summary>
        Dateien ExistiertDieDatei = new Dateien();


        /// <summary>
        /// The INI path is the executable path with ".exe" removed plus ".ini". The minimums apply
        /// only to the width and height values read from the file.
        /// </summary>
        public void FensterPositionieren(System.Windows.Forms.Form myForm,int MinBreite =-1 ,int MinHoehe=-1)
        {

            //Letzten Speicherort holen
            string ProgrammExport = System.Windows.Forms.Application.ExecutablePath;
            
            // Replace removes every ".exe" in the path, including one inside a folder name, not
            // only the extension.
            ProgrammExport = ProgrammExport.Replace(".exe","");
            string FormularIni = myForm.Name;
            ElteVio.FunktionenFuerIni INI = new ElteVio.FunktionenFuerIni();

            int Links = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Links", -1);
            int Oben = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Oben", -1);
            int Breit = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Breit", -1);

            // Example: a missing width reads as -1. With MinBreite 400 it becomes 400 and is
            // applied; with the default -1 it stays -1 and is skipped.
            if (Breit < MinBreite)
            {
                Breit = MinBreite;

            }
            int Hoch = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Hoch", -1);
            if (Hoch < MinHoehe)
            {
                Hoch = MinHoehe;
            }


            if (Links != -1)
            {
                myForm.Left = Links;
            }

            if (Oben != -1)
            {
                myForm.Top = Oben;
            }

            if (Breit != -1)
            {
                myForm.Width = Breit;
            }

            if (Hoch != -1)
            {
                myForm.Height = Hoch;
            }

            // Manual start position makes the form keep the Left and Top just set instead of
            // letting Windows place it.
            myForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

            myForm.Show();
            myForm.Refresh();

            // The check runs after Show so that it sees the bounds the form actually received.
            ZentriereFensterFallsNichtSichtbar(myForm);

            return;
        }


        /// <summary>
        /// Speichert alle Eigenschaften des Fensterstatus, die notwendig sind, wenn der Status sich verändert
        /// </summary>
        /// <param name="myForm">zu speicherndes Form</param>
        /// <param name="Kennung">Kennung für den INI-Eintrag</param>
        public void FensterpositionSpeichern(System.Windows.Forms.Form myForm, string Kennung = " ")
        {



            // While the form is maximized or minimized, RestoreBounds gives its normal-state
            // rectangle, so that size is saved instead of the maximized one.
            System.Drawing.Rectangle rectFenster = myForm.WindowState == FormWindowState.Normal ? myForm.Bounds : myForm.RestoreBounds;
            int left = rectFenster.Left;
            int top = rectFenster.Top;
            int width = rectFenster.Width;
            int height = rectFenster.Height;

            string ProgrammExport = System.Windows.Forms.Application.ExecutablePath;
            ProgrammExport = ProgrammExport.Replace(".exe", "");

            string FormularIni = myForm.Name;
            
            ElteVio.FunktionenFuerIni INI = new ElteVio.FunktionenFuerIni();

            int inLeft = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Links", -1);
            int inTop = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Oben", -1);
            int inWidth = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Breit", -1);
            int inHeight = INI.INIZahlHolen(ProgrammExport + ".ini", FormularIni, "Hoch", -1);

            // Missing keys read as -1, so a form with no saved entries is written on its first
            // save. After that, unchanged bounds cause no writes.
            if (left == inLeft && top == inTop && width == inWidth && height == inHeight)
            {
                //nix
            }
            else
            {
                //Zahl wurde verändert
                ElteVio.FunktionenFuerIni Speichern = new ElteVio.FunktionenFuerIni();
                Speichern.INISpeichern(ProgrammExport + ".ini", FormularIni, "Links", left.ToString(), false,0, false, Kennung);
                Speichern.INISpeichern(ProgrammExport + ".ini", FormularIni, "Oben", top.ToString(), false, 0, false, Kennung);
                Speichern.INISpeichern(ProgrammExport + ".ini", FormularIni, "Breit", width.ToString(),false, 0, false, Kennung);
                Speichern.INISpeichern(ProgrammExport + ".ini", FormularIni, "Hoch", height.ToString(),false, 0, false, Kennung);
            }

            return;
        }


        /// <summary>
        /// The form is recentered on the primary screen only when its bounds do not overlap the
        /// screen that Screen.FromControl returns for it.
        /// </summary>
        public void ZentriereFensterFallsNichtSichtbar(System.Windows.Forms.Form myForm)
        {
            WindowVisibilityChecker WindowVisible = new WindowVisibilityChecker();
            bool isVisible = WindowVisible.IsWindowVisibleOnScreen(myForm);

            if (isVisible == false)
            {
                Fenster MeineFenster = new Fenster();
                MeineFenster.CenterForm(myForm);
                myForm.Refresh();
            }
        }


        /// <summary>
        /// The version text comes from the executable's creation time (Erzeugt), not its last-write
        /// time. It is formatted dd.MM.yy HH:mm and placed after ten spaces.
        /// </summary>
        public string KopfzeileErstellen(string ProgrammBezeichnung)
        {
            string strZeitMessung = "";
            DateTime DatumAenderung = new DateTime();

            string strNeu = System.Windows.Forms.Application.ExecutablePath;
            var MeineDateiNeu = ExistiertDieDatei.DateiExistiert(strNeu);
            DatumAenderung = MeineDateiNeu.Erzeugt;
            strZeitMessung = ProgrammBezeichnung + "          Version " + DatumAenderung.ToString("dd.MM.yy HH:mm");

            return strZeitMessung;
        }

        public void EinstellungenImFensterEinblenden(System.Windows.Forms.Form MeinFenster, System.Windows.Forms.Panel MeinPanel)
        {

            // The panel is placed at the top edge, with its left side 17 pixels further in than
            // the form's outer width minus the panel width.
            int xPositionRechterRand = MeinFenster.Width - MeinPanel.Width;

            xPositionRechterRand = xPositionRechterRand - 17;

            MeinPanel.Location = new System.Drawing.Point(xPositionRechterRand, 0);

            MeinPanel.Visible = true;

            return;
        }

        /// <summary>
        /// Always centers on the primary screen, whichever screen the form is on. Example: a
        /// 1920-pixel-wide screen and an 800-pixel form give x = 1120 / 2 = 560. A form larger than
        /// the screen gets negative coordinates.
        /// </summary>
        public void CenterForm(Form MeinFenster,bool ImVordergundHalten =false)
        {
            int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            int totalwidth = screenWidth - MeinFenster.Width;
            int totalheight = screenHeight - MeinFenster.Height;
            MeinFenster.Location = new System.Drawing.Point(totalwidth / 2, totalheight / 2);


            if (ImVordergundHalten)
            {
                MeinFenster.TopMost = true;
            }

            MeinFenster.Show();
            MeinFenster.Refresh();

            return;
        }
    }



    /// <summary>
    /// Gives a text color for a fixed set of named background colors, and Black for any other. The
    /// equality test on System.Drawing.Color also compares how the color was made, so FromArgb with
    /// the same values as a named color does not match and falls to Black.
    /// </summary>
    class Farben
    {

        //#############################################################################
        public Color GegenFarbe_sw(Color  Farbe)
    {
            //eine Hintergrundfarbe wird eingegeben, meist ein DarkViolet
            //Der Gegenpart wird ausgegeben


            Color outp = System.Drawing.Color.Black;

            if (Farbe == System.Drawing.Color.DarkViolet)
            {
                outp = System.Drawing.Color.White;
            }


            if (Farbe == System.Drawing.Color.Blue)
            {
                outp = System.Drawing.Color.White;
            }

            if (Farbe == System.Drawing.Color.SaddleBrown)
            {
                outp = System.Drawing.Color.White;
            }

            if (Farbe == System.Drawing.Color.ForestGreen)
            {
                outp = System.Drawing.Color.White;
            }

            if (Farbe == System.Drawing.Color.Black)
            {
                outp = System.Drawing.Color.White;
            }


            if (Farbe == System.Drawing.Color.DarkRed)
            {
                outp = System.Drawing.Color.White;
            }

            if (Farbe == System.Drawing.Color.DarkGreen)
            {
                outp = System.Drawing.Color.White;
            }

            if (Farbe == System.Drawing.Color.IndianRed)
            {
                outp = System.Drawing.Color.White;
            }

            // OrangeRed is the only listed color that maps to DarkGreen rather than White or
            // Black.
            if (Farbe == System.Drawing.Color.OrangeRed)
            {
                outp = System.Drawing.Color.DarkGreen;
            }

            if (Farbe == System.Drawing.Color.Green)
            {
                outp = System.Drawing.Color.White;
            }

            if (Farbe == System.Drawing.Color.LightGreen)
            {
                outp = System.Drawing.Color.Black;
            }

            if (Farbe == System.Drawing.Color.LightGray)
            {
                outp = System.Drawing.Color.Black;
            }


            return outp;

        }



        //##########################################################
    }



    public class WindowVisibilityChecker
    {
        public bool IsWindowVisibleOnScreen(System.Windows.Forms.Form window)
        {
            if (window == null)
            {
                return false; // Window is null, can't be visible
            }

            // Screen.FromControl picks the screen holding the largest part of the window.
            Rectangle windowBounds = window.DesktopBounds;
            // An empty intersection never intersects, so any overlap of positive area, however
            // small, counts as visible.
            Rectangle screenBounds = System.Windows.Forms.Screen.FromControl(window).Bounds;


            //           Returns the intersection of the specified Rectangle structures.
            return Rectangle.Intersect(windowBounds, screenBounds).IntersectsWith(windowBounds);
        }
    }

}
