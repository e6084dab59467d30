/*
 * Supports merging two duplicate patient records. Two independent filter lists, A and B, each pick
 * a current patient. The merge is enabled only when both patients are set and have different
 * patient numbers. Setting a filter list updates its visibility flag and selects the patient
 * automatically when the list holds exactly one entry. FuehreAuswahlAus first runs a comparison of
 * both master records, and only a true result leads to the merge and to closing the input.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using System.Windows;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.Zusammenfuehren;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmPatientSucheZusammenspielen : VmPatientSucheAuswahlBasis
    {
        private Patient _aktuellerPatientA;
        private Patient _aktuellerPatientB;
        private PatientListe _listeFilterPatientA;
        private PatientListe _listeFilterPatientB;
        /// <summary>
        /// Both flags start collapsed and become Visible only when their filter list is set to an
        /// empty list.
        /// </summary>
        private Visibility _patientenVorhandenA = Visibility.Collapsed;
        private Visibility _patientenVorhandenB = Visibility.Collapsed;

        public Patient aktuellerPatientA
        {
            get => _aktuellerPatientA;
            set
            {
                _aktuellerPatientA = value;
                HinweisEigenschaftGeaendert(nameof(aktuellerPatientA));
            }
        }

        public Patient aktuellerPatientB
        {
            get => _aktuellerPatientB;
            set
            {
                _aktuellerPatientB = value;
                HinweisEigenschaftGeaendert(nameof(aktuellerPatientB));
            }
        }

        public PatientListe listeFilterPatientA
        {
            get => _listeFilterPatientA;
            set
            {
                _listeFilterPatientA = value;

                // For example, one entry collapses the hint and selects that patient. Three
                // entries collapse it but keep the previous selection. Zero entries show the hint,
                // and the previous aktuellerPatientA stays selected.
                if (_listeFilterPatientA.Count > 0)
                {
                    patientenVorhandenA = Visibility.Collapsed;
                    if (_listeFilterPatientA.Count == 1) aktuellerPatientA = _listeFilterPatientA[0];
                }
                else patientenVorhandenA = Visibility.Visible;

                HinweisEigenschaftGeaendert(nameof(listeFilterPatientA));
            }
        }

        public PatientListe listeFilterPatientB
        {
            get => _listeFilterPatientB;
            set
            {
                _listeFilterPatientB = value;

                // Follows the same rules as list A, applied to side B.
                if (_listeFilterPatientB.Count > 0)
                {
                    patientenVorhandenB = Visibility.Collapsed;
                    if (_listeFilterPatientB.Count == 1) aktuellerPatientB = _listeFilterPatientB[0];
                }
                else patientenVorhandenB = Visibility.Visible;

                HinweisEigenschaftGeaendert(nameof(listeFilterPatientB));
            }
        }

        public Visibility patientenVorhandenA
        {
            get => _patientenVorhandenA;
            set
            {
                _patientenVorhandenA = value;
                HinweisEigenschaftGeaendert(nameof(patientenVorhandenA));
            }
        }

        public Visibility patientenVorhandenB
        {
            get => _patientenVorhandenB;
            set
            {
                _patientenVorhandenB = value;
                HinweisEigenschaftGeaendert(nameof(patientenVorhandenB));
            }
        }

        protected override string BezeichnungArbeitsbereich => "FrmPatientSuche";

        public VmPatientSucheZusammenspielen() : base(AuflistungenSuche.suchmaske.zuordnungPatientenDoppelt)
        {
        }

        //-------------------------------------
        // Kommandos
        //-------------------------------------


        private void spielePatientenZusammen()
        {
            // The comparison call runs first. Only when it returns true are A's and B's master
            // records merged, in that order, and the search closed.
            if (AufrufZusammenfuehrenDaten.rufeAbgleichPatientenAuf(aktuellerPatientA.stamm, aktuellerPatientB.stamm))
            {
                var vmPatientZusammenspielen = new ZusammenfuehrenPatient();
                vmPatientZusammenspielen.patientenZusammenspielen(aktuellerPatientA.stamm, aktuellerPatientB.stamm);
                
                eingabeAbbrechen();
            }
        }

        protected override bool SollInitialisierungViewModelDurchgefuehrtWerden => true;

        protected override void FuehreAuswahlAus()
        {
            spielePatientenZusammen();
        }

        /// <summary>
        /// Left empty, so a change of the base patient selection loads nothing in this view.
        /// </summary>
        protected override void AendereSelektionPatient(Patient patient)
        {
        }

        protected override bool KannPatientAusgewaehltWerden()
        {
            // For example, if A and B have the same patient number, the result is false, so a
            // record cannot be merged with itself. A null on either side also returns false.
            if (aktuellerPatientA != null && aktuellerPatientB != null && aktuellerPatientA.stamm.patnummer != aktuellerPatientB.stamm.patnummer)
                return true;

            return false;
        }

         /// <summary>
         /// The ribbon heading uses the wbZusammenfuehren text.
         /// </summary>
         protected override string LadeUeberschriftRibbon()
        {
            return SprachDateien.ladeZeichenKetten("wbZusammenfuehren");
        }
    }
}
