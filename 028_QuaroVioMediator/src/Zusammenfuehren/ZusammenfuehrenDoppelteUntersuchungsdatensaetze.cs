/*
 * Merges two or more records of one patient that share an examination date.
 * LegeTransferverzeichnisAn asks the transfer routine to create a temporary folder and keeps its
 * path in the shared base field. FuehreDoppelteUntersuchungenZusammen passes that path on, so
 * LegeTransferverzeichnisAn has to be called first. The merge method picks a handler by the
 * record's type and returns that handler's result.
 */
#region Using

using System;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Transfer.Zusammenfuehren;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.ImportAbgleich;

#endregion

namespace QuaroVio.Mediator.Zusammenfuehren
{
    /// <summary>
    /// Fuehrt 2 oder mehr Untersuchungs- bzw. Gesundheitsdatensätze mit dem gleichen Untersuchungsdatum zusammen.
    /// </summary>
    public class ZusammenfuehrenDoppelteUntersuchungsdatensaetze : ZusammenfuehrenDoppelterDatenBasis<ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungBasis>
    {
        #region Methoden

        public void LegeTransferverzeichnisAn(int patNum)
        {
            // The returned path is stored in the shared base field, where the merge call reads it.
            _datenpfad = TransferMethodenaufruf("erstelletempverzeichnis", patNum);
        }

        /// <summary>
        /// Tauscht die Patientennummer und fuehrt die doppelten Datensaetze zusammen
        /// </summary>
        public speichernAbbruch FuehreDoppelteUntersuchungenZusammen(Stamm stamm, DateTime datum, Type datentyp, string tabelle)
        {
            // Both records belong to the same patient, so the new patient number equals the
            // current one.
            stamm.neuePatientennummer = stamm.patnummer;
            // These are exact type comparisons; a subclass of Verlauf, for example, falls through
            // to the general handler.
            if (datentyp == typeof(Verlauf))
            {
                _importAbgleichObjekt = new ImportAbgleichZusammenfuehrenDoppelteDatensaetzeVerlauf();
            }
            else if (datentyp == typeof(Schulung))
            {
                _importAbgleichObjekt = new ImportAbgleichZusammenfuehrenDoppelteDatensaetzeSchulung();
            }
            else if (datentyp == typeof(StationaereTage))
            {
                _importAbgleichObjekt =
                    new ImportAbgleichZusammenfuehrenDoppelteDatensaetzeStationaereTage();
            }
            else if (datentyp == typeof(FreiesSchema))
            {
                _importAbgleichObjekt =
                    new ImportAbgleichZusammenfuehrenDoppelteDatensaetzeFreiesSchema();
            }
            else if (datentyp == typeof(Basalrate))
            {
                _importAbgleichObjekt =
                    new ImportAbgleichZusammenfuehrenDoppelteDatensaetzeBasalrate();
            }
            else if (datentyp.BaseType == typeof(BasisInsulinTherapie) || datentyp.BaseType == typeof(BasisInsulintherapieInsulinmengeVerhaeltnis))
            {
                _importAbgleichObjekt =
                    new ImportAbgleichZusammenfuehrenDoppelteDatensaetzeInsulintherapie();
            }
            else
            {
                // Stamm, Labor-Zusatz und alle uebrigen Untersuchungsobjekte
                _importAbgleichObjekt =
                    new ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchung();
            }

            // The handler returns speichern or abbrechen, which goes straight back to the caller.
            return _importAbgleichObjekt.FuehreDoppelteUntersuchungenZusammen(_datenpfad, stamm, datum, datentyp, tabelle);

        }


        #endregion
    }
}
