/*
 * Base view model for a dialog that shows two records, A and B, for comparison, and confirms
 * through the inherited select command, which sets dialogErgebnis to true. It carries texts for a
 * heading, an equality message and a question. The comparison template is loaded by name from a
 * resource dictionary in this assembly.
 */
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Daten.Datenstrukturen;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public class VmDatenabgleichBasis : VmDialogFensterAuswahlBasis
    {
        private string _meldungGleichheit;
        private string _ueberschrift;
        private string _textNachfrage;
        private ControlTemplate _vorlageVergleich;
        private BasisEingabe _datenKontextA;
        private BasisEingabe _datenKontextB;
        #region Eigenschaften
        /// <summary>
        /// These three text properties raise no change notification when set, unlike the template
        /// and record properties below.
        /// </summary>
        public string meldungGleichheit
        {
            get
            {
                return _meldungGleichheit;
            }
            set
            {
                _meldungGleichheit = value;
            }
        }
        public string ueberschrift
        {
            get
            {
                return _ueberschrift;
            }
            set
            {
                _ueberschrift = value;
            }
        }
        public string textNachfrage
        {
            get
            {
                return _textNachfrage;
            }
            set
            {
                _textNachfrage = value;
            }
        }
        /// <summary>
        /// Set through ladeVorlage; its setter notifies the view so that a bound control can switch
        /// to the new template.
        /// </summary>
        public ControlTemplate vorlageVergleich
        {
            get
            {
                return _vorlageVergleich;
            }
            set
            {
                _vorlageVergleich = value;
                HinweisEigenschaftGeaendert(nameof(vorlageVergleich));
            }
        }
        /// <summary>
        /// Vergleichsdatensatz A.
        /// </summary>
        public BasisEingabe datenKontextA
        {
            get
            {
                return _datenKontextA;
            }
            set
            {
                _datenKontextA = value;
                HinweisEigenschaftGeaendert(nameof(datenKontextA));
            }
        }
        /// <summary>
        /// Vergleichsdatensatz B zum Abgleich mit Datensatz A.
        /// </summary>
        public BasisEingabe datenKontextB
        {
            get
            {
                return _datenKontextB;
            }
            set
            {
                _datenKontextB = value;
                HinweisEigenschaftGeaendert(nameof(datenKontextB));
            }
        }
        #endregion
        protected void ladeVorlage(string bezVorlage)
        {
            // ladeRessource receives the template key together with a relative WPF pack URI
            // pointing to PatientenVergleich.xaml in this assembly; assigning the result through
            // vorlageVergleich raises change notification.
            vorlageVergleich = ladeRessource<ControlTemplate>(bezVorlage, new Uri("/QuaroVio.Client.DialogFenster;component/Styles/Vorlagen/PatientenVergleich.xaml", UriKind.Relative));
        }
    }
}
