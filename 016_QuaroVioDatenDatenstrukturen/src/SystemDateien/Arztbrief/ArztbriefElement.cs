using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief
{
    /// <summary>
    /// Laden eines Felds aus dem Programm für den Arztbrief
    /// es wird die Kategoriedefinition mit dem Patient und dem Datum gefüllt
    /// </summary>
    [DataContract(Name = "abrief", Namespace = "")]
    public class ArztbriefElement
    {
        /// <summary>
        /// csv-Beschriftung z.B. Inkrettest
        /// </summary>
        [DataMember(Name = "beschr")]
        public string beschriftung
        {
            get { return _beschriftung; }
            set
            {
                _beschriftung = value;
            }
        }
        private string _beschriftung;

        /// <summary>
        /// Values des Felds z.B. Laborwert
        /// </summary>
        [DataMember(Name = "inhalt")]
        public string inhalt
        {
            get { return _inhalt; }
            set
            {
                _inhalt = value;
            }
        }
        private string _inhalt;



        #region zuweisung Xml-Name und Function in der datenbank
        /// <summary>
        /// This alias must match the element name in the DataContract above and the XML that the
        /// database function returns.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "abrief";
        #endregion


        /// <summary>
        /// Ladet die ArztbriefDaten aus der Datenbank
        /// </summary>
        /// <param name="kategoriename">Feld für die Ausgabe im Arztbrief</param>
        /// <param name="patient">Patientennummer für die Ausgabe</param>
        /// <param name="datum"> Termin-Datum für die Ausgabe</param>
        /// <returns></returns>
        public static ArztbriefElementListe ladeArztbriefDaten(string kategoriename, int patient, DateTime datum)
        {
            ArztbriefElementListe lstVFP = new ArztbriefElementListe();
            // The database function is always "startearztbrief", unlike ArztbriefBlock, where the
            // loader can be configured per block.
            lstVFP = new DatenbehaelterDBF<ArztbriefElementListe, ArztbriefElement>()
            {
                 vfpFunktion = "startearztbrief",
                patient = patient,
                termin = datum,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,

                kriterium = kategoriename,
            }
            .ladeListe();

            return lstVFP;
        }
    }

    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ArztbriefElementListe : List<ArztbriefElement>
    {

    }
}
