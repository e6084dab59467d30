/*
 * Adds a select command to the dialog base. By default the command is always enabled and sets
 * dialogErgebnis to true. Subclasses override auswaehlen or kannAusgewaehltWerden to add their own
 * behaviour or condition.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmDialogFensterAuswahlBasis : VmDialogFensterBasis
    {
        private RelayCommand _kommandoAuswaehlen;
        public RelayCommand kommandoAuswaehlen
        {
            get
            {
                if (_kommandoAuswaehlen == null)
                    _kommandoAuswaehlen = new RelayCommand(auswaehlen, kannAusgewaehltWerden);
                return _kommandoAuswaehlen;
            }
        }
        protected virtual void auswaehlen()
        {
            dialogErgebnis = true;
        }
        protected virtual Boolean kannAusgewaehltWerden()
        {
            return true;
        }
    }
}
