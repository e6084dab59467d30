/*
 * Holds one follow-up examination's lab values, free-text findings, order number,
 * metabolic-surgery date, psychological co-care flag, legacy fields and related lists, together
 * with its constructors and the input checks that use them. Nearly every setter stores its value
 * and then calls HinweisEigenschaftGeaendert. The gpt and thrombozyten setters also call
 * BerechneFib4ScoreUndSetzeWert first. The properties ending in Srl carry the DataMember names and
 * convert to and from typed properties, so serialized text always passes through the typed setters
 * and their validation. Most checks first read validierungErlaubt, which the parameterless
 * constructor and the five-argument constructor turn off, and return a passing result when it is
 * off.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Verlauf;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>Klasse der Langzeitbefunde (= Untersuchungsdaten eines DPV-Patienten)</summary>
    public partial class Verlauf : BasisUntersuchungsdatenPatient
    {
        /// <summary>GPT-Unters</summary>
        [DataMember(Name = "gpt")] 
        [Laborwert]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag(nameof(DatenLocal.wbGlutamatPyruvatTransaminase), artAnmerkungWoerterbuchErsetzung.keine,
            nameof(DatenLocal.wbGlutamatPyruvatTransaminaseAlaninAminotransferaseKurz))]
        [Woerterbucheintrag(nameof(DatenLocal.wbAlaninAminotransferase), nameof(DatenLocal.wbAlaninAminotransferaseKurz), artWoerterbuchErsetzung.rechtsLinks)] 
        public double gpt
        {
            get { return _gpt; }

            set
            {
                // The field is written before BerechneFib4ScoreUndSetzeWert runs, so the
                // recalculation sees the new GPT value; it runs on every assignment, including one
                // that repeats the current value.
                _gpt = value;
                BerechneFib4ScoreUndSetzeWert();

                // Raised only after the recalculation, so listeners reacting to the GPT change
                // already find the recalculated state in place.
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Fib4-Score</summary>
        public double Fib4Score 
        {
            // Unlike the lab values around it, this property has no DataMember attribute and no
            // attributes marking it as user-editable.
            get{ return _fib4Score; }

            set
            {
                _fib4Score = value;

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Thrombozyten-Unters</summary>
        [DataMember(Name = "thrombo")]
        [VomBenutzerAenderbar]
        [Laborwert]
        [Woerterbucheintrag(nameof(DatenLocal.wbThrombozyten))]
        public double thrombozyten 
        {
            get { return _thrombozyten; }

            set
            {
                // The same order as in gpt: store, recalculate, then notify, so a change to either
                // input value gives the recalculation the current pair.
                _thrombozyten = value;
                BerechneFib4ScoreUndSetzeWert();

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Antikörper ICA</summary>
        [DataMember(Name = "ak_ica")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag(nameof(DatenLocal.wbInselzellAntikoerper))] 
        [Woerterbucheintrag(nameof(DatenLocal.wbInselzellAntikoerperKurz))]
        public string immunologieICA 
        {
            // The antibody results from here on are kept as plain strings; the setters do no
            // parsing, trimming or range check, so null, empty and any text are stored as given.
            get { return _immunologieICA; }

            set
            {
                // Store then notify is the whole setter contract for each antibody field below.
                _immunologieICA = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Antikörper IAA</summary>
        [DataMember(Name = "ak_insulin")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag(nameof(DatenLocal.wbInsulinAntikoerper))]
        [Woerterbucheintrag(nameof(DatenLocal.wbIAA))]
        public string immunologieIAA 
        {
            get { return _immunologieIAA; }

            set
            {
                _immunologieIAA = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Antikörper NNR</summary>
        [DataMember(Name = "ak_nnr")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbNebennierenrindeAntikoerper))]
        public string immunologieNNR 
        {
            get { return _immunologieNNR; }

            set
            {
                _immunologieNNR = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Antikörper (Beleg+)</summary>
        [DataMember(Name = "ak_beleg")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbBelegzellenAntikoerper))]
        public string immunologieBelegzellen 
        {
            get { return _immunologieBelegzellen; }

            set
            {
                _immunologieBelegzellen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper Mikrosomen</summary>
        [DataMember(Name = "ak_sd_mak")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag(nameof(DatenLocal.wbThyreoperoxidaseKurz))]
        [Woerterbucheintrag(nameof(DatenLocal.wbAntikoerperMikrosomal), nameof(DatenLocal.wbAntikoerperMikrosomalTPOAKKurz), artWoerterbuchErsetzung.rechtsLinks)]
        public string immunologieTPO 
        {
            get { return _immunologieTPO; }

            set
            {
                _immunologieTPO = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper Thyroglobulin</summary>
        [DataMember(Name = "ak_sd_tak")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbThyreoglobulinAntikoerper), nameof(DatenLocal.wbThyreoglobulinAntikoerperKurz), artWoerterbuchErsetzung.rechtsLinks)]
        public string immunologieTAK 
        {
            get { return _immunologieTAK; }

            set
            {
                _immunologieTAK = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper TSH-Rezeptor</summary>
        [DataMember(Name = "ak_sd_tra")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbTSHRezeptorAntikoerper), nameof(DatenLocal.wbTSHRezeptorAntikoerperKurz), artWoerterbuchErsetzung.rechtsLinks)]
        public string immunologieTRAK 
        {
            get { return _immunologieTRAK; }

            set
            {
                _immunologieTRAK = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper Gliadin IgA</summary>
        [DataMember(Name = "ak_glia_a")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbGliaIgAAntikoerper))]
        public string immunologieIgA 
        {
            get { return _immunologieIgA; }

            set
            {
                _immunologieIgA = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper Gliadin IgG</summary>
        [DataMember(Name = "ak_glia_g")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbGliaIgGAntikoerper))]
        public string immunologieIgG 
        {
            get { return _immunologieIgG; }

            set
            {
                _immunologieIgG = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Antikörper Kuhmilch</summary>
        [DataMember(Name = "ak_kuhmilc")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbKuhmilchAntikoerper))]
        public string immunologieKuhmilch 
        {
            get { return _immunologieKuhmilch; }

            set
            {
                _immunologieKuhmilch = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Antikörper GAD</summary>
        [DataMember(Name = "ak_gad")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbGlutamatDecarboxylaseAntikoerper), nameof(DatenLocal.wbGlutamatDecarboxylaseAntikoerperKurz), artWoerterbuchErsetzung.rechtsLinks)]
        public string immunologieGAD 
        {
            get { return _immunologieGAD; }

            set
            {
                _immunologieGAD = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper IA2</summary>
        [DataMember(Name = "ak_ia2")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbTyrosinPhosphataseAntikoerper))]
        public string immunologieIA2 
        {
            get { return _immunologieIA2; }

            set
            {
                _immunologieIA2 = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Antikörper Zinktransporter 8</summary>
        [DataMember(Name = "ak_znt8")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag(nameof(DatenLocal.wbZinktransporter8AntikoerperLang))]
        [Woerterbucheintrag(nameof(DatenLocal.wbZinktransporter8Antikoerper))]
        public string immunologieZnT8 
        {
            get { return _immunologieZnT8; }

            set
            {
                _immunologieZnT8 = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper tTG IgA</summary>
        [DataMember(Name = "ak_ttga")]
        [Laborwert]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag(nameof(DatenLocal.wbGewebeTransglutaminaseAntikoerperIgA))]
        [Woerterbucheintrag(nameof(DatenLocal.wbGewebeTransglutaminaseAntikoerperIgAKurz))]
        public string immunologieTGAIgA 
        {
            get { return _immunologieTGAIgA; }

            set
            {
                _immunologieTGAIgA = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Anitkörper-Freitext</summary>
        [DataMember(Name = "ak_frei")]
        [Laborwert]
        [VomBenutzerAenderbar]
        public string immunologieFreiDefinierbar 
        {
            // This is the only antibody field without a Woerterbucheintrag or
            // AnmerkungenWoerterbucheintrag attribute.
            get { return _immunologieFreiDefinierbar; }

            set
            {
                _immunologieFreiDefinierbar = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Auftragsnummer</summary>
        [DataMember(Name = "nr_auftr")]
        [Woerterbucheintrag(nameof(DatenLocal.wbAuftragsnummerSingular))]
        public string AuftragsNummer
        {
            // TextAuftragsnummer is computed from this value: a number containing a comma, such as
            // "123,456", gets the plural label, otherwise the singular label, followed by ": " and
            // the number; an empty or null number gives an empty string.
            get { return _auftragsNummer; }

            set
            {
                _auftragsNummer = value;

                // Only null and "" hide the number; a whitespace-only string counts as present and
                // makes it visible.
                if (!string.IsNullOrEmpty(value))
                {
                    // Setting the visibility raises its own change notification before the one for
                    // the order number below.
                    SichtbarkeitAuftragsnummer = Visibility.Visible;
                }
                else
                {
                    SichtbarkeitAuftragsnummer = Visibility.Collapsed;
                }

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Eigenschaft für den Bindingspfad in der GUI</summary>
        [KopierenNichtErlaubt]
        public string TextAuftragsnummer =>
            !string.IsNullOrEmpty(AuftragsNummer)
            ? $"{SprachDateien.ladeZeichenKetten(AuftragsNummer.Contains(",") ? nameof(DatenLocal.wbAuftragsnummerPlural) : nameof(DatenLocal.wbAuftragsnummerSingular))}: {AuftragsNummer}"
            : string.Empty;

        /// <summary>Darstellung der Eigenschaft Auftragsnummer in der GUI</summary>
        public Visibility SichtbarkeitAuftragsnummer
        {
            // Starts as Collapsed through its field initialiser, which matches an object that has
            // no order number yet.
            get { return _sichtbarkeitAuftragsnummer; }

            set
            {
                _sichtbarkeitAuftragsnummer = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Weitere Befunde</summary>
        [DataMember(Name = "wbf_a2")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbBefundeWeitere))]
        [IstMemo]
        [ZeichenkettenKonvertierung]
        public string weitereBefunde
        {
            get { return _weitereBefunde; }

            set
            {
                // Memo text; the IstMemo and ZeichenkettenKonvertierung attributes describe how it
                // is handled elsewhere, the setter itself stores it unchanged.
                _weitereBefunde = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Bezeichnung akute Erkrankungen (KANN, NASOPH, OMED, SCARL, ASTM)</summary>
        [DataMember(Name = "akut_krank")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbErkrankungenAkutZusaetzlich))]
        [CsvUeberschrift("akutkrank", 1)]
        [ZeichenkettenKonvertierung]
        public string akuteErkrankungen
        {
            get { return _akuteErkrankungen; }

            set
            {
                // This string and the akuteDiagnosen dictionary are separate values; setting one
                // does not update the other.
                _akuteErkrankungen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>AKUTE ERKRANKUNG: Wertebereich:KANN, NASOPH, OMED, SCARL, ASTM</summary>
        public DictionaryDiagnosen akuteDiagnosen
        {
            // Has no DataMember attribute, unlike the akuteErkrankungen string that holds the same
            // kind of information.
            get { return _akuteDiagnosen; }

            set
            {
                _akuteDiagnosen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Kommentar</summary>
        [DataMember(Name = "kommentar")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbKommentarFuerBriefe))]
        [ZeichenkettenKonvertierung]
        public string kommentar 
        {
            get { return _kommentar; }

            set
            {
                // Unlike most setters in this class, no notification is raised here.
                _kommentar = value;
                //HinweisEigenschaftGeaendert() wird nicht ausgelöst für gleiche änderung, da sonst
                //eine zweite änderung benötigt wird, um den hinweis auszulösen.
            }
        }

        /// <summary>Datum der Metabolischen Chirurgie für die Serialisierung</summary>
        [DataMember(Name = "bariat_dat")]
        [Woerterbucheintrag(nameof(DatenLocal.wbChirurgieMetabolisch), nameof(DatenLocal.wbDatum), artWoerterbuchErsetzung.zusammenhaengen)]
        public string datumMetabolischeChirurgieSrl
        {
            // Converts the nullable date to its stored text with Umrechner.holeDatum, so the text
            // follows whatever the fuzzy date object currently holds.
            get { return Umrechner.holeDatum(datumMetabolischeChirurgie); }

            // Routes the parsed text through datumMetabolischeChirurgie, so loading this value
            // rebuilds the fuzzy date and passes it through date validation.
            set { datumMetabolischeChirurgie = Umrechner.setzeDatum(value); }
        }

        /// <summary>Felddatum der Metabolischen Chirurgie</summary>
        [Woerterbucheintrag(nameof(DatenLocal.wbChirurgieMetabolisch), nameof(DatenLocal.wbDatum), artWoerterbuchErsetzung.zusammenhaengen)]
        public DateTime? datumMetabolischeChirurgie { 
            // Reads the date back out of metabolischeChirurgieFuzzyDatum rather than from
            // _datumMetabolischeChirurgie, so a rejected assignment leaves the previous date
            // visible here.
            get { return Daten.Allgemein.BasisKlassen.FuzzyDatum.ladeDatum(metabolischeChirurgieFuzzyDatum); }

            set
            {
                // The backing field takes the new value even if the fuzzy date built below is
                // rejected.
                _datumMetabolischeChirurgie = value;
                // Pairs the new date with the precision currently held in the fuzzy date object;
                // assigning through the property applies validiereDatumPatientenbezogen.
                metabolischeChirurgieFuzzyDatum = new Daten.Allgemein.BasisKlassen.FuzzyDatum(datumMetabolischeChirurgieFuzzy, value);

                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Felddatumsgenauigkeit der Metabolischen Chirurgie</summary>
        [DataMember(Name = "bariatfuz")]
        [Woerterbucheintrag(nameof(DatenLocal.wbGenauigkeitDatumMetabolischeChirurgie))]
        public string datumMetabolischeChirurgieFuzzySrl
        {
            // Serializes the precision enum as its enum member text via
            // SprachDateien.ladeEnumMemberWert.
            get { return SprachDateien.ladeEnumMemberWert(datumMetabolischeChirurgieFuzzy); }

            // Parses the text back into the enum with FuzzyDatum.ladeArtFuzzy and then goes
            // through the typed setter.
            set { datumMetabolischeChirurgieFuzzy = Daten.Allgemein.BasisKlassen.FuzzyDatum.ladeArtFuzzy(value); }
        }

        /// <summary>Felddatumsgenauigkeit der Metabolischen Chirurgie</summary>
        [Woerterbucheintrag(nameof(DatenLocal.wbGenauigkeitDatumMetabolischeChirurgie))]
        public artFuzzyDatum datumMetabolischeChirurgieFuzzy {
            // Derived from the fuzzy date object, just like the date itself, so both always come
            // from the same stored object.
            get { return Daten.Allgemein.BasisKlassen.FuzzyDatum.ladeArtFuzzy(metabolischeChirurgieFuzzyDatum); }

            set
            {
                _datumMetabolischeChirurgieFuzzy = value;
                // Pairs the new precision with the current date. Because both the date setter and
                // this one rebuild the object from the other's current value, deserializing date
                // and precision in either order ends with one object holding both.
                metabolischeChirurgieFuzzyDatum = new Daten.Allgemein.BasisKlassen.FuzzyDatum(value, datumMetabolischeChirurgie);
            }
        }

        /// <summary>Felddatum der Metabolischen Chirurgie und die Genauigkeit, z.B. exaktes Datum, Monat, Jahr, Alter, nur Jahr bzw. nur Alter bekannt</summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbChirurgieMetabolisch), nameof(DatenLocal.wbDatum), artWoerterbuchErsetzung.zusammenhaengen)]
        public Daten.Allgemein.BasisKlassen.FuzzyDatum metabolischeChirurgieFuzzyDatum
        {
            get { return _metabolischeChirurgieFuzzyDatum; }

            set
            {
                // When validiereDatumPatientenbezogen rejects the value, the previous fuzzy date
                // is kept unchanged.
                if (validiereDatumPatientenbezogen(value))
                {
                    _metabolischeChirurgieFuzzyDatum = value; //Wert immer wegschreiben, da auch für "kein Datum" ein Eintrag in der Datenbank vorhanden sein muss.
                }

                // Raised whether or not the new value was accepted.
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Psychologische/Psychiatrische Mitbetreuung; Wertebereich:"ja, nein"</summary>
        [DataMember(Name = "mitbetr")]
        [Woerterbucheintrag(nameof(DatenLocal.wbPsychologischePsychiatrischeMitbetreuung))]
        public string psyMitbetreuungSrl
        {
            // Converts the JaNein option to its stored value through
            // AuswahlOption.holeAuswahlSpeicherWert.
            get { return AuswahlOption.holeAuswahlSpeicherWert(psyMitbetreuung); }

            // Maps the stored text back to a JaNein option with JaNein.holeOption.
            set { psyMitbetreuung = JaNein.holeOption(value); }
        }

        /// <summary>Psychologische/Psychiatrische Mitbetreuung; Wertebereich:"ja, nein"</summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(nameof(DatenLocal.wbPsychologischePsychiatrischeMitbetreuung))]
        public JaNein psyMitbetreuung
        {
            get { return _psyMitbetreuung; }

            set
            {
                _psyMitbetreuung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Dauer der Symptome in Tagen: VFC: ZAHL (1)</summary>
        [DataMember(Name = "sym_dau")]
        public int dauerSymptomeAlt 
        {
            get { return _dauerSymptomeAlt; }

            set
            {
                // Plain int with no range check; a newly created object holds 0 until a value is
                // assigned.
                _dauerSymptomeAlt = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>SPRITZSTELLEN: Wertebereich: BAUCH, ARM, BEIN, GESAESS</summary>
        [DataMember(Name = "spritz_unt")]
        public string spritzstellenAlt 
        {
            get { return _spritzstellenAlt; }

            set
            {
                // Stored without the change notification.
                _spritzstellenAlt = value;
                //HinweisEigenschaftGeaendert() wird nicht ausgelöst für gleiche änderung, da sonst
                //eine zweite änderung benötigt wird, um den hinweis auszulösen.
            }
        }

        /// <summary>TRUE: Der Verlauf ist eine Erstmanifestation</summary>
        [DataMember(Name = "manifest")]
        public bool istManifestation 
        {
            get { return _istManifestation; }

            set
            {
                // Store then notify, with no link to any other field.
                _istManifestation = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>Liste aller stationären Tage im Patientenkatalog</summary>
        public TerminListe lstTermine
        {
            get { return _lstTermine; }

            set
            {
                // This list is passed to validiereUntersuchungsdatum in validierung, so it should
                // be assigned before validation runs.
                _lstTermine = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>refernzwerte; hier nur als Platzhalter</summary>
        public ReferenzwertListe lstReferenzwerte
        {
            get { return _lstReferenzwerte; }

            // Assigning here raises no change notification.
            set { _lstReferenzwerte = value; }
        }

        /// <summary>Liste stationärer Tage
        /// für den Export im Webdeskit</summary>
        public StationaereTageListe lstStationaereTage
        {
            get { return _lstStationaereTage; }

            set
            {
                _lstStationaereTage = value;
                // The notification fires before dauerAufenthalt is updated.
                HinweisEigenschaftGeaendert();

                // A null list leaves dauerAufenthalt at its previous value instead of resetting
                // it.
                if (_lstStationaereTage != null)
                {
                    // The stay length equals the number of entries, so a list with 3 stationary
                    // days gives dauerAufenthalt 3.
                    dauerAufenthalt = _lstStationaereTage.Count;
                }
            }
        }

        /// <summary>
        /// Fixed true for this class; the KopierenNichtErlaubt attribute on these computed members
        /// marks them for exclusion from copying.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => true;

        /// <summary>
        /// Returns the constant BEZEICHNUNGXMLALIAS.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        /// <summary>
        /// Returns the _bezeichnungTabelle field.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        private Visibility _sichtbarkeitAuftragsnummer = Visibility.Collapsed;

        #region "Ereignisse"
        public event EigenschaftFuerLaboruntersuchungGeaendertHandler EigenschaftFuerLaboruntersuchungGeaendert;
        #endregion

        /// <summary>Standardkonstruktor ohne Validierung</summary>
        public Verlauf()
        {
            // With validierungErlaubt false, every check in this class that reads the flag passes
            // without testing the input.
            validierungErlaubt = false;
        }

        /// <summary>Konstruktor für Untersuchungsdatum sowie Art der Untersuchung als OP/PR</summary>
        public Verlauf(
            DateTime datum,
            artUntersuchung artUnters,
            Signatur signatur) : this(datum, datum, artUnters, artUnters, signatur)
        {

        }

        /// <summary>Konstruktor für Untersuchungsdatum sowie Art der Untersuchung als OP/PR</summary>
        /// <param name="patNum">Patientennummer</param>
        // Version 1.8.9
        public Verlauf(
            int patNum,
            DateTime datum,
            artUntersuchung artUnters,
            Signatur signatur) : this(patNum, datum, datum, artUnters, artUnters, signatur)
        {

        }

        /// <summary>Konstruktor für Untersuchungsdatum sowie Art der Untersuchung als OP/PR</summary>
        public Verlauf(
            DateTime datum,
            DateTime datumOrig,
            artUntersuchung artUnters,
            artUntersuchung artOrig,
            Signatur signatur)
        {
            // The date and kind are each set twice, as current and original values, so the
            // original pair can be kept when the current pair changes later.
            untersuchungsdatum = datum;
            datumOriginal = datumOrig;

            art = artUnters;
            artOriginal = artOrig;

            this.signatur = signatur;
            // This constructor turns validation off, like the parameterless one.
            validierungErlaubt = false;
        }

        /// <summary>Konstruktor für Untersuchungsdatum sowie Art der Untersuchung als OP/PR</summary>
        /// <param name="patNum">Patientennummer</param>
        // Version 1.8.9
        public Verlauf(
            int patNum,
            DateTime datum,
            DateTime datumOrig,
            artUntersuchung artUnters,
            artUntersuchung artOrig,
            Signatur signatur)
        {
            // This constructor does not assign validierungErlaubt, so the flag keeps the value it
            // has from its initialiser.
            patnummer = patNum;
            untersuchungsdatum = datum;
            datumOriginal = datumOrig;

            art = artUnters;
            artOriginal = artOrig;

            this.signatur = signatur;
        }

        #region "Validierungen"
        /// <summary>validiere das Entlassdatum:
        /// darf nicht über dem heutigen Tag liegen,
        /// der neue und der alten Wert muss sich unterscheiden,
        /// sowie beliebig einordnen zwischen Aufnahmedatum und dem letzen Termin,
        /// müssen kleiner als das heutige Datum sein, nicht 2x nacheinander den innerhalb des Termins gibt,
        /// nicht den selben Tag wie Aufnahmedatum haben darf</summary>
        /// <param name="entlassdatumBisher"></param>
        /// <param name="entlassdatumNeu"></param>
        /// <param name="aufnahmeDatum"></param>
        /// <param name="lstTermine"></param>
        public bool validiereEntlassdatumEingabe(
            DateTime? entlassdatumBisher,
            DateTime? entlassdatumNeu,
            DateTime? aufnahmeDatum,
            TerminListe lstTermine)
        {
            // With validation off, any discharge date is accepted.
            if (!validierungErlaubt) { return true; }
            //Abgleich der Entlassung mit aufnahmedatum
            if (!abgleichEntlassdatum(aufnahmeDatum, entlassdatumNeu)) { return false; }
            //Abgleich mit Termine
            if (!validiereEntlassdatum(entlassdatumBisher, entlassdatumNeu, aufnahmeDatum, lstTermine, strktStammdaten, true))
            {
                return false;
            }

            return true;
        }

        /// <summary>Prüft den Range eines Datums.
        /// Wird geprüft gegen ein bestimmtes Datum.
        /// Wird verwendet für ADT2-FHIR!</summary>
        /// <param name="datumPruefungNullable">Das Date zur Prüfung</param>
        /// <param name="anzahlTage">Anzahl der Maximalen Differenzier/Range in Tagen des Datums zur Prüfung</param>
        public bool istDatumInnerhalbRange(DateTime? datumPruefungNullable, int anzahlTage)
        {
            // A missing date fails without showing a message.
            if (!datumPruefungNullable.HasValue) { return false; }

            DateTime datumPruefung = Umrechner.datetimeNullableToDatetime(datumPruefungNullable);

            // TimeSpan.Days counts whole days and drops the remaining hours, and the range is
            // inclusive. With anzahlTage 3, differences from -3 to 3 pass, and a date 4 days
            // before or after untersuchungsdatum fails. The is int pattern always matches; it only
            // names the value.
            if ((datumPruefung - untersuchungsdatum).Days is int differenz &&
                (differenz > anzahlTage || differenz < (anzahlTage * -1))
                )
            {
                // Shows a stop message naming the allowed day count, the tested date and the
                // examination date, both as short dates.
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungStop.meldung(
                    QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                        nameof(DatenLocal.wbMeldungDatumEntfernungAufnahme), 
                        anzahlTage, 
                        datumPruefung.ToShortDateString(), 
                        untersuchungsdatum.ToShortDateString()));

                return false;
            }

            return true;
        }

        /// <summary>prüft eine einstellige Zahl mit Regex</summary>
        /// <param name="wert">Zahl zum checken ob als Hypoglykämien erlaubt</param>
        private bool pruefeHypoglykaemienLeicht(string wert)
        {
            // With validation off, any text is accepted.
            if (!validierungErlaubt) { return true; }

            // The pattern accepts up to three plus signs, up to three minus signs, up to three
            // digits (including ""), or one or two digits with a single dot or comma and one
            // decimal digit. For example "", "++", "999", "4,5" and "12.3" pass, while "1000",
            // "+-" and "1.25" fail.
            if (!RegulaereAusdruecke.PruefeRegulaerenAusdruck(wert, @"^[+]{0,3}$|^[-]{0,3}$|^[0-9]{0,3}$|^[0-9]{1,2}[.,]{1}[0-9]{1}$"))
            {
                return false;
            }
            return true;
        }

        /// <summary>Frage zu schweren Hypoglykämien,
        /// weil der Wert größer zehn ist!</summary>
        /// <param name="wert">Zahl der Hypoglykämien</param>
        private bool pruefeHypoglykaemienSchwer(string wert)
        {
            if (!validierungErlaubt) { return true; }

            // Fails only on an explicit No. A count below 10 yields MessageBoxResult.None, which
            // counts as valid, so "12" asks the user and "9" passes silently.
            return erstelleMeldungAnzahlHypoglykaemien(
                wert,
                nameof(DatenLocal.wbHypoglykaemienSchwer),
                nameof(DatenLocal.wbHypoglykaemienSchwerAnzahl)).Equals(MessageBoxResult.No) ?
                false : true;
        }

        /// <summary>Frage zu schwere-Koma-Hypoglykämien,
        /// weil der Wert größer zehn ist!
        /// Weil die Schwere Hypogylkämien nicht kleiner als diese sein können</summary>
        /// <param name="wert">Zahl der Hypoglykämien</param>
        private bool pruefeHypoglykaemienKoma(string wert)
        {
            if (!validierungErlaubt) { return true; }

            // Starts false, so a failed comparison makes the method return false without asking
            // the user.
            bool istFrageSchweHypoglykaemien = false;

            // validierungVergleich compares the coma count with the severe count
            // (anzahlHypoglykaemienSchwer); both are converted with Umrechner.stringToInt, and the
            // message names both kinds.
            if (validierungVergleich(
                Umrechner.stringToInt(wert),
                Umrechner.stringToInt(anzahlHypoglykaemienSchwer),
                nameof(DatenLocal.wbMeldungWarnungVergleichAnzahlFalsch),
                new string[] {
                    SprachDateien.ladeZeichenKetten(nameof(DatenLocal.wbHypoglykaemienKoma)),
                    SprachDateien.ladeZeichenKetten(nameof(DatenLocal.wbHypoglykaemienSchwer)) }))
            {
                // Only after the comparison passes is the user asked, and that happens only for
                // counts of 10 or more; any answer other than No is accepted.
                istFrageSchweHypoglykaemien = erstelleMeldungAnzahlHypoglykaemien(
                wert,
                nameof(DatenLocal.wbHypoglykaemienSchwerKoma),
                nameof(DatenLocal.wbHypoglykaemienSchwerKomaAnzahl)).Equals(MessageBoxResult.No) ?
                false : true;
            }

            return istFrageSchweHypoglykaemien;
        }

        /// <summary>Erstellt die Frage und die Einstellungen zu den 
        /// schweren Hypoglykämien und der Schweren-komatösen Hypoglykämien.
        /// Der Wert darf da nicht größer als zehn sein!</summary>
        /// <param name="anzahl">Anzahl als string</param>
        /// <param name="artHypoglykamien">Wörterbucheintrag der Art der Hypoglykämien</param>
        /// <param name="ueberschriftMeldung">überschrift der abzufragenden Meldung</param>
        private MessageBoxResult erstelleMeldungAnzahlHypoglykaemien(string anzahl, string artHypoglykamien, string ueberschriftMeldung)
        {
            MessageBoxResult antwort = MessageBoxResult.None;

            // The threshold is inclusive: "10" triggers the question, "9" returns None.
            if (Umrechner.stringToInt(anzahl) >= 10)
            {
                // The question text takes gender-dependent phrases from
                // strktStammdaten.geschlechtFaul, the count and the localized kind of
                // hypoglycaemia; the title comes from ueberschriftMeldung.
                antwort = QuaroVio.Allgemein.Funktionen.Meldungen.MeldungFrage.meldungFrage(
                    QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigungErsetzeUeberfluessigeLeerzeichen(
                        nameof(DatenLocal.wbMeldungNachfrageAnzahl),
                        strktStammdaten.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientMinuskel(),
                        anzahl,
                        SprachDateien.ladeZeichenKetten(artHypoglykamien),
                        strktStammdaten.geschlechtFaul.holeZeichenketteGeschlechtSozialabhaengigPatient(
                            nameof(DatenLocal.wbMeldungNachfrageAnzahlHatte),
                            nameof(DatenLocal.wbMeldungNachfrageAnzahlGabes))),
                    SprachDateien.ladeZeichenKetten(ueberschriftMeldung));
            }

            return antwort;
        }

        /// <summary>
        /// Declared with new, so it hides the base method: a call through a base-class reference
        /// runs the base version, not this one.
        /// </summary>
        public new bool validierung()
        {
            bool inputIstGueltig = true;
            // Required fields are checked first, and the examination date is checked only when
            // they pass.
            if (!validierungPflichtfelder(true)) { return false; }
            // Checks untersuchungsdatum against lstTermine and the master data, passing false as
            // the last argument.
            if (!validiereUntersuchungsdatum(untersuchungsdatum, lstTermine, strktStammdaten, false)) { return false; }

            return inputIstGueltig;
        }
        #endregion

        /// <summary>Warnung wenn Gewichts-SDS weniger als -5SDS oder mehr als 5SDS</summary>
        private void ueberpruefeGewicht(double wert, string sdsWert)
        {
            // With validation off, or when wert is 0, no warning is shown.
            if (!validierungErlaubt) { return; }

            if (wert == 0) { return; }
            // A failed parse leaves sds at 0, which lies inside the range, so empty or unparseable
            // SDS text never warns; the parse uses the current culture.
            double.TryParse(sdsWert, out double sds);

            // The bounds are exclusive: exactly -5 or 5 pass silently, while 5.1 or -5.2 warn.
            if (sds < -5 || sds > 5)
            {

                // The warning is built from the gender article, the age rounded to whole years,
                // the full name and the weight, with the localized warning title.
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(
                    QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                        nameof(DatenLocal.wbMeldungGewicht),
                            strktStammdaten.geschlechtFaul.holeArtikelGeschlecht(),
                            Math.Round(alter, 0).ToString(),
                            vorname + " " + nachname,
                            wert.ToString()),
                        SprachDateien.ladeZeichenKetten(nameof(DatenLocal.wbWarnung))
                );
            }
        }
    }
}
