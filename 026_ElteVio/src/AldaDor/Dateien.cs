/*
 * Wraps System.IO file operations for the rest of the program and mostly reports success as a bool
 * or a DateiTyp record. DateiExistiert fills DateiTyp with size and timestamps.
 * DateiKopierenWennNeu calls it on source and target before calling DateiKopieren, which in turn
 * calls DateiLoeschen to clear the target when overwriting. Copying, moving and several text
 * writers report through Protokolle, and copy and move retry with pauses between attempts. Text is
 * written as UTF-8 but read as ISO-8859-15 unless TextDateiEinlesen is asked for UTF-8.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace AldaDor
{
  class Dateien
  {
    /// <summary>
    /// Returns true if the target exists and is not older than the source, or after a successful
    /// copy. Returns false when the source is missing or the copy fails. The age test compares
    /// Erzeugt, which DateiExistiert fills with the last write time, so an equal timestamp counts
    /// as current and nothing is copied.
    /// </summary>
    public bool DateikopierenWennNeu(string strQuelle, string strZiel)
    {
      bool bolGut = false;

      DateiTyp d1 = new DateiTyp();
      DateiTyp d2 = new DateiTyp();

      d1 = DateiExistiert(strQuelle);

      if (d1.Existiert == false)
      {
        // Quelldatei gibt es nicht - also: raus
        return bolGut;
      }

      // Ziel auf vorhandensein prüfen

      d2 = DateiExistiert(strZiel);
      

      if (d2.Existiert == false)
      {
        // Ziel nicht vorhanden - also: kopieren
        bolGut = DateiKopieren(strQuelle, strZiel, true, true);
        return bolGut;
      }

      // Änderungszeiten vergleichen

      if (d2.Erzeugt < d1.Erzeugt)
      {
        // Ziel ist alt - also kopieren
        bolGut = DateiKopieren(strQuelle, strZiel, true, true);
        return bolGut;
      }

      // ansonsten ist das Ziel vorhanden und aktuell
      bolGut = true;
      return bolGut;

    }


    
    /// <summary>
    /// Returns the Wievielte-th file (1-based) matching Vorgabe in Ordner, in the order GetFiles
    /// lists them; 0 is treated as 1. Example: Wievielte = 2 stops at loop index 1. If fewer files
    /// match, or Wievielte is negative, the returned DateiTyp keeps Existiert false. Only the
    /// folder itself is searched, not its subfolders.
    /// </summary>
    public DateiTyp ErsteDateiHolen(string Ordner = "", string Vorgabe = "", bool MitUnterOrdner = false, short Wievielte = 1)
    {
      DateiTyp d = new DateiTyp();
    
      // An empty folder name falls back to the process's current working directory.
      if(Ordner == "") 
      { 
        Ordner ord                      = new Ordner();  
        Ordner                          = ord.OrdnerDerAnwendung();
      }
    
      if(Wievielte == 0)
      {
         Wievielte = 1;
      }
      if(Vorgabe == "")
      {
         Vorgabe = "*";
      }

      DirectoryInfo dirInfo=new DirectoryInfo(Ordner);
      int AnzahlDerFunde            = dirInfo.GetFiles(Vorgabe).Length;

      for(short AnzahlDerFunde2 = 0; AnzahlDerFunde2 < AnzahlDerFunde; AnzahlDerFunde2++)
      {
        string Dateiname            = dirInfo.GetFiles(Vorgabe)[AnzahlDerFunde2].ToString();
        if(AnzahlDerFunde2 == Wievielte-1)
        {
          d.Existiert               = true;
          d.DateinameOhnePfad       = Dateiname;
          // The full path is joined with a backslash, so Ordner should carry no trailing
          // backslash; for example C:\Daten and a.txt give C:\Daten\a.txt.
          d.DateinameMitPfad        = Ordner+@"\"+Dateiname;
          break ;
        }
      }

      return d;
    }


    /// <summary>
    /// Tries up to AnzahlDerVersuche copies and stops at the first success; 0 or fewer tries
    /// returns false without touching any file. Before attempt i (counting from 0) it waits 1000·i
    /// ms, so the default 3 tries wait 1 s and then 2 s. File.Copy is called without its overwrite
    /// flag, so an existing target makes every attempt fail unless bolWennVorhandenUeberschreiben
    /// removed it first.
    /// </summary>
    public bool DateiKopieren(string strQuelle, string strZiel, bool bolFehlerMelden = false, bool bolWennVorhandenUeberschreiben = false, string strReferenzdateiFuerFortschrittbalken = "", bool bolVerstecken = false, int intFehlerNummer = 0, bool bolLockDateiVerwenden = false, short AnzahlDerVersuche = 3)
    {

      Protokolle p = new Protokolle();

      bool bolGut = false;
      for(int i = 0; i<AnzahlDerVersuche; i++)
      {

        if(i > 0)
        {
          int intWarten = 1000 * i;
          p.ProtokollEintragSchreiben("", "Pause vor nächstem Versuch von " + intWarten.ToString() + " Millisekunden.", 0, 10, "");
          System.Threading.Thread.Sleep(intWarten);
        }

        p.ProtokollEintragSchreiben("", "DateiKopieren von " + strQuelle + " zu " + strZiel + " beginnt.", 0, 10, "");

        if(bolWennVorhandenUeberschreiben == true)
        {
          bool e = System.IO.File.Exists(strZiel);
          if (e == true)
          {
            // DateiLoeschen catches only IOException, so an access-denied error would escape it;
            // that error is swallowed here, and the Copy below then fails and the attempt is
            // retried.
            try
            {
              bool blnGeloescht = this.DateiLoeschen(strZiel);
            }
            catch (UnauthorizedAccessException)
            {
            }
          }
        }

        // Any copy exception counts as a failed attempt and moves on to the next wait; the break
        // after the try is reached only on success.
        try
        {
          System.IO.File.Copy(strQuelle, strZiel);
          bolGut = true;
        }
        catch
        {
          bolGut = false;
          continue;
        }
        break;
      }

      return bolGut;
    }


    /// <summary>
    /// Returns true as soon as the process has started, without waiting for it to finish; any start
    /// failure gives false. The two parameters are joined with one space, so empty parameters still
    /// leave a space in the arguments.
    /// </summary>
    public bool DateiAusfuehren(string Dateiname, string Parameter1 = "", string Parameter2 = "")
    {
      try
      {
        ProcessStartInfo psi = new ProcessStartInfo();

        psi.FileName = Dateiname;
        psi.Arguments = Parameter1 + " " + Parameter2;

        Process.Start(psi);
        return true;
      }
      catch
      {
        return false;
      }
    }






    /// <summary>
    /// Returns the text after the last backslash by rebuilding the name character by character and
    /// clearing it at each backslash. Example: C:\Daten\a.txt gives a.txt; a trailing backslash
    /// gives an empty string; forward slashes stay part of the name.
    /// </summary>
    public string DateinamenExtrahieren(string DateinameMitPfad)
    {
      if (DateinameMitPfad.Length == 0)
      {
        return "";
      }
      string strZeichen = "";
      string DateinameOhnePfad = "";

      for (int ii = 0; ii < DateinameMitPfad.Length; ii++)
      {
        strZeichen = DateinameMitPfad.Substring(ii, 1);
        if (strZeichen == @"\")
        {
          DateinameOhnePfad = "";
        }
        else
        {
          DateinameOhnePfad = DateinameOhnePfad + strZeichen;
        }
      }

      return DateinameOhnePfad;
    }


    /// <summary>
    /// Returns the count of files in the folder that match Filter. A missing
    /// folder gives 0.
    /// </summary>
    public int DateienImOrdner(string Ordner, string Filter = "*.PDF")
    {
      if (System.IO.Directory.Exists(Ordner) == false)
      {
        return 0;
      }

      DirectoryInfo d                = new DirectoryInfo(Ordner);
      int AnzahlDateien              = d.GetFiles(Filter).Length;

      IEnumerable<string> AnzahlDateienNach = System.IO.Directory.EnumerateFiles(Ordner, Filter);

      return AnzahlDateien;
    }






    /// <summary>
    /// Returns true only when the file existed and is gone after Delete. A missing file also gives
    /// false, so callers cannot tell it apart from a failed delete. Only IOException is caught;
    /// other exceptions from Delete, such as access denied, reach the caller. With Protokollieren,
    /// each outcome is logged under Kennung.
    /// </summary>
    public bool DateiLoeschen(string Dateiname, bool Protokollieren = false, string Kennung = "")
    {
      if (System.IO.File.Exists(Dateiname) == true)
      {
        try
        {
          System.IO.File.Delete(Dateiname);
          // The result depends on this existence check after Delete, not merely on the absence of
          // an exception.
          bool e = System.IO.File.Exists(Dateiname);
          if (e == false)
          {
            if(Protokollieren == true)
            {
              Protokolle p = new Protokolle();
              p.ProtokollEintragSchreiben(Kennung,"Datei " + Dateiname + " gelöscht.",0,10,"");
            }
            return true;
          }
          return false;
        }
        catch(System.IO.IOException ex)
        {
          string strMeldung = ex.Message;
          if(Protokollieren ==true)
          {
            Protokolle p = new Protokolle();
            p.ProtokollEintragSchreiben(Kennung,"Datei " + Dateiname + " konnte nicht gelöscht werden:",0,10,"");
            p.ProtokollEintragSchreiben(Kennung,strMeldung,4,10,"");
          }
          return false;
        }
      }
      else
      {
        if(Protokollieren == true)
        {
          Protokolle p = new Protokolle();
          p.ProtokollEintragSchreiben(Kennung,"Datei " + Dateiname + " konnte nicht gelöscht werden, weil sie nicht existiert!",0,10,"");
        }
        return false;
      }

    }






    /// <summary>
    /// For a missing file only Existiert is set and all other fields keep their defaults. For an
    /// existing file, Erzeugt receives the last write time like LetztesSchreiben, not the creation
    /// time, and LetzterZugriff and DateinameOhnePfad stay unset.
    /// </summary>
    public DateiTyp DateiExistiert(string PfadUndName)
    {
      DateiTyp d = new DateiTyp();
      bool e = System.IO.File.Exists(PfadUndName);
      if (e == false)
      {
        d.Existiert = false;
        return d;
      }
      d.Existiert = true;
      FileInfo f = new FileInfo(PfadUndName);
      d.Groesse = (int)f.Length;
      d.LetztesSchreiben = f.LastWriteTime;
      d.Erzeugt = f.LastWriteTime;
      d.DateinameMitPfad = f.FullName;


      return d;
    }
    


    /// <summary>
    /// An existing target counts as success: it is logged and true is returned without moving
    /// anything. Otherwise File.Move is tried up to ten times. Each failure's exception text is
    /// logged and followed by a one-second pause, so a move that keeps failing takes about ten
    /// seconds before false is returned.
    /// </summary>
    public bool DateiVerschieben(string Kennung,string Quelle, string Ziel, short AnzahlFehlversuche = 10)
    {
      Protokolle p = new Protokolle();
      DateiTyp d = new DateiTyp();

      d = this.DateiExistiert(Ziel);

      if(d.Existiert)
      {
         p.ProtokollEintragSchreiben(Kennung,Ziel + " existiert bereits!",0,10,"");
         return true;
      }


      int i = 0;
      while(i < 10)
      {
        try
        {
          System.IO.File.Move(Quelle,Ziel);
          return true;
        }
        catch(System.Exception x)
        {
          string meldung = x.ToString();
          p.ProtokollEintragSchreiben(Kennung, meldung,0,10,"");
          if(i == 10)
          {
             return false;
          }
          System.Threading.Thread.Sleep(1000);
          i = i + 1;
        }
      }

      return false;
    }
    


    /// <summary>
    /// FileInfo.Create makes an empty file or truncates an existing one to zero length; the stream
    /// is closed at once so the file is not held open.
    /// </summary>
    public bool TextDateiAnlegen(string PfadUndName)
    {
      try
      {
        System.IO.FileInfo f = new System.IO.FileInfo(PfadUndName);
        FileStream fs = f.Create();
        fs.Close();
        return true;
      }
      catch
      {
        return false;
      }
    }


    /// <summary>
    /// Writes Inhalt as UTF-8, either replacing the file or appending to it; appending creates the
    /// file if it is missing. Any exception, including one from logging, gives false.
    /// </summary>
    public bool TextDateiSchreiben(string Dateiname, string Inhalt, bool Anhaengen = false, bool Protokollieren = false, string Kennung = "")
    {
      try
      {
        if(Anhaengen == true)
        {
          System.IO.File.AppendAllText(Dateiname,Inhalt, System.Text.Encoding.UTF8);
          if(Protokollieren == true)
          {
            Protokolle p = new Protokolle();
            p.ProtokollEintragSchreiben(Kennung,"TextDateiSchreiben: Text an " + Dateiname +" angehängt.",0,10,"");
          }
        }
        else
        {
          System.IO.File.WriteAllText(Dateiname,Inhalt, System.Text.Encoding.UTF8);
          if(Protokollieren == true)
          {
            Protokolle p = new Protokolle();
            p.ProtokollEintragSchreiben(Kennung,"TextDateiSchreiben: " + Dateiname +" geschrieben.",0,10,"");
          }
        }
        return true;
      }
      catch
      {
        return false;
      }
    }


    /// <summary>
    /// Appends Zeile exactly as given, with no line break added, so the caller must supply any
    /// newline; a missing file is created, and errors give false.
    /// </summary>
    public bool TextZeileHinzuSchreiben(string Dateiname, string Zeile)
    {
      try
      {
        System.IO.File.AppendAllText(Dateiname,Zeile);
        return true;
      }
      catch
      {
        return false;
      }
    }


    /// <summary>
    /// Any failure, including a missing file, yields an empty array, which looks the same as an
    /// empty file.
    /// </summary>
    public string[] TextDateiZeilenEinlesen(string Dateiname)
    {
      string[] s;
      try
      {
        s = System.IO.File.ReadAllLines(Dateiname, System.Text.Encoding.GetEncoding("iso-8859-15"));
      }
      catch
      {
        s = new string[0];
      }
      return s;
    }




    /// <summary>
    /// Returns "" for a missing file. Without the flag the file is read as ISO-8859-15.
    /// </summary>
    public string TextDateiEinlesen(string Dateiname, bool UTF8wegenUmlauten = false)
    {
      if (System.IO.File.Exists(Dateiname) == false)
      {
        return "";
      }

      string InhaltDatei = "";
      StreamReader sw = null;
      // Errors while opening or reading are not caught here and reach the caller.
      try
      {
        if(UTF8wegenUmlauten == true)
        {
            sw = new StreamReader(Dateiname,System.Text.Encoding.UTF8);
            InhaltDatei = sw.ReadToEnd();
            sw.Close();
        }
        else
        {
          sw = new StreamReader(Dateiname, System.Text.Encoding.GetEncoding("iso-8859-15"));
          InhaltDatei = sw.ReadToEnd();
          sw.Close();
        }
      }
      finally
      {

      }
      return InhaltDatei;
    }


    /// <summary>
    /// The DateTime parameters are passed by reference, so the timestamps read here reach the
    /// caller.
    /// </summary>
    public bool ReadFileTime(string Dateiname, ref System.DateTime Erstellt, ref System.DateTime LetzterZugriff, ref System.DateTime LetztesSchreiben)
    {
      // For a missing file, false is returned and the three ref arguments keep the caller's
      // values.
      bool bolVorhanden = System.IO.File.Exists(Dateiname);
      if(bolVorhanden == false)
      {
        return false;
      }

      // Zeitstempel holen
      Erstellt = System.IO.File.GetCreationTime(Dateiname);
      LetzterZugriff = System.IO.File.GetLastAccessTime(Dateiname);
      LetztesSchreiben = System.IO.File.GetLastWriteTime(Dateiname);

      return true;

    }
  }

  /// <summary>
  /// Result record of DateiExistiert and ErsteDateiHolen; a fresh instance reports Existiert false
  /// and Groesse 0, and each of those methods fills only some fields.
  /// </summary>
  public class DateiTyp
  {
    public bool Existiert = false;
    public System.DateTime LetztesSchreiben;
    public System.DateTime LetzterZugriff;
    public System.DateTime Erzeugt;
    public int Groesse = 0;
    public string DateinameOhnePfad;
    public string DateinameMitPfad;
  }



}
