/*
 * A "no training" option loaded from the XML store "Schulung.Keine". Its letter text is built from
 * a dictionary entry filled with the capitalized patient word, followed by the short label in
 * parentheses. istSchulungKeine turns the option into a number through the shared helper and
 * compares it with 0.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    [DataContract(Name = "option", Namespace = "")]
    public class SchulungKeine : AuswahlOption
    {
        public const int SPEICHERWERTKEINE = 0;

        public string holeBezeichnungArztbrief(struktStammdaten strktStamm)
        {
            string patientMajuskel = strktStamm.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientMajuskel();
            // For example, a substituted sentence T and a short label K give "T (K)." The closing
            // period is always added after the parenthesis.
            return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbSchulungKeineArztbrief",patientMajuskel) + " (" + bezeichnungKurz + ").";
        }

        public static SchulungKeineListe ladeListe()
        {
            DatenbehaelterXml<SchulungKeineListe, SchulungKeine> ds =new DatenbehaelterXml<SchulungKeineListe, SchulungKeine>();
            ds.xmlDatei = "Schulung.Keine";
            return ds.ladeListe();
        }

        public static SchulungKeine holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<SchulungKeineListe, SchulungKeine> ds = new DatenbehaelterXml<SchulungKeineListe, SchulungKeine>();
            ds.xmlDatei = "Schulung.Keine";
            ds.predictorElement = x => x.speicherWert == wertSpeicherung;
            return ds.ladeDatensatz();
        }


        public static bool istSchulungKeine(SchulungKeine objekt)
        {
            // Returns true only when the numeric value equals 0, the SPEICHERWERTKEINE constant
            // that is also passed to the helper below.
            return HoleAuswahlOptionSpeicherwertNumerisch(objekt).Equals(SPEICHERWERTKEINE);
        }

        public static int HoleAuswahlOptionSpeicherwertNumerisch(SchulungKeine auswahlOption)
        {
            return holeAuswahlOptionSpeicherwertNumerisch(auswahlOption, SPEICHERWERTKEINE);
        }
    }
}
