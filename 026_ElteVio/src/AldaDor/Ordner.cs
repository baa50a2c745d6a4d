/*
 * Folder helpers built on System.IO.Directory: they resolve a special folder or the working
 * directory, and test, create and empty folders. OrdnerFindenOderAnlegen combines the existence
 * test with OrdnerAnlegen. AlleDateienImOrdnerLoeschen uses OrdnerDerAnwendung to refuse the
 * working directory.
 */
using System;
using System.IO;

namespace AldaDor
{
  class Ordner
  {
    /// <summary>
    /// Only "desktop", in any letter case, is resolved; every other name returns an empty string.
    /// </summary>
    public string OrdnerSpezial(string Typ)
    {
      string a = Typ.ToLower();
      string b = "";
      // Desktop / Application / Personal / MyComputer / CommonDocuments / Windows

      switch (a)
      {
        case "desktop":
          b = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
          return b;
        default:
          return "";
      }
    }

    /// <summary>
    /// Returns the process's current working directory, which can differ from the executable's
    /// folder.
    /// </summary>
    public string OrdnerDerAnwendung()
    {
      string b = System.IO.Directory.GetCurrentDirectory();
      return b;
    }
    


    public bool OrdnerExistiert(string GanzerPfad)
    {
      if (Directory.Exists(GanzerPfad) == false)
      {
        return false;
      }
      else
      {
        return true;
      }
    }

    /// <summary>
    /// CreateDirectory also creates missing parent folders and does nothing for an existing folder;
    /// the result is then re-checked with OrdnerExistiert.
    /// </summary>
    public bool OrdnerAnlegen(string GanzerPfad)
    {
      System.IO.Directory.CreateDirectory(GanzerPfad);
      return this.OrdnerExistiert(GanzerPfad);
    }

    public int AlleDateienImOrdnerLoeschen(string GanzerPfad)
    {
      // der eigene Ordner ist nicht erlaubt
      string EigenerPfad = this.OrdnerDerAnwendung();
      // A different case or a trailing backslash is caught too. Returns -1 when it blocks.
      if (string.Equals(Path.GetFullPath(EigenerPfad).TrimEnd('\\', '/'), Path.GetFullPath(GanzerPfad).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
      {
        return -1;
      }

      int AnzahlGeloescht = 0;
      int AnzahlGefunden = 0;
      // Only files directly in the folder are deleted; subfolders and their contents stay. A
      // failing Delete throws out of the method, and files deleted before it stay deleted.
      System.IO.DirectoryInfo di = new DirectoryInfo(GanzerPfad);
      FileInfo[] fil = di.GetFiles();
      foreach (FileInfo fi in fil)
      {
        AnzahlGefunden = AnzahlGefunden + 1;
      }
      foreach (FileInfo fi in fil)
      {
        fi.Delete();
        AnzahlGeloescht = AnzahlGeloescht + 1;
      }

      return AnzahlGeloescht;
    }


    public bool OrdnerFindenOderAnlegen(string GanzerPfad)
    {
      bool vorhanden = OrdnerExistiert(GanzerPfad);
      if (vorhanden == true)
      {
        return true;
      }
      bool angelegt = OrdnerAnlegen(GanzerPfad);
      if (angelegt == true)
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
