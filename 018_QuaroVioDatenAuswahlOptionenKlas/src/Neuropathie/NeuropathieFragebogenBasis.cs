/*
 * Shared base for the IIEF5, NDS, NSS and SAS option classes, adding an integer wertBerechnung
 * that is serialized as "rechenwert" and defaults to 0.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie
{
    [DataContract(Name = "optionFragebogen", Namespace = "")]
    [Serializable]
    public class NeuropathieFragebogenBasis : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        private int _wertBerechnung = 0;
        [DataMember(Name = "rechenwert", Order = 1)]
        public int wertBerechnung
        {
            get { return _wertBerechnung; }
            set { _wertBerechnung = value; }
        }

        /// <summary>
        /// Returns 0 for a null option, so a caller summing answers counts an unanswered one as 0.
        /// </summary>
        public static int holeWertBerechnung(NeuropathieFragebogenBasis neuroFragebogenBasis)
        {
            int wert = 0;

            if (null != neuroFragebogenBasis)
            {
                wert = neuroFragebogenBasis.wertBerechnung;
            }
            return wert;
        }

    }
}
