/*
 * Provides the orientation pick list from the embedded resource Allgemein.Ausrichtung. It offers
 * the full list, a subset restricted to two keys, one entry by stored value, and a short label for
 * addresses that falls back to a constant when no orientation is given.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [DataContract(Name = "option", Namespace = "")]
    public class Ausrichtung : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        private const string STANDARDAUSRICHTUNGADRESSEBEZKURZ = "l";

        public static AusrichtungListe ladeListe()
        {
            return new DatenbehaelterXml<AusrichtungListe,
                        Ausrichtung>()
            {
                xmlDatei = "Allgemein.Ausrichtung"
            }.ladeListe();
        }

        /// <summary>
        /// Keeps only the options whose schluessel is 1 or 2, in the order ladeListe returned them.
        /// The predicate is required because ladeDatensaetze passes it to Where.
        /// </summary>
        public static AusrichtungListe ladeListeRechtsLinks()
        {
            return new DatenbehaelterXml<AusrichtungListe,
                        Ausrichtung>()
            {
                xmlDatei = "Allgemein.Ausrichtung",
                predictorElement = (x=>(x.schluessel==1)|(x.schluessel==2))
            }.ladeDatensaetze();
        }
        public static Ausrichtung holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<AusrichtungListe, Ausrichtung>()
            {
                xmlDatei = "Allgemein.Ausrichtung",
                predictorElement = (x => x.speicherWert == wertSpeicherung)

            }.ladeDatensatz();
        }
       
        /// <summary>
        /// A null option yields "l". Otherwise the option's own bezeichnungKurz is returned as
        /// stored, and that value may itself be null or empty.
        /// </summary>
        public static string holeBezeichnungKurzAusrichtungAdresse(Ausrichtung ausrichtung)
        {
            if (ausrichtung == null)
            {
                return STANDARDAUSRICHTUNGADRESSEBEZKURZ;
            }
            return ausrichtung.bezeichnungKurz;
        }

        public Ausrichtung() : base() { }
    }

    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class AusrichtungListe : List<Ausrichtung>
    {
		public AusrichtungListe() : base() { }
	}
}
