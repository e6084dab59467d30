/*
 * Defines selection options that each derive from AuswahlOption and come with a List subclass
 * whose CollectionDataContract names the XML collection element. Most option types read their
 * entries from a named XML resource through DatenbehaelterXml or XmlDatenbehaelter. Each call
 * builds a new container and asks it either for the whole list or for one record picked by a
 * predicate on speicherWert. JahrSWEET instead builds its list in code from the current year.
 * Static check methods read the stored value through holeAuswahlSpeicherWert and compare it with
 * class constants. Geschlecht and DMPTeilnahme also fill enum-typed properties after loading by
 * casting schluessel or a serialized integer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using QuaroVio.Konstanten;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    /// <summary>
    /// Year option whose entries are generated in code rather than read from an XML resource.
    /// </summary>
    public class JahrSWEET : AuswahlOption
    {
        /// <summary>
        /// Builds an empty entry followed by the years counting down from the current year to
        /// JAHRMINUMUM, and uses each entry's list position as its schluessel. If the current year
        /// is 2024, the list has 16 entries: the empty entry with key 0, then "2024" with key 1,
        /// down to "2010" with key 15.
        /// </summary>
        public static JahrSWEETListe ladeListe()
        {
            JahrSWEETListe tmpJahre = new JahrSWEETListe();
            // Count is read before Add, so the empty entry gets key 0 and its stored value is
            // SPEICHERWERTLEER rather than the empty label.
            tmpJahre.Add(new JahrSWEET("", JahrSWEET.SPEICHERWERTLEER, tmpJahre.Count));
            // Both bounds are inclusive; if the current year were below JAHRMINUMUM, only the
            // empty entry would be returned.
            for (int i = Sonstige.AKTUELLESDATUM.Year; i >= JahrSWEET.JAHRMINUMUM; i--)
            {
                // The label and the stored value are the same year string, and the key keeps
                // counting on from the empty entry.
                tmpJahre.Add(new JahrSWEET(i.ToString(), i.ToString(), tmpJahre.Count));
            }

            return tmpJahre;
        }

        /// <summary>
        /// Normalizes the input, regenerates the whole list and returns the first entry whose
        /// stored value matches, or null when none does. A year's key equals currentYear minus year
        /// plus one, so "2020" gets key 5 in 2024 and key 6 in 2025.
        /// </summary>
        public static JahrSWEET holeOption(string wertSpeicherung)
        {
            wertSpeicherung = AuswahlOption.anpassungNumerischeSpeicherwerte(wertSpeicherung);
            return ladeListe().Where(x => x.speicherWert == wertSpeicherung).FirstOrDefault();
        }

        /// <summary>
        /// Private, so instances come only from ladeListe.
        /// </summary>
        private JahrSWEET(string bezeichnungLang, string speicherwert, int schluesselWert)
        {
            this.bezeichnungLang = bezeichnungLang;
            this.speicherWert = speicherwert;
            this.schluessel = schluesselWert;
        }

        /// <summary>
        /// Stored value of the empty first entry; holeOption finds it after the input has been
        /// normalized.
        /// </summary>
        public const string SPEICHERWERTLEER = "0";
        /// <summary>
        /// Oldest year offered, inclusive.
        /// </summary>
        public const int JAHRMINUMUM = 2010;
    }

    public class JahrSWEETListe : List<JahrSWEET> { }
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    /// <summary>
    /// Option describing a data type together with its maximum number of digits and of decimal
    /// digits, read from the "Allgemein.Datentyp" resource. The three fields are serialized under
    /// the DataMember names at orders 7 to 9.
    /// </summary>
    [DataContract(Name = "optionDatentyp", Namespace = "")]
    public class DatentypFoxpro : AuswahlOption
    {
        #region Eigenschaftenfelder
        /// <summary>
        /// Backing fields; each property setter stores the value and then raises
        /// HinweisEigenschaftGeaendert with the property name.
        /// </summary>
        private AuflistungenAllgemein.foxproDatentypen _datentypenFoxpro;
        private int _stellenMaximal;
        private int _stellenDezimalMaximal;
        #endregion Eigenschaftenfelder

        #region Eigenschaften
        [DataMember(Name = "artdatentyp", Order = 7)]
        public AuflistungenAllgemein.foxproDatentypen datentypenFoxpro
        {
            get => _datentypenFoxpro;
            set
            {
                _datentypenFoxpro = value;
                HinweisEigenschaftGeaendert(nameof(datentypenFoxpro));
            }
        }

        [DataMember(Name = "maxstellen", Order = 8)]
        public int stellenMaximal
        {
            get => _stellenMaximal;
            set
            {
                _stellenMaximal = value;
                HinweisEigenschaftGeaendert(nameof(stellenMaximal));
            }
        }

        [DataMember(Name = "maxstellendezimal", Order = 9)]
        public int stellenDezimalMaximal
        {
            get => _stellenDezimalMaximal;
            set
            {
                _stellenDezimalMaximal = value;
                HinweisEigenschaftGeaendert(nameof(stellenDezimalMaximal));
            }
        }
        #endregion Eigenschaften

        #region holeOption
        /// <summary>
        /// Reads the "Allgemein.Datentyp" resource and returns the record whose speicherWert equals
        /// the argument. The input is compared as given, with no numeric normalization.
        /// </summary>
        public static DatentypFoxpro holeOptionSpeicherwert(string speicherwert)
        {
            return new DatenbehaelterXml<DatentypFoxproListe, DatentypFoxpro>()
            {
                xmlDatei = "Allgemein.Datentyp",
                predictorElement = (x => x.speicherWert == speicherwert)
            }.ladeDatensatz();
        }
        #endregion holeOption
    }
    /// <summary>
    /// Collection contract giving the element name used for a list of data-type options.
    /// </summary>
    [CollectionDataContract(Name = "optionenDatentyp", Namespace = "")]
    public class DatentypFoxproListe : List<DatentypFoxpro>
    {
    }
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    /// <summary>
    /// Option for a DMP participation status, read from "Stamm.DMPTeilnahme" with the enum
    /// artDmpTeilnahme as the container's third type argument.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class DMPTeilnahme : AuswahlOption
    {
        #region Eigenschaftenfelder
        /// <summary>
        /// Enum mirror of schluessel. Unlike the other properties here, its setter raises no change
        /// notification.
        /// </summary>
        private AuflistungenStammdaten.artDmpTeilnahme _dmpTeilnahmeArt;

        /// <summary>
        /// Stored values: UNBEKANNT replaces empty input and is the default, while JA and WOANDERS
        /// both count as participation.
        /// </summary>
        private const string UNBEKANNT = "unbekannt";
        private const string JA = "ja";
        private const string WOANDERS = "woanders";

        #endregion Eigenschaftenfelder

        #region Eigenschaften

        [AuswahlOptionAuflistung]
        public AuflistungenStammdaten.artDmpTeilnahme dmpTeilnahmeArt
        {
            get => _dmpTeilnahmeArt;
            set { _dmpTeilnahmeArt = value; }
        }

        #endregion Eigenschaften

        #region ladeListe

        /// <summary>
        /// Uses XmlDatenbehaelter, whose ListeLaden takes the enum type as well. The list's entries
        /// do not pass through the enum assignment that holeOption performs.
        /// </summary>
        public static DMPTeilnahmeListe ladeListe()
        {
            return new XmlDatenbehaelter<DMPTeilnahmeListe, DMPTeilnahme, AuflistungenStammdaten.artDmpTeilnahme>()
            {
                xmlDatei = "Stamm.DMPTeilnahme"
            }.ListeLaden();
        }

        #endregion ladeListe

        #region holeOption
        /// <summary>
        /// wertSpeicherung must not be null, because Equals is called on it. An empty string is
        /// mapped to UNBEKANNT, so empty input yields the "unbekannt" record.
        /// </summary>
        public static DMPTeilnahme holeOption(string wertSpeicherung)
        {
            if (wertSpeicherung.Equals(""))
            {
                wertSpeicherung = UNBEKANNT;
            }
            DMPTeilnahme tmpWert = new XmlDatenbehaelter<DMPTeilnahmeListe, DMPTeilnahme, AuflistungenStammdaten.artDmpTeilnahme>()
            {
                xmlDatei = "Stamm.DMPTeilnahme",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
            // Sets the enum from the numeric key, so the resource's schluessel numbers must match
            // the artDmpTeilnahme values, and a matching record must exist.
            tmpWert.dmpTeilnahmeArt = (AuflistungenStammdaten.artDmpTeilnahme)tmpWert.schluessel;

            return tmpWert;
        }

        #endregion holeOption

        #region LadeDMPTeilnahme

        /// <summary>
        /// Runs the lookup synchronously and wraps the result in a completed Task; the token does
        /// not affect the lookup.
        /// </summary>
        public static Task<DMPTeilnahme> LadeDMPTeilnahme(CancellationToken cancelToken, string wertSpeicherung)
        {
            return Task.FromResult(holeOption(wertSpeicherung));
        }

        #endregion LadeDMPTeilnahme

        #region holeStandardwert
        /// <summary>
        /// The default is the same record that empty input resolves to.
        /// </summary>
        public static DMPTeilnahme holeStandardwert()
        {
            return holeOption(UNBEKANNT);
        }
        #endregion holeStandardwert

        #region pruefeTeilnahme

        /// <summary>
        /// Returns true only for the stored values "ja" and "woanders". For example, "unbekannt" or
        /// any other value returns false.
        /// </summary>
        public static bool pruefeTeilnahme(DMPTeilnahme wertPruefung)
        {
            string wert = holeAuswahlSpeicherWert(wertPruefung);

            return wert == JA || wert == WOANDERS;
        }

        #endregion pruefeTeilnahme
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class DMPTeilnahmeListe : List<DMPTeilnahme>
    {
    }
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    /// <summary>
    /// Option recording whether the feet were examined, read from "Verlauf.FuesseUntersucht".
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class FuesseUntersucht : AuswahlOption
    {
        #region Eigenschaftenfelder
        /// <summary>
        /// Stored value that counts as yes, used both for checking and for setting.
        /// </summary>
        private const string SPEICHERWERTJA = "j";
        #endregion Eigenschaftenfelder

        #region holeOption
        /// <summary>
        /// The input is matched as given; unlike JahrSWEET and GrundAufnahme, no numeric
        /// normalization is applied.
        /// </summary>
        public static FuesseUntersucht holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<FuesseUntersuchtListe, FuesseUntersucht>()
            {
                xmlDatei = "Verlauf.FuesseUntersucht",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }

        #endregion holeOption

        #region ladeListe

        public static FuesseUntersuchtListe ladeListe()
        {
            return new DatenbehaelterXml<FuesseUntersuchtListe, FuesseUntersucht>()
            {
                xmlDatei = "Verlauf.FuesseUntersucht"
            }.ladeListe();
        }

        #endregion ladeListe

        #region prüfeWertJa

        /// <summary>
        /// True only when the stored value equals SPEICHERWERTJA.
        /// </summary>
        public static bool istWertJa(FuesseUntersucht tmpWert)
        {
            if (holeAuswahlSpeicherWert(tmpWert) == SPEICHERWERTJA)
            {
                return true;
            }

            return false;
        }
        #endregion prüfeWertJa

        #region setzeWertJa

        /// <summary>
        /// Replaces only a null argument with the yes record. An existing value, even a "no", is
        /// returned unchanged.
        /// </summary>
        public static FuesseUntersucht setzeWertJa(FuesseUntersucht eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOption(SPEICHERWERTJA);
            }

            return eigenschaft;
        }
        #endregion setzeWertJa

        /// <summary>
        /// Passes holeOption as the lookup used to turn the stored value into its short label.
        /// </summary>
        public static string holeBezeichnungKurz(string speicherWert)
        {
            return holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class FuesseUntersuchtListe : List<FuesseUntersucht>
    {
    }
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    /// <summary>
    /// Sex option that also carries the salutation code and a link to the entry for the biological
    /// sex. The link points to an entry of the same "Stamm.Geschlecht" list.
    /// </summary>
    [DataContract(Name = "optionGeschlecht", Namespace = "")]
    public class Geschlecht : AuswahlOption
    {
        #region Eigenschaftenfelder
        /// <summary>
        /// The ...Srl fields hold the serialized raw values. The object and enum fields are derived
        /// from them after loading.
        /// </summary>
        private Geschlecht _geschlechtBiologisch;
        private string _geschlechtBiologischSrl;

        private AuflistungenStammdaten.geschlecht _geschlecht;

        private int _anredeSrl;
        private AuflistungenEmpfaenger.anredeEmpfaenger _anredeEmpfaenger;

        #endregion Eigenschaftenfelder

        #region Konstanten

        private const string SPEICHERWERTMAENNLICH = "M";
        private const string SPEICHERWERTWEIBLICH = "W";

        #endregion Konstanten

        #region Eigenschaften

        /// <summary>
        /// Serialized as the speicherWert of another entry in the same list, which ladeListe and
        /// holeOption resolve into geschlechtBiologisch.
        /// </summary>
        [DataMember(Name = "geschlechtBiologisch", Order = 1)]
        public string geschlechtBiologischSrl
        {
            get => _geschlechtBiologischSrl;
            set
            {
                _geschlechtBiologischSrl = value;
            }
        }
        /// <summary>
        /// Resolved reference with no DataMember; it is set only by ladeListe or holeOption.
        /// </summary>
        public Geschlecht geschlechtBiologisch
        {
            get => _geschlechtBiologisch; set { _geschlechtBiologisch = value; }
        }

        [AuswahlOptionAuflistung]
        public AuflistungenStammdaten.geschlecht geschlecht
        {
            get => _geschlecht;
            set
            {
                _geschlecht = value;
                HinweisEigenschaftGeaendert(nameof(geschlecht));
            }
        }

        /// <summary>
        /// Serialized integer salutation code, converted into anredeEmpfaenger by
        /// setzeAnredeEnumeration.
        /// </summary>
        [DataMember(Name = "anrede", Order = 2)]
        public int anredeSrl
        {
            get => _anredeSrl;
            set
            {
                _anredeSrl = value;
            }
        }

        public AuflistungenEmpfaenger.anredeEmpfaenger anredeEmpfaenger
        {
            get => _anredeEmpfaenger;
            set
            {
                _anredeEmpfaenger = value;
                HinweisEigenschaftGeaendert(nameof(anredeEmpfaenger));
            }
        }

        #endregion Eigenschaften

        /// <summary>
        /// Casts the serialized integer to the enum; the property setter then raises the change
        /// notification.
        /// </summary>
        private void setzeAnredeEnumeration()
        {
            anredeEmpfaenger = (AuflistungenEmpfaenger.anredeEmpfaenger)anredeSrl;
        }

        #region ladeListe

        /// <summary>
        /// Loads the list and then, for each entry, sets the salutation enum and resolves the
        /// biological-sex reference within the same list. It also sets the referenced entry's enum
        /// from its schluessel.
        /// </summary>
        public static GeschlechtListe ladeListe()
        {
            GeschlechtListe liste = new XmlDatenbehaelter<GeschlechtListe, Geschlecht, AuflistungenStammdaten.geschlecht>()
            {
                xmlDatei = "Stamm.Geschlecht"
            }.ListeLaden();
            // Each geschlechtBiologischSrl must match some entry's speicherWert, because the next
            // steps dereference the result of the search.
            foreach (var tmpItem in liste)
            {
                tmpItem.setzeAnredeEnumeration();
                tmpItem.geschlechtBiologisch = liste.Where(x => x.speicherWert == tmpItem.geschlechtBiologischSrl).FirstOrDefault();
                // An entry's own geschlecht is set here only when it is the biological reference
                // of some entry. An entry whose geschlechtBiologischSrl equals its own
                // speicherWert refers to itself.
                tmpItem.geschlechtBiologisch.geschlecht = (AuflistungenStammdaten.geschlecht)tmpItem.geschlechtBiologisch.schluessel;
            }

            return liste;
        }



        #endregion ladeListe

        #region LadeGeschlecht

        /// <summary>
        /// Synchronous lookup wrapped in a completed Task; the token plays no part.
        /// </summary>
        public static Task<Geschlecht> LadeGeschlecht(CancellationToken cancelToken, string wertSpeicherung)
        {
            return Task.FromResult(holeOption(wertSpeicherung));
        }

        #endregion LadeGeschlecht

        #region holeOption
        /// <summary>
        /// Loads the fully resolved list and returns the first entry whose stored value matches, or
        /// null. For a match it sets that entry's enum directly and repeats the reference
        /// resolution.
        /// </summary>
        public static Geschlecht holeOption(string wertSpeicherung)
        {
            GeschlechtListe abfrage = ladeListe();

            Geschlecht tmpItem = abfrage
                .Where(x => x.speicherWert == wertSpeicherung)
                .FirstOrDefault();

            if (tmpItem != null)
            {
                tmpItem.geschlecht = (AuflistungenStammdaten.geschlecht)tmpItem.schluessel;
                tmpItem.setzeAnredeEnumeration();
                // The search runs over the same freshly loaded list, so the reference points to an
                // object of that list. Objects from separate calls are distinct instances.
                tmpItem.geschlechtBiologisch = abfrage.Where(x => x.speicherWert == tmpItem.geschlechtBiologischSrl).FirstOrDefault();
                tmpItem.geschlechtBiologisch.geschlecht = (AuflistungenStammdaten.geschlecht)tmpItem.geschlechtBiologisch.schluessel;
            }


            return tmpItem;
        }

        #endregion holeOption

        #region prüfeGeschlecht

        #region istWeiblich

        /// <summary>
        /// True only for stored value "W"; any other value returns false.
        /// </summary>
        public static bool istWeiblich(Geschlecht geschl)
        {
            if (holeAuswahlSpeicherWert(geschl) == SPEICHERWERTWEIBLICH)
            {
                return true;
            }
            return false;
        }

        #endregion istWeiblich

        #region istMaennlich

        /// <summary>
        /// True only for stored value "M".
        /// </summary>
        public static bool istMaennlich(Geschlecht geschl)
        {
            if (holeAuswahlSpeicherWert(geschl) == SPEICHERWERTMAENNLICH)
            {
                return true;
            }
            return false;
        }
        #endregion istMaennlich

        #region holeEnumWert

        /// <summary>
        /// Same result as the overload below, with the success flag discarded.
        /// </summary>
        public static AuflistungenStammdaten.geschlecht holeEnumWert(Geschlecht geschl)
        {
            return holeEnumWert(geschl, out var tmpImplizitOK);
        }

        /// <summary>
        /// A null argument yields unbekannt with ergebnisOK set to false. Otherwise the stored
        /// geschlecht field is returned as is, and that field is filled by holeOption or ladeListe.
        /// </summary>
        public static AuflistungenStammdaten.geschlecht holeEnumWert(Geschlecht geschl, out bool ergebnisOK)
        {
            AuflistungenStammdaten.geschlecht tmpGeschlecht = AuflistungenStammdaten.geschlecht.unbekannt;
            if (geschl != null)
            {
                ergebnisOK = true;
                return geschl.geschlecht;
            }
            ergebnisOK = false;
            return tmpGeschlecht;
        }
        #endregion holeEnumWert

        #region holeZeichenketteGeschlechtsabhaengigPatientGenitiv

        /// <summary>
        /// Returns the female variant of the two identifier strings only when istWeiblich holds.
        /// Male, other and null input all fall back to the first string.
        /// </summary>
        public static string holeZeichenketteGeschlechtsabhaengigPatientGenitiv(Geschlecht geschl)
        {
            string tmpZeichenkette = "wbPatientGenitivArtikel";
            if (istWeiblich(geschl))
            {
                tmpZeichenkette = "wbPatientinGenitivArtikel";
            }

            return tmpZeichenkette;
        }
        #endregion holeZeichenketteGeschlechtsabhaengigPatientGenitiv

        #region holeBiologischesGeschlecht

        /// <summary>
        /// Returns the short label of the linked biological-sex entry, or an empty string when
        /// geschl is null.
        /// </summary>
        public static string holeBiologischesGeschlecht(Geschlecht geschl)
        {
            string ergebnis = string.Empty;
            if (geschl != null)
            {
                ergebnis = holeAuswahlOptionKurz(geschl.geschlechtBiologisch);
            }
            return ergebnis;
        }
        #endregion holeBiologischesGeschlecht

        #endregion prüfeGeschlecht
    }
    [CollectionDataContract(Name = "optionenGeschlecht", Namespace = "")]
    public class GeschlechtListe : List<Geschlecht>
    {
        /// <summary>
        /// Implicit conversion that copies the entries into a new AuswahlListe. The entry objects
        /// themselves are shared, not cloned.
        /// </summary>
        public static implicit operator AuswahlListe(GeschlechtListe liste)
        {
            AuswahlListe ergebnis = new AuswahlListe();
            ergebnis.AddRange(liste.ToList());

            return ergebnis;
        }
    }
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    /// <summary>
    /// Option for the reason of an admission, read from "Verlauf.Aufnahmegruende".
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class GrundAufnahme : AuswahlOption
    {
        #region Konstanten

        /// <summary>
        /// Stored value for "not entered", which holeOptionNichtEingetragen looks up;
        /// SPEICHERWERTANDERERGRUND is another stored value offered to callers.
        /// </summary>
        public const string SPEICHERWERTNICHTEINGETRAGEN = "0";
        public const string SPEICHERWERTANDERERGRUND = "4";

        #endregion Konstanten

        #region holeOption
        /// <summary>
        /// Normalizes numeric stored values before the lookup, as JahrSWEET.holeOption does.
        /// </summary>
        public static GrundAufnahme holeOption(string wertSpeicherung)
        {
            wertSpeicherung = AuswahlOption.anpassungNumerischeSpeicherwerte(wertSpeicherung);

            return new DatenbehaelterXml<GrundAufnahmeListe, GrundAufnahme>()
            {
                xmlDatei = "Verlauf.Aufnahmegruende",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }

        #endregion holeOption

        #region ladeListe

        public static GrundAufnahmeListe ladeListe()
        {
            return new DatenbehaelterXml<GrundAufnahmeListe, GrundAufnahme>()
            {
                xmlDatei = "Verlauf.Aufnahmegruende"
            }.ladeListe();
        }

        #endregion ladeListe

        #region holeOptionNichtEingetragen

        /// <summary>
        /// Goes through holeOption, so this constant is normalized too before matching.
        /// </summary>
        public static GrundAufnahme holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }

        #endregion holeOptionNichtEingetragen
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class GrundAufnahmeListe : List<GrundAufnahme>
    {
    }
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    /// <summary>
    /// Yes/no option read from "Allgemein.JaNein", with public constants for the two stored values.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class JaNein : AuswahlOption
    {
        #region Konstanten

        public const string SPEICHERWERTJA = "j";
        public const string SPEICHERWERTNEIN = "n";

        #endregion Konstanten

        #region ladeListe

        public static JaNeinListe ladeListe()
        {
            return new DatenbehaelterXml<JaNeinListe, JaNein>()
            {
                xmlDatei = "Allgemein.JaNein"
            }.ladeListe();
        }

        /// <summary>
        /// Same resource, but the Comparison is handed to the container as predictorSortierung to
        /// order the result.
        /// </summary>
        public static JaNeinListe ladeListe(Comparison<JaNein> predictorSortierungAuswahlOption)
        {
            return new DatenbehaelterXml<JaNeinListe, JaNein>()
            {
                xmlDatei = "Allgemein.JaNein",
                predictorSortierung = predictorSortierungAuswahlOption
            }.ladeListe();
        }

        #endregion ladeListe

        #region holeOption
        /// <summary>
        /// Matches the stored value exactly as given.
        /// </summary>
        public static JaNein holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<JaNeinListe, JaNein>()
            {
                xmlDatei = "Allgemein.JaNein",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }

        #endregion holeOption

        #region holeOptionJa

        public static JaNein holeOptionJa()
        {
            return holeOption(SPEICHERWERTJA);
        }

        #endregion holeOptionJa

        #region holeOptionNein

        public static JaNein holeOptionNein()
        {
            return holeOption(SPEICHERWERTNEIN);
        }

        #endregion holeOptionNein

        #region prueferWert

        #region istWertBefuellt

        /// <summary>
        /// Decides by the short label rather than by the stored value: a null or empty label counts
        /// as not filled.
        /// </summary>
        public static bool istWertBefuellt(JaNein tmpWert)
        {
            if (string.IsNullOrEmpty(holeAuswahlOptionKurz(tmpWert)))
            {
                return false;
            }
            return true;
        }

        #endregion istWertBefuellt

        #region istWertJa

        /// <summary>
        /// True only for stored value "j".
        /// </summary>
        public static bool istWertJa(JaNein tmpWert)
        {
            if (holeAuswahlSpeicherWert(tmpWert) == SPEICHERWERTJA)
            {
                return true;
            }
            return false;
        }
        #endregion istWertJa

        #region istWertNein

        /// <summary>
        /// True only for stored value "n".
        /// </summary>
        public static bool istWertNein(JaNein tmpWert)
        {
            if (holeAuswahlSpeicherWert(tmpWert) == SPEICHERWERTNEIN)
            {
                return true;
            }
            return false;
        }
        #endregion istWertNein

        #region pruefeJaNein

        /// <summary>
        /// Passes holeOption as the lookup used to resolve the short label.
        /// </summary>
        public static string holeBezeichnungKurz(string speicherWert)
        {
            return holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
        }

        #endregion pruefeJaNein

        #endregion prueferWert
    }

    /// <summary>
    /// Yes/no variant read from its own resource, "Allgemein.JaNeinKontraindikation".
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class JaNeinKontraindikation : AuswahlOption
    {
        #region Eigenschaftenfelder
        private const string SPEICHERWERTJA = "j";
        private const string SPEICHERWERTNEIN = "n";
        #endregion Eigenschaftenfelder

        #region ladeListe

        public static JaNeinKontraindikationListe ladeListe()
        {
            return new DatenbehaelterXml<JaNeinKontraindikationListe, JaNeinKontraindikation>()
            {
                xmlDatei = "Allgemein.JaNeinKontraindikation"
            }.ladeListe();
        }
        #endregion ladeListe

        /// <summary>
        /// Copies the loaded entries into a general AuswahlListe for callers that take that list
        /// type.
        /// </summary>
        public static AuswahlListe LadeListeFreiWaehlbar()
        {
            AuswahlListe tmpListe = new AuswahlListe();
            tmpListe.AddRange(ladeListe());

            return tmpListe;
        }

        #region holeOption
        /// <summary>
        /// Exact match on the stored value within "Allgemein.JaNeinKontraindikation".
        /// </summary>
        public static JaNeinKontraindikation holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<JaNeinKontraindikationListe, JaNeinKontraindikation>()
            {
                xmlDatei = "Allgemein.JaNeinKontraindikation",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }

        #endregion holeOption

        #region holeOptionNein

        /// <summary>
        /// Looks up the "n" record of this resource; no getter for yes is offered here.
        /// </summary>
        public static JaNeinKontraindikation holeOptionNein()
        {
            return holeOption(SPEICHERWERTNEIN);
        }

        #endregion holeOptionNein
    }
    /// <summary>
    /// Collection contract for the contraindication variant.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class JaNeinKontraindikationListe : List<JaNeinKontraindikation>
    {
    }

    /// <summary>
    /// Yes/no variant read from "Allgemein.JaNeinLeer", with a third constant for the empty choice.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class JaNeinLeer : AuswahlOption
    {
        #region Konstanten

        public const string SPEICHERWERTJA = "j";
        public const string SPEICHERWERTNEIN = "n";
        public const string SPEICHERWERTLEER = "";

        #endregion Konstanten

        #region ladeListe

        public static JaNeinLeerListe ladeListe()
        {
            return new DatenbehaelterXml<JaNeinLeerListe, JaNeinLeer>()
            {
                xmlDatei = "Allgemein.JaNeinLeer"
            }.ladeListe();
        }
        #endregion ladeListe

        #region holeOption
        /// <summary>
        /// Exact match on the stored value within "Allgemein.JaNeinLeer".
        /// </summary>
        public static JaNeinLeer holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<JaNeinLeerListe, JaNeinLeer>()
            {
                xmlDatei = "Allgemein.JaNeinLeer",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }

        #endregion holeOption

        #region holeOptionJa

        public static JaNeinLeer holeOptionJa()
        {
            return holeOption(SPEICHERWERTJA);
        }

        #endregion holeOptionJa

        #region holeOptionNein

        public static JaNeinLeer holeOptionNein()
        {
            return holeOption(SPEICHERWERTNEIN);
        }

        #endregion holeOptionNein

        #region holeOptionLeer

        /// <summary>
        /// Looks up the record stored under SPEICHERWERTLEER.
        /// </summary>
        public static JaNeinLeer holeOptionLeer()
        {
            return holeOption(SPEICHERWERTLEER);
        }

        #endregion holeOptionLeer

        #region prüferWert

        #region istWertJa

        /// <summary>
        /// True only for SPEICHERWERTJA; the empty choice and no both return false.
        /// </summary>
        public static bool istWertJa(JaNeinLeer tmpJaNeinLeer)
        {

            if (holeAuswahlSpeicherWert(tmpJaNeinLeer) == SPEICHERWERTJA)
            {
                return true;
            }
            return false;
        }
        #endregion istWertJa

        #region istWertNein

        /// <summary>
        /// True only for SPEICHERWERTNEIN.
        /// </summary>
        public static bool istWertNein(JaNeinLeer tmpJaNeinLeer)
        {

            if (holeAuswahlSpeicherWert(tmpJaNeinLeer) == SPEICHERWERTNEIN)
            {
                return true;
            }
            return false;
        }

        #endregion istWertNein

        #region holeBezeichnungKurz

        /// <summary>
        /// Short label resolved through this class's own holeOption.
        /// </summary>
        public static string holeBezeichnungKurz(string speicherWert)
        {
            return holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
        }

        #endregion holeBezeichnungKurz

        #endregion prüferWert
    }
    /// <summary>
    /// Collection contract for the JaNeinLeer list.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class JaNeinLeerListe : List<JaNeinLeer>
    {
    }

    /// <summary>
    /// Collection contract for the plain yes/no list.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class JaNeinListe : List<JaNein>
    {
    }

    /// <summary>
    /// Yes/no variant read from "Allgemein.JaNeinUnbekannt", with a third constant for unknown.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class JaNeinUnbekannt : AuswahlOption
    {
        #region Konstanten

        public const string SPEICHERWERTJA = "j";
        public const string SPEICHERWERTNEIN = "n";
        /// <summary>
        /// Protected, so it can be reached only from this class and its subclasses, unlike the
        /// public yes and no constants.
        /// </summary>
        protected const string SPEICHERWERTUNBEKANNT = "";

        #endregion Konstanten

        #region ladeListe

        public static JaNeinUnbekanntListe ladeListe()
        {
            return new DatenbehaelterXml<JaNeinUnbekanntListe, JaNeinUnbekannt>()
            {
                xmlDatei = "Allgemein.JaNeinUnbekannt"
            }.ladeListe();
        }
        #endregion ladeListe

        /// <summary>
        /// Copies the loaded entries into a general AuswahlListe.
        /// </summary>
        public static AuswahlListe LadeListeFreiWaehlbar()
        {
            AuswahlListe tmpListe = new AuswahlListe();
            tmpListe.AddRange(ladeListe());

            return tmpListe;
        }

        #region holeOption
        /// <summary>
        /// Exact match on the stored value within "Allgemein.JaNeinUnbekannt".
        /// </summary>
        public static JaNeinUnbekannt holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<JaNeinUnbekanntListe, JaNeinUnbekannt>()
            {
                xmlDatei = "Allgemein.JaNeinUnbekannt",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }

        #endregion holeOption

        #region holeOptionUnbekannt

        /// <summary>
        /// Looks up the record stored under SPEICHERWERTUNBEKANNT, which setzeStandardwertUnbekannt
        /// uses as the default.
        /// </summary>
        public static JaNeinUnbekannt holeOptionUnbekannt()
        {
            return holeOption(SPEICHERWERTUNBEKANNT);
        }

        #endregion holeOptionUnbekannt

        #region holeOptionJa

        public static JaNeinUnbekannt holeOptionJa()
        {
            return holeOption(SPEICHERWERTJA);
        }

        #endregion holeOptionJa

        #region holeOptionNein

        public static JaNeinUnbekannt holeOptionNein()
        {
            return holeOption(SPEICHERWERTNEIN);
        }

        #endregion holeOptionNein

        #region prüferWert

        #region istWertJa

        /// <summary>
        /// True only for stored value "j".
        /// </summary>
        public static bool istWertJa(JaNeinUnbekannt tmpJaNeinUnbekannt)
        {
            if (holeAuswahlSpeicherWert(tmpJaNeinUnbekannt) == SPEICHERWERTJA)
            {
                return true; ;
            }
            return false;
        }
        #endregion istWertJa

        #region istWertNein

        /// <summary>
        /// True only for stored value "n".
        /// </summary>
        public static bool istWertNein(JaNeinUnbekannt tmpJaNeinUnbekannt)
        {
            if (holeAuswahlSpeicherWert(tmpJaNeinUnbekannt) == SPEICHERWERTNEIN)
            {
                return true;
            }
            return false;
        }
        #endregion istWertNein

        #region istWertUnbekannt

        /// <summary>
        /// Compares the stored value with SPEICHERWERTUNBEKANNT.
        /// </summary>
        public static bool istWertUnbekannt(JaNeinUnbekannt tmpJaNeinUnbekannt)
        {
            if (holeAuswahlSpeicherWert(tmpJaNeinUnbekannt) == SPEICHERWERTUNBEKANNT)
            {
                return true;
            }
            return false;
        }
        #endregion istWertUnbekannt

        #region istWertBefuellt

        /// <summary>
        /// As with JaNein, this tests the short label: a null or empty label counts as not filled.
        /// </summary>
        public static bool istWertBefuellt(JaNeinUnbekannt tmpJaNeinUnbekannt)
        {
            if (string.IsNullOrEmpty(holeAuswahlOptionKurz(tmpJaNeinUnbekannt)))
            {
                return false;
            }

            return true;
        }
        #endregion istWertBefuellt

        #endregion prüferWert

        #region holeAusgaben

        /// <summary>
        /// Hands the string to holeAusgabeRechtsLinks with holeBezeichnungLang as the function that
        /// turns stored values into labels.
        /// </summary>
        public static string holeAusgabeRechtsLinksLang(string zeichenkette)
        {
            return holeAusgabeRechtsLinks(zeichenkette, holeBezeichnungLang);
        }

        /// <summary>
        /// Same as the long variant, but labels are resolved through holeBezeichnungKurz.
        /// </summary>
        public static string holeAusgabeRechtsLinksKurz(string zeichenkette)
        {
            return holeAusgabeRechtsLinks(zeichenkette, holeBezeichnungKurz);
        }
        #endregion holeAusgaben

        #region setzen

        #region setzeStandardwertUnbekannt
        /// <summary>
        /// Replaces only a null argument with the unknown record. Any value already set is returned
        /// unchanged.
        /// </summary>
        public static JaNeinUnbekannt setzeStandardwertUnbekannt(JaNeinUnbekannt eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionUnbekannt();
            }

            return eigenschaft;
        }
        #endregion setzeStandardwertUnbekannt

        #endregion setzen

        #region holeBezeichnung
        /// <summary>
        /// Long label resolved through this class's holeOption.
        /// </summary>
        public static string holeBezeichnungLang(string speicherWert)
        {
            return holeAuswahlOptionBezeichnungLang(speicherWert, holeOption);
        }

        /// <summary>
        /// Short label resolved through this class's holeOption.
        /// </summary>
        public static string holeBezeichnungKurz(string speicherWert)
        {
            return holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
        }

        #endregion holeBezeichnung
    }
    /// <summary>
    /// Collection contract for the JaNeinUnbekannt list.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class JaNeinUnbekanntListe : List<JaNeinUnbekannt>
    {
    }
}
