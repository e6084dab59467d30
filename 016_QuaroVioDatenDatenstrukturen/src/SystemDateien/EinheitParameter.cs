/*
 * Holds one unit definition for a named parameter: its unit text, input format, lower and upper
 * limit, and the date from which it applies. Each serialized property raises a change notification
 * through the base class when set. The static loaders and the save method each build a
 * DatenbehaelterDBF for the table whose name comes from a language resource, and the loaders
 * return an EinheitParameterListe. The hole* helpers read single values from a definition that may
 * be null. Both decimal-place members read formatEingabe, so it must be set before either is
 * called.
 */
using System;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Einheitendefinition;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen;
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContractAttribute(Name = "vfpeinheitdef", Namespace = "")]
    [Woerterbucheintrag("wbEinheitendefinition")]
    public class EinheitParameter : BasisEingabeDatum, IDatumAuswahlSonstige
    {
        /// <summary>
        /// Serialized as "datum"; the loader with a date uses this same field name to select
        /// definitions by date.
        /// </summary>
        private DateTime _datumEinheit;
        private Signatur _signatur;
        private String _bezeichnungParameter;
        private String _einheit;
        private String _formatEingabe;
        private double _untergrenze;
        private double _obergrenze;
        private bool _eingabeformatIgnorieren;

        private const String BEZEICHNUNGXMLALIAS = "vfpeinheitdef";
        private const String BEZEICHNUNGFELDIDDATUM = "datum";

        [DataMemberAttribute(Name = "datum")]
        [Woerterbucheintrag("wbDatum")]
        public DateTime datumEinheit
        {
            get
            {
                return _datumEinheit;
            }
            set
            {
                _datumEinheit = value;
                HinweisEigenschaftGeaendert("datumEinheit");
            }
        }

        [DataMemberAttribute(Name = "signatur")]
        [Woerterbucheintrag("wbSignatur")]
        public Signatur signatur
        {
            get
            {
                return _signatur;
            }
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert("signatur");
            }
        }

        [DataMemberAttribute(Name = "param")]
        [Woerterbucheintrag("wbParameter")]
        public String bezeichnungParameter
        {
            get
            {
                return _bezeichnungParameter;
            }
            set
            {
                _bezeichnungParameter = value;
                HinweisEigenschaftGeaendert("bezeichnungParameter");
            }
        }

        [DataMemberAttribute(Name = "einheit")]
        [Woerterbucheintrag("wbEinheit")]
        public String einheit
        {
            get
            {
                return _einheit;
            }
            set
            {
                _einheit = value;
                HinweisEigenschaftGeaendert("einheit");
            }
        }

        /// <summary>
        /// Element "stellen" holds the input format, in which the part after the first dot sets the
        /// number of decimal places.
        /// </summary>
        [DataMemberAttribute(Name = "stellen")]
        [EinheitendefinitionStellenAttribute]
        [Woerterbucheintrag("wbEingabeformat")]
        public String formatEingabe
        {
            get
            {
                return _formatEingabe;
            }
            set
            {
                _formatEingabe = value;
                // One trailing dot is removed, so "5.2." is stored as "5.2" and "3." as "3". A
                // null or whitespace value is stored unchanged.
                if ((!string.IsNullOrWhiteSpace(_formatEingabe)) && (_formatEingabe[_formatEingabe.Length - 1] == '.'))
                {
                    _formatEingabe = _formatEingabe.Substring(0, _formatEingabe.Length - 1);
                }
                HinweisEigenschaftGeaendert("formatEingabe");
            }
        }

        [DataMemberAttribute(Name = "ug")]
        [EinheitendefinitionUntergrenze]
        [Woerterbucheintrag("wbUntergrenze")]
        public double untergrenze
        {
            get
            {
                return _untergrenze;
            }
            set
            {
                _untergrenze = value;
                HinweisEigenschaftGeaendert("untergrenze");
            }
        }

        [DataMemberAttribute(Name = "og")]
        [EinheitendefinitionObergrenze]
        [Woerterbucheintrag("wbObergrenze")]
        public double obergrenze
        {
            get
            {
                return _obergrenze;
            }
            set
            {
                _obergrenze = value;
                HinweisEigenschaftGeaendert("obergrenze");
            }
        }

        /// <summary>
        /// Has no DataMember attribute, so it is left out of data contract serialization, and
        /// setting it raises no change notification.
        /// </summary>
        public bool eingabgeformatIgnorieren
        {
            get
            {
                return _eingabeformatIgnorieren;
            }
            set
            {
                _eingabeformatIgnorieren = value;
            }
        }

        /// <summary>
        /// Builds a numeric format string from the number of characters after the first dot, for
        /// example "###.##" gives dot index 3, length 6 - 3 - 1 = 2, so "F2". A dot at index 0 or
        /// no dot gives "F0".
        /// </summary>
        [KopierenNichtErlaubtAttribute]
        public String EingabeFormatNachkommastellen
        {
            get {
                int posPunkt=formatEingabe.IndexOf(".");
                int anzahlNachkommaStellen=0;
                if(posPunkt>0)
                {
                    // The substring starts at the dot itself, but its length equals the count of
                    // characters after the dot, so the result matches holeAnzahlNachkommastellen.
                    anzahlNachkommaStellen=formatEingabe.Substring(posPunkt, formatEingabe.Length - posPunkt-1).Length;
                }
                return string.Format("F{0}", anzahlNachkommaStellen);
            }
        }

        /// <summary>
        /// Counts the characters after the first dot: "3.25" gives 2, "3" gives 0, and ".5" gives 0
        /// because a dot at index 0 is not counted.
        /// </summary>
        public int holeAnzahlNachkommastellen()
        {
            int result=0;
            int posPunkt = formatEingabe.IndexOf(".");
            if (posPunkt > 0)
            {
                result=formatEingabe.Substring(posPunkt+1, formatEingabe.Length - posPunkt-1).Length;
            }
            return result;
        }

        /// <summary>
        /// Passes no date and an empty date field name, so no date filter is given to the
        /// container.
        /// </summary>
        public static EinheitParameterListe ladeEinheitParameter()
        {
            return ladeEinheitParameter(null, "");
        }

        /// <summary>
        /// Passes the date together with the "datum" field name so the container can select
        /// definitions by that date.
        /// </summary>
        public static EinheitParameterListe ladeEinheitParameter(DateTime datum)
        {
            return ladeEinheitParameter(datum, BEZEICHNUNGFELDIDDATUM);
        }

        /// <summary>
        /// Shared by both public loaders; only termin and bezeichnungDatum differ between them.
        /// </summary>
        private static EinheitParameterListe ladeEinheitParameter(DateTime? datum,String bezDatum)
        {
            return new DatenbehaelterDBF<EinheitParameterListe, EinheitParameter>
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                termin = datum,
                bezeichnungDatum = bezDatum
            }.ladeListe();
        }

        /// <summary>
        /// Saves the whole list through the "speichereeinheitendefinition" function, with the given
        /// date as termin and "datum" as the date field.
        /// </summary>
        public static void speichereEinheitParameter(EinheitParameterListe zuSpeicherndeListe,DateTime datumTermin)
        {
            DatenbehaelterDBF<EinheitParameterListe, EinheitParameter> datenbehaelter = new DatenbehaelterDBF<EinheitParameterListe, EinheitParameter>
            {
                vfpFunktion = "speichereeinheitendefinition",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                bezeichnungDatum = BEZEICHNUNGFELDIDDATUM,
                termin = datumTermin
            };
            datenbehaelter.speichereDatensatz(zuSpeicherndeListe);
        }

        /// <summary>
        /// Returns an empty string when no definition is given, so callers need no null check;
        /// holeParameter follows the same rule.
        /// </summary>
        public static String holeEinheit(EinheitParameter einheitParameter)   
        {
            String einheit="";
            if (einheitParameter != null)
            {
                einheit = einheitParameter.einheit;
            }
            return einheit;
        }

        public static String holeParameter(EinheitParameter einheitParameter)
        {
            String param = "";
            if (einheitParameter != null)
            {
                param = einheitParameter.bezeichnungParameter;
            }
            return param;
        }

        /// <summary>
        /// Returns 0 for a missing definition; holeObergrenze does the same, so a missing
        /// definition reads as the range 0 to 0.
        /// </summary>
        public static double holeUntergrenze(EinheitParameter einheitParameter)  
        {
            double untergrenze = 0;
            if (einheitParameter != null)
            {
                untergrenze = einheitParameter.untergrenze;
            }
            return untergrenze;
        }

        public static double holeObergrenze(EinheitParameter einheitParameter)
        {
            double obergrenze = 0;
            if (einheitParameter != null)
            {
                obergrenze = einheitParameter.obergrenze;
            }
            return obergrenze;
        }

        /// <summary>
        /// Exposes datumEinheit as the date used by IDatumAuswahlSonstige; it is read-only and has
        /// no DataMember attribute.
        /// </summary>
        [KopierenNichtErlaubtAttribute]
        public DateTime datumAuswahl { get { return datumEinheit; } }

        /// <summary>
        /// Read from the language resources once, when the class is first used, and shared by every
        /// load and save.
        /// </summary>
        private static String _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemEinheit");

    }
}
