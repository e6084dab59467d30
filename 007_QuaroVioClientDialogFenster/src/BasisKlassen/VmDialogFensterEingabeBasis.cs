/*
 * Adds a save command for input dialogs. The command calls the abstract speichereDaten and stays
 * enabled unless a subclass overrides istSpeichernDatenErlaubt to return false.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmDialogFensterEingabeBasis : VmDialogFensterBasis
    {
        private RelayCommand _kommandoSpeichereDaten;
        public RelayCommand kommandoSpeichereDaten
        {
            get
            {
                // Created on first access and then reused.
                if (_kommandoSpeichereDaten == null)
                    _kommandoSpeichereDaten = new RelayCommand(speichereDaten, istSpeichernDatenErlaubt);
                return _kommandoSpeichereDaten;
            }
        }
        protected abstract void speichereDaten();
        protected virtual Boolean istSpeichernDatenErlaubt()
        {
            return true;
        }
    }
}
