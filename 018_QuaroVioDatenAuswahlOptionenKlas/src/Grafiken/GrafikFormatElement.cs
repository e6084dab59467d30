/*
 * One element of a graphics profile: an option with a width and a height read from xml.
 * ladeElemente loads every element of the profile file whose path it is given; GrafikFormatVorlage
 * uses it to fill its element list from its profilDatei.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [DataContractAttribute (Name = "optionGrafikProfil", Namespace = "")]
    public class GrafikFormatElement : AuswahlOption {
        #region Eigenschaften

        private double _breite;
        /// <summary>
        /// Order 5 and 6 fix the sequence in which DataContractSerializer expects these elements:
        /// breite must come before hoehe.
        /// </summary>
        [DataMemberAttribute (Name = "breite", Order = 5)]
        public Double breite {
            get { return _breite; }
            set { _breite = value; }
        }

        private double _hoehe;
        [DataMemberAttribute (Name = "hoehe", Order = 6)]
        public Double hoehe {
            get { return _hoehe; }
            set { _hoehe = value; }
        }



        #endregion
        /// <summary>
        /// The path is used unchanged as the xml source, so it must be a profile file that holds
        /// "optionGrafikProfil" entries.
        /// </summary>
        public static GrafikFormatElementListe ladeElemente (String xmlDateiPfad) {
            return new DatenbehaelterXml<GrafikFormatElementListe, GrafikFormatElement> { xmlDatei = xmlDateiPfad }.ladeListe ();
        }
    }

}
