/*
 * Holds one lab value of a lab examination and converts between the entry text shown in the web
 * client and three stored parts: a number, a text and a leading < or > sign. Setting WertEingabe
 * runs SetzeWert, which strips the sign, and then SetzeWertDatentyp, which chooses number or text
 * from IstWertNumerisch and the parsed value. Reading WertEingabe rebuilds the text in
 * ErstelleTextAnzeige. For a kind that must stay numeric, SetzeLaborwertNumerisch has to be called
 * before a value is entered. The operators compute on WertNumerisch, and static helpers load
 * values by lab_id and save a LaborwertDictionary.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Behandlungseinheit;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Laborwert;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Wertebereichspruefung;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Documents;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "labwert", Namespace = "")]
    public class Laborwert : BasisEingabe, ILaborwert
    {
        /// <summary>
        /// Plain constant table name, not a localized label.
        /// </summary>
        public const string _bezeichnungTabelle = "laborwerte";

        public const string BEZEICHNUNGXMLALIAS = "labwert";

        string _einheitStandard;
        string _einheitEingabe;
        string _beschriftung;
        private string _wertText = string.Empty;
        private string _zusatz = string.Empty;
        private int _idLaboruntersuchung;
        private AuflistungenLabor.artLaborwert _laborwertArt;
        private double _wertNumerisch;
        private bool _wertNichtBestimmbar;
        private Signatur _signatur;
        /// <summary>
        /// Not a DataMember and settable only through SetzeLaborwertNumerisch, so it is false on
        /// every new or deserialized object until that method runs.
        /// </summary>
        private bool _IstWertNumerisch;

        public Laborwert()
        {
        }

        [DataMember(Name = "lab_id")]
        [Woerterbucheintrag("wbLaboruntersuchungID")]
        public int IdLaboruntersuchung
        {
            get { return _idLaboruntersuchung; }
            set
            {
                _idLaboruntersuchung = value;
                HinweisEigenschaftGeaendert(nameof(IdLaboruntersuchung));
            }
        }

        [DataMember(Name = "laborwert")]
        [Woerterbucheintrag("wbLaborwertArt")]
        public AuflistungenLabor.artLaborwert LaborwertArt
        {
            get { return _laborwertArt; }
            set
            {
                _laborwertArt = value;
                HinweisEigenschaftGeaendert(nameof(LaborwertArt));
            }
        }

        /// <summary>
        /// The WertNumerisch, WertText and Zusatz setters raise no change notice. Code that changes
        /// them directly must announce WertEingabe itself, as SetzeWerteLaborwert does.
        /// </summary>
        [DataMember(Name = "wert_n")]
        [Woerterbucheintrag("wbLaborwertWertNumerisch")]
        public double WertNumerisch
        {
            get
            {
                return _wertNumerisch;
            }
            set
            {
                _wertNumerisch = value;
            }
        }

        /// <summary>
        /// Übermittelt und empfängt den für den Weboberfläche benötigten Laborwert als Text
        /// </summary>
        [Woerterbucheintrag("wbLaborwertWertText")]
        [DataMember(Name = "wert_c")]
        public string WertText
        {
            get
            {
                return _wertText;
            }
            set
            {
                _wertText = value;
            }
        }

        /// <summary>
        /// Übermittelt und empfängt das Zusatzzeichen (&lt; oder &gt;) des Laborwerts
        /// </summary>
        [Woerterbucheintrag("wbLaborwertWertZusatz")]
        [DataMember(Name = "zusatz")]
        public string Zusatz
        {
            get
            {
                return _zusatz;
            }
            set
            {
                _zusatz = value;
            }
        }

        [DataMember(Name = "nb")]
        public bool WertNichtBestimmbar
        {
            get
            {
                return _wertNichtBestimmbar;
            }
            set
            {
                _wertNichtBestimmbar = value;
            }
        }

        [DataMember(Name = "signatur")]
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
                HinweisEigenschaftGeaendert(nameof(signatur));
            }
        }

        /// <summary>
        /// Legt fest, ob der Laborwert numerisch ist
        /// Für Werte der Liste 'ListeWerteNephropathie' ist der Wert nicht numerisch ( z.B. PROTSED_S+,-"
        /// </summary>
        public bool IstWertNumerisch
        {
            get
            {
                return _IstWertNumerisch;
            }

            private set
            {
                _IstWertNumerisch = value;
            }
        }

        /// <summary>
        /// Für alle Werte, die per Tastatur eingegeben werden können.<br></br>
        /// Die aufgeführten Werte sind im Web Client als Text eingebbar, aber in der Datenbank als numerische Werte gespeichert.
        /// </summary>
        public static List<QuaroVio.Allgemein.Auflistungen.AuflistungenLabor.artLaborwert> ListeWerteNephropathie = new List<AuflistungenLabor.artLaborwert>()
        {
        AuflistungenLabor.artLaborwert.SED_I_U,
        AuflistungenLabor.artLaborwert.SED_E_U,
        AuflistungenLabor.artLaborwert.SED_F_U,
        AuflistungenLabor.artLaborwert.CHOLESTEROL
        };

        /// <summary>
        /// Shows the number when it is greater than zero, otherwise the text, with the trimmed
        /// Zusatz in front. Example: WertNumerisch 5 with Zusatz "&lt;" gives "&lt;5", and a number
        /// of 0 or below falls back to WertText. ToString uses the current culture, so the decimal
        /// separator follows it.
        /// </summary>
        private string ErstelleTextAnzeige()
        {
            string wert = WertNumerisch > 0 ? WertNumerisch.ToString() : WertText;
            return Zusatz.Trim() + wert;
        }

        /// <summary>
        /// Only one leading &lt; or &gt; is split off, so "&lt;=5" leaves "=5" to be parsed. The
        /// argument must not be null.
        /// </summary>
        private void SetzeWert(string neuerWert)
        {
            if (neuerWert.StartsWith("<") || neuerWert.StartsWith(">"))
            {
                string zusatzZeichen = neuerWert.Substring(0, 1);
                SetzeWertDatentyp(neuerWert.Substring(1), zusatzZeichen);
                return;
            }
            SetzeWertDatentyp(neuerWert, string.Empty);
        }

        /// <summary>
        /// Setze den numerischen oder Textwert, der im WebClient gezeigt wird.
        /// </summary>
        /// <param name="neuerWert"></param>
        /// <param name="zusatzZeichen"></param>
        private void SetzeWertDatentyp(string neuerWert, string zusatzZeichen)
        {
            neuerWert = neuerWert.Trim();
            neuerWert = Umrechner.umwandlungKultur(neuerWert, false);
            double? wert = Umrechner.StringToDoubleNullable(neuerWert, System.Globalization.CultureInfo.CurrentCulture);
            bool zusatzzeichen = false;
            // Number branch: taken when the kind is flagged numeric or the text parses to a value
            // above zero; a null parse result compares as false. Example: "<5" that parses to 5
            // stores WertNumerisch 5, clears WertText and keeps "<" as Zusatz.
            if (IstWertNumerisch || wert > 0)
            {
                WertNumerisch = wert ?? 0;
                WertText = string.Empty;
                if (WertNumerisch > 0)
                {
                    zusatzzeichen = true;
                }
            }
            else
            {
                // Text branch: the trimmed text is stored and the number reset to 0. Example with
                // IstWertNumerisch false: "-3" and "0" do not exceed zero, so they are kept as
                // text.
                if (string.IsNullOrEmpty(neuerWert))
                {
                    neuerWert = string.Empty;
                }
                WertNumerisch = 0;
                WertText = neuerWert;
                if (!string.IsNullOrWhiteSpace(WertText))
                {
                    zusatzzeichen = true;
                }
            }
            // The sign is kept only when something was actually stored. On a numeric kind,
            // entering "0" or unparsable text leaves WertNumerisch 0, WertText empty and Zusatz
            // empty, so WertEingabe then reads as empty.
            if (zusatzzeichen)
            {
                Zusatz = zusatzZeichen;
            }
            else
            {
                Zusatz = string.Empty;
            }
        }

        /// <param name="istLaborwertNumerisch">Legt fest, ob der eingegebene Wert numerisch ist</param>
        public void SetzeLaborwertNumerisch(bool istLaborwertNumerisch)
        {
            IstWertNumerisch = istLaborwertNumerisch;
        }

        /// <summary>
        /// A number of 0 or below together with empty text counts as not filled.
        /// </summary>
        public bool IstLaborwertBefuellt()
        {
            return WertNumerisch > 0 || !string.IsNullOrEmpty(WertText);
        }

        /// <summary>
        /// Copies only the three value parts; units, kind and the numeric flag are left alone.
        /// WertEingabe is then announced because its text is derived from those parts.
        /// </summary>
        public void SetzeWerteLaborwert(Laborwert wertDatenbank)
        {
            WertNumerisch = wertDatenbank.WertNumerisch;
            WertText = wertDatenbank.WertText;
            Zusatz = wertDatenbank.Zusatz;
            HinweisEigenschaftGeaendert(nameof(WertEingabe));
        }

        /// <summary>
        /// Vergleicht die Werte zweier Laborwert-Objekte basierend auf den Eigenschaft Eingabewert
        /// </summary>
        public bool sindLaborwerteIdentisch(Laborwert laborwertVergleich)
        {
            // Vergleich, ob Klasse null ist
            if (laborwertVergleich == null)
            {
                return false;
            }
            // Compares the rebuilt display strings. The number 5 and the text "5" both give "5"
            // and count as identical, while "<5" and "5" differ.
            if (WertEingabe == laborwertVergleich.WertEingabe)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fügt die Werte der Laborwerte zusammen und gibt sie zurück
        /// </summary>
        /// <param name="a">Laborwert aus Objekt 1</param>
        /// <param name="b">Laborwert aus Objekt 2</param>
        /// <returns></returns>
        public static double operator +(Laborwert a, Laborwert b)
        {
            // Every operator works only on WertNumerisch and ignores WertText and Zusatz. A null
            // Laborwert throws NullReferenceException, and dividing by a zero WertNumerisch gives
            // infinity or NaN, as double arithmetic does.
            return a.WertNumerisch + b.WertNumerisch;
        }

        public static double operator -(Laborwert a, Laborwert b)
        {
            return a.WertNumerisch - b.WertNumerisch;
        }

        public static double operator -(double a, Laborwert b)
        {
            return a - b.WertNumerisch;
        }

        public static double operator /(Laborwert a, Laborwert b)
        {
            return a.WertNumerisch / b.WertNumerisch;
        }

        public static double operator /(double a, Laborwert b)
        {
            return a / b.WertNumerisch;
        }

        public static double operator *(Laborwert a, double b)
        {
            return a.WertNumerisch * b;
        }

        public static double operator *(double a, Laborwert b)
        {
            return a * b.WertNumerisch;
        }

        public static bool operator >(Laborwert a, double b)
        {
            return a.WertNumerisch > b;
        }

        public static bool operator <(Laborwert a, double b)
        {
            return a.WertNumerisch < b;
        }

        /// <summary>
        /// Eingabewert im Web-Client (Eingabeformat)
        /// </summary>
        [KopierenNichtErlaubt]
        public string WertEingabe
        {
            // Not serialized; it is derived on each read from WertNumerisch, WertText and Zusatz.
            get
            {
                return ErstelleTextAnzeige();
            }
            set
            {
                SetzeWert(value);
                HinweisEigenschaftGeaendert(nameof(WertEingabe));
            }
        }

        public string EinheitStandard
        {
            get
            {
                return _einheitStandard;
            }
            set
            {
                // Setting the standard unit also overwrites EinheitEingabe. If the two should
                // differ, set EinheitStandard first and EinheitEingabe afterwards.
                _einheitStandard = value;
                EinheitEingabe = value;
                HinweisEigenschaftGeaendert(nameof(EinheitStandard));
            }
        }

        public string EinheitEingabe
        {
            get
            {
                return _einheitEingabe;
            }
            set
            {
                _einheitEingabe = value;
                HinweisEigenschaftGeaendert(nameof(EinheitEingabe));
            }
        }

        public string Beschriftung
        {
            get
            {
                return _beschriftung;
            }
            set
            {
                _beschriftung = value;
            }
        }

        public static LaborwerteListe ladeLaborwerte(LaborUntersuchung laborUntersuchung)
        {
            return ladeLaborwerte(laborUntersuchung, string.Empty);
        }

        public static LaborwerteListe ladeLaborwerte(LaborUntersuchung laborUntersuchung, string pfad)
        {
            // Loads every value whose lab_id column matches the examination's IdLaboruntersuchung;
            // the overload without pfad passes string.Empty.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzListeBasisEingabe
                                                                <LaborwerteListe, Laborwert>(
                                                                        laborUntersuchung.IdLaboruntersuchung,
            "lab_id", pfad);
        }

        /// <param name="laborwerte"></param>
        /// <param name="laborUntersuchungInDatenbank"></param>
        public static void speichereLaborwerte(LaborwertDictionary laborwerte, bool laborUntersuchungInDatenbank)
        {
            // Saves the values from laborwerte.HoleLaborwerte() in one call named
            // speicherelaborwerte, under the labwert alias; laborUntersuchungInDatenbank is passed
            // through unchanged.
            DatenbehaelterUntersuchungsdaten.speichereDatensaetzeMitMerkmal<LaborwerteListe, Laborwert>(
                                laborwerte.HoleLaborwerte(), string.Empty, Laborwert.BEZEICHNUNGXMLALIAS, string.Empty, "speicherelaborwerte", laborUntersuchungInDatenbank);
        }
    }
}
