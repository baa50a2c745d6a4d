/*
 * Turns key presses in a date text box into a new date. H, G, V and M write today, yesterday, the
 * day before yesterday and tomorrow. Up and Down move the date already typed by one day. Other
 * keys return early and leave the text unchanged.
 */
using DalvoVan;
using System;
using System.Windows.Forms;

namespace DalvoVan
{
    public class Datum
    {


        ElteVio.ZahlenUmwandeln WandleTextInDatum = new ElteVio.ZahlenUmwandeln();

        public void DatumEingabeKey(TextBox txt1, KeyEventArgs eventArgs)
        {
            //Pfeil hoch = 38
            //Pfeil runter = 40

            //Buchstabe h
            //Buchstabe g
            //Buchstabe v
            //Buchstabe m

            DateTime heute = System.DateTime.Now;
            DateTime NachStrgHJetztDatumEintragen = System.DateTime.Now;

            string EingabeInHHMM = txt1.Text;
            // The text is parsed on every key press, but only the arrow keys use the parsed value.
            DateTime EingabeInDateTime = WandleTextInDatum.TextInDatum(EingabeInHHMM);


            // KeyCode ignores modifier keys, so H acts with or without Ctrl. For the arrow keys,
            // AddDays rolls over month and year: on the last day of a month, Up gives the first
            // day of the next month.
            switch (eventArgs.KeyCode)
            {
                case Keys.H:
                    //Zeit für heute
                    NachStrgHJetztDatumEintragen = heute;
                    break;

                case Keys.G:
                    //Zeit für gestern
                    NachStrgHJetztDatumEintragen = heute.AddDays(-1);
                    break;

                case Keys.V:
                    //Zeit vorgestern
                    NachStrgHJetztDatumEintragen = heute.AddDays(-2);
                    break;

                case Keys.M:
                    //Zeit morgen
                    NachStrgHJetztDatumEintragen = heute.AddDays(1);
                    break;

                case Keys.Up:
                    //Zeit um eins weiter
                    NachStrgHJetztDatumEintragen = EingabeInDateTime.AddDays(1);
                    break;

                case Keys.Down:
                    //Zeit um eins zurück
                    NachStrgHJetztDatumEintragen = EingabeInDateTime.AddDays(-1);
                    break;

                default:
                    return;
            }

            // The time of day is dropped. The dots in the format are literal, so the output does
            // not change with the culture.
            txt1.Text = NachStrgHJetztDatumEintragen.ToString("dd.MM.yyyy");

        }
    }
}
