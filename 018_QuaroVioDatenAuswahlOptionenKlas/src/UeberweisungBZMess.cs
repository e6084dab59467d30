/*
 * Options for UeberweisungBZMessungen are read from the XML source "Ueberweisung.BZMess", either
 * as the whole list or as the entry whose storage value matches. No sorting or extra filtering is
 * applied, and each call creates a new container.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UeberweisungBZMessungenListe : List<UeberweisungBZMessungen>
    {
        #region public-Methoden
        public UeberweisungBZMessungenListe()
        { }
        #endregion
    }

    [DataContract(Name = "option", Namespace = "")]
    public class UeberweisungBZMessungen : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        #region public-Methoden
        public static UeberweisungBZMessungenListe ladeListe()
        {
            DatenbehaelterXml<UeberweisungBZMessungenListe, UeberweisungBZMessungen> ladeAuswahlOptionen;

            ladeAuswahlOptionen = new DatenbehaelterXml<UeberweisungBZMessungenListe, UeberweisungBZMessungen>();
            ladeAuswahlOptionen.xmlDatei = "Ueberweisung.BZMess";

            return ladeAuswahlOptionen.ladeListe();
        }

        public static UeberweisungBZMessungen holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<UeberweisungBZMessungenListe, UeberweisungBZMessungen> datenbehaelterListe;
            UeberweisungBZMessungen output;


            datenbehaelterListe = new DatenbehaelterXml<UeberweisungBZMessungenListe, UeberweisungBZMessungen>();
            datenbehaelterListe.xmlDatei = "Ueberweisung.BZMess";
            // Exact, case-sensitive comparison. A value without an entry yields whatever
            // ladeDatensatz returns for no match.
            datenbehaelterListe.predictorElement = x => x.speicherWert == wertSpeicherung;
            output = datenbehaelterListe.ladeDatensatz();

            return output;
        }

        public UeberweisungBZMessungen()
        {}
        #endregion
    }
}
