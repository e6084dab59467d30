/*
 * Merges two patients without examination records. The transfer routine returns a data folder for
 * the two patient numbers, that folder is imported in merge mode, and the temporary folder is then
 * removed.
 */
#region Using

using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Transfer.Zusammenfuehren;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.ImportAbgleich;

#endregion

namespace QuaroVio.Mediator.Zusammenfuehren
{
    /// <summary>
    /// Fuehrt 2 Patienten ohne bestehende Untersuchungsdaenstaetze zusammen
    /// </summary>
    public class ZusammenfuehrenPatient : ZusammenfuehrenDoppelterDatenBasis<ImportAbgleichZusammenfuehrenPatient>
    {
        #region Methoden

        public void patientenZusammenspielen(Stamm patientA, Stamm patientB)
        {
            _datenpfad =
                TransferZusammenfuehren("zusammenfuehren",
                    patientA.patnummer, patientB.patnummer);
            // An empty or null path skips the import.
            if (!string.IsNullOrEmpty(_datenpfad))
            {
                _importAbgleichObjekt.patientenImport(_datenpfad,
                    artImport.zusammenspielen);
            }
            // Runs whether or not the import took place.
            LoescheTempVerzeichnis();
        }

        #endregion
    }
}
