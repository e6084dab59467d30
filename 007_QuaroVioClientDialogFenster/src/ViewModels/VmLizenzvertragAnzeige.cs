/*
 * Read-only variant of the licence dialog. The signature overrides do nothing and return an empty
 * message, and the dialog result is always true. kommandoDrucken sets druckauftrag and then
 * assigns true to dialogErgebnis, so the print request can be read after the dialog ends.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Lizenzvertrag aus dem Menü: nur lesen, auf Wunsch drucken.
    /// </summary>
    public class VmLizenzvertragAnzeige : VmLizenzvertragBasis
    {
        private bool _druckauftrag;
        private RelayCommand _kommandoDrucken;

        /// <summary>
        /// Drucken wurde gewählt
        /// </summary>
        public bool druckauftrag
        {
            get { return _druckauftrag; }
            private set { _druckauftrag = value; }
        }

        public RelayCommand kommandoDrucken
        {
            get
            {
                if (_kommandoDrucken == null)
                    _kommandoDrucken = new RelayCommand(drucken);
                return _kommandoDrucken;
            }
        }

        public VmLizenzvertragAnzeige(Lizenzvertrag lizenz) : base(lizenz)
        {
            // Base-class field set here so the shared base logic knows it runs in display mode.
            _istAnzeige = true;
        }

        protected override void setzeSichtbarkeitenSignatur()
        {
        }

        protected override string ermittleMeldungSignatur()
        {
            return string.Empty;
        }

        protected override bool ErmittleDialogErgebnis()
        {
            // Nothing is chosen or saved in this mode, so every way out counts as success.
            return true;
        }

        private void drucken()
        {
            // The flag is set before dialogErgebnis, so it is already true when the result is
            // assigned.
            druckauftrag = true;
            dialogErgebnis = true;
        }
    }
}
