/*
 * Shows patients who have letters on record and the printed letters of the patient currently
 * picked. The constructor loads the patient list and, if it has entries, picks the first one.
 * Picking a patient loads that patient's letters. The two Visibility properties switch hint
 * elements on when the matching list is empty.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// https://visualstudiomagazin.de/Artikel/2019/02/MVVM-mit-Prism-Teil7
    /// </summary>
    [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
    public class VmGedruckteBriefe : BasisKlassen.VmDialogFensterBasis
    {
        private readonly StammListe _lstPatienten;

        public Daten.Datenstrukturen.Patientendaten.ArztbriefGedrucktAnzeigeListe lstGedruckteBriefe
        {
            get => _lstGedruckteBriefe;
            // Also announces briefeVorhanden, because that value is derived from this list and
            // would otherwise show a stale state.
            set
            {
                _lstGedruckteBriefe = value;
                HinweisEigenschaftGeaendert(nameof(lstGedruckteBriefe));
                HinweisEigenschaftGeaendert(nameof(briefeVorhanden));
            }
        }

        private ArztbriefGedrucktAnzeigeListe _lstGedruckteBriefe = new ArztbriefGedrucktAnzeigeListe();

        public StammListe lstPatienten
        {
            get { return _lstPatienten; }
        }

        public Visibility patientenVorhanden
        {
            get
            {
                // Visible only when the patient list is empty, so this shows a hint element rather
                // than the list itself.
                return lstPatienten.Count > 0 ?
                    Visibility.Collapsed :
                    Visibility.Visible;
            }
        }

        public Visibility briefeVorhanden
        {
            get
            {
                // Visible only for an empty, non-null list; a null list is treated like a filled
                // one and hides the hint.
                return lstGedruckteBriefe == null || lstGedruckteBriefe.Count > 0 ?
                    Visibility.Collapsed :
                    Visibility.Visible;
            }
        }

        private Stamm _aktuellerPatient;

        public Stamm aktuellerPatient
        {
            get => _aktuellerPatient;
            // The value must not be null, because its patnummer is read at once to load that
            // patient's printed letters.
            set
            {
                _aktuellerPatient = value;
                lstGedruckteBriefe = ArztbriefGedrucktAnzeige.ladeGedruckteBriefe(value.patnummer);
                HinweisEigenschaftGeaendert(nameof(aktuellerPatient));
            }
        }

        public VmGedruckteBriefe()
        {
            _lstPatienten = Stamm.ladeStammdatenMitBrief();

            if (wurdenPatientenMitBriefenGefunden())
            {
                // Assigning through the property, not the field, makes the letters of the first
                // patient load right away.
                aktuellerPatient = lstPatienten[0];
            }
        }

        public bool wurdenPatientenMitBriefenGefunden()
        {
            return lstPatienten != null && lstPatienten.Count > 0;
        }
    }
}
