/*
 * Sets up the date-entry dialog for further lab values. It passes the admission date, the
 * discharge date and the lab value list to the base, returns a fixed caption key and keeps the
 * external-source control hidden. A chosen date is checked by
 * Verlauf.validiereUntersuchungsdatumLaborwerteWeitere.
 */
using System;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen
{
    /// <summary>
    /// Name        : VmTerminAnlegenLaborwerteWeitere
    /// Created     : 16.07.2021
    /// Description : Viewmodel für die Pop-Up-Maske "Datum anlegen" (Patientenverlauf) für weitere Lgaborwerte
    /// 
    /// History     : 16.07.2021 - initial created
    /// </summary>
    public class VmTerminAnlegenLaborwerteWeitere: VmTerminAnlegenBasis
    {


        /// <summary>
        /// Caption key handed to the base class; it is the same for every instance.
        /// </summary>
        protected override string schluesselBeschriftung => "wbLaborwerteWeitereAndereTage";


        /// <summary>
        /// The kind of new block is passed as default, while VmTerminAnlegenVerlauf takes it from
        /// its caller.
        /// </summary>
        public VmTerminAnlegenLaborwerteWeitere ( 
                                DateTime? datum,
                                AuflistungenVerlauf.artUntersuchung art, 
                                struktStammdaten strktStamm, DateTime? aufnahmedatum, 
                                DateTime? entlassdatum, 
                                BasisUntersuchungsdatenPatientListe lstLaborwerte,
                                TerminListe lstTermine ) :
            base ( datum, art, strktStamm, aufnahmedatum, entlassdatum, lstLaborwerte, lstTermine, default )
        {
          
        }



        #region Implementierung Überschreibungen


        protected override bool validiereUntersuchungsdatum ( DateTime? datum )
        {
            // With checking switched off in the base, every date is accepted, null included.
            if ( !_pruefungerlaubt )
            {
                return true;
            }

            // The check uses the start and end dates held by the base together with the lab list
            // given to the constructor.
            return Verlauf.validiereUntersuchungsdatumLaborwerteWeitere(
                        datum, _startDatum, _endDatum,
                        _strktStammdaten, _lstUntersuchungsdaten);
        }


        protected override Visibility ermittleSichtbarkeitExtern ( DateTime? datum )
        {
            // Hidden for every date, including null.
            return Visibility.Hidden;
        }


        #endregion
    }
}
