/*
 * Keeps each form's position and size across runs in an ini file named after the executable. Each
 * form gets its own section under its form name, with the keys Links, Oben, Breit and Hoch.
 * FensterPositionieren reads these values and shows the form, then recenters it through
 * WindowVisibilityChecker and CenterForm if it lies off screen. FensterpositionSpeichern writes
 * the values back only when they changed. KopfzeileErstellen builds a title line that uses the
 * executable's last write time as the version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteVio;
using AldaDor;

namespace DalvoVan
{
  public class Fenster
  {
    AldaDor.Dateien ExistiertDieDatei = new AldaDor.Dateien();

    public void FensterPositionieren(Form myForm, int MinBreite = -1, int MinHoehe = -1)
    {

      // Every ".exe" in the path is removed (case-sensitive) before ".ini" is appended; for
      // example C:\App\Prog.exe becomes C:\App\Prog.ini.
      string APfadUndProgramm = System.Windows.Forms.Application.ExecutablePath;
      APfadUndProgramm = APfadUndProgramm.Replace(".exe","");

      string MeinName = myForm.Name;
      ElteVio.FunktionenFuerIni fini = new FunktionenFuerIni();

      int aLinks = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Links", -1);
      int aOben  = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Oben", -1);
      int aBreit = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Breit", -1);

      // -1 means the key is absent. A minimum above -1 replaces both an absent width and a smaller
      // stored one; for example, no stored width with MinBreite 800 gives 800.
      if (aBreit < MinBreite)
      {
        aBreit = MinBreite;
      }


      int aHoch = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Hoch", -1);

      if (aHoch < MinHoehe)
      {
        aHoch = MinHoehe;
      }


      if (aLinks != -1) myForm.Left = aLinks;
      if (aOben != -1) myForm.Top = aOben;
      if (aBreit != -1) myForm.Width = aBreit;
      if (aHoch != -1) myForm.Height = aHoch;

      // A manual start position stops Windows from overriding the Left and Top set above when the
      // form is shown.
      myForm.StartPosition = FormStartPosition.Manual;

      myForm.Show();
      myForm.Refresh();

      ZentriereFensterFallsNichtSichtbar(myForm);
    }

    public void FensterpositionSpeichern(Form myForm, string Kennung = " ")
    {
      // When the form is minimized or maximized, RestoreBounds gives its normal-state geometry, so
      // that is what gets saved.
      System.Drawing.Rectangle rectFenster = myForm.WindowState == FormWindowState.Normal ? myForm.Bounds : myForm.RestoreBounds;
      int neu_Links = rectFenster.Left;
      int neu_Oben = rectFenster.Top;
      int neu_Breit = rectFenster.Width;
      int neu_Hoch = rectFenster.Height;

      string APfadUndProgramm = System.Windows.Forms.Application.ExecutablePath;
      APfadUndProgramm = APfadUndProgramm.Replace(".exe", "");

      string MeinName = myForm.Name;

      ElteVio.FunktionenFuerIni fini = new FunktionenFuerIni();
      int aLinks = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Links", -1);
      int aOben = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Oben", -1);
      int aBreit = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Breit", -1);
      int aHoch = fini.INIZahlHolen(APfadUndProgramm + ".ini", MeinName, "Hoch", -1);

      // Writing is skipped when all four values equal the stored ones.
      if (neu_Links == aLinks && neu_Oben == aOben && neu_Breit == aBreit && neu_Hoch == aHoch)
      {
        // keine Änderung
        return;
      }


      ElteVio.FunktionenFuerIni f = new FunktionenFuerIni();
      f.INISpeichern(APfadUndProgramm + ".ini", MeinName, "Links", neu_Links.ToString(), false, 0, false, Kennung);
      f.INISpeichern(APfadUndProgramm + ".ini", MeinName, "Oben", neu_Oben.ToString(), false, 0, false, Kennung);
      f.INISpeichern(APfadUndProgramm + ".ini", MeinName, "Breit", neu_Breit.ToString(), false, 0, false, Kennung);
      f.INISpeichern(APfadUndProgramm + ".ini", MeinName, "Hoch", neu_Hoch.ToString(), false, 0, false, Kennung);

    }

    public void ZentriereFensterFallsNichtSichtbar(Form myForm)
    {
      WindowVisibilityChecker checker = new WindowVisibilityChecker();
      bool isVisible = checker.IsWindowVisibleOnScreen(myForm);
      if (!isVisible)
      {
        Fenster f = new Fenster();
        f.CenterForm(myForm);
        myForm.Refresh();
      }
    }

    /// <summary>
    /// Uses DateiExistiert's Erzeugt, which holds the executable's last write time, formatted as
    /// dd.MM.yy HH:mm.
    /// </summary>
    public string KopfzeileErstellen(string ProgrammBezeichnung)
    {
      string Kopfzeile = "";


      System.DateTime Erzeugt;
      Erzeugt = new DateTime();
      string APfadUndProgramm = System.Windows.Forms.Application.ExecutablePath;

      DateiTyp x = ExistiertDieDatei.DateiExistiert(APfadUndProgramm);

      Erzeugt = x.Erzeugt;


      Kopfzeile = ProgrammBezeichnung + "          Version " + Erzeugt.ToString("dd.MM.yy HH:mm");

      return Kopfzeile;
    }
    


    public void EinstellungenImFensterEinblenden(Form MeinFenster, Panel MeinPanel)
    {
      // Places the panel at the top, with its right edge 17 pixels left of the form's outer width.
      int PanelBreit = MeinFenster.Width - MeinPanel.Width;
      PanelBreit = PanelBreit - 17;

      MeinPanel.Location = new System.Drawing.Point(PanelBreit, 0);
      MeinPanel.Visible = true;
    }

    public void CenterForm(Form MeinFenster, bool ImVordergundHalten = false)
    {
      // Centers on the primary screen, whichever screen the form is on; a form larger than the
      // screen gets negative coordinates from the halved difference.
      int screenWidth = Screen.PrimaryScreen.Bounds.Width;
      int screenHeight = Screen.PrimaryScreen.Bounds.Height;
      int left = screenWidth - MeinFenster.Width;
      int top = screenHeight - MeinFenster.Height;
      MeinFenster.Location = new System.Drawing.Point(left / 2, top / 2);
      if(ImVordergundHalten == true)
      {
        MeinFenster.TopMost = true;
      }
      MeinFenster.Show();
      MeinFenster.Refresh();
    }

  }
  
}
