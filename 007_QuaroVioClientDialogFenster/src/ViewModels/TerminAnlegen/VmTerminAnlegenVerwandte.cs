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
    /// Name        : VmTerminAnlegenVerwandte
    /// Created     : 04.08.2021
    /// Description : Viewmodel für die Pop-Up-Maske "Datum anlegen" (Patientenverlauf) für Verlaufsdaten-Verwandte
    /// 
    /// History     : 04.08.2021 - initial created
    /// </summary>
    public class VmTerminAnlegenVerwandte: VmTerminAnlegenBasis
    {

        protected override string schluesselBeschriftung => "wbVerwandteVerlaufsdaten";


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datum">der im Kalendar gewählte Datum; TRIGGER für Codierung der Untersuchungs-Masken!</param>
        /// <param name="art">Art der neuen Untersuchung</param>
        /// <param name="strktStamm">Stammdaten des angezeigten Patienten</param>
        /// <param name="lstTermine">Terminliste des angezeigten Patienten</param>
        /// <param name="artNeu">Art des neu anzulegenden Blocks</param>
        public VmTerminAnlegenVerwandte (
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
        /// The general check gets false here instead of true, and a date already in the appointment
        /// list is refused with wbMeldungDatumDoppelt.
        /// </summary>
        protected override bool validiereUntersuchungsdatum ( DateTime? datum )
        {
            if ( !_pruefungerlaubt )
            {
                return true;
            }

            return
                BasisUntersuchungsdaten.validiereUntersuchungsdatum ( datum, lstTermine, _strktStammdaten, false )
                && !BasisUntersuchungsdaten.istDatumDoppeltVorhanden ( lstTermine, datum, "wbMeldungDatumDoppelt" );
        }


        /// <summary>
        /// The external option is never offered for relatives.
        /// </summary>
        protected override Visibility ermittleSichtbarkeitExtern ( DateTime? datum )
        {
            return Visibility.Hidden;
        }

        #endregion
    }
}
