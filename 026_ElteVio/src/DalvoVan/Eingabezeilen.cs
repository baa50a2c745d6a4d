using System;
using System.Windows.Forms;


namespace DalvoVan
{
  class Eingabezeilen
  {
    /// <summary>
    /// Allows digits, backspace, the comma if DezimalErlaubt and '-' if NegativErlaubt.
    /// </summary>
    public bool Check_NumericKey(System.Windows.Forms.KeyPressEventArgs e, bool DezimalErlaubt = true, bool NegativErlaubt = true)
    {

      if((e.KeyChar >= '0') && (e.KeyChar <= '9')) 
      {
        return true;
      }
      else if (e.KeyChar == 8) 
      {
        return true;
      }
      else if (e.KeyChar == ',' && DezimalErlaubt)
      {
        return true;
      }
      else if (e.KeyChar == '-' && NegativErlaubt)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// A non-empty strErlaubteZeichen replaces all other rules except backspace. strZusatzZeichen
    /// adds characters; Enter is refused with bolPingUnterdruecken unless bolZeilenwechselErlaubt.
    /// </summary>
    public bool Check_ZahlenUndBuchstaben(KeyPressEventArgs e, bool bolMitLeerzeichen, string strZusatzZeichen = "", bool bolPingUnterdruecken = false, string strErlaubteZeichen = "", bool bolZeilenwechselErlaubt = false )
    {
      if (e.KeyChar ==  (char) 8 )
      {
        // Backspace darf immer
        return true;
      }


      if (strErlaubteZeichen.Trim() != "")
      {
        // nur die angegebenen Zeichen sind erlaubt

        int Pos = strErlaubteZeichen.IndexOf(e.KeyChar.ToString());
        if (Pos > -1)
        {
          return true;
        }
        else
        {
          return false;
        }
      }


      if (bolMitLeerzeichen==true)
      {
        if (e.KeyChar == ' ') 
        {
          // Leerzeichen darf auch
          return true;
        }
      }


      if (Array.IndexOf(strZusatzZeichen.Split(','), e.KeyChar.ToString()) > -1)
      {
        return true;
      }
      else if ((e.KeyChar >= '0') && (e.KeyChar <= '9')) 
      {
        // Ziffern bis 9 sind noch ok
        return true;
      }
      else if (e.KeyChar == '\r' && (!bolPingUnterdruecken || bolZeilenwechselErlaubt)) 
      {
        // Zeilenwechsel darf ebenfalls
        return true;
      }
      else if ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) 
      {
        // Kleinbuchstaben
        return true;
      }
      else if ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) 
      {
        // Großbuchstaben
        return true;
      }
      else if (e.KeyChar == '-') 
      {
        // Bindestrich
        return true;
      }
      else if (e.KeyChar == '.') 
      {
        // Punkt
        return true;
      }
      else if (e.KeyChar == '+') 
      {
        // Plus
        return true;
      }
      else if(e.KeyChar == ':')
      {
        // Doppelpunkt
        return true;
      }

      return false;

    }

    public void TextzeileInvertieren(TextBox Texteingabe)
    {
      Texteingabe.SelectAll();
    }
  }
}
