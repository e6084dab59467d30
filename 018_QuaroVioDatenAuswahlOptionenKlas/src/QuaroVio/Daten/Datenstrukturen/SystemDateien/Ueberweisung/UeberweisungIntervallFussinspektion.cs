/*
 * Defines the foot-inspection interval option for referrals, loaded from the embedded resource
 * Ueberweisung.IntervallFussinspektion, together with its list type. Like the other option
 * classes, it offers the full list and a lookup by stored value.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Ueberweisung
{
    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungIntervallFussinspektion : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
		public UeberweisungIntervallFussinspektion() : base() { }

        /// <summary>
        /// Builds a new container on each call, so the ".xml" suffix the container adds to xmlDatei
        /// is applied only once.
        /// </summary>
        public static UeberweisungIntervallFussinspektionListe ladeListe()
        {
            return new DatenbehaelterXml<Daten.Datenstrukturen.SystemDateien.Ueberweisung.UeberweisungIntervallFussinspektionListe,
                        Daten.Datenstrukturen.SystemDateien.Ueberweisung.UeberweisungIntervallFussinspektion>()
            {
                xmlDatei = "Ueberweisung.IntervallFussinspektion",            
            }.ladeListe();
        }

        /// <summary>
        /// Returns the first option whose speicherWert equals wertSpeicherung under ordinal
        /// comparison, or null.
        /// </summary>
        public static UeberweisungIntervallFussinspektion holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<Datenstrukturen.SystemDateien.Ueberweisung.UeberweisungIntervallFussinspektionListe,
                Datenstrukturen.SystemDateien.Ueberweisung.UeberweisungIntervallFussinspektion>()
            {
                xmlDatei = "Ueberweisung.IntervallFussinspektion",
                predictorElement = (x => x.speicherWert == wertSpeicherung)

            }.ladeDatensatz();

        }
    }

    /// <summary>
    /// Serialized as optionen with option entries and no namespace, which must match the resource's
    /// element names.
    /// </summary>
    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class UeberweisungIntervallFussinspektionListe : List<Datenstrukturen.SystemDateien.Ueberweisung.UeberweisungIntervallFussinspektion>
    {
		public UeberweisungIntervallFussinspektionListe() : base() { }
    }
}
