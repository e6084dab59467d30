/*
 * Event data holding one string, which is set by the constructor and read or replaced through
 * NameFeldkennung; null or empty values are stored unchanged.
 */
using System;

namespace QuaroVio.Daten.EreignisArgumente
{
    public class ValidierungImportFeldkennungEventArgs : EventArgs
    {
        private string _nameFeldkennung;
        public string NameFeldkennung
        {
            get => _nameFeldkennung;
            set => _nameFeldkennung = value;
        }

        public ValidierungImportFeldkennungEventArgs(string nameFeldkennung)
        {
            NameFeldkennung = nameFeldkennung;
        }
    }
}
