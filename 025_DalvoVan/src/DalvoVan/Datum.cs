/*
 * Turns a key press in a date text box into a new date. H, G, V and M set today, yesterday, the
 * day before yesterday and tomorrow. Up and Down move the date already in the box one day forward
 * or back.
 */
using System;
using System.Windows.Forms;

using ElteVio;

namespace DalvoVan
{
    public class Datum
    {
        private ZahlenUmwandeln WandleTextInDatum = new ZahlenUmwandeln();

        public void DatumEingabeKey(TextBox txt1, KeyEventArgs eventArgs)
        {
            DateTime Morgen = System.DateTime.Now;
            DateTime neuDatum = System.DateTime.Now;

            string strVorhandeneEingabe = txt1.Text;
            // The existing text is parsed on every call, even for keys that are then ignored; only
            // Up and Down build on this value.
            DateTime datVorhandeneEingabe = WandleTextInDatum.TextInDatum(strVorhandeneEingabe);

            switch (eventArgs.KeyCode)
            {
                case Keys.H: //H wie Heute
                    neuDatum = Morgen;
                    break;
                case Keys.G: //G wie Gestern
                    neuDatum = Morgen.AddDays(-1);
                    break;
                case Keys.V: //V wie vorgestern
                    neuDatum = Morgen.AddDays(-2);
                    break;

                case Keys.M: //M wie Morgen
                    neuDatum = Morgen.AddDays(1);
                    break;
                case Keys.Up:
                    neuDatum = datVorhandeneEingabe.AddDays(1);
                    break;
                case Keys.Down:
                    neuDatum = datVorhandeneEingabe.AddDays(-1);
                    break;
                default:
                    return;
            }

            // The format keeps only the day, the month and the four-digit year, so the time part
            // of Now is dropped.
            txt1.Text = neuDatum.ToString("dd.MM.yyyy");
        }
    }
}
