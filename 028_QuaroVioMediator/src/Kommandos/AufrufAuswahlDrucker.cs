/*
 * Wraps the printer selection dialog in two forms: one returns the chosen printer's name, the
 * other the printer with a copy count for a print job. Both go through RufeFensterAuf, which
 * stores the view model in a field so its result can be read after the modal window closes; each
 * call replaces that field.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using System.Windows;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAuswahlDrucker
    {
        /// <summary>
        /// View model of the most recently opened dialog; null until one of the public methods has
        /// run.
        /// </summary>
        private VmAuswahlDrucker _vmAuswahlDrucker;

        public AufrufAuswahlDrucker()
        {
        }

        public string rufeAuswahlDruckerAuf(string nameDrucker)
        {
            RufeFensterAuf(new VmAuswahlDrucker(nameDrucker));

            if (_vmAuswahlDrucker.dialogErgebnis.HasValue)
            {
                if (_vmAuswahlDrucker.dialogErgebnis.Value)
                {
                    return _vmAuswahlDrucker.DruckerAusgewaehlt.bezeichnungDrucker;
                }
            }
            // An empty string stands for cancel or an unset result.
            return string.Empty;
        }

        public (Drucker ausgewaehlterDrucker, int anzahlAusdruck) RufeAuswahlDruckerAufFuerAusdruck(bool anzahlAusdruckeAnzeigen)
        {
            RufeFensterAuf(new VmAuswahlDrucker(anzahlAusdruckeAnzeigen));

            if (_vmAuswahlDrucker.dialogErgebnis.HasValue)
            {
                if (_vmAuswahlDrucker.dialogErgebnis.Value)
                {
                    var anzahlAusdruck = _vmAuswahlDrucker.AnzahlAusdrucke;
                    // With the count input hidden, one copy is used whatever the view model holds;
                    // a count above the printer's maximum also falls back to 1, e.g. 5 requested
                    // with a maximum of 3 gives 1.
                    if (!anzahlAusdruckeAnzeigen)
                        anzahlAusdruck = 1;
                    if (anzahlAusdruck > _vmAuswahlDrucker.DruckerAusgewaehlt.MaximaleAnzahlAusdrucke)
                        anzahlAusdruck = 1;

                    return (_vmAuswahlDrucker.DruckerAusgewaehlt,
                        anzahlAusdruck);
                }
            }
            // (null, 0) signals cancel or an unset result.
            return (null, 0);
        }

        private void RufeFensterAuf(VmAuswahlDrucker vmAuswahl)
        {
            _vmAuswahlDrucker = vmAuswahl;
            new FnstrAuswahlDrucker()
            {
                DataContext = _vmAuswahlDrucker
            }.ShowDialog();
        }
    }
}
