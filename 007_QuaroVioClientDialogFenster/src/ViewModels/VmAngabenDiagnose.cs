using System;
using System.Collections.Generic;
using System.Windows;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.ICD;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.ErfassungWert;
using QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert;
using QuaroVio.Daten.Funktionen.Kopierer;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Formularlogik des Fensters zur Angabe einer Diagnose
    /// </summary>
    public class VmAngabenDiagnose : VmDialogFensterAuswahlBasis
    {
        #region Felder
        private Diagnose _diagnose = null;
        private StatusDiagnoseListe _listeDiagnosenStatus = StatusDiagnose.ladeListe();
        private ArtDiagnoseListe _listeDiagnoseArt = ArtDiagnose.ladeListe();
        private AusrichtungListe _listeSeiteDiagnose = Ausrichtung.ladeListe();
        private ArtDiagnose _artDiagnoseGewaehlt;
        private Stamm _stammdaten;
        private Visibility _sichtbarkeitAngabeArtDiagnose = Visibility.Collapsed;
        private RelayCommand _kommandoDiagnosentextBearbeiten;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// gewählte Diagnose
        /// </summary>
        public Diagnose diagnose
        {
            get
            {
                return _diagnose;
            }
            set
            {
                _diagnose = value;
                HinweisEigenschaftGeaendert(nameof(diagnose));
            }
        }

        /// <summary>
        /// Auflistung der Optionen bei der Diagnoseerfassung
        /// </summary>
        public StatusDiagnoseListe listeDiagnosenStatus
        {
            get
            {
                return _listeDiagnosenStatus;
            }
        }

        /// <summary>
        /// Auflistung der Optionen bei der Diagnoseerfassung
        /// </summary>
        public ArtDiagnoseListe listeDiagnoseArt
        {
            get
            {
                return _listeDiagnoseArt;
            }
        }

        /// <summary>
        /// gewählte Art der Diagnose
        /// </summary>
        public ArtDiagnose artDiagnoseGewahlt
        {
            get
            {
                return _artDiagnoseGewaehlt;
            }
            set
            {
                // Unlike the other setters, this one calls no HinweisEigenschaftGeaendert, so only
                // the view's own selection updates what it shows.
                _artDiagnoseGewaehlt = value;
            }
        }

        /// <summary>
        /// Auflistung der Optionen bei der Diagnoseerfassung
        /// </summary>
        public AusrichtungListe listeSeiteDiagnose
        {
            get
            {
                return _listeSeiteDiagnose;
            }
        }

        /// <summary>
        /// Liste der erhobenen Stammdaten des Patienten
        /// </summary>
        public Stamm stammdaten
        {
            get
            {
                return _stammdaten;
            }
            private set
            {
                _stammdaten = value;
                HinweisEigenschaftGeaendert(nameof(stammdaten));
            }
        }

        /// <summary>
        /// Sichtbarkeit des Bereichs mit der Angabe der Diagnoseart (Stufe)
        /// </summary>
        public Visibility sichtbarkeitAngabeArtDiagnose
        {
            get
            {
                return _sichtbarkeitAngabeArtDiagnose;
            }
            set
            {
                _sichtbarkeitAngabeArtDiagnose = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitAngabeArtDiagnose));                            // beim ersten Mal unnötig
            }
        }

        /// <summary>
        /// Kommando zum Erfassen des Textes zur ICD-Diagnose
        /// </summary>
        public RelayCommand KommandoDiagnosentextBearbeiten
        {
            get
            {
                if (_kommandoDiagnosentextBearbeiten == null)
                {
                    _kommandoDiagnosentextBearbeiten = new RelayCommand(bearbeiteDiagnosentext);
                }
                return _kommandoDiagnosentextBearbeiten;
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse VmAngabenDiagnose
        /// </summary>
        /// <param name="diagnose">aktuelle Angaben zur Diagnose</param>
        /// <param name="stamm">Stammdaten des Patienten</param>
        /// <param name="kombinierteDiagnose">Wahrheitswert, ob alle Eigenschaften datensatzbasiert verändert werden oder
        /// nur die Eigenschaften 'Schluessel' und 'Beschriftung'</param>
        public VmAngabenDiagnose(Diagnose diagnose, Stamm stamm, bool kombinierteDiagnose)
        {
            this.diagnose = BasisDatenKopierer.erstelleKopie<Diagnose>(diagnose);
            // The documentation date is reset to today every time the dialog opens, whatever the
            // passed value held.
            this.diagnose.datumDokumentation = DateTime.Today;
            stammdaten = stamm;
            // The choice of diagnosis type is shown only for a combined diagnosis; otherwise it
            // stays collapsed.
            sichtbarkeitAngabeArtDiagnose = (kombinierteDiagnose) ? Visibility.Visible : Visibility.Collapsed;
            // This reads the constructor parameter diagnose, not the property of the same name.
            // MinValue means no examination date is set and selects option 2; any other date
            // selects option 1.
            artDiagnoseGewahlt = ArtDiagnose.holeOption(((diagnose.untersuchungsdatum == DateTime.MinValue)) ? 2 : 1);
        }
        #endregion

        #region Methoden
        /// <summary>
        /// öffnet das Fenster zur Erfassung des Diagnosetextes
        /// </summary>
        private void bearbeiteDiagnosentext()
        {
            // Collects every ICD-10 entry for the current code in the user's configured language;
            // the text of each entry becomes one choice.
            ICD10Liste icd10Liste = ICD10.ladeListe(BenutzerKonfiguration.LadeSpracheinstellung()).sucheEintragICDSchluessel(diagnose.icdCode);
            List<string> lstTexte = new List<string>();
            foreach (ICD10 icd10 in icd10Liste)
            {
                lstTexte.Add(icd10.diagnose);
            }

            VmAuswahlliste<string, List<string>> vm = new VmAuswahlliste<string, List<string>>(diagnose.icdCode, lstTexte, diagnose.icdBeschriftung, String.Empty, true, false);
            FnstrAuswahlliste fnstrDialog = new FnstrAuswahlliste { DataContext = vm };
            fnstrDialog.ShowDialog();
            // icdBeschriftung is overwritten only on a confirmed result with a non-empty
            // selection; cancelling or closing keeps the existing text.
            if (vm.dialogErgebnis.HasValue)
            {
                if (vm.dialogErgebnis.Value)
                {
                    if (!String.IsNullOrEmpty(vm.AusgewaehltesElement))
                    {
                        diagnose.icdBeschriftung = vm.AusgewaehltesElement;
                    }
                }
            }
        }

        /// <summary>
        /// Verarbeitet die Wahl der Art der Angabe
        /// </summary>
        protected override void auswaehlen()
        {
            // Counterpart of the constructor mapping: option 1 stamps today's date, replacing any
            // earlier date, and every other option clears it to MinValue. artDiagnoseGewahlt must
            // not be null here.
            diagnose.untersuchungsdatum = (artDiagnoseGewahlt.schluessel == 1) ? DateTime.Today : DateTime.MinValue;
            dialogErgebnis = true;
        }
        #endregion
    }
}
