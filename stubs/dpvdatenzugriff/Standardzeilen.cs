// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Standardzeilen der Systemtabellen, die eine Installation in den Datenordner einer Signatur legt.
// Die Zeilen stehen als Standardinhalt der Datenbanktabellen in 031 (QuaroVio.Server.Daten,
// Datenbank\InitialisierungDatenbank\System); hier werden sie von dort gelesen (Feld und Wert jedes
// Datensatzes) und so abgelegt, wie die Datenklassen des Clients sie laden (Datenvertrag, Felder nach Namen
// geordnet wie in 031).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using QuaroVio.Konstanten;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;
using QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Platzhalter der Signatur in den Zeilen aus 031
        /// </summary>
        private const string PLATZHALTERSIGNATUR = "<<signatur>>";

        /// <summary>
        /// Systemtabelle, ihr Standardinhalt aus 031 und der Datenvertrag der Datenklasse, die sie lädt
        /// (EinheitParameter, ZusammenfassungProfil, ZusammenfassungFeldVFP, GrafikProfil, GrafikParameter,
        /// HbA1cNormalbereich, Umlaute, WatchdogDefinitionVFP)
        /// </summary>
        private static readonly (string tabelle, Func<InitialisierungInhaltDatenbankTabelleBasis> inhalt, string datenvertrag)[] _standardzeilen =
        {
            (@"system\einheitdef", () => new IntialisierungInhaltEinheitParameter(), "vfpeinheitdef"),
            (@"system\zus_profile", () => new IntialisierungInhaltZusammenfassungProfil(), "vfpzusfasprof"),
            (@"system\zus_felder", () => new IntialisierungInhaltZusammenfassungFeldVFP(), "vfpzusfelder"),
            (@"system\gr_profile", () => new IntialisierungInhaltGrafikProfil(), "vfpgrprof"),
            (@"system\gr_profile_graf", () => new IntialisierungInhaltGrafikParameter(), "vfpgrpara"),
            (@"system\sdshba1c", () => new IntialisierungInhaltHbA1cNormalbereich(), "hba1cnorm"),
            (@"system\umlaute", () => new IntialisierungInhaltUmlaute(), "vfpuml"),
            (@"system\watchdog", () => new IntialisierungInhaltWatchdogDefinitionVFP(), "vfpwatchdogdefinition")
        };

        /// <summary>
        /// die frei definierbaren Parameter der Einheitendefinition (ak_frei, nierefrei, ualfrei), die 031 nicht
        /// anlegt: Einheitendefinition.speichereEinheitendefinition schreibt jeden Parameter und braucht jeden; sie
        /// beginnen ohne Einheit, Grenzen und Format
        /// </summary>
        private static IEnumerable<InitialisierungInhaltDatenbankDatensatz> einheitenFreiDefinierbar()
        {
            return new[] { "ak_frei", "nierefrei", "ualfrei" }.Select(parameter => new InitialisierungInhaltDatenbankDatensatz
            {
                werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>
                {
                    new InitialisierungInhaltDatenbankWertGanzZahl("def_id", 1),
                    new InitialisierungInhaltDatenbankWertText("einheit", string.Empty),
                    new InitialisierungInhaltDatenbankWertKommaZahl("og", 0),
                    new InitialisierungInhaltDatenbankWertText("param", parameter),
                    new InitialisierungInhaltDatenbankWertText("signatur", PLATZHALTERSIGNATUR),
                    new InitialisierungInhaltDatenbankWertText("stellen", string.Empty),
                    new InitialisierungInhaltDatenbankWertKommaZahl("ug", 0)
                }
            });
        }

        /// <summary>
        /// legt die Standardzeilen der Systemtabellen in den Ordner einer neuen Signatur
        /// </summary>
        private static void legeStandardzeilenAn(string ordner, string signatur)
        {
            // ein Text aus der Sprachdatei (SprachDateien.ladeZeichenKettenServer) stellt die Kultur des Threads auf die
            // eingestellte Sprache und lässt sie dort; der Dienst, der die Signatur setzt, arbeitet danach in seiner Kultur weiter
            CultureInfo kultur = CultureInfo.CurrentCulture;
            try
            {
                foreach (var tabelle in _standardzeilen)
                {
                    IEnumerable<InitialisierungInhaltDatenbankDatensatz> datensaetze = tabelle.inhalt().listeDatensaetzeInitialisierung;
                    if (tabelle.datenvertrag == "vfpeinheitdef")
                    {
                        datensaetze = datensaetze.Concat(einheitenFreiDefinierbar());
                    }

                    Tabellenablage.speichere(Tabellenablage.dateiTabelle(ordner, tabelle.tabelle),
                                             datensaetze.Select(x => new XElement(tabelle.datenvertrag, x.werteDatenbank.Select(wert => feldStandardzeile(wert, signatur)))).ToList());
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = kultur;
            }
        }

        /// <summary>
        /// ein Feld einer Standardzeile: der Wert, wie 031 ihn schreibt, ohne SQL-Anführungszeichen; die Signatur als
        /// Datenvertrag Signatur; ein Datum und die Einheitendefinition 1 (def_id, die Standard-Einheitendefinition)
        /// als Datum (datum 01.01.1901, Sonstige.DATUMSTANDARDEINHEIT) in der Form des Datenvertrags
        /// </summary>
        private static XElement feldStandardzeile(IInitialisierungInhaltDatenbankWert wert, string signatur)
        {
            if (wert.feld == "def_id")
            {
                return new XElement("datum", Sonstige.DATUMSTANDARDEINHEIT.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
            }

            string text = wert.HoleWertSQL();
            if (text.StartsWith("'"))
            {
                text = text.Substring(1, text.Length - 2).Replace("''", "'");
            }

            if (text == PLATZHALTERSIGNATUR)
            {
                return new XElement(wert.feld, new XElement(NAMENSRAUMSIGNATUR + "_signatur", signatur));
            }

            if (wert is InitialisierungInhaltDatenbankWertDatum)
            {
                text = DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            }

            return new XElement(wert.feld, text);
        }
    }
}
