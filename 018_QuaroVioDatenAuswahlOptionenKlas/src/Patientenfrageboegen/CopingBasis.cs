/*
 * The shared base of the questionnaire option classes. It adds an integer calculation value,
 * serialized as rechenwert, to the selection option. It also provides a static helper that reads
 * that value from a possibly null option.
 */
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen
{
    // -------------------------------------------------------------------------------------------------------------------
    // *** Regeln zu Namenskonventionen für Klassen und Variablen siehe Dokumentation ***
    // Auswahl\Namenskonvention
    // -------------------------------------------------------------------------------------------------------------------

    /// <summary>
    /// nicht Bestandteil der Datenbank, Ergebnis der Serialisierung der XML-Datei
    /// </summary>
    [DataContract(Name = "optionCoping", Namespace = "")]
    public class CopingBasis : Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        #region Properties

        private int _wertBerechnung;


        [DataMember(Name = "rechenwert", Order = 1)]
        public int wertBerechnung
        {
            get { return _wertBerechnung; }
            set { _wertBerechnung = value; }
        }
        #endregion

        /// <summary>
        /// Returns 0 for a null option, so callers adding up scores can pass an unanswered question
        /// without a check. For example, summing the results for answers worth 2, null and 3 gives
        /// 5.
        /// </summary>
        public static int holeWertBerechnung(CopingBasis copingBasis)
        {
            int erg = 0;

            if (copingBasis != null)
            {
                erg = copingBasis.wertBerechnung;
            }

            return erg;
        }
    }
}
