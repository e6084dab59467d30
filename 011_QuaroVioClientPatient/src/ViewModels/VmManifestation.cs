/*
 * Edits the Verlauf record that the parent data-sheet view model holds for the selected
 * examination, together with the termin whose sub-masks are filled and the LaborZusatz loaded for
 * its date. On construction, the external flag is read from the record's signature. Each time the
 * flag is set, a newly determined signature is written back into the record. A command lets the
 * user pick the place of initial care, which is stored in the patient's stamm rather than in the
 * Verlauf record. Validation is left entirely to the record itself.
 */
using System.Reflection;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Plausibilitaeten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Zeitstrahl;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Manifestationsalter;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel für die Eingabe der Manifestation im Datenblatt.
    /// </summary>
    public class VmManifestation : VmBasisVerlauf
    {
        #region Eigenschaften

        /// <summary>
        /// Tracks whether verlauf's signature comes from another institution; it is assigned only
        /// through the property setter, which keeps the signature in step with it.
        /// </summary>
        private bool _istManifestationExtern;

        #region Datenlistenfelder
        #endregion Datenlistenfelder

        #region ViewModels untergeordnete Module
        #endregion ViewModels untergeordnete Module

        #region einfache Eigenschaften

        #region Bindungsdatenfelder

        /// <summary>
        /// Ja - Nein - Auswahl; Manifestation bzw. Therapie mit Insulin bzw. Medikamenten wurde extern durchgeführt.
        /// </summary>
        public bool istManifestationExtern
        {
            get { return _istManifestationExtern; }
            set
            {
                _istManifestationExtern = value;
                HinweisEigenschaftGeaendert("istManifestationExtern");
                AuflistungenTermin.terminExtern herkunft = default(AuflistungenTermin.terminExtern);
                // true maps to istextern and false to nichtextern, so the default assigned above
                // is always overwritten by one of the two branches.
                if (value)
                {
                    herkunft = AuflistungenTermin.terminExtern.istextern;
                }
                else
                {
                    herkunft = AuflistungenTermin.terminExtern.nichtextern;
                }
                // The signature is replaced on every set, including the first one in the
                // constructor, so verlauf must already be assigned before this property is first
                // written.
                verlauf.signatur = Signatur.ErmittleSignatur(herkunft);
            }
        }

        #endregion Bindungsdatenfelder

        #endregion einfache Eigenschaften

        #endregion Eigenschaften

        #region RelayCommands

        private RelayCommand _kommandoAnzeigeWerteOrtBetreuungInitial;
        /// <summary>
        /// Kommando zum Aufruf der Werte für die Spezifikation der KH-Behandlung bei Manifestation.
        /// </summary>
        public RelayCommand KommandoAnzeigeWerteOrtBetreuungInitial
        {
            get
            {
                // Created on first access and reused for every later binding.
                if (_kommandoAnzeigeWerteOrtBetreuungInitial == null)
                {
                    _kommandoAnzeigeWerteOrtBetreuungInitial = new RelayCommand(AnzeigeWerteOrtBetreeungInitial);
                }
                return _kommandoAnzeigeWerteOrtBetreuungInitial;
            }
        }
        #endregion RelayCommands

        /// <summary>
        /// ViewModel für den Datensatz der Manifestation der jeweiligen Untersuchung.
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">Zugehöriges, übergeordnetes Datenblatt-ViewModel.</param>
        public VmManifestation(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // verlauf has to be set before istManifestationExtern below, because that setter
            // writes verlauf.signatur.
            this.verlauf = _vmDatenblattUebergeordnet.verlauf;
            this.termin = _vmDatenblattUebergeordnet.terminBefuellteUntermasken;
            // Loads the LaborZusatz for the termin's examination date before the flag is derived.
            this.holeAbhaengigeUntermasken();
            // Reads the current origin from the signature and, through the setter, stores a
            // signature freshly determined from that flag.
            this.istManifestationExtern = verlauf.signatur.IstSignaturAusAndererEinrichtung();
        }

        /// <summary>
        /// Aufruf der Liste mit den möglichen Orten der Manifestation.
        /// </summary>
        private void AnzeigeWerteOrtBetreeungInitial()
        {
            string sel = AufrufAuswahlliste.RufeAuswahllisteOrtBetreuungInitialAuf();
            // An empty or whitespace-only result leaves the stored value untouched.
            if (!string.IsNullOrWhiteSpace(sel))
            {
                // The value is written to the parent's stamm, not to verlauf, so it is kept with
                // the patient rather than with this examination.
                _vmDatenblattUebergeordnet.stamm.OrtBetreuungInitial = sel;
            }
        }

        public override bool validiereDaten()
        {
            // Whether the mask can be saved depends only on the Verlauf record's own rules; this
            // view model adds no checks.
            return verlauf.validierung();
        }

        protected override void holeAbhaengigeUntermasken()
        {
            // Fills the laborZusatz field with the record matching the selected termin's date;
            // called from the constructor.
            this.laborZusatz = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<LaborZusatz>();
        }
    }
}
