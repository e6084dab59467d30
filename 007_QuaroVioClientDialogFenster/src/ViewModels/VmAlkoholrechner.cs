using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using System;
using System.ComponentModel;
using System.Linq;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Formularlogik des Fensters zur Erfassung von Alkoholkonsum
    /// </summary>
    public class VmAlkoholrechner : BasisKlassen.VmDialogFensterBasis
    {
        #region Felder
        private AlkoholikaListe _lstAlkoholika;
        private double _summe;
        private RelayCommand _kommandoUebernahmeSumme;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Auflistung der Alkoholika
        /// </summary>
        public AlkoholikaListe lstAlkoholika
        {
            get
            {
                return _lstAlkoholika;
            }
            set
            {
                _lstAlkoholika = value;
                HinweisEigenschaftGeaendert(nameof(lstAlkoholika));
            }
        }

        /// <summary>
        /// auf ganze Gramm gerundete Summe
        /// </summary>
        public double summe
        {
            get
            {
                return _summe;
            }
            set
            {
                _summe = value;
                HinweisEigenschaftGeaendert(nameof(summe));
            }
        }

        /// <summary>
        /// Kommando zur Übernahme der errechneten Summe
        /// </summary>
        public RelayCommand kommandoUebernahmeSumme
        {
            get
            {
                if (_kommandoUebernahmeSumme == null)
                {
                    // Created once on first access and reused; kannUebernommenWerden is passed as
                    // the second argument and gates the command.
                    _kommandoUebernahmeSumme = new RelayCommand(uebernehmeSumme, kannUebernommenWerden);
                }
                return _kommandoUebernahmeSumme;
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse <see cref="VmAlkoholrechner" />
        /// </summary>
        public VmAlkoholrechner()
        {
            // Each item now holds a reference to this view model through its handler, so
            // entfernePropertyChangedEvents must be called to detach them when the dialog is done.
            lstAlkoholika = Alkoholika.ladeListe();
            lstAlkoholika.ForEach(x => x.PropertyChanged += OnItemPropertyChanged);
        }
        #endregion

        #region Methoden
        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Wenn die Grammangabe aktualisiert wurde, soll die Summe neu berechnet werden
            if (e.PropertyName == "grammTag")
            {
                // Only a change of grammTag triggers a recalculation; other property changes leave
                // summe as it is.
                summe = berechneSumme();
            }
        }

        /// <summary>
        /// Aufsummierung der Einzelangaben
        /// </summary>
        /// <returns>die auf ganze Gramm gerundete Summe</returns>
        public double berechneSumme()
        {
            // Math.Round with 0 digits rounds halves to even by default: 2.5 gives 2 and 3.5 gives
            // 4. An empty list sums to 0.
            double dblErgebnis = Math.Round(lstAlkoholika.Sum(alk => alk.grammTag), 0);
            return dblErgebnis;
        }

        /// <summary>
        /// Initialisiere die Eigenschaft 'dialogErgebnis' an die Klasse, um das Fenster zu schließen 
        /// </summary>
        private void uebernehmeSumme()
        {
            dialogErgebnis = true;
        }

        /// <summary>
        /// Entfernt die PropertyChanged-Ereignisse für alle Elemente in lstAlkoholika 
        /// </summary>
        public void entfernePropertyChangedEvents()
        {
            // Unsubscribes over a ToList snapshot, so the handlers are removed from the same items
            // the constructor subscribed.
            lstAlkoholika.ToList().ForEach(x => x.PropertyChanged -= OnItemPropertyChanged);
        }

        /// <summary>
        /// Überprüfe, ob die Summe zwischen 0 und 1000 g/Tag liegt
        /// </summary>
        /// <returns>wahr, wenn die Summe zwischen den angegebenen Schwellenwerten liegt, andernfalls falsch</returns>
        private bool kannUebernommenWerden()
        {
            // Both bounds are exclusive, so a sum of exactly 0 (the state before any input) or
            // 1000 and above cannot be taken over.
            bool istMoeglich = (summe < 1000 && summe > 0);
            return istMoeglich;
        }
        #endregion
    }
}
