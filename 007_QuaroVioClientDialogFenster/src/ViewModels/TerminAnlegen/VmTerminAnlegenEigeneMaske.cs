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
    /// Name        : VmTerminAnlegenEigeneMaske
    /// Created     : 21.10.2020
    /// Description : Viewmodel für die Pop-Up-Maske "Datum anlegen" (Patientenverlauf) für eigene Masken
    /// 
    /// History     : 21.10.2020 - initial created
    /// </summary>
    public class VmTerminAnlegenEigeneMaske: VmTerminAnlegenBasis
    {
        private readonly Type _typ;

        protected override string schluesselBeschriftung => _beschriftung;
        private string _beschriftung = string.Empty;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datum">der im Kalendar gewählte Datum; TRIGGER für Codierung der Untersuchungs-Masken!</param>
        /// <param name="art">Art der neuen Untersuchung</param>
        /// <param name="strktStamm">Stammdaten des angezeigten Patienten</param>
        /// <param name="lstTermine">Terminliste des angezeigten Patienten</param>
        /// <param name="artNeu">Art des neu anzulegenden Blocks</param>
        public VmTerminAnlegenEigeneMaske (
                                DateTime? datum,
                                AuflistungenVerlauf.artUntersuchung art,
                                struktStammdaten strktStamm,
                                TerminListe lstTermine,
                                ArtUntersuchungNeuAnlegen artNeu,
                                Type typ,
                                string beschriftung )
            : base ( datum, art, strktStamm, default, default, default, lstTermine, artNeu )
        {
            _typ = typ;
            _beschriftung = beschriftung;

        }



        #region Implementierung Überschreibungen


        /// <summary>
        /// With checks disabled every date passes; otherwise the date must pass the general check
        /// and must not fall in an inpatient stay.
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
        /// The external option is always shown for custom masks.
        /// </summary>
        protected override Visibility ermittleSichtbarkeitExtern ( DateTime? datum )
        {
            return Visibility.Visible;
        }

        #endregion
    }
}
