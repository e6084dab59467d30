using System;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenZeitstrahl;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen
{
    /// <summary>
    /// Name        : VmTerminAnlegenUntermasken
    /// Created     : 12.09.2021
    /// Description : Viewmodel für die Pop-Up-Maske "Datum anlegen" (Patientenverlauf) für Untermasken
    /// 
    /// History     : 12.09.2021 - initial created
    /// </summary>
    public class VmTerminAnlegenUntermasken: VmTerminAnlegenBasis
    {
        private readonly Type _typ;

        protected override string schluesselBeschriftung => _schluesselBeschriftung;
        private string _schluesselBeschriftung = string.Empty;
        



        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datum">der im Kalendar gewählte Datum; TRIGGER für Codierung der Untersuchungs-Masken!</param>
        /// <param name="art">Art der neuen Untersuchung</param>
        /// <param name="strktStamm">Stammdaten des angezeigten Patienten</param>
        /// <param name="lstTermine">Terminliste des angezeigten Patienten</param>
        /// <param name="artNeu">Art des neu anzulegenden Blocks</param>
        public VmTerminAnlegenUntermasken (
                                DateTime? datum,
                                AuflistungenVerlauf.artUntersuchung art,
                                struktStammdaten strktStamm,
                                TerminListe lstTermine,
                                ArtUntersuchungNeuAnlegen artNeu,
                                Type typ )
            : base ( datum, art, strktStamm, default, default, default, lstTermine, artNeu )
        {
            _typ = typ;
            // Resolved once at construction; schluesselBeschriftung returns this cached key.
            holeSchluesselBeschriftung ( typ );
        }


        private void holeSchluesselBeschriftung ( Type typ )
        {
            _schluesselBeschriftung = SprachDateien.HoleSchluesselBeschriftung ( typ );
        }


        #region Implementierung Überschreibungen


        /// <summary>
        /// Same rule as course data: general check plus no date inside an inpatient stay.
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


        protected override Visibility ermittleSichtbarkeitExtern ( DateTime? datum )
        {
            return Visibility.Visible;
        }

        #endregion
    }
}
