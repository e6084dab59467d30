// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// was eine Installation in den Datenordner einer Signatur legt, wenn die Komponente ihn anlegt.
// Kein Teil des Projekts schreibt das Installationsdatum des Lizenzvertrags (system\licence,
// Feld installdat), aus dem Lizenzvertrag.pruefeAblaufLizenzvertrag die Testzeit rechnet; es
// entsteht hier, einmal mit der Datenwurzel (der Installation), und ändert sich danach nicht mehr.
// Jede weitere Signatur übernimmt es: die Testzeit läuft ab der Installation.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Lizenzvertrag der Signatur (Lizenzvertrag, Wörterbuch tblSystemLizenz)
        /// </summary>
        private const string TABELLELIZENZ = @"system\licence";

        /// <summary>
        /// Einrichtung der Signatur (Diction, Tabelle system\diction)
        /// </summary>
        private const string TABELLEDICTION = @"system\diction";

        /// <summary>
        /// Importeinstellungen der Signatur (ImportEinstellungen, Wörterbuch tblSystemImportEinstell); die Installation
        /// legt den Datensatz an, den 031 IntialisierungInhaltImportEinstellungen nennt: HL7, Datei belassen, alle Daten
        /// (dort art "HL7", verarbeit 0, zeitraum 9), hier mit den Speicherwerten der Auswahllisten Import/ImportArt.xml
        /// und Import/ArtVerarbeitungPost.xml, die ImportEinstellungen beim Lesen nachschlägt
        /// </summary>
        private const string TABELLEIMPORTEINSTELLUNGEN = @"system\import_einstell";

        /// <summary>
        /// Signatur der Demo-Installation, deren Daten in der Datenwurzel liegen (Signatur.ErstelleDemoSignatur)
        /// </summary>
        private const string SIGNATURDEMO = "DEMO";

        /// <summary>
        /// Namensraum des Datenvertrags Signatur, wie Diction das Feld signatur liest
        /// </summary>
        private static readonly XNamespace NAMENSRAUMSIGNATUR = "http://schemas.datacontract.org/2004/07/QuaroVio.Allgemein.BasisKlassen.Strukturen";

        /// <summary>
        /// legt den Datenordner einer Signatur an: ein neuer Ordner erhält die Unterordner einer Signatur, den
        /// Lizenzvertrag ohne Zustimmung mit dem Installationsdatum der Datenwurzel, die Importeinstellungen und die
        /// Standardzeilen der Systemtabellen; die Datenwurzel, der Ordner der Demo-Signatur, zudem deren Einrichtung.
        /// Ein vorhandener Ordner bleibt, wie er ist.
        /// </summary>
        private void legeDatenordnerAn(string ordner)
        {
            lock (Tabellenablage.Sperre)
            {
                foreach (string neu in new[] { _datenwurzel, ordner }.Where(x => x.Length > 0 && !Directory.Exists(x)).Distinct().ToList())
                {
                    Directory.CreateDirectory(neu);
                    legeUnterordnerSignaturAn(neu);
                    Tabellenablage.speichere(Tabellenablage.dateiTabelle(neu, TABELLELIZENZ),
                                             new[] { new XElement("lizenzvertrag", new XElement("agreement", "false"), new XElement("installdat", installationsdatum())) });
                    Tabellenablage.speichere(Tabellenablage.dateiTabelle(neu, TABELLEIMPORTEINSTELLUNGEN),
                                             new[] { new XElement("vfpimporteinstell", new XElement("art", "hl7"), new XElement("verarbeit", 1), new XElement("zeitraum", 9)) });
                    if (neu == _datenwurzel)
                    {
                        Tabellenablage.speichere(Tabellenablage.dateiTabelle(neu, TABELLEDICTION), new[] { einrichtungDemo() });
                    }

                    legeStandardzeilenAn(neu, neu == _datenwurzel ? SIGNATURDEMO : Path.GetFileName(neu.TrimEnd(Path.DirectorySeparatorChar)));
                }
            }
        }

        /// <summary>
        /// die Einrichtung der Demo-Signatur mit jeder Spalte, die 031 für diction festlegt (Tabellen\System\diction),
        /// nach Namen geordnet wie der Datenvertrag Diction
        /// </summary>
        private static XElement einrichtungDemo()
        {
            return new XElement("vfpdiction", typeof(diction).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                                                             .OrderBy(x => x.Name, StringComparer.Ordinal)
                                                             .Select(spalte => new XElement(spalte.Name, wertNeueEinrichtung(spalte))));
        }

        /// <summary>
        /// 031 gibt keiner Spalte einen Standardwert: jede steht leer wie in einem neuen FoxPro-Datensatz (Text leer,
        /// logisch falsch, Zahl 0), die Signatur als Datenvertrag Signatur; das Schema der Dateinamen exportierter
        /// Briefe (sch_exp) ist das erste, denn ein Schema 0 kann Diction nicht lesen (SchemaDateinameBenennungExport.holeOption)
        /// </summary>
        private static object wertNeueEinrichtung(PropertyInfo spalte)
        {
            Type typ = Nullable.GetUnderlyingType(spalte.PropertyType) ?? spalte.PropertyType;
            switch (spalte.Name)
            {
                case "signatur":
                    return new XElement(NAMENSRAUMSIGNATUR + "_signatur", SIGNATURDEMO);
                case "sch_exp":
                    return "1";
                default:
                    return typ == typeof(string) ? string.Empty : typ == typeof(bool) ? "false" : "0";
            }
        }

        /// <summary>
        /// das Installationsdatum aus dem Lizenzvertrag der Datenwurzel; hat sie keinen, erhält sie ihn jetzt mit dem
        /// heutigen Tag (die Installation ist ihre erste Signatur)
        /// </summary>
        private string installationsdatum()
        {
            string datei = Tabellenablage.dateiTabelle(_datenwurzel, TABELLELIZENZ);
            string datum = Tabellenablage.lade(datei).Select(x => Tabellenablage.feld(x, "installdat")).FirstOrDefault(x => !string.IsNullOrWhiteSpace(x));
            if (datum == null)
            {
                datum = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                Tabellenablage.speichere(datei, new[] { new XElement("lizenzvertrag", new XElement("agreement", "false"), new XElement("installdat", datum)) });
            }

            return datum;
        }
    }
}
