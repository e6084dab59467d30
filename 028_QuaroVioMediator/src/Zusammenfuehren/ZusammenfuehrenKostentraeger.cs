#region Using

using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Transfer.Zusammenfuehren;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Importieren;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.ImportAbgleich;
using QuaroVio.Mediator.Exportieren;

#endregion

namespace QuaroVio.Mediator.Zusammenfuehren
{
    /// <summary>
    /// Erstellt die Zusammenführung zweier Kostentraegers
    /// 
    /// Erst wird eine neue Transfertabelle pro Kostentraeger angelegt.
    /// Dann werden die einzelnen Daten in den Klassen und auf dem Server miteinander verknuepft
    /// Zum Schluss werden die Datensaetze in den Datenserver/in die Exportdateien exportiert.
    /// Dort geschieht die Zusammenführung
    /// </summary>
    public class ZusammenfuehrenKostentraeger : ZusammenfuehrenDoppelterDatenBasis<ImportAbgleichZusammenfuehrenKostentraeger>
    {
        #region Methoden

        /// <summary>
        /// Merges two insurers. The server first creates the transfer data for both ids, then the
        /// import reconciliation links the two objects.
        /// </summary>
        public void kostentraegerZusammenspielen(Kostentraeger kostentraegerA, Kostentraeger kostentraegerB)
        {
            int kostraegerIdA = kostentraegerA.kostentraegerId;
            int kostraegerIdB = kostentraegerB.kostentraegerId;
            // The returned transfer path is stored but not checked for empty here, unlike the
            // patient merge.
            _datenpfad =
                TransferZusammenfuehren("zusammenfuehrenkostentraeger",
                    kostraegerIdA, kostraegerIdB);
            _importAbgleichObjekt.kostentraegerZusammenspielen(kostentraegerA, kostentraegerB);
        }

        #endregion
    }
}
