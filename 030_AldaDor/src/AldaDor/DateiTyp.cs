/*
 * Holds what DateiExistiert and ErsteDateiHolen learn about one file; fields they don't fill keep
 * their defaults.
 */
using System;

namespace AldaDor
{
    public class DateiTyp
    {
        public bool Existiert;

        public DateTime LetztesSchreiben;

        public DateTime LetzterZugriff;

        public DateTime Erzeugt;

        public int Groesse;

        public string DateinameOhnePfad;

        public string DateinameMitPfad;
    }
}
