using System;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenZeitstrahl;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen
{
    /// <summary>
    /// Name        : VmTerminAnlegenVerlauf
    /// Created     : 05.08.2021
    /// Description : Viewmodel für die Pop-Up-Maske "Datum anlegen" (Patientenverlauf) für Verlaufsdaten
    /// 
    /// History     : 05.08.2021 - initial created
    /// </summary>
    public class VmTerminAnlegenVerlauf: VmTerminAnlegenBasis
    {

        protected override string schluesselBeschriftung => "wbVerlaufsdaten";


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datum">der im Kalendar gewählte Datum; TRIGGER für Codierung der Untersuchungs-Masken!</param>
        /// <param name="art">Art der neuen Untersuchung</param>
        /// <param name="strktStamm">Stammdaten des angezeigten Patienten</param>
        /// <param name="lstTermine">Terminliste des angezeigten Patienten</param>
        /// <param name="artNeu">Art des neu anzulegenden Blocks</param>
        public VmTerminAnlegenVerlauf (
                                DateTime? datum,
                                AuflistungenVerlauf.artUntersuchung art,
                                struktStammdaten strktStamm,
                                TerminListe lstTermine,
                                ArtUntersuchungNeuAnlegen artNeu )
            : base ( datum, art, strktStamm, default, default, default, lstTermine, artNeu )
        {
            
        }



        #region Implementierung Überschreibungen


        /// <summary>
        /// Rejects dates that fail the general check or lie within an inpatient stay; no checks
        /// when _pruefungerlaubt is false.
        /// </summary>
        protected override bool validiereUntersuchungsdatum ( DateTime? datum )
        {
            if ( !_pruefungerlaubt )
            {
                return true;
            }

            return
                BasisUntersuchungsdaten.validiereUntersuchungsdatum ( datum, lstTermine, _strktStammdaten, true )
                && !lstTermine.datumWaehrendStationaer ( datum, true );
        }


        /// <summary>
        /// The external option is always shown here.
        /// </summary>
        protected override Visibility ermittleSichtbarkeitExtern ( DateTime? datum )
        {
            return Visibility.Visible;
        }

        #endregion
    }
}
