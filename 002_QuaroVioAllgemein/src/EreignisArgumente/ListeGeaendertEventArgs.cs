/*
 * Carries the number of registrations after a list change; the constructor stores it unchecked, so
 * zero or negative values pass through.
 */
using System;

namespace QuaroVio.Allgemein.EreignisArgumente
{
    public class ListeGeaendertEventArgs : EventArgs
    {
        private int _anzahlAnmeldungen;
        public int anzahlAnmeldungen
        {
            get { return _anzahlAnmeldungen; }
            set { _anzahlAnmeldungen = value; }
        }

        public ListeGeaendertEventArgs(int anmeldungen)
        {
            anzahlAnmeldungen = anmeldungen;
        }
    }
}
