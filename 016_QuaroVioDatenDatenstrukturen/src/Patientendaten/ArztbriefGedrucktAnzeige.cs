/*
 * Loads a patient's printed letters for display, using a DBF data container that calls a named VFP
 * function for the letters table. Before returning, it sets each letter whose type is still
 * "keine" to "noch_nicht_festgelegt" when pruefeZeitraum returns true. It then sorts the list by
 * print time, newest first. When the container returns null, the caller gets an empty list, so
 * callers never receive null.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenzugriff;
using System.Runtime.Serialization;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenArztbrief;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{

    #region ArztbriefGedrucktAnzeige

    /// <summary>
    /// reduzierte Variante zur Anzeige des Ordners "Arztbriefe"
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    public class ArztbriefGedrucktAnzeige : ArztbriefGedruckt
    {

        /// <summary>
        /// Backing field for artUntersuchung; it is read and written through the property so the
        /// change notification fires.
        /// </summary>
        private artUntersuchung _artUntersuchung;



        #region Properties


        /// <summary>
        /// Art des Arztbriefes
        /// </summary>
        [DataMember(Name = "art")]
        [Woerterbucheintrag("wbArt")]
        public artUntersuchung artUntersuchung
        {

            get
            {

                return _artUntersuchung;

            }

            set
            {

                _artUntersuchung = value;

                // The notification fires on every assignment, even when the new value equals the
                // old one.
                HinweisEigenschaftGeaendert(nameof(artUntersuchung));              
          

            }

        }

        /// <summary>
        /// Anzeige Art des Arztbriefes
        /// </summary>
        public string artUntersuchungAnzeige
        {

            get
            {

                // The text is looked up from the enum value on every read. No notification is
                // raised under this name, so bound views only refresh it if they also react to
                // artUntersuchung.
                return SprachDateien.ladeWoerterbuchEintragAusEnum(artUntersuchung);

            }

        }


        #endregion


      #region private


        private void setzeArtUntersuchung()
        {

            if(pruefeZeitraum())
            {

                // Only "keine" is replaced. Any other type, including one already set, is left as
                // loaded.
                if (artUntersuchung.Equals(artUntersuchung.keine))
                {

                    // This assigns through the property, so loading raises a change notification
                    // for each converted letter.
                    artUntersuchung = artUntersuchung.noch_nicht_festgelegt;

                }
            }            

        }


        #endregion


        #region Standartwerte

        /// <summary>
        /// Deliberately empty: this display variant sets no default values.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            
        }
        #endregion

        #region Datenbank



        /// <summary>
        /// Lade Arztbriefe des Patienten
        /// </summary>
        /// <param name="patNr">Nummer des Patienten</param>
        public static ArztbriefGedrucktAnzeigeListe ladeGedruckteBriefe(int patNr)
        {
            ArztbriefGedrucktAnzeigeListe liste;

            DatenbehaelterDBF<ArztbriefGedrucktAnzeigeListe, ArztbriefGedrucktAnzeige> behaelter =
                new DatenbehaelterDBF<ArztbriefGedrucktAnzeigeListe, ArztbriefGedrucktAnzeige>
                {
                    vfpFunktion = "ladeListeBriefeAnzeige",
                    xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                    tabelle = _bezeichnungTabelle,
                    patient = patNr

                };

            // A null result is treated as "no letters" below.
            liste = behaelter.ladeListe();

            if (liste != null)
            {
                foreach (ArztbriefGedrucktAnzeige gedruckt in liste)
                {
                    // The type correction runs before sorting and only on loaded items, not on the
                    // empty fallback list.
                    gedruckt.setzeArtUntersuchung();
                }

                liste.sortiereDruckdatum();


            }
            else
            {

                liste = new ArztbriefGedrucktAnzeigeListe();

            }

            return liste;
        }

        #endregion

    }

    #endregion

    #region ArztbriefGedrucktAnzeigeListe

    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ArztbriefGedrucktAnzeigeListe:System.Collections.Generic.List<ArztbriefGedrucktAnzeige>
    {

        #region ArztbriefGedrucktAnzeigeListe

        public void sortiereDruckdatum()
        {

            Sort((a, b) =>
            {

                // Arguments are swapped (b against a), which gives descending order: a letter
                // printed later sorts ahead of an earlier one. List.Sort is not stable, so letters
                // with equal print times may come out in any order.
                return b.zeitpunktDruck.CompareTo(a.zeitpunktDruck);                


            });



        }

        #endregion

    }

    #endregion

}
