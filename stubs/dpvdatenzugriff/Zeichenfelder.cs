// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Felder einer Antwort, die der Client nie gesetzt hat. Der Client schreibt ein solches Feld als
// i:nil; in einer FoxPro-Tabelle ist ein Zeichenfeld nie NULL, sondern leer, und die Datenklassen
// lesen es so (z.B. Stamm.versStatus2, dessen Setter ToUpper ruft). NULL halten nur die Felder, die
// die Datenklassen als DateTime?, int? oder bool? führen; ein leeres Feld ließe sich dort nicht lesen.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Felder, die NULL halten können: Stamm.aktDat, DatensatzSperrung.zeitstempelSperrung,
        /// Termin.untersuchungsDatumZusatz, AenderungsHistorie.zeitstempelAenderung,
        /// Diction.AnzahlFehlversucheFuerSperre, Wordvorlagen.IstGeloescht
        /// </summary>
        private static readonly HashSet<string> _felderMitNull = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase)
        {
            "aktdat", "sperrdat", "datum_zusatz", "aenddate", "anz_sperre", "geloescht"
        };

        /// <summary>
        /// schreibt die nie gesetzten Felder eines Antwortdatensatzes leer, wie die Tabelle sie hält
        /// </summary>
        private static void leereNieGesetzteFelder(XElement datensatz)
        {
            XName nil = Tabellenablage.NAMENSRAUMINSTANZ + "nil";
            foreach (XElement feld in datensatz.Elements().Where(x => (string)x.Attribute(nil) == "true" && !_felderMitNull.Contains(x.Name.LocalName)))
            {
                feld.Attribute(nil).Remove();
            }
        }
    }
}
