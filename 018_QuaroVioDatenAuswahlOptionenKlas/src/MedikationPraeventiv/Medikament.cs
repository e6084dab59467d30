/*
 * Provides the preventive medication choices: medicaments and dosages, each read from its own XML
 * resource through DatenbehaelterXml. Both holeOption methods pass the stored text through
 * anpassungNumerischeSpeicherwerte before matching it exactly against speicherWert. The numeric
 * getters turn an option back into an int through the inherited
 * holeAuswahlOptionSpeicherwertNumerisch, with 0 as the value for no option.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.MedikationPraeventiv
{
    [DataContract(Name = "option", Namespace = "")]
    public class Medikament : BasisKlassen.AuswahlOption
    {
        /// <summary>
        /// Numeric stored values: 0 is the empty value passed to the numeric getter, and 1 is the
        /// entry returned by HoleOptionTeplizumab.
        /// </summary>
        private const int SPEICHERWERTLEER = 0;
        private const int SPEICHERWERTTEPLIZUMAB = 1;
        
        public static MedikamentListe ladeListe()
        {
            DatenbehaelterXml<MedikamentListe, Medikament> daten =
                new DatenbehaelterXml<MedikamentListe, Medikament>
                    { xmlDatei = "MedikationPraeventiv.Medikament" };

            return daten.ladeListe();
        }

        public static Medikament holeOption(string wertSpeicherung)
        {
            wertSpeicherung = anpassungNumerischeSpeicherwerte(wertSpeicherung);

            DatenbehaelterXml<MedikamentListe, Medikament> daten =
                new DatenbehaelterXml<MedikamentListe, Medikament>
                    { xmlDatei = "MedikationPraeventiv.Medikament", predictorElement = x => (x.speicherWert == wertSpeicherung) };

            return daten.ladeDatensatz();
        }
        
        /// <summary>
        /// The constant 1 becomes the text "1" and goes through the same adjustment as any other
        /// input of holeOption.
        /// </summary>
        public static Medikament HoleOptionTeplizumab()
        {
            return holeOption(SPEICHERWERTTEPLIZUMAB.ToString());
        }

        /// <summary>
        /// The empty value 0 is handed to the inherited helper as the fallback.
        /// </summary>
        public static int HoleSpeicherwertMedikament(Medikament medikament)
        {
            return holeAuswahlOptionSpeicherwertNumerisch(medikament, SPEICHERWERTLEER);
        }
    }
    
    /// <summary>
    /// Mirrors Medikament, with its own XML resource and the same empty value of 0.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class Dosierung : BasisKlassen.AuswahlOption
    {
        private const int SPEICHERWERTLEER = 0;
        
        public static DosierungListe ladeListe()
        {
            DatenbehaelterXml<DosierungListe, Dosierung> daten =
                new DatenbehaelterXml<DosierungListe, Dosierung>
                    { xmlDatei = "MedikationPraeventiv.Dosierung" };

            return daten.ladeListe();
        }

        /// <summary>
        /// The input is adjusted in the same way as Medikament.holeOption before the exact
        /// comparison.
        /// </summary>
        public static Dosierung holeOption(string wertSpeicherung)
        {
            wertSpeicherung = anpassungNumerischeSpeicherwerte(wertSpeicherung);

            DatenbehaelterXml<DosierungListe, Dosierung> daten =
                new DatenbehaelterXml<DosierungListe, Dosierung>
                    { xmlDatei = "MedikationPraeventiv.Dosierung", predictorElement = x => (x.speicherWert == wertSpeicherung) };

            return daten.ladeDatensatz();
        }

        public static int HoleSpeicherwertDosierung(Dosierung dosierung)
        {
            return holeAuswahlOptionSpeicherwertNumerisch(dosierung, SPEICHERWERTLEER);
        }
    }

    /// <summary>
    /// Both collection contracts share the name "optionen"; they differ only in element type and
    /// source file.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class MedikamentListe : List<Medikament>
    {
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class DosierungListe : List<Dosierung>
    {
    }
}
