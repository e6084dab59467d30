using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenTermin;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenZeitstrahl;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using System;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen
{
    /// <summary>
    /// Basisklasse für VM TerminNeu und TerminNachverfolgung
    /// </summary>
    public abstract class VmTerminAnlegenBasis : VmDialogFensterBasis
    {
        // Felder
        /// <summary>
        /// Liste mit allen Elementen im Zeitstrahl
        /// </summary>
        protected BasisUntersuchungsdatenPatientListe _lstUntersuchungsdaten;
        /// <summary>
        /// darf eine Prüfung nach einer Änderung ausgeführt werden
        /// </summary>
        protected bool _pruefungerlaubt;
        /// <summary>
        /// Aufnahmedatum
        /// </summary>
        protected DateTime? _startDatum;
        /// <summary>
        /// Entlassdatum
        /// </summary>
        protected DateTime? _endDatum;
        /// <summary>
        /// Stammdaten eines Patienten
        /// </summary>
        protected struktStammdaten _strktStammdaten;
        /// <summary>
        /// Datum des neuen Termins (Felddaten)
        /// </summary>
        private DateTime? _datumTerminAnlegen;
        /// <summary>
        /// Art des Termins
        /// </summary>
        private TerminArt _terminArtVerlauf;
        /// <summary>
        /// Untersuchung des Termins
        /// </summary>
        private artUntersuchung _artUntersuchung;
        /// <summary>
        /// Termin extern oder intern
        /// </summary>
        protected bool _istExtern;
        /// <summary>
        /// Sichtbarkeit Telemedizin extern
        /// </summary>
        private Visibility _sichtbarkeitExtern;
        /// <summary>
        /// Alle Termine des aktuellen Patienten in den letzten 12 Monaten 
        /// </summary>
        private TerminListe _lstTermine;
        /// <summary>
        /// Liste mit möglichen Terminarten im Verlauf
        /// </summary>
        private TerminArtListe _lstArtVerlaufsuntersuchung;
        /// <summary>
        /// Liste der möglichen Untersuchungen beim Anlegen eines neuen Termins
        /// </summary>
        private ArtUntersuchungNeuAnlegen _artUntersuchungNeuAnlegen;
        /// <summary>
        /// Kommando, Datum des Termins routinemäßig anzulegen
        /// </summary>
        private RelayCommand _kommandoAnlegen;

        // Eigenschaften
        #region Feldeigenschaften

        /// <summary>
        /// Auswahl des Schlüssels für die Beschriftung
        /// </summary>
        protected abstract string schluesselBeschriftung { get; }

        /// <summary>
        /// Datum für Termin im Verlauf
        /// </summary>
        public DateTime? datumTerminAnlegen
        {
            get { return _datumTerminAnlegen; }
            set
            {
                // The date is stored only if the derived class accepts it. A rejected value keeps
                // the previous date and raises no change notification.
                if (validiereUntersuchungsdatum(value))
                {
                    _datumTerminAnlegen = value;
                    HinweisEigenschaftGeaendert(nameof(datumTerminAnlegen));
                    // Visibility of the external field is recalculated from each accepted date, so
                    // it always follows the stored date.
                    SichtbarkeitExtern = ermittleSichtbarkeitExtern(value);
                }
            }
        }

        /// <summary>
        /// Terminart: Visite oder Telemedizinischer Termin
        /// </summary>
        public TerminArt terminArtVerlauf
        {
            get { return _terminArtVerlauf; }
            set
            {
                // The new type is checked against the current external flag. Telemedicine combined
                // with external shows a warning and keeps the previous type.
                if (pruefeExternErlaubt(value, istExtern))
                {
                    _terminArtVerlauf = value;
                    HinweisEigenschaftGeaendert(nameof(terminArtVerlauf));
                }
            }
        }

        /// <summary>
        /// Untersuchung
        /// </summary>
        public artUntersuchung artUntersuchung
        {
            get { return _artUntersuchung; }
            set
            {
                _artUntersuchung = value;
                HinweisEigenschaftGeaendert(nameof(artUntersuchung));
            }
        }

        /// <summary>
        /// Termin extern ja/nein
        /// </summary>
        public bool istExtern
        {
            get { return _istExtern; }
            set
            {
                // This is the same rule as the type setter, checked from the other side: the flag
                // is refused while the current type is telemedicine.
                if (pruefeExternErlaubt(terminArtVerlauf, value))
                {
                    _istExtern = value;
                    HinweisEigenschaftGeaendert(nameof(istExtern));
                    // This hook runs only after the flag has actually been accepted and stored.
                    setzeVonExternAbhaengigeEigenschaften();
                }
            }
        }

        /// <summary>
        /// Extern ja/nein
        /// </summary>
        public terminExtern artExtern => istExtern ? terminExtern.istextern : terminExtern.nichtextern;

        /// <summary>
        /// Sichtbarkeit Telemedizin extern, ansonsten nur enabled true/false
        /// </summary>
        public Visibility SichtbarkeitExtern
        {
            get { return _sichtbarkeitExtern; }
            set
            {
                _sichtbarkeitExtern = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitExtern));
            }
        }

        /// <summary>
        /// Alle Termine des aktuellen Patienten in den letzten 12 Monaten 
        /// </summary>
        public TerminListe lstTermine
        {
            get { return _lstTermine; }
            set { _lstTermine = value; }
        }

        /// <summary>
        /// Liste mit möglichen Terminarten im Verlauf
        /// </summary>
        public TerminArtListe lstArtVerlaufsuntersuchung => _lstArtVerlaufsuntersuchung;

        /// <summary>
        /// Liste der möglichen Untersuchungen beim Anlegen eines neuen Termins
        /// </summary>
        public ArtUntersuchungNeuAnlegen artUntersuchungNeuAnlegen => _artUntersuchungNeuAnlegen;

        /// <summary>
        /// Beschriftung des Textfeldes
        /// </summary>
        public string beschriftung => SprachDateien.ladeZeichenKetten(schluesselBeschriftung);

        #endregion Feldeigenschaften

        #region Kommandos

        /// <summary>
        /// Kommando, Datum des Termins routinemäßig anzulegen
        /// </summary>
        public RelayCommand kommandoAnlegen
        {
            get
            {
                if (_kommandoAnlegen is null)
                {
                    // The command is created once, on first access. darfAngelegtWerden always
                    // returns true, so the command can always execute.
                    _kommandoAnlegen = new RelayCommand(anlegen, darfAngelegtWerden);
                }

                return _kommandoAnlegen;
            }
        }

        #endregion Kommandos

        // Konstruktoren und Destruktoren
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datum">Datum des Neuanlegens des Eintrages</param>
        /// <param name="art">Art der Untersuchung</param>
        /// <param name="strktStamm">Stammdaten des aktuellen Patienten</param>
        /// <param name="aufnahmedatum">Aufnahmedatum des Patienten</param>
        /// <param name="entlassdatum">Entlassdatum des Patienten</param>
        /// <param name="tmpListe">Liste aller bisher angelegter Elemente im Zeitstrahl</param>
        /// <param name="lstTermine">Alle Termine des aktuellen Patienten in den letzten 12 Monaten</param>
        /// <param name="artNeu">Art der neuen Untersuchung, die angelegt werden kann</param>
        public VmTerminAnlegenBasis(DateTime? datum, artUntersuchung art, struktStammdaten strktStamm,
            DateTime? aufnahmedatum, DateTime? entlassdatum, BasisUntersuchungsdatenPatientListe tmpListe,
            TerminListe lstTermine, ArtUntersuchungNeuAnlegen artNeu)
        {
            // The flag stays false while the initial values are assigned and becomes true once
            // they are all set. It is protected, so derived classes can read it.
            _pruefungerlaubt = false;
            // This runs the abstract validiereUntersuchungsdatum and ermittleSichtbarkeitExtern
            // before _startDatum, _endDatum, _strktStammdaten and the lists are assigned.
            // Overrides therefore see them unset at this point.
            datumTerminAnlegen = datum;
            artUntersuchung = art;
            // The default type comes from application properties. A missing key yields null, which
            // pruefeExternErlaubt tolerates. A value of another type throws InvalidCastException.
            terminArtVerlauf = (TerminArt)Application.Current.Properties[eigenschaftenApplication.terminStandard];
            _strktStammdaten = strktStamm;
            _startDatum = aufnahmedatum;
            _endDatum = entlassdatum;
            _lstUntersuchungsdaten = tmpListe;
            _artUntersuchungNeuAnlegen = artNeu;
            this.lstTermine = lstTermine;
            // False always passes pruefeExternErlaubt, so setzeVonExternAbhaengigeEigenschaften
            // runs once during construction.
            istExtern = false;
            _pruefungerlaubt = true;
            // The list depends on _artUntersuchungNeuAnlegen, so this call must come after that
            // field is assigned.
            ladeListeArtUntersuchung();
            // Visibility is recalculated here because the call through the date setter ran before
            // the admission and discharge dates were set.
            Visibility tmpSichtbarkeit = ermittleSichtbarkeitExtern()
                ;
            SichtbarkeitExtern = tmpSichtbarkeit;
        }

        // Methoden
        /// <summary>
        /// Datum des Termins routinemäßig anlegen
        /// </summary>
        private void anlegen()
        {
            // For a kind not yet fixed (patient time line), registration, admission and discharge,
            // the examination kind is replaced by the one stored for the chosen appointment type.
            if (artUntersuchung.Equals(artUntersuchung.Undefiniert) ||
                artUntersuchung.Equals(artUntersuchung.Anmeldung) ||
                artUntersuchung.Equals(artUntersuchung.stationaer) ||
                artUntersuchung.Equals(artUntersuchung.Entlassung))
            {
                // An empty stored value aborts without setting the dialog result, so the dialog
                // stays open.
                if (string.IsNullOrEmpty(AuswahlOption.holeAuswahlSpeicherWert(terminArtVerlauf)))
                {
                    return;
                }

                // Terminart erzeugen
                artUntersuchung =
                    SprachDateien.ladeEnumMemberFeld<artUntersuchung>(
                        AuswahlOption.holeAuswahlSpeicherWert(terminArtVerlauf));
            }

            // Datum prüfen
            if (validiereUntersuchungsdatum(datumTerminAnlegen))
            {
                // The dialog result is set only when the date passes the check.
                dialogErgebnis = true;
            }
        }

        /// <summary>
        /// Prüfung, ob Termin angelegt werden darf
        /// </summary>
        /// <returns>darf - darf nicht angelegt werden</returns>
        private bool darfAngelegtWerden()
        {
            bool darf = true;
            return darf;
        }

        /// <summary>
        /// Prüfung, ob Telemedizin extern erlaubt ist
        /// </summary>
        /// <returns>extern erlaubt ja/nein</returns>
        protected virtual bool pruefeExternErlaubt(TerminArt terminArt, bool istExtern)
        {
            bool erlaubt = true;
            bool terminIstTelemedizin = false;
            // A null type counts as not telemedicine, so any external flag is allowed with it.
            if (terminArt != null)
            {
                terminIstTelemedizin = terminArt.IstTelemedizin();
            }

            if (terminIstTelemedizin && istExtern)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungTelemedizinExtern"));
                erlaubt = false;
            }

            return erlaubt;
        }

        /// <summary>
        /// Ermitteln der Sichtbarkeit des Feldes "Telemedizin wird extern besucht"
        /// </summary>
        /// <returns>Feld ist sichtbar oder wird ausgeblendet</returns>
        private Visibility ermittleSichtbarkeitExtern()
        {
            return ermittleSichtbarkeitExtern(datumTerminAnlegen);
        }

        /// <summary>
        /// Setzen von Eigenschaften abhängig von Sichtbarkeit extern/intern
        /// </summary>
        protected virtual void setzeVonExternAbhaengigeEigenschaften()
        {
        }

        /// <summary>
        /// Liste mit allen Verlaufsereignissen, die prinzipiell angelegt werden können
        /// </summary>
        protected virtual void ladeListeArtUntersuchung()
        {
            // A value outside these three cases leaves the list unchanged, which means null on the
            // first load.
            switch (artUntersuchungNeuAnlegen)
            {
                case ArtUntersuchungNeuAnlegen.keine:
                    _lstArtVerlaufsuntersuchung = new TerminArtListe();
                    break;

                case ArtUntersuchungNeuAnlegen.alle:
                    _lstArtVerlaufsuntersuchung = TerminArt.ladeListeArtVerlaufsuntersuchung();
                    break;

                case ArtUntersuchungNeuAnlegen.ambStat:
                    _lstArtVerlaufsuntersuchung = TerminArt.ladeListeArtVerlaufsuntersuchungOhneTelefon();
                    break;
            }
        }

        /// <summary>
        /// Prüfung, ob Datum des angelegten regulären Termins im Verlauf plausibel ist
        /// </summary>
        /// <param name="datum">Datum des regulären Termins im Verlauf</param>
        /// <returns>plausibel/nicht plausibel</returns>
        protected abstract bool validiereUntersuchungsdatum(DateTime? datum);

        /// <summary>
        /// Prüfung, in welchem Falle Feld "Telemedizin wird extern besucht" angezeigt werden soll
        /// </summary>
        /// <param name="datum">Datum des regulären Termins im Verlauf</param>
        /// <returns>Sichtbarkeit des Feldes</returns>
        protected abstract Visibility ermittleSichtbarkeitExtern(DateTime? datum);
    }
}
