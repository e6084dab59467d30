/*
 * Holds one or two text values read from a named field of a named table. The static loaders build
 * a DatenbehaelterDBF request with the data function "ladeeinzelwert" and the XML alias below. The
 * single-record loader narrows the request by patient number and appointment date. The list
 * loaders pass only the table and field names, and the one-field form forwards an empty second
 * field name to the two-field form.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "vfpeinzelwert", Namespace = "")]
    public class Einzelwert
    {
        #region deklarationen

        private string _wert;
        private string _wert2;

        #endregion deklarationen

        #region properties

        [DataMember(Name = "wert")]
        [ZeichenkettenKonvertierung]
        public string wert
        {
            get { return _wert; }
            set { _wert = value; }
        }

        [DataMember(Name = "wert2")]
        public string Wert2
        {
            get { return _wert2; }
            set { _wert2 = value; }
        }
        #endregion

        #region konstanten
        /// <summary>
        /// Must equal the DataContract name on the class, because every loader passes it as
        /// xmlDatenVertrag to map the returned XML onto this type.
        /// </summary>
        public const string BEZEICHNUNGXMLALIAS = "vfpeinzelwert";
        #endregion

        #region procedural
        #region einzelwert

        public static Einzelwert ladeEinzelwert(int patnummer, DateTime aufdat, string nameFeld, string nameTabelle)
        {
            return new DatenbehaelterDBF<EinzelwertListe, Einzelwert> { vfpFunktion = "ladeeinzelwert", xmlDatenVertrag = BEZEICHNUNGXMLALIAS, patient = patnummer, tabelle = nameTabelle, termin = aufdat, sonstige1 = nameFeld }.ladeDatensatz();
        }
        public static EinzelwertListe LadeListeEinzelwerte(string nameTabelle, string nameFeld)
        {
            return LadeListeEinzelwerte(nameTabelle, nameFeld, string.Empty);
        }
        /// <summary>
        /// The first field name goes into sonstige1 and the second into sonstige2; no patient or
        /// date is set, so the list is not limited to one patient.
        /// </summary>
        public static EinzelwertListe LadeListeEinzelwerte(string nameTabelle, string nameFeld1, string nameFeld2)
        {
            return new DatenbehaelterDBF<EinzelwertListe, Einzelwert> { vfpFunktion = "ladeeinzelwert", xmlDatenVertrag = BEZEICHNUNGXMLALIAS, tabelle = nameTabelle, sonstige1 = nameFeld1, sonstige2 = nameFeld2 }.ladeListe();
        }

        #endregion einzelwert procedural
        #endregion procedural
    }
}
