using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// Viewmodel für die Maske Funktionsteste im Datenblatt.
    /// </summary>
    public class VmFunktionsteste : VmEingabeUntermaskenUnabhaengigBasis
    {
        #region Eigenschaften

        private Funktionsteste _funktionsteste;

        /// <summary>
        /// Untersuchungsdatum als Nullable (für vollständige Leerung des Eintrags) für den Setzvorgang (Datumsauswahl im Textfeld).
        /// </summary>
        public DateTime? untersuchungsdatumNullable
        {
            // The setter takes the previous date, the new value and the record, so the helper can
            // decide how the date is stored; null clears the entry completely.
            get { return funktionsteste.untersuchungsdatum; }
            set
            {
                funktionsteste.untersuchungsdatum = setzeUntersuchungsdatum(funktionsteste.untersuchungsdatum, value, funktionsteste);
                HinweisEigenschaftGeaendert("untersuchungsdatumNullable");
            }
        }

        /// <summary>
        /// Aktueller Datensatz einer Untersuchung.
        /// </summary>
        public Funktionsteste funktionsteste
        {
            get { return _funktionsteste; } 
            set { _funktionsteste = value; }
        }

        #endregion

        /// <summary>
        /// ViewModel für den Datensatz der Funktionsteste der jeweiligen Untersuchung.
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">Zugehöriges, übergeordnetes Datenblatt-ViewModel.</param>
        public VmFunktionsteste(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // The record is taken from the parent sheet through the generic base helper instead of
            // a direct cast.
            funktionsteste = aktualisiereVM<Funktionsteste>(vmDatenblattUebergeordnet);
        }

        /// <summary>
        /// Überschreibung der abstrakten Methode in der Basisklasse. -> hier keine Datenumwandlung nötig, da Datentyp bereits rel und abs (bei Validierung) beinhaltet!
        /// </summary>
        /// <returns>immer true, da hier keine Umrechnung nötig, da Einheiten nur absolut</returns>
        public override bool validiereDaten()
        {
            // Always true, because the values are stored only as absolute units and need no
            // conversion.
            return true;
        }
    }
}
