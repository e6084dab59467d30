/*
 * Loads salutation options from the Empfaenger.Anrede resource and gives each one a typed enum
 * value. The numeric anredeSrl comes from XML. anredeEmpfaenger is not serialized and is derived
 * from anredeSrl by setzeAnredeEnumeration. ladeListe runs that step for every entry, and
 * holeOption runs it for a found entry. Code that obtains an Anrede any other way must run the
 * step itself, or anredeEmpfaenger keeps the enum's default.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Empfaenger
{
    [DataContract(Name = "optionAnrede", Namespace = "")]
    public class Anrede : AuswahlOption
    {
        /// <summary>
        /// Numeric salutation code read from element anrede; it is the source of anredeEmpfaenger.
        /// </summary>
        private int _anredeSrl;
        private AuflistungenEmpfaenger.anredeEmpfaenger _anredeEmpfaenger;

        [DataMember(Name = "anrede", Order = 1)]
        public int anredeSrl
        {
            get => _anredeSrl;
            set => _anredeSrl = value;
        }

        public AuflistungenEmpfaenger.anredeEmpfaenger anredeEmpfaenger
        {
            get => _anredeEmpfaenger;
            set
            {
                _anredeEmpfaenger = value;
                HinweisEigenschaftGeaendert("anredeEmpfaenger");
            }
        }

        private void setzeAnredeEnumeration()
        {
            // A C# enum cast accepts any int, so a code with no matching enum member is stored as
            // is rather than rejected. The assignment goes through the property setter, so it also
            // raises the change notice.
            anredeEmpfaenger = (AuflistungenEmpfaenger.anredeEmpfaenger)anredeSrl;
        }

        public static AnredeListe ladeListe()
        {
            AnredeListe anredeListe = new DatenbehaelterXml<AnredeListe, Anrede>
            {
                xmlDatei = "Empfaenger.Anrede"
            }.ladeListe();
            foreach (Anrede anrede in anredeListe)
            {
                anrede.setzeAnredeEnumeration();
            }
            return anredeListe ;
        }

        public static Anrede holeOption(string wertSpeicherung)
        {
            Anrede gewaehlterAnrede = new DatenbehaelterXml<AnredeListe, Anrede>
            {
                xmlDatei = "Empfaenger.Anrede",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            // Skips the enum step when the lookup found no entry.
            if(gewaehlterAnrede != null)
            {
                gewaehlterAnrede.setzeAnredeEnumeration();
            }
            return gewaehlterAnrede;
        }

        public static bool istFrau(Anrede anrede)
        {
            // Compares the stored value against the enum member name "Frau". This works only while
            // the XML's speicherWert literally equals that name.
            return holeAuswahlSpeicherWert(anrede) == AuflistungenEmpfaenger.anredeEmpfaenger.Frau.ToString();
        }
    }

    [CollectionDataContract(Name = "optionenAnrede", Namespace = "")]
    public class AnredeListe : List<Anrede>
    {
    }
}
