/*
 * Holds one dated record of a patient's disability and care data: eight yes/no marks, a care
 * level, a disability degree, three yes/no care-service answers and the free-text counts that
 * belong to them. Each editable property stores its value and then calls
 * HinweisEigenschaftGeaendert with its own name. Selection values of the types Pflegegrad, JaNein
 * and GradBehinderung are serialized through paired "Srl" properties, which convert to and from a
 * stored value via AuswahlOption and holeOption. Setting a yes/no answer to any option whose key
 * is not 2 clears the fields that depend on it, and this clearing can cascade. The static methods
 * hand loading, existence checks, saving and date changes to DatenbehaelterUntersuchungsdaten,
 * typed with InklusionListe and Inklusion.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Revertierung;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Improvisationen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Inklusion;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Inklusion
    /// </summary>
    [DataContract(Name="vfpbasisuntersuchungsdaten",Namespace="")]
    [DatenVonPatientAttribute()]
    [KlassenListeAttribute(typeof(InklusionListe))]
    [Vektor("vktInklusion")]
    [Woerterbucheintrag("wbInklusion")]
    public class Inklusion:BasisUntersuchungsdatenPatient
    {
        #region Felder

        /// <summary>
        /// Backing fields for the eight mark flags. They start as false and have no dependencies on
        /// each other or on the other fields.
        /// </summary>
        private bool _merkzeichenH;
        private bool _merkzeichenB;
        private bool _merkzeichenG;
        private bool _merkzeichenaG;
        private bool _merkzeichenBl;
        private bool _merkzeichenTBl;
        private bool _merkzeichenRF;
        private bool _merkzeichenGl;
        /// <summary>
        /// Selection-typed backing fields stay null until they are assigned, either by the user or
        /// through the matching Srl property during deserialization.
        /// </summary>
        private Pflegegrad _pflegegrad;
        private JaNein _krankenpflegeHaeuslich;
        private JaNein _pflegedienstEinsaetze;
        /// <summary>
        /// Counts are kept as raw strings, not numbers. The setters for the special-observation and
        /// inclusion counts run them through the hours-per-day check, but this one is stored
        /// unchecked.
        /// </summary>
        private string _anzahlPflegedienstEinsaetze;
        private JaNein _krankenbeobachtungSpeziell;
        private string _anzahlKrankenbeobachtungenSpeziell;
        private JaNein _inklusionLeistungen;
        private string _anzahlInklusionLeistungen;
        private GradBehinderung _gradBehinderung;


        #endregion

        #region Eigenschaften

        /// <summary>
        /// Merkzeichen H
        /// </summary>
        [DataMember(Name="merk_h")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenHKurz","wbMerkzeichenH",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenH
        {
            get
            {
                return _merkzeichenH;
            }
            set
            {
                _merkzeichenH=value;
                // The property name is passed as a string literal, so renaming the property also
                // means changing this string, or listeners will hear about a name that no longer
                // exists.
                HinweisEigenschaftGeaendert("merkzeichenH");
            }
        }


        /// <summary>
        /// Merkzeichen B
        /// </summary>
        [DataMember(Name="merk_b")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenBKurz","wbMerkzeichenB",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenB
        {
            get
            {
                return _merkzeichenB;
            }
            set
            {
                _merkzeichenB=value;
                HinweisEigenschaftGeaendert("merkzeichenB");
            }
        }


        /// <summary>
        /// Merkzeichen G
        /// </summary>
        [DataMember(Name="merk_g")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenGKurz","wbMerkzeichenG",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenG
        {
            get
            {
                return _merkzeichenG;
            }
            set
            {
                _merkzeichenG=value;
                HinweisEigenschaftGeaendert("merkzeichenG");
            }
        }


        /// <summary>
        /// Merkzeichen aG
        /// </summary>
        [DataMember(Name="merk_ag")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenaGKurz","wbMerkzeichenaG",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenaG
        {
            get
            {
                return _merkzeichenaG;
            }
            set
            {
                _merkzeichenaG=value;
                HinweisEigenschaftGeaendert("merkzeichenaG");
            }
        }


        /// <summary>
        /// Merkzeichen Bl
        /// </summary>
        [DataMember(Name="merk_bl")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenBlKurz","wbMerkzeichenBl",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenBl
        {
            get
            {
                return _merkzeichenBl;
            }
            set
            {
                _merkzeichenBl=value;
                HinweisEigenschaftGeaendert("merkzeichenBl");
            }
        }


        /// <summary>
        /// Merkzeichen TBl
        /// </summary>
        [DataMember(Name="merk_tbl")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenTBlKurz","wbMerkzeichenTBl",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenTBl
        {
            get
            {
                return _merkzeichenTBl;
            }
            set
            {
                _merkzeichenTBl=value;
                HinweisEigenschaftGeaendert("merkzeichenTBl");
            }
        }


        /// <summary>
        /// Merkzeichen RF
        /// </summary>
        [DataMember(Name="merk_rf")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenRFKurz","wbMerkzeichenRF",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenRF
        {
            get
            {
                return _merkzeichenRF;
            }
            set
            {
                _merkzeichenRF=value;
                HinweisEigenschaftGeaendert("merkzeichenRF");
            }
        }


        /// <summary>
        /// Merkzeichen Gl
        /// </summary>
        [DataMember(Name="merk_gl")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMerkzeichenGlKurz","wbMerkzeichenGl",Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.merkzeichen)]
        public bool merkzeichenGl
        {
            get
            {
                return _merkzeichenGl;
            }
            set
            {
                _merkzeichenGl=value;
                HinweisEigenschaftGeaendert("merkzeichenGl");
            }
        }


        /// <summary>
        /// Pflegegrad Serialisierung
        /// </summary>
        [DataMember(Name="pflegegrad")]
        [Woerterbucheintrag("wbPflegegrad")]
        public string pflegegradSrl
        {
            get
            {
                // The serialized form is the option's stored value as returned by AuswahlOption,
                // not the option object itself.
                return Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(pflegegrad);
            }
            set
            {
                // The setter goes through the typed pflegegrad property rather than the field, so
                // a deserialized value also raises the change notification. The Srl property has
                // no notification of its own.
                pflegegrad=Pflegegrad.holeOption(value);
            }
        }
        /// <summary>
        /// Pflegegrad
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPflegegrad")]
        public Pflegegrad pflegegrad
        {
            get
            {
                return _pflegegrad;
            }
            set
            {
                _pflegegrad=value;
                HinweisEigenschaftGeaendert("pflegegrad");
            }
        }


        /// <summary>
        /// Krankenpflege häuslich Serialisierung
        /// </summary>
        [DataMember(Name="krankenpfl")]
        [Woerterbucheintrag("wbLeistungenKrankenpflegeHaeuslich")]
        public string krankenpflegeHaeuslichSrl
        {
            get
            {
                return Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(krankenpflegeHaeuslich);
            }
            set
            {
                krankenpflegeHaeuslich=JaNein.holeOption(value);
            }
        }
        /// <summary>
        /// Krankenpflege häuslich
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbLeistungenKrankenpflegeHaeuslich")]
        public JaNein krankenpflegeHaeuslich
        {
            get
            {
                return _krankenpflegeHaeuslich;
            }
            set
            {
                _krankenpflegeHaeuslich=value;
                HinweisEigenschaftGeaendert("krankenpflegeHaeuslich");
                // Any answer with an option key other than 2 makes the dependent answers
                // meaningless, so they are cleared. Key 2 leaves them as they are.
                if(Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(value)!=2)
                {
                    // The new answer is stored and announced before clearing starts, so listeners
                    // see it first and then the changes to the dependent fields.
                    felderLeerenHaeuslichePflege();
                }
            }
        }


        /// <summary>
        /// Pflegediensteinsätze Serialisierung
        /// </summary>
        [DataMember(Name="pfleg")]
        [Woerterbucheintrag("wbPflegediensteinsaetze")]
        public string pflegedienstEinsaetzeSrl
        {
            get
            {
                return Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(pflegedienstEinsaetze);
            }
            set
            {
                pflegedienstEinsaetze=JaNein.holeOption(value);
            }
        }
        /// <summary>
        /// Pflegediensteinsätze
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPflegediensteinsaetze")]
        public JaNein pflegedienstEinsaetze
        {
            get
            {
                return _pflegedienstEinsaetze;
            }
            set
            {
                _pflegedienstEinsaetze=value;
                HinweisEigenschaftGeaendert("pflegedienstEinsaetze");
                // The same key rule as for home nursing applies. Any key other than 2 empties the
                // count of service visits, while key 2 keeps it.
                if(Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(value)!=2)
                {
                    felderLeerenPflegediensteinsaetze();
                }
            }
        }


        /// <summary>
        /// Anzahl Pflegediensteinsätze
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPflegediensteinsaetzeAnzahl")]
        [DataMember(Name="pfleg_d")]
        public string anzahlPflegedienstEinsaetze
        {
            get
            {
                return _anzahlPflegedienstEinsaetze;
            }
            set
            {
                _anzahlPflegedienstEinsaetze=value;
                HinweisEigenschaftGeaendert("anzahlPflegedienstEinsaetze");
            }
        }


        /// <summary>
        /// Krankenbeobachtung speziell Serialisierung
        /// </summary>
        [Woerterbucheintrag("wbKrankenbeobachtungSpeziell")]
        [DataMember(Name="krankb")]
        public string krankenbeobachtungSpeziellSrl
        {
            get
            {
                return Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(krankenbeobachtungSpeziell);
            }
            set
            {
                krankenbeobachtungSpeziell=JaNein.holeOption(value);
            }
        }
        /// <summary>
        /// Krankenbeobachtung speziell
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbKrankenbeobachtungSpeziell")]
        public JaNein krankenbeobachtungSpeziell
        {
            get
            {
                return _krankenbeobachtungSpeziell;
            }
            set
            {
                _krankenbeobachtungSpeziell=value;
                HinweisEigenschaftGeaendert("krankenbeobachtungSpeziell");
                // With a key other than 2, the special-observation count is cleared through its
                // own setter, which means the hours check also runs for that null value.
                if(Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(value)!=2)
                {
                    felderLeerenKrankenbeobachtungen();
                }
            }
        }


        /// <summary>
        /// Anzahl Krankenbeobachtungen speziell
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbKrankenbeobachtungSpeziellAnzahl")]
        [DataMember(Name="krankb_d")]
        public string anzahlKrankenbeobachtungenSpeziell
        {
            get
            {
                return _anzahlKrankenbeobachtungenSpeziell;
            }
            set
            {
                // If the check fails, the old value is kept. For example, entering "25" gives 25 >
                // 24, so a warning is shown and the previous count stays in place.
                if(ValidiereAnzahlStundenProTag(value)==true)
                {
                    _anzahlKrankenbeobachtungenSpeziell = value;
                }
                // The notification is raised whether or not the value was stored. After a rejected
                // entry, readers of the property still get the previous count.
                HinweisEigenschaftGeaendert("anzahlKrankenbeobachtungenSpeziell");
            }
        }


        /// <summary>
        /// Inklusion Leistungen Serialisierung
        /// </summary>
        [DataMember(Name="leist")]
        [Woerterbucheintrag("wbInklusionLeistungen")]
        [AnmerkungenWoerterbucheintrag("wbInklusionLeistungenInfo")]
        public string inklusionLeistungenSrl
        {
            get
            {
                return Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(inklusionLeistungen);
            }
            set
            {
                inklusionLeistungen=JaNein.holeOption(value);
            }
        }
        /// <summary>
        /// Inklusion Leistungen
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbInklusionLeistungen")]
        [AnmerkungenWoerterbucheintrag("wbInklusionLeistungenInfo")]
        public JaNein inklusionLeistungen
        {
            get
            {
                return _inklusionLeistungen;
            }
            set
            {
                _inklusionLeistungen=value;
                HinweisEigenschaftGeaendert("inklusionLeistungen");
                if(Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(value)!=2)
                {
                    felderLeerenLeistungenInklusion();
                }
            }
        }


        /// <summary>
        /// Anzahl Inklusion Leistungen
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbInklusionLeistungenAnzahl")]
        [DataMember(Name="leist_d")]
        public string anzahlInklusionLeistungen
        {
            get
            {
                return _anzahlInklusionLeistungen;
            }
            set
            {
                // This uses the same 24-hour limit as the special-observation count: "8" is
                // stored, while "30" is rejected with a warning.
                if(ValidiereAnzahlStundenProTag(value)==true)
                {
                    _anzahlInklusionLeistungen=value;
                }
                HinweisEigenschaftGeaendert("anzahlInklusionLeistungen");
            }
        }


        /// <summary>
        /// Grad Behinderung Serialisierung
        /// </summary>
        [DataMember(Name="grad_behin")]
        [Woerterbucheintrag("wbBehinderungGrad")]
        public int gradBehinderungSrl
        {
            get
            {
                // The disability degree is serialized as a number rather than a string, using the
                // numeric stored value of the selected option.
                return Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(gradBehinderung);
            }
            set
            {
                // The incoming number is turned into text before the lookup because holeOption
                // takes a string. For example, 50 becomes "50" and then the matching
                // GradBehinderung option.
                gradBehinderung=GradBehinderung.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Grad Behinderung
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbBehinderungGrad")]
        public GradBehinderung gradBehinderung
        {
            get
            {
                return _gradBehinderung;
            }
            set
            {
                _gradBehinderung=value;
                HinweisEigenschaftGeaendert("gradBehinderung");
            }
        }


        /// <summary>
        /// Abhängig von Vorherigem
        /// </summary>
        [KopierenNichtErlaubt()]
        public override bool istVonVerlaufAbhaenging
        {
            get
            {
                // Because the result is constant, every instance reports that it depends on
                // earlier records, whatever data it holds.
                return(true);//Tabelle mit Datum als Teil des Primaerschluessels
            }
        }


        /// <summary>
        /// XML-Alias im Export
        /// </summary>
        [KopierenNichtErlaubt()]
        public override string xmlAlias
        {
            get
            {
                return(BEZEICHNUNGXMLALIAS);
            }
        }


        /// <summary>
        /// Tabellenbezeichnung
        /// </summary>
        [KopierenNichtErlaubt()]
        public override string bezeichnungTabelle
        {
            get
            {
                // Returns the static table name. It is loaded from the language strings once, when
                // the type is first initialized, so every instance shares it.
                return(_bezeichnungTabelle);
            }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Inklusion()
        {
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="untersdat">Untersuchungsdatum</param>
        public Inklusion(int patNum,DateTime untersdat)
        {
            // The patient number and the examination date are the pair that the static helpers use
            // to find a stored record (see istDatensatzVorhanden).
            patnummer=patNum;
            untersuchungsdatum=untersdat;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Runs when home nursing is set to an option key other than 2. It empties both
        /// sub-answers, whose own setters then apply their key check to null and may clear their
        /// counts as well.
        /// </summary>
        private void felderLeerenHaeuslichePflege()
        {
            // The assignments go through the properties rather than the fields, so each cleared
            // value raises its notification and triggers any nested clearing.
            pflegedienstEinsaetze=null;
            krankenbeobachtungSpeziell=null;
        }


        /// <summary>
        /// Empties the visit count through its property, so a change notification is raised. No
        /// hours check applies here.
        /// </summary>
        private void felderLeerenPflegediensteinsaetze()
        {
            anzahlPflegedienstEinsaetze=null;
        }


        /// <summary>
        /// Goes through the validating setter. Whether the null is actually stored depends on how
        /// the check handles null input.
        /// </summary>
        private void felderLeerenKrankenbeobachtungen()
        {
            anzahlKrankenbeobachtungenSpeziell=null;
        }


        /// <summary>
        /// As with the observations, the inclusion count is cleared through its validating setter
        /// rather than by writing the field directly.
        /// </summary>
        private void felderLeerenLeistungenInklusion()
        {
            anzahlInklusionLeistungen=null;
        }


        /// <summary>
        /// Checks a documented hours-per-day value against the 24-hour limit. The two count setters
        /// use the result to decide whether to store the new value.
        /// </summary>
        private bool ValidiereAnzahlStundenProTag(string wertDokumentiert)
        {
            // When validierungErlaubt is not true, the check is skipped and every value is
            // accepted, including ones above 24.
            if(validierungErlaubt==true)
            {
                // The string is parsed with the current culture. Under a German culture, for
                // example, "7,5" reads as 7.5, which passes, while "24,5" is rejected.
                if(QuaroVio.Allgemein.Funktionen.Umrechner.stringToDouble(wertDokumentiert,System.Globalization.CultureInfo.CurrentCulture)>24)
                {
                    // The warning text is looked up in the language files by key, so the message
                    // follows the active language.
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungMaximaleStundenProTag"));

                    // Returning false tells the calling setter to keep the previous value. The
                    // setter still raises its change notification afterwards.
                    return(false);
                }
            }

            // Only an upper limit is tested: 24, 0.5 and any value at or below 24 pass.
            return(true);
        }


        /// <summary>
        /// Setzt Standardwerte
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        #endregion

        #region Statische Methoden

        /// <summary>
        /// Lädt einen Datensatz
        /// </summary>
        /// <param name="stamm">Stammdaten Patient</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>Datensatz</returns>
        public static Inklusion ladeDatensatz(Stamm stamm,DateTime datum,Signatur signatur)
        {
            // Loading is handed to the shared generic loader, typed with the list and record
            // classes, using the patient master data, the examination date and the signature.
            return(DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<InklusionListe,Inklusion>(stamm,datum,signatur));
        }


        /// <summary>
        /// Gibt zurück, ob für den angegebenden Patienten und das Untersuchungsdatum bereits ein
        /// Datensatz vorhanden ist
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <returns>True=Datensatz vorhanden, False=Datensatz nicht vorhanden</returns>
        public static bool istDatensatzVorhanden(int patNum,DateTime datum)
        {
            // Patient number and date are enough for this check, and no instance is created.
            return(DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<InklusionListe,Inklusion>(patNum,datum));
        }


        /// <summary>
        /// Speichert einen Datensatz
        /// </summary>
        /// <param name="datensatz">Datensatz</param>
        public static void speichereDatensatz(Inklusion datensatz)
        {
            // Saving is handed to the shared container, typed with the same list and record pair
            // as the other static helpers.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<InklusionListe,Inklusion>(datensatz);
        }


        /// <summary>
        /// Ändert das Untersuchungsdatum eines Datensatzes
        /// </summary>
        /// <param name="datensatz">Datensatz</param>
        public static void aendereUntersuchungsdatum(Inklusion datensatz)
        {
            // The record passed in already carries the new examination date. The shared container
            // applies the change for this record type.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<InklusionListe,Inklusion>(datensatz);
        }

        #endregion

        #region Konstanten, Statische Felder

        /// <summary>
        /// Bezeichnung der Tabelle
        /// </summary>
        public static string _bezeichnungTabelle=SprachDateien.ladeZeichenKetten("tblInklusion");

        /// <summary>
        /// Prozedur Datenzugriff Laden
        /// </summary>
        public static string ProzedurDatenLaden="datenzugriff";

        #endregion
    }
}
