/*
 * Turns keystrokes in a date text box into date shortcuts and writes the result back in dd.MM.yyyy
 * format.
 */
using System;
using System.Windows.Forms;

namespace DalvoVan
{
  public class Datum
  {
    ValroroDatum.DatumEingabe WandleTextInDatum = new ValroroDatum.DatumEingabe();

    /// <summary>
    /// H sets today, G yesterday, V two days ago and M tomorrow; Up and Down move the date parsed
    /// from the box by one day. Any other key returns without changing the text.
    /// </summary>
    public void DatumEingabeKey(TextBox txt1, System.Windows.Forms.KeyEventArgs eventArgs)
    {
      DateTime Jetzt = new DateTime();
      DateTime DatumNeu = new DateTime();
      Jetzt = DateTime.Now;
      string TextDatumNeu = txt1.Text;
      DateTime DatumAltesFeld = WandleTextInDatum.TextInDatum(TextDatumNeu);
      switch (eventArgs.KeyCode)
      {
        case Keys.H:
          DatumNeu = Jetzt;
          break;
        case Keys.G:
          DatumNeu = Jetzt.AddDays(-1);
          break;
        case Keys.V:
          DatumNeu = Jetzt.AddDays(-2);
          break;
        case Keys.M:
          DatumNeu = Jetzt.AddDays(1);
          break;
        case Keys.Up:
          DatumNeu = DatumAltesFeld.AddDays(1);
          break;
        case Keys.Down:
          DatumNeu = DatumAltesFeld.AddDays(-1);
          break;
        default:
          return;
      }
      txt1.Text = DatumNeu.ToString("dd.MM.yyyy");
    }
  }
}
