/*
 * Options for UeberweisungBZWert are read from the XML source "Ueberweisung.BZWert", either as the
 * whole list or as the entry whose storage value matches. No sorting or extra filtering is
 * applied, and each call creates a new container.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{ 
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungBZWertListe : List<UeberweisungBZWert>
    {
        #region public-Methoden
        public UeberweisungBZWertListe()
        { }
        #endregion
    }

    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungBZWert : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        #region public-Methoden
        public static UeberweisungBZWertListe ladeListe()
        {
            DatenbehaelterXml<UeberweisungBZWertListe, UeberweisungBZWert> ladeAuswahlOptionen;

            ladeAuswahlOptionen = new DatenbehaelterXml<UeberweisungBZWertListe, UeberweisungBZWert>();
            ladeAuswahlOptionen.xmlDatei = "Ueberweisung.BZWert";

            return ladeAuswahlOptionen.ladeListe();
        }

        public static UeberweisungBZWert holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<UeberweisungBZWertListe, UeberweisungBZWert> datenbehaelterListe;
            UeberweisungBZWert output;


            datenbehaelterListe = new DatenbehaelterXml<UeberweisungBZWertListe, UeberweisungBZWert>();
            datenbehaelterListe.xmlDatei = "Ueberweisung.BZWert";
            // Exact, case-sensitive comparison. A value without an entry yields whatever
            // ladeDatensatz returns for no match.
            datenbehaelterListe.predictorElement = x => x.speicherWert == wertSpeicherung;
            output = datenbehaelterListe.ladeDatensatz();

            return output;
        }

        public UeberweisungBZWert()
        {}
        #endregion
    }
}
