/*
 * Carries a virtual path as event data for file events, with a matching handler delegate declared
 * inside the class.
 */
using System;

namespace QuaroVio.DatenDienst.DienstFunktionen.Dateizugriff
{
    public class DateiEreignisArgumente : EventArgs
    {
        public delegate void DateiEreignisHandler(object sender, DateiEreignisArgumente argumente);

        private string _virtuellerPfad;

        public string virtuellerPfad => _virtuellerPfad;

        public DateiEreignisArgumente(string uebergabePfad)
        {
            _virtuellerPfad = uebergabePfad;
        }
    }
}
