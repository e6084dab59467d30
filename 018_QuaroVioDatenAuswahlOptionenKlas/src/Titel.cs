/*
 * Title options are read from the XML source "EmpfaengerArzt.Titel", either as the whole list or
 * as the entry with a given storage value. The long name is redeclared so it serialises as
 * "bezlang" at Order 7 and raises a change notification whenever it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class TitelListe : List<Titel>
    {
        #region public-Methoden
        public TitelListe()
        { }
        #endregion
    }

    [DataContract(Name = "option", Namespace = "")]
    public class Titel : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        /// <summary>
        /// new hides the base member, so a Titel held as AuswahlOption reads and writes the base
        /// property and bypasses this notification.
        /// </summary>
        [DataMember(Name = "bezlang", Order = 7)]
        public new string bezeichnungLang
        {
            get
            {
                return base.bezeichnungLang;
            }
            set
            {
                base.bezeichnungLang = value;
                base.HinweisEigenschaftGeaendert("bezeichnungLang");
            }
        }

        #region public-Methoden
        public Titel()
        { }

        public static TitelListe ladeListe()
        {
            DatenbehaelterXml<TitelListe, Titel> ladeAuswahlOptionen;

            ladeAuswahlOptionen = new DatenbehaelterXml<TitelListe, Titel>();
            ladeAuswahlOptionen.xmlDatei = "EmpfaengerArzt.Titel";

            return ladeAuswahlOptionen.ladeListe();
        }

        public static Titel ladeTitel(string speicherwert)
        {
            DatenbehaelterXml<TitelListe, Titel> datenbehaelterListe;
            Titel titel;


            datenbehaelterListe = new DatenbehaelterXml<TitelListe, Titel>();
            // Exact, case-sensitive match on speicherWert. Each call builds its own container.
            datenbehaelterListe.predictorElement = x => x.speicherWert == speicherwert;
            datenbehaelterListe.xmlDatei = "EmpfaengerArzt.Titel";
            titel = datenbehaelterListe.ladeDatensatz();

            return titel;
        }
        #endregion
    }
}
