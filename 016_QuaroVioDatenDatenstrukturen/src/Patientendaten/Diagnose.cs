/*
 * Holds one patient diagnosis: its ICD code, description, begin and end dates with a precision,
 * documentation date, status and side. Each stored field has a string "Srl" property for the
 * DataContract XML, which converts to and from the typed property; the date ones route through the
 * FuzzyDatum properties and their validation. Begin and end live only in the two FuzzyDatum
 * fields: setting a date or a precision builds a new FuzzyDatum from the new part and the current
 * other part, and the FuzzyDatum setter keeps it only if both date checks pass. Static methods
 * load a patient's diagnoses into a dictionary keyed by ICD code and save or delete them through
 * DatenbehaelterDBF. erstelleTextArztbrief turns one diagnosis into a single text line.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Konstanten;
using artFuzzyDatum = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artFuzzyDatum;
using Zeichenketten = QuaroVio.Allgemein.Funktionen.Zeichenketten;

#endregion

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(ListeDiagnosen))]
    [Woerterbucheintrag("wbDiagnosen")]
    public class Diagnose : BasisUntersuchungsdatenPatient
    {
        #region propertysBindingAndXmlDataSerialize

        /// <summary>
        /// The loader uses this code as the dictionary key, and IstDiabetesDiagnose matches on it.
        /// Unlike icdBeschriftung, setting it raises no change notice.
        /// </summary>
        [DataMember(Name = "icdcode")]
        [Woerterbucheintrag("wbDiagnose")]
        public String icdCode
        {
            get { return _icdCode; }
            set { _icdCode = value; }
        }

        [DataMember(Name = "icdbeschr")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBeschreibung")]
        public String icdBeschriftung
        {
            get { return _icdBeschriftung; }
            set
            {
                _icdBeschriftung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// The getter reads the date back out of beginnDiagnose, not out of _beginnDiagnoseDatum.
        /// If the new FuzzyDatum fails validation, the getter keeps returning the old date, even
        /// though the change notice has already been raised.
        /// </summary>
        public DateTime? beginnDiagnoseDatum
        {
            get { return FuzzyDatum.ladeDatum(beginnDiagnose); }
            set
            {
                _beginnDiagnoseDatum = value;
                HinweisEigenschaftGeaendert();
                // The precision comes from the current beginnDiagnose, so changing only the date
                // keeps the precision it already had.
                beginnDiagnose = new FuzzyDatum(beginnDiagnoseFuzzy, value);
            }
        }

        /// <summary>
        /// Reading formats the date with Umrechner.holeDatum. Writing parses with
        /// Umrechner.setzeDatum and goes through beginnDiagnoseDatum, so values read from XML pass
        /// the same validation as user input.
        /// </summary>
        [DataMember(Name = "b_diag")]
        [IstDatum]
        [Woerterbucheintrag("wbDiagnoseBeginn")]
        public String beginnDiagnoseSrl
        {
            get { return Umrechner.holeDatum(beginnDiagnoseDatum); }
            set { beginnDiagnoseDatum = Umrechner.setzeDatum(value); }
        }

        [DataMember(Name = "b_diag_f")]
        [Woerterbucheintrag("wbGenauigkeitAngabeDiagnoseBeginn")]
        public String beginnDiagnoseFuzzySrl
        {
            // The precision is serialized as the enum member's stored value and parsed back by
            // FuzzyDatum.ladeArtFuzzy.
            get { return SprachDateien.ladeEnumMemberWert(beginnDiagnoseFuzzy); }
            set { beginnDiagnoseFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }

        /// <summary>
        /// Mirrors beginnDiagnoseDatum: the getter reads from beginnDiagnose, and the setter keeps
        /// the current date but swaps in the new precision. _beginnDiagnoseFuzzy is only written.
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeDiagnoseBeginn")]
        public artFuzzyDatum beginnDiagnoseFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(beginnDiagnose); }
            set
            {
                _beginnDiagnoseFuzzy = value;
                beginnDiagnose = new FuzzyDatum(value, beginnDiagnoseDatum);
            }
        }

        /// <summary>
        /// All begin-date changes end here. A value is kept only if the patient-related check
        /// passes and it does not come after the current endeDiagnose. A rejected value is dropped
        /// without an exception.
        /// </summary>
        [VomBenutzerAenderbar]
        public FuzzyDatum beginnDiagnose
        {
            get { return _beginnDiagnose; }
            set
            {
                if (validiereDatumPatientenbezogen(value))
                    if (validiereDatumDiagnose(value, endeDiagnose))
                    {
                        _beginnDiagnose = value;
                        HinweisEigenschaftGeaendert();
                    }
            }
        }

        /// <summary>
        /// Mirror of beginnDiagnoseDatum for the end date; the same read-back behaviour on
        /// rejection applies.
        /// </summary>
        public DateTime? endeDiagnoseDatum
        {
            get { return FuzzyDatum.ladeDatum(endeDiagnose); }
            set
            {
                _endeDiagnoseDatum = value;
                HinweisEigenschaftGeaendert();
                endeDiagnose = new FuzzyDatum(endeDiagnoseFuzzy, value);
            }
        }

        /// <summary>
        /// Serialized end date; writing routes through endeDiagnoseDatum and therefore through
        /// validation.
        /// </summary>
        [DataMember(Name = "e_diag")]
        [IstDatum]
        [Woerterbucheintrag("wbDiagnoseEnde")]
        public String endeDiagnoseSrl
        {
            get { return Umrechner.holeDatum(endeDiagnoseDatum); }
            set { endeDiagnoseDatum = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Serialized end precision; parsed back through FuzzyDatum.ladeArtFuzzy.
        /// </summary>
        [DataMember(Name = "e_diag_f")]
        [Woerterbucheintrag("wbGenauigkeitAngabeDiagnoseEnde")]
        public String endeDiagnoseFuzzySrl
        {
            get { return SprachDateien.ladeEnumMemberWert(endeDiagnoseFuzzy); }
            set { endeDiagnoseFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }

        /// <summary>
        /// Keeps the current end date and swaps in the new precision via the endeDiagnose setter.
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeDiagnoseEnde")]
        public artFuzzyDatum endeDiagnoseFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(endeDiagnose); }
            set
            {
                _endeDiagnoseFuzzy = value;
                endeDiagnose = new FuzzyDatum(value, endeDiagnoseDatum);
            }
        }

        /// <summary>
        /// Same two checks as beginnDiagnose, here with the new value as the end and the current
        /// beginnDiagnose as the begin.
        /// </summary>
        [VomBenutzerAenderbar]
        public FuzzyDatum endeDiagnose
        {
            get { return _endeDiagnose; }
            set
            {
                if (validiereDatumPatientenbezogen(value))
                    if (validiereDatumDiagnose(beginnDiagnose, value))
                    {
                        _endeDiagnose = value;
                        HinweisEigenschaftGeaendert();
                    }
            }
        }

        /// <summary>
        /// Plain stored value; it is not validated and raises no change notice.
        /// </summary>
        [DataMember(Name = "d_diag")]
        [Woerterbucheintrag("wbDokumentationDatum")]
        public DateTime datumDokumentation
        {
            get { return _datumDokumentation; }
            set { _datumDokumentation = value; }
        }

        /// <summary>
        /// Serialized as the option's stored value; StatusDiagnose.holeOption turns the string back
        /// into the option object.
        /// </summary>
        [DataMember(Name = "d_status")]
        [Woerterbucheintrag("wbStatus")]
        public String statusDiagnoseSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(statusDiagnose); }
            set { statusDiagnose = StatusDiagnose.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStatus")]
        public StatusDiagnose statusDiagnose
        {
            get { return _statusDiagnose; }
            set { _statusDiagnose = value; }
        }

        /// <summary>
        /// Same string round trip as the status, using the Ausrichtung options.
        /// </summary>
        [DataMember(Name = "d_seite")]
        [Woerterbucheintrag("wbLokalisation")]
        public String seiteDiagnoseSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(seiteDiagnose); }
            set { seiteDiagnose = Ausrichtung.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        public Ausrichtung seiteDiagnose
        {
            get { return _seiteDiagnose; }
            set { _seiteDiagnose = value; }
        }

        /// <summary>
        /// The label depends only on untersuchungsdatum: DateTime.MinValue selects the
        /// "wbDauerDiagnose" text and any other date selects "wbDiagnoseAkut". The single-argument
        /// speichereDatensatz stores entries with MinValue.
        /// </summary>
        [KopierenNichtErlaubt]
        public String typDiagnose => SprachDateien.ladeZeichenKetten(
            untersuchungsdatum == DateTime.MinValue ? "wbDauerDiagnose" : "wbDiagnoseAkut");

        /// <summary>
        /// Fixed value; marked so it is not copied with the other data.
        /// </summary>
        [KopierenNichtErlaubt]
        public override Boolean istVonVerlaufAbhaenging => false;

        /// <summary>
        /// Returns an empty alias; saving and deleting use BEZEICHNUNGXMLALIAS instead.
        /// </summary>
        [KopierenNichtErlaubt]
        public override String xmlAlias => String.Empty;

        /// <summary>
        /// Returns an empty name; the static _bezeichnungTabelle holds the table name used for
        /// saving.
        /// </summary>
        [KopierenNichtErlaubt]
        public override String bezeichnungTabelle => String.Empty;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Leaves validierungErlaubt as the base class sets it; the loader switches it on after
        /// loading.
        /// </summary>
        public Diagnose()
        {
        }

        /// <summary>
        ///     Konstruktor zum Erstellen einer Diagnose
        /// </summary>
        public Diagnose(
            String codeIcd,
            String beschriftungIcd,
            Stamm stammdaten,
            Signatur signatur)
        {
            // These assignments go through the setters, but none of them touches the dates, so
            // validation is not involved here.
            icdCode = codeIcd;
            icdBeschriftung = beschriftungIcd;
            nachname = stammdaten.nachname;
            vorname = stammdaten.vorname;
            patnummer = stammdaten.patnummer;
            this.signatur = signatur;
            // Each diagnosis gets its own structure built from the Stamm.
            strktStammdaten = stammdaten.erstelleStrukturStammdaten();
            // Enabled last, so date changes made after construction are validated.
            validierungErlaubt = true;
        }

        #endregion

        #region Felder

        private String _icdCode;
        private String _icdBeschriftung;
        private DateTime? _beginnDiagnoseDatum;
        private artFuzzyDatum _beginnDiagnoseFuzzy;
        private DateTime? _endeDiagnoseDatum;
        private artFuzzyDatum _endeDiagnoseFuzzy;
        private DateTime _datumDokumentation;
        private StatusDiagnose _statusDiagnose;
        private Ausrichtung _seiteDiagnose;
        /// <summary>
        /// Both FuzzyDatum fields start as empty instances so the getters and erstelleTextArztbrief
        /// can read fuzzyArt without a null check.
        /// </summary>
        private FuzzyDatum _beginnDiagnose = new FuzzyDatum();
        private FuzzyDatum _endeDiagnose = new FuzzyDatum();

        #endregion

        #region Methoden

        /// <summary>
        /// Builds "Beschriftung (Code[, Status]Zeitraum)". Example: begin given and end not
        /// specified selects erstelleZeitraumVon, so the "wbSeit" text and the begin date are
        /// appended. With neither date given, the result is just "Beschriftung (Code)".
        /// </summary>
        public String erstelleTextArztbrief()
        {
            var aktuelleBeschreibung = new StringBuilder();
            aktuelleBeschreibung.Append(icdBeschriftung);
            aktuelleBeschreibung.Append(" (" + icdCode);
            // Status is optional; without it, the description and code are all that go into the
            // parentheses.
            if (statusDiagnose != null)
                aktuelleBeschreibung.Append(", " + statusDiagnose.bezeichnungLang);
            // Default when both dates are nichtAngegeben. The three conditions below are mutually
            // exclusive, so at most one replaces it.
            erstelleBeschriftungZeitraumHandler handlerErstelleText = (x, y) => "";
            if (beginnDiagnose.fuzzyArt != artFuzzyDatum.nichtAngegeben
                && endeDiagnose.fuzzyArt != artFuzzyDatum.nichtAngegeben)
                handlerErstelleText = erstelleZeitraum;
            if (beginnDiagnose.fuzzyArt != artFuzzyDatum.nichtAngegeben
                && endeDiagnose.fuzzyArt == artFuzzyDatum.nichtAngegeben)
                handlerErstelleText = erstelleZeitraumVon;
            if (beginnDiagnose.fuzzyArt == artFuzzyDatum.nichtAngegeben
                && endeDiagnose.fuzzyArt != artFuzzyDatum.nichtAngegeben)
                handlerErstelleText = erstelleZeitraumBis;

            aktuelleBeschreibung.Append(handlerErstelleText(beginnDiagnose, endeDiagnose));
            aktuelleBeschreibung.Append(")");
            return aktuelleBeschreibung.ToString();
        }

        #endregion

        #region Validierungsmethoden

        /// <summary>
        /// Returns true without comparing while validation is off. Otherwise
        /// FuzzyDatum.vergleicheDatum compares the dates, using the message key and the localized
        /// begin and end labels, and false makes the calling setter drop the value.
        /// </summary>
        private Boolean validiereDatumDiagnose(FuzzyDatum datumBeginn, FuzzyDatum datumEnde)
        {
            if (validierungErlaubt == false) return true;
            if (!FuzzyDatum.vergleicheDatum(
                    datumBeginn,
                    datumEnde,
                    "wbMeldungDatumNachDatum",
                    SprachDateien.ladeZeichenKetten("wbDiagnoseBeginn"),
                    SprachDateien.ladeZeichenKetten("wbDiagnoseEnde"))
               ) return false;
            return true;
        }

        #endregion

        #region WerteErstellenBeschriftung

        private delegate String erstelleBeschriftungZeitraumHandler(FuzzyDatum datum1, FuzzyDatum datum2);

        private String erstelleZeitraum(FuzzyDatum von, FuzzyDatum bis) =>
            Zeichenketten.ZeichenkettenErsetzung.verbindeZeichenketten(
                " ",
                ",",
                SprachDateien.ladeZeichenKetten("wbVon"),
                von.textAusgabe,
                SprachDateien.ladeZeichenKetten("wbBis"),
                bis.textAusgabe);

        private String erstelleZeitraumVon(FuzzyDatum von, FuzzyDatum bis) =>
            Zeichenketten.ZeichenkettenErsetzung.verbindeZeichenketten(
                " ",
                ",",
                SprachDateien.ladeZeichenKetten("wbSeit"),
                von.textAusgabe);

        private String erstelleZeitraumBis(FuzzyDatum von, FuzzyDatum bis) =>
            Zeichenketten.ZeichenkettenErsetzung.verbindeZeichenketten(
                " ",
                ",",
                SprachDateien.ladeZeichenKetten("wbBis"),
                bis.textAusgabe);

        #endregion

        /// <summary>
        ///     Methode zum Prüfen der Diabetes.
        /// </summary>
        /// <returns>
        ///     Ist true wenn der Diagnosecode als Diabetes erkannt wurde
        /// </returns>
        public Boolean IstDiabetesDiagnose()
        {
            // A blank code is never a diabetes diagnosis.
            if (String.IsNullOrWhiteSpace(icdCode))
                return false;
            // The code is cut at the first "." by HoleTextBisZeichenOderLeer, and the method
            // returns true if any list entry starts with that piece. The entry is the one tested,
            // so a short code like "A1" also matches an entry "A12".
            if (Sonstige.LISTEDIABTESTYPENICDCODE.Any(
                x => x.StartsWith(icdCode.HoleTextBisZeichenOderLeer(".")))) return true;
            return false;
        }


        #region overrideMethoden

        /// <summary>
        ///     Methode zum Setzen der Standardwerte. Ist überschrieben und setzt für Diagnosen keine Standardwerte.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        #endregion

        #region DatenLadenMethodenXmlVertrag

        /// <summary>
        /// Resolved once, when the type is first used, from the language files; save and delete
        /// both use it as the table name.
        /// </summary>
        public static String _bezeichnungTabelle =
            SprachDateien.ladeZeichenKetten("tblDiagnosen");

        public static String ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        ///     Methode zum Laden der Diagnosen zu einem vorgegebenem Stamm. Vorgabe des Pfades möglich.
        /// </summary>
        /// <param name="stamm">
        ///     Stamm in der Klasse Stamm
        /// </param>
        /// <param name="pfad">
        ///     String: Optionaler Pfad
        /// </param>
        /// <returns>
        ///     DictionaryDiagnose
        /// </returns>
        public static DictionaryDiagnosen ladeDiagnosen(Stamm stamm, String pfad = "")
        {
            // DateTime.MinValue is used as the examination date, the same value that typDiagnose
            // treats as "wbDauerDiagnose".
            return ladeDiagnosen(stamm, DateTime.MinValue, pfad);
        }

        /// <summary>
        ///     Methode zum Laden der Diagnosen zu einem vorgegebenem Stamm und Untersuchungsdatum. Vorgabe des Pfades möglich.
        /// </summary>
        /// <param name="stamm">
        ///     Stamm in der Klasse Stamm
        /// </param>
        /// <param name="datum">
        ///     Untersuchungsdatum
        /// </param>
        /// <param name="pfad">
        ///     String: Optionaler Pfad
        /// </param>
        /// <returns>
        ///     DictionaryDiagnose
        /// </returns>
        public static DictionaryDiagnosen ladeDiagnosen(Stamm stamm, DateTime datum, String pfad = "")
        {
            // Loads by the Stamm's patnummer, then gives every loaded entry a fresh structure
            // built from this Stamm.
            var dictDiagnosen = ladeDiagnosen(stamm.patnummer, datum, pfad);
            // The keys are copied to a list before the loop; only the values are changed.
            var arrayKeys = dictDiagnosen.Keys.ToList();
            foreach (var key in arrayKeys)
                dictDiagnosen[key].strktStammdaten = stamm.erstelleStrukturStammdaten();
            return dictDiagnosen;
        }

        /// <summary>
        ///     Methode zum Laden der Diagnosen zu einem vorgegebenem Stamm und Untersuchungsdatum über die neue Patientennummer.
        /// </summary>
        /// <param name="stamm">
        ///     Stamm in der Klasse Stamm
        /// </param>
        /// <param name="datum">
        ///     Untersuchungsdatum
        /// </param>
        /// <param name="pfad">
        ///     String: Pfad
        /// </param>
        /// <returns>
        ///     DictionaryDiagnose
        /// </returns>
        public static DictionaryDiagnosen ladeDiagnosenImportdaten(Stamm stamm, DateTime datum, String pfad)
        {
            // Same as ladeDiagnosen, but it looks the records up by neuePatientennummer, and the
            // path must be given.
            var dictDiagnosen = ladeDiagnosen(
                stamm.neuePatientennummer,
                datum,
                pfad);
            var arrayKeys = dictDiagnosen.Keys.ToList();
            foreach (var key in arrayKeys)
                dictDiagnosen[key].strktStammdaten = stamm.erstelleStrukturStammdaten();
            return dictDiagnosen;
        }

        /// <summary>
        /// Shared loader. Each record is marked as loaded, present in the database and open to
        /// validation. Entries are stored by icdCode, so a later record with the same code replaces
        /// an earlier one.
        /// </summary>
        private static DictionaryDiagnosen ladeDiagnosen(int patNummer, DateTime datum, String pfad = "")
        {
            var listeDiagnosen =
                DatenbehaelterUntersuchungsdaten
                    .ladeDatensatzListe<ListeDiagnosen, Diagnose>(patNummer, datum, "", pfad, "");
            var dictDiagnosen = new DictionaryDiagnosen();
            listeDiagnosen
                .ForEach(x =>
                {
                    x.validierungErlaubt = true;
                    x.datenGeladen = true;
                    x.datenInDatenbank = true;
                    dictDiagnosen[x.icdCode] = x;
                });
            return dictDiagnosen;
        }

        /// <summary>
        /// Saves with DateTime.MinValue as the examination date and deletes marked entries first.
        /// </summary>
        public static void speichereDatensatz(DictionaryDiagnosen datensatz) =>
            speichereDatensatz(datensatz, DateTime.MinValue, true);

        public static void speichereDatensatz(DictionaryDiagnosen datensatz,
            DateTime datumUntersuchung,
            Boolean diagnosenVorherLoeschen = true)
        {
            // A null dictionary saves nothing.
            if (datensatz == null) return;
            // On an empty dictionary, FirstOrDefault returns a default pair with a null key, so
            // nothing is saved.
            if (datensatz.FirstOrDefault().Key != null)
            {
                // Every entry, including those marked as deleted, gets the given examination date
                // before it is deleted or saved.
                datensatz.Keys.ToList()
                    .ForEach(x => { datensatz[x].untersuchungsdatum = datumUntersuchung; });
                // Marked entries are deleted only when diagnosenVorherLoeschen is true. Either way
                // they are left out of the list that is saved.
                if (diagnosenVorherLoeschen)
                    loescheDiagnosen(datensatz.Values.Where(x => x.alsGeloeschtMarkiert).ToList());
                // Saving uses the XML alias, the table name and the "speicherediagnosen" function.
                var einzuTragendenDatensatz =
                    new DatenbehaelterDBF<ListeDiagnosen, Diagnose>
                    {
                        xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                        tabelle = _bezeichnungTabelle,
                        vfpFunktion = "speicherediagnosen"
                    };
                // Only entries that are not marked as deleted are passed on for saving.
                var listeZuSpeichern = new ListeDiagnosen();
                listeZuSpeichern.AddRange(
                    datensatz.Values.Where(
                        x => x.alsGeloeschtMarkiert == false));
                einzuTragendenDatensatz.speichereDatensatz(
                    listeZuSpeichern);
            }
        }

        /// <summary>
        /// Deleting uses the same save call as speichereDatensatz and differs only in the function
        /// name "loeschediagnosen". An empty list returns before any container is created.
        /// </summary>
        public static void loescheDiagnosen(List<Diagnose> diagnosen)
        {
            var listeDiagnosen = new ListeDiagnosen();
            listeDiagnosen.AddRange(diagnosen);
            if (listeDiagnosen.Count == 0) return;
            var datenTabelleAnpassen =
                new DatenbehaelterDBF<ListeDiagnosen, Diagnose>
                {
                    vfpFunktion = "loeschediagnosen",
                    xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                    tabelle = _bezeichnungTabelle
                };
            datenTabelleAnpassen.speichereDatensatz(listeDiagnosen);
        }
        #endregion
    }
}
