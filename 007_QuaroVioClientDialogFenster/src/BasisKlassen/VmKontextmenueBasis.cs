/*
 * Base view model for a context menu dialog. Its print command sets druckauftrag to true and then
 * sets dialogErgebnis to true, so reading druckauftrag tells a print request apart from other
 * outcomes.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmKontextmenueBasis : VmDialogFensterBasis
    {
        private Boolean _druckauftrag;
        private RelayCommand _kommandoDruckTabelle;
        public Boolean druckauftrag
        {
            get
            {
                return _druckauftrag;
            }
            set
            {
                _druckauftrag = value;
            }
        }
        public RelayCommand kommandoDruckTabelle
        {
            get
            {
                if (_kommandoDruckTabelle == null)
                    _kommandoDruckTabelle = new RelayCommand(druckeTabelle);
                return _kommandoDruckTabelle;
            }
        }
        private void druckeTabelle()
        {
            // druckauftrag is set before dialogErgebnis, so it already holds true when the
            // dialogErgebnis change is notified.
            druckauftrag = true;
            dialogErgebnis = true;
        }
    }
}
