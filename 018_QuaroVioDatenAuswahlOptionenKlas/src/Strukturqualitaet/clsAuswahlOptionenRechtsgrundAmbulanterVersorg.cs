/*
 * Loads the options for the legal basis of outpatient care from the data set
 * "Strukturqualitaet.RechtsgrundlageAmbulanteVersorgung". Entries are found by their stored string
 * value. A hiding integer constant 0 is handed to the shared helper when the numeric stored value
 * of an option is requested.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Strukturqualitaet
{
    [DataContract(Name = "option", Namespace = "")]
    public class RechtsgrundlageAmbulanteVersorgung : AuswahlOption
    {
        /// <summary>
        /// This hides the base member with an int, so code in this class sees the number 0 rather
        /// than the base definition.
        /// </summary>
        public new const int SPEICHERWERTNICHTEINGETRAGEN = 0;

        public static RechtsgrundlageAmbulanteVersorgungListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<RechtsgrundlageAmbulanteVersorgungListe, RechtsgrundlageAmbulanteVersorgung>();
            datenbehaelter.xmlDatei = nameof(Strukturqualitaet) + "." + nameof(RechtsgrundlageAmbulanteVersorgung);
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// The argument is a string compared with speicherWert, even though the numeric helper
        /// below treats the stored value as a number.
        /// </summary>
        public static RechtsgrundlageAmbulanteVersorgung holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<RechtsgrundlageAmbulanteVersorgungListe, RechtsgrundlageAmbulanteVersorgung>();
            datenbehaelter.xmlDatei = nameof(Strukturqualitaet) + "." + nameof(RechtsgrundlageAmbulanteVersorgung);
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

        /// <summary>
        /// Passes the option and this class's constant 0 to
        /// AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch.
        /// </summary>
        public static int HoleAuswahlOptionSpeicherwertNumerisch(RechtsgrundlageAmbulanteVersorgung auswahlOption)
        {
            return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(auswahlOption, SPEICHERWERTNICHTEINGETRAGEN);
        }

    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class RechtsgrundlageAmbulanteVersorgungListe : List<RechtsgrundlageAmbulanteVersorgung>
    {
    }
}
