/*
 * Abstract base for custom entry masks. It seals istVonVerlaufAbhaenging to false, so no subclass
 * can depend on history data. It fixes the XML alias to the shared constant and provides a guard
 * that maps non-finite calculation results to 999. It also offers a static check for whether a
 * record exists in a given table for a patient and examination date.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Konstanten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{

    /// <summary>
    /// Basisklasse eigener Masken
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    public abstract class BasisEigeneMaske:BasisUntersuchungsdatenPatient
    {

        #region Properties

        /// <summary>
        /// Klassenname der Unterklasse
        /// </summary>
        [KopierenNichtErlaubt]
        public abstract string nameKlasse { get; }

        /// <summary>
        /// Gibt an, ob die Untersuchung vom Verlauf (also von letzter Untersuchung oder Verlaufsdaten abhängig ist)
        /// </summary>
        [KopierenNichtErlaubt]
        public sealed override bool istVonVerlaufAbhaenging
        {
            // Sealed, so every custom mask is treated as independent of the last examination and
            // of history data.
            get
            {
                return false;

            }

        }

        /// <summary>
        /// XML-Alias
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get
            {

                return BEZEICHNUNGXMLALIAS;

            }

        }

        #endregion

        #region Standardwerte

        /// <summary>
        /// Empty, so subclasses that need defaults must override this themselves.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            
        }

        #endregion

        #region Berechnungen

        protected double verarbeiteWertBerechnung(double berechneterWert)
        {

            // For example, 0.0/0.0 gives NaN and 1.0/0.0 gives infinity; both become 999. Finite
            // values, including negative ones and zero, pass through unchanged.
            if(Double.IsNaN(berechneterWert) || Double.IsInfinity(berechneterWert))
            {

                return 999;

            }
            else
            {

                return berechneterWert;

            }

        }

        #endregion

        #region Datenbank

        /// <summary>
        /// prüfe ob Datensatz vorhanden ist
        /// </summary>
        /// <param name="patNum">Patient</param>
        /// <param name="datum">Datum der Untersuchung</param>
        /// <param name="nameTabelle">Tabelle</param>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum, string nameTabelle)
        {

            // The table name comes from the caller, so one check serves every custom mask. The
            // lookup uses the AUF_DAT index with the patient number and examination date as keys.
            DatenbehaelterDBF<BasisEigeneMaskeListe, BasisEigeneMaske> behaelter =
                new DatenbehaelterDBF<BasisEigeneMaskeListe, BasisEigeneMaske>
                {
                    vfpFunktion = "pruefedatensatzvorhanden",
                    xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                    tabelle = nameTabelle,
                    nameIndex = "AUF_DAT",
                    patient = patNum,
                    termin = datum
                };

            // The result comes straight from the container's existence query; no record is loaded.
            return behaelter.istDatensatzVorhanden();

        }

        #endregion

    }
}
