/*
 * Backs a dialog that lists a patient's examinations and lets the user choose whether to add, edit
 * or delete one. Each of the three commands records its action in modus and then sets
 * dialogErgebnis to true, while cancelling sets it to false. The selected entry remains available
 * in ausgewaehlteUntersuchung. Edit and delete can only run while an entry is selected, which
 * istAusgewaehlt checks. Heading, additional text and a template key are passed in through the
 * constructor.
 */
using System.Windows.Controls;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmDatumAuswahlUntermaskeZeitraum : VmDialogFensterBasis
    {
        #region Felder

        /// <summary>
        /// Reference handed over by the constructor; this class neither copies nor replaces it, so
        /// changes to the list are visible to whoever supplied it.
        /// </summary>
        private readonly BasisUntersuchungsdatenPatientListe _lstUntersuchugen;
        private BasisUntersuchungsdatenPatient _ausgewaehlteUntersuchung;
        private AuflistungenEingabemasken.modusAufruf _modus;
        private string _beschriftungUeberschrift;
        private string _beschriftungZusatz;
        private ControlTemplate _vektor;

        private RelayCommand _kommandoHinzufuegen;
        private RelayCommand _kommandoBearbeiten;
        private RelayCommand _kommandoLoeschen;

        #endregion

        #region Eigenschaften

        public BasisUntersuchungsdatenPatientListe lstUntersuchugen 
        { 
            get { return _lstUntersuchugen; }
        }

        public BasisUntersuchungsdatenPatient ausgewaehlteUntersuchung
        {
            get { return _ausgewaehlteUntersuchung; }
            set
            {
                _ausgewaehlteUntersuchung = value;
                HinweisEigenschaftGeaendert(nameof(ausgewaehlteUntersuchung));
            }
        }
        /// <summary>
        /// No change notification; within this class it is written only by the command methods,
        /// immediately before dialogErgebnis changes.
        /// </summary>
        public AuflistungenEingabemasken.modusAufruf modus
        {
            get { return _modus; }
            set { _modus = value;}
        }

        public string beschriftungUeberschrift
        {
            get { return _beschriftungUeberschrift; }
            set
            {
                _beschriftungUeberschrift = value;
                HinweisEigenschaftGeaendert(nameof(beschriftungUeberschrift));
            }
        }

        public string beschriftungZusatz
        {
            get { return _beschriftungZusatz; }
            set
            {
                _beschriftungZusatz = value;
                HinweisEigenschaftGeaendert(nameof(beschriftungZusatz));
            }
        }

        public ControlTemplate vektor
        {
            get { return _vektor; }
            set
            {
                _vektor = value;
                HinweisEigenschaftGeaendert(nameof(vektor));
            }
        }

        #endregion

        #region Kommandos

        public RelayCommand kommandoHinzufuegen
        {
            get
            {
                if (_kommandoHinzufuegen == null)
                {
                    _kommandoHinzufuegen = new RelayCommand(fuegeHinzu);
                }
                return _kommandoHinzufuegen;
            }
        }

        public RelayCommand kommandoBearbeiten
        {
            get
            {
                if (_kommandoBearbeiten == null)
                {
                    // The second argument is the can-execute check, so editing is disabled while
                    // nothing is selected.
                    _kommandoBearbeiten = new RelayCommand(bearbeite, istAusgewaehlt);
                }
                return _kommandoBearbeiten;
            }
        }

        public RelayCommand kommandoLoeschen
        {
            get
            {
                if (_kommandoLoeschen == null)
                {
                    _kommandoLoeschen = new RelayCommand(loesche, istAusgewaehlt);
                }
                return _kommandoLoeschen;
            }
        }

        #endregion

        #region Konstruktoren

        public VmDatumAuswahlUntermaskeZeitraum(BasisUntersuchungsdatenPatientListe tmpListe,
                                                string ueberschrift, string zusatz, string strVektor)
        {
            _lstUntersuchugen = tmpListe;
            beschriftungUeberschrift = ueberschrift;
            beschriftungZusatz = zusatz;
            // strVektor is a resource key; the ControlTemplate loaded for it is exposed through
            // vektor, and the setter announces it.
            this.vektor = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeRessource<ControlTemplate>(strVektor);
        }

        #endregion

        #region Methoden

        private void fuegeHinzu()
        {
            // modus is set before dialogErgebnis, so it already holds the chosen action once the
            // result changes.
            modus = AuflistungenEingabemasken.modusAufruf.neu;
            this.dialogErgebnis = true;
        }

        private void bearbeite()
        {
            modus = AuflistungenEingabemasken.modusAufruf.bearbeiten;
            this.dialogErgebnis = true;
        }

        private void loesche()
        {
            modus = AuflistungenEingabemasken.modusAufruf.loeschen;
            this.dialogErgebnis = true;
        }

        /// <summary>
        /// Public, and used as the can-execute check for both edit and delete; returns false while
        /// ausgewaehlteUntersuchung is null.
        /// </summary>
        public bool istAusgewaehlt()
        {
            return ausgewaehlteUntersuchung != null;
        }

        #endregion

        #region AbstrakteMethoden
        /// <summary>
        /// Cancelling yields false, which distinguishes it from the three commands, since they all
        /// yield true.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            this.dialogErgebnis = false;
        }

        #endregion
    }
}
