/*
 * Keeps one HbA1c reference range that is valid from a given date. The range is held both as mean
 * and standard deviation and as lower and upper bound, and enumRichtungBerechnung decides which
 * pair is entered and which is derived. Setting either pair recomputes the other pair, and
 * NormalBereichGeaendert is raised through SetzeWerteNormalbereich or SetzeWerteMWSD. Changing the
 * date runs checks and then setzeEinheit, which reads the unit from the unit definitions kept in
 * Application.Current.Properties. The static methods load a date-sorted list, save or delete one
 * record keyed by date, and convert a value from one range to another by z-score.
 */
using System;
using System.Windows;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Auflistungen;

using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Konstanten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;


namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Repräsentiert einen Datensatz, der einen HbA1c-Normalbereich enthält.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "hba1cnorm", Namespace = "")]
    public class HbA1cNormalbereich :
        BasisEingabeDatum
    {
        #region ========== private Variablen ==========
        /// <summary>
        /// Stamped in speichereDaten just before each save with the signature held in
        /// Application.Current.Properties.
        /// </summary>
        private Signatur _signatur;


        /// <summary>
        /// Null means no date has been entered; gueltigAb reads that as DateTime.MinValue, and
        /// plausibilitaetspruefung rejects it.
        /// </summary>
        private DateTime? _gueltigAb;
        private double _mittelwert;
        private double _standardabweichung;
        private string _methode;
        private string _hersteller;
        /// <summary>
        /// The lower and upper bound of the range; each is input or result depending on
        /// _enumRichtungBerechnung.
        /// </summary>
        private double _normalbereichVon;
        private double _normalbereichBis;
        private string _normalbereich;
        /// <summary>
        /// Chooses which pair is derived: berechnungVonNormalbereich derives the bounds from mean
        /// and SD, and berechnungAusNormalbereich derives mean and SD from the bounds.
        /// </summary>
        private AuflistungenEinheitendefinition.richtungBerechnung _enumRichtungBerechnung;
        private string _einheitHbA1c;
        private EinheitParameter _hba1cParameter;

        /// <summary>
        /// Data contract alias, equal to the DataContract name, that is passed to the data
        /// containers for loading, saving and deleting.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "hba1cnorm";
        /// <summary>
        /// Name of the date column used to locate a stored record; it matches the DataMember name
        /// of gueltigAbSrl.
        /// </summary>
        private const string BEZEICHNUNGIDDATUM = "datum";
        #endregion

        #region ========== Eigenschaften öffentlich ==========

        [System.Runtime.Serialization.DataMemberAttribute(Name = "signatur")]
        public Signatur signatur
        {
            get { return _signatur; }
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert("signatur");
            }
        }

        /// <summary>
        /// The date in serialized string form, converted by Umrechner. The setter goes through
        /// gueltigAbNullable, so a date that is read in gets the same checks and the same unit
        /// refresh as one that is typed in.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "datum")]
        public string gueltigAbSrl
        {
            get
            {
                return Umrechner.holeDatum(this.gueltigAbNullable);
            }
            set
            {
                this.gueltigAbNullable = Umrechner.setzeDatum(value);
            }
        }
        /// <summary>
        /// A non-null view of the date that returns DateTime.MinValue when none is set. Its setter
        /// skips the checks and the unit refresh done by gueltigAbNullable, so a caller such as the
        /// constructor must call setzeEinheit itself.
        /// </summary>
        public DateTime gueltigAb
        {
            get
            {
                if (this._gueltigAb.HasValue == true)
                {
                    return this._gueltigAb.Value;
                }
                return DateTime.MinValue;
            }
            set
            {
                this._gueltigAb = value;
                HinweisEigenschaftGeaendert("gueltigAb");
            }
        }
        public DateTime? gueltigAbNullable
        {
            get { return this._gueltigAb; }
            set
            {
                // A record whose current date equals Sonstige.DATUMSTANDARDEINHEIT keeps that
                // date: any different value is refused with a warning and nothing changes.
                if (!this._gueltigAb.Equals(value) && (this._gueltigAb.Equals(Sonstige.DATUMSTANDARDEINHEIT)))
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungEinheitendefinitionDatum"));
                    return;
                }
                // The value is stored only if the inherited validierungDatumZukunft returns true.
                // After that, setzeEinheit picks the unit that is valid for the new date.
                if (validierungDatumZukunft(value, SprachDateien.ladeZeichenKetten("wbDatum")))
                {
                    this._gueltigAb = value;
                    HinweisEigenschaftGeaendert("gueltigAbNullable");
                    this.setzeEinheit();
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "mittel")]
        public double mittelwert
        {
            get { return _mittelwert; }
            set
            {
                _mittelwert = value;
                HinweisEigenschaftGeaendert("mittelwert");
                // Recomputes the bounds only in direction berechnungVonNormalbereich.
                // SetzeWerteMWSD sets the mean first, so the bounds are computed once with the old
                // SD and again after the SD is set.
                berechneNormalbereich();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "standard")]
        public double standardabweichung
        {
            get { return _standardabweichung; }
            set
            {
                _standardabweichung = value;
                HinweisEigenschaftGeaendert("standardabweichung");
                berechneNormalbereich();
            }
        }

        [ZeichenkettenKonvertierung]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "bestmeth")]
        public string methode
        {
            get { return _methode; }
            set
            {
                _methode = value;
                HinweisEigenschaftGeaendert("methode");
            }
        }

        [ZeichenkettenKonvertierung]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "hersteller")]
        public string hersteller
        {
            get { return _hersteller; }
            set
            {
                _hersteller = value;
                HinweisEigenschaftGeaendert("hersteller");
            }
        }

        public double normalbereichVon
        {
            get { return _normalbereichVon; }
            set
            {
                _normalbereichVon = value;
                HinweisEigenschaftGeaendert("normalbereichVon");
                // Recomputes mean and SD only in direction berechnungAusNormalbereich. Each
                // recompute method acts in one direction only, so the updates between the two
                // pairs do not run back and forth.
                berechneMittelwertSD();
            }
        }

        public double normalbereichBis
        {
            get { return _normalbereichBis; }
            set
            {
                _normalbereichBis = value;
                HinweisEigenschaftGeaendert("normalbereichBis");
                berechneMittelwertSD();
            }
        }

        public string normalbereich
        {
            // Built fresh on every read by holeNormalbereich, from the bounds and einheitHbA1c.
            get { return holeNormalbereich(); }
            set
            {
                _normalbereich = value;
                HinweisEigenschaftGeaendert("normalbereich");
            }
        }

        public AuflistungenEinheitendefinition.richtungBerechnung enumRichtungBerechnung
        {
            get { return _enumRichtungBerechnung; }
            set
            {
                _enumRichtungBerechnung = value;
                HinweisEigenschaftGeaendert("enumRichtungBerechnung");
                // The field is assigned before the reset, so the recompute triggered inside the
                // reset already sees the new direction.
                setzeWerteBeiRichtungswechsel(value);
            }
        }

        public string einheitHbA1c
        {
            get { return _einheitHbA1c; }
            set
            {
                _einheitHbA1c = value;
                HinweisEigenschaftGeaendert("einheitHbA1c");
            }
        }

        public EinheitParameter hba1cParameter
        {
            get { return _hba1cParameter; }
            set
            {
                _hba1cParameter = value;
                HinweisEigenschaftGeaendert("hba1cParameter");
            }
        }

        #endregion

        #region ========== Eigenschaften/Member statisch ==========

        private static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemHbA1cNormalbereich");
        #endregion

        #region ========== Event und Delegate ==========
        /// <summary>
        /// Beim Ändern des Datensatzes wird dieses Event ausgelöst. Die gleichnamige Event-Routine
        /// kann benutzt werden, um auf die Änderung zu reagieren.
        /// </summary>
        public event HbA1cNormalbereichEventHandler NormalBereichGeaendert;
        public delegate void HbA1cNormalbereichEventHandler(object sender, HbA1cNormalbereichGeandertEventArgs e);
        #endregion

        #region ========== Konstruktoren ==========
        public HbA1cNormalbereich()
        : base()
        {
        }
        /// <summary>
        /// überladener Konstruktor der Klasse HbA1cNormalbereich
        /// Es kann ein Datum als DateTime-Variable übergeben werden
        /// </summary>
        /// <param name="datum"></param>
        public HbA1cNormalbereich(DateTime datum)
            : base()
        {
            // Uses the unchecked setter, so the date is taken as given. datumOriginal keeps the
            // date under which the record is later located for saving or deleting.
            this.gueltigAb = datum;
            this.datumOriginal = datum;
            // Setting the date does not touch the values or the unit, so both are derived here
            // explicitly.
            berechneNormalbereich();
            setzeEinheit();
        }
        #endregion

        #region ========== private Methoden ==========

        /// <summary>
        /// Methode wird aufgrufen, wenn das Event NormalbreichGeaendert aufgrufen werden soll
        /// </summary>
        private void rufeEventAufNormalbereichGeaendert()
        {
            // Raised with empty event arguments; handlers read the new values from the sender.
            NormalBereichGeaendert?.Invoke(this, new HbA1cNormalbereichGeandertEventArgs());
        }

        /// <summary>
        /// Holt den aktuellen Normalbereich
        /// </summary>
        /// <returns>ZK im Bereich von - bis + Einheit</returns>
        private string holeNormalbereich()
        {
            // Both bounds are rounded to three decimals and formatted with the format string
            // zkfrmNK3, joined by " - " and followed by a space and einheitHbA1c. For example, 4.7
            // and 6.3 give "4.7 - 6.3 " plus the unit, with the exact digits set by that format
            // string.
            double von = Math.Round(this.normalbereichVon, 3);
            double bis = Math.Round(this.normalbereichBis, 3);

            string rueckgabe = Umrechner.doubleToString(von, SprachDateien.ladeZeichenKetten("zkfrmNK3"))
                + " - " +
                Umrechner.doubleToString(bis, SprachDateien.ladeZeichenKetten("zkfrmNK3")) +
                " " +
                this.einheitHbA1c;

            return rueckgabe;
        }

        public void setzeEinheit()
        {
            // Expects the unit definition list to be registered in Application.Current.Properties
            // under einheitendefinition before any date is set.
            EinheitendefinitionListe einheitListe = (EinheitendefinitionListe)Application.Current.
                Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];

            // Picks the definition valid for gueltigAb, which is DateTime.MinValue when no date is
            // set.
            Einheitendefinition einh = einheitListe.passendeEinheitendefinition(this.gueltigAb);

            this.einheitHbA1c = AuswahlOption.holeAuswahlOptionKurz(einh.hba1c);
            this.hba1cParameter = einh.hba1cParameter;
        }

        /// <summary>
        /// berechnet die Differenzwerte zu den Eckpunkten eines Normalbereiches
        /// </summary>
        private void berechneNormalbereich()
        {
            if (this.enumRichtungBerechnung.Equals(AuflistungenEinheitendefinition.richtungBerechnung.berechnungVonNormalbereich))
            {
                double min = 0;
                double max = 0;
                // If the mean or the SD is zero or negative, both bounds become 0. Example: mean
                // 5.5 and SD 0.4 give 4.7 to 6.3, that is, the mean plus or minus two SD.
                if (this.mittelwert > 0 && this.standardabweichung > 0)
                {
                    min = this.mittelwert - 2 * this.standardabweichung;
                    max = this.mittelwert + 2 * this.standardabweichung;
                }
                this.SetzeWerteNormalbereich(min, max);
            }

        }

        private void berechneMittelwertSD()
        {
            if (this.enumRichtungBerechnung.Equals(AuflistungenEinheitendefinition.richtungBerechnung.berechnungAusNormalbereich))
            {
                double mittelwert = 0;
                double standard = 0;
                // Needs positive bounds with von below bis; otherwise mean and SD become 0.
                // Example: 4.0 to 6.0 gives mean 5.0 and SD 0.5, because the range spans four SD,
                // which is the inverse of berechneNormalbereich.
                if (this.normalbereichVon < this.normalbereichBis &&
                    this.normalbereichVon > 0 &&
                    this.normalbereichBis > 0)
                {
                    mittelwert = (this.normalbereichBis + this.normalbereichVon) / 2;
                    standard = (this.normalbereichBis - this.normalbereichVon) / 4;
                }
                this.SetzeWerteMWSD(mittelwert, standard);
            }
        }

        /// <summary>
        /// Zeroes the values of the new input side when they are incomplete, so no half-entered
        /// pair stays behind after a direction change.
        /// </summary>
        private void setzeWerteBeiRichtungswechsel(AuflistungenEinheitendefinition.richtungBerechnung richtung)
        {
            switch (richtung)
            {
                case AuflistungenEinheitendefinition.richtungBerechnung.berechnungVonNormalbereich:
                    // Example: switching to berechnungVonNormalbereich with mean 5 and SD 0 sets
                    // both to 0. Setting the mean then runs berechneNormalbereich, which sets the
                    // bounds to 0 as well.
                    if (this.mittelwert.Equals(0) || this.standardabweichung.Equals(0))
                    {
                        this.SetzeWerteMWSD(0, 0);
                    }
                    break;
                case AuflistungenEinheitendefinition.richtungBerechnung.berechnungAusNormalbereich:
                    // In the other direction, a missing bound zeroes both bounds, and
                    // berechneMittelwertSD then sets mean and SD to 0.
                    if (this.normalbereichVon.Equals(0) || this.normalbereichBis.Equals(0))
                    {
                        this.SetzeWerteNormalbereich(0, 0);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// setzt normalbereichVon/Bis mit den übergebenen Werten neu
        /// </summary>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        public void SetzeWerteNormalbereich(double von, double bis)
        {

            // Each assignment runs berechneMittelwertSD, which in direction
            // berechnungAusNormalbereich calls SetzeWerteMWSD and its own event. Handlers can
            // therefore run several times for one change.
            this.normalbereichVon = von;
            this.normalbereichBis = bis;
            rufeEventAufNormalbereichGeaendert();
        }
        /// <summary>
        /// setzt Mittelwert/ Standardabweichung neu
        /// </summary>
        /// <param name="mw"></param>
        /// <param name="sd"></param>
        public void SetzeWerteMWSD(double mw, double sd)
        {
            this.mittelwert = mw;
            this.standardabweichung = sd;
            rufeEventAufNormalbereichGeaendert();
        }

        /// <summary>
        /// Returns false after a warning when no date is set, or when the entered pair is
        /// incomplete while the other pair is entirely 0.
        /// </summary>
        public bool plausibilitaetspruefung()
        {
            if (this.gueltigAbNullable == null)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumEingeben"));
                return false;
            }

            // Wenn beide Optionen nicht eingegeben wurden
            if (this.mittelwert == 0 && this.standardabweichung == 0)
            {
                // When mean and SD are absent, both bounds must be non-zero with von below bis;
                // for example, 6.0 to 4.0 is rejected.
                if (this.normalbereichVon == 0 || this.normalbereichBis == 0 || this.normalbereichVon >= this.normalbereichBis)
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungEingabeHbA1cBereich"));
                    return false;
                }
            }

            // Wenn beide Optionen nicht eingegeben wurden
            if (this.normalbereichVon == 0 && this.normalbereichBis == 0)
            {
                // When the bounds are absent, mean and SD must both be non-zero. Values present on
                // both sides pass without either check.
                if (this.mittelwert == 0 || this.standardabweichung == 0)
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungEingabeHbA1cBereich"));
                    return false;
                }
            }
            return true;
        }
        #endregion ========== private Methoden ==========

        #region ========== statische Methoden öffentlich ==========

        /// <summary>
        /// Statische Methode ermittelt alle HbA1c-Normalbereiche
        /// </summary>
        /// <returns>Liste der HbA1c-Normalbereiche.</returns>
        public static HbA1cNormalbereichListe ladeDaten()
        {
            // Passes String.Empty as kriterium to the filtered overload.
            return ladeDaten(String.Empty);
        }

        /// <summary>
        /// Statische Methode ermittelt alle HbA1c-Normalbereiche
        /// </summary>
        /// <param name="kriterium">Filterkriterium für die Datenbankabfrage</param>
        /// <returns>Liste der HbA1c-Normalbereiche.</returns>
        public static HbA1cNormalbereichListe ladeDaten(string kriterium)
        {
            // The table name comes from the language file entry that _bezeichnungTabelle reads
            // once when the type is loaded.
            HbA1cNormalbereichListe menge = DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<HbA1cNormalbereichListe,
                HbA1cNormalbereich>(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, kriterium);

            if (menge != null)
            {
                // Sorts with the newest date first.
                menge.sortiereDatum();
                foreach (HbA1cNormalbereich datensatz in menge)
                {
                    // Remembers the loaded date, so a record whose date is later edited can still
                    // be saved or deleted under its stored date.
                    datensatz.datumOriginal = datensatz.gueltigAb;
                }
            }
            return menge;
        }

        /// <summary>
        /// speichert Dateninhalt
        /// </summary>
        public static void speichereDaten(HbA1cNormalbereich datensatz, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            // Every save stamps the record with the signature from Application.Current.Properties,
            // replacing any earlier one.
            datensatz.signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
            // The container saves lists, so the record is wrapped in a one-item list.
            HbA1cNormalbereichListe temp = new HbA1cNormalbereichListe
        {
            datensatz
        };
            DatenbehaelterDBF<HbA1cNormalbereichListe, HbA1cNormalbereich> daten = new DatenbehaelterDBF<HbA1cNormalbereichListe, HbA1cNormalbereich>
            {
                vfpFunktion = "speicheredatensatz",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                bezeichnungDatum = BEZEICHNUNGIDDATUM
            };
            // A new record is stored under its own date. An edited record is located by the date
            // it was loaded with, so an edit that changes gueltigAb still finds the stored row.
            if (modus == AuflistungenEingabemasken.modusBearbeitung.neu)
            {
                daten.termin = datensatz.gueltigAb;
            }
            else
            {
                daten.termin = datensatz.datumOriginal;
            }
            daten.speichereDatensatz(temp);
        }

        /// <summary>
        /// löscht Daten
        /// </summary>
        public static void loescheDaten(HbA1cNormalbereich datensatz)
        {
            // The record to delete is found by the date it was loaded with (datumOriginal), not by
            // its current gueltigAb.
            DatenbehaelterDBF<HbA1cNormalbereichListe, HbA1cNormalbereich> daten = new DatenbehaelterDBF<HbA1cNormalbereichListe, HbA1cNormalbereich>
            {
                vfpFunktion = "loeschedatensatz",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                termin = datensatz.datumOriginal,
                bezeichnungDatum = BEZEICHNUNGIDDATUM
            };
            daten.loescheDatensatz();
        }

        /// <summary>
        /// Maps a value measured against bereichFrueher onto bereichHeute by keeping its z-score.
        /// Example: 7.0 with an earlier mean of 5.5 and SD of 0.5 gives z = 3; with a current mean
        /// of 5.0 and SD of 0.4 the result is 6.2. An earlier SD of 0 gives Infinity or NaN from
        /// double division.
        /// </summary>
        public static double transformiereHbA1c(double wert, HbA1cNormalbereich bereichFrueher, HbA1cNormalbereich bereichHeute)
        {
            // Z Score = (Original Wert - Mittelwert) / Standardabweichung
            double zScore = (wert - bereichFrueher.mittelwert) / bereichFrueher.standardabweichung;
            return bereichHeute.standardabweichung * zScore + bereichHeute.mittelwert;
        }
        #endregion

    }
}
