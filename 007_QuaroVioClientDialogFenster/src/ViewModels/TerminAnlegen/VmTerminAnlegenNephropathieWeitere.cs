/*
 * Date-entry dialog model for further nephropathy examinations that, besides checking the chosen
 * date, binds the date to an inpatient stay when one covers it. Each time the base asks for the
 * visibility of the external control, it fetches the first inpatient appointment for that date and
 * copies the signature and the external flag from that appointment's progress record. Without such
 * a stay it restores the external flag last set by the user and derives a signature from
 * artExtern. While these values are written, _wirdExternProgrammatischGesetzt is true, so
 * setzeVonExternAbhaengigeEigenschaften does not store them as the user's choice.
 */
using System;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen
{
    /// <summary>
    /// Name            : VmTerminAnlegenNephropathieWeitere
    /// Created         : 27.11.2021
    /// Description     : Viewmodel für die Pop-Up-Maske "Datum anlegen" (Patientenverlauf) für weitere Nephropathie-Untersuchungen
    /// 
    /// History         : 27.11.2021 - initial created
    /// </summary>
    public class VmTerminAnlegenNephropathieWeitere: VmTerminAnlegenBasis
    {
        /// <summary>
        /// Progress record of the inpatient stay found for the current date; null when no stay was
        /// found.
        /// </summary>
        private Verlauf _zugehoerigeVerlaufsdaten;
        /// <summary>
        /// External flag as last set from outside this class; it is restored when the date lies
        /// outside a stay.
        /// </summary>
        private bool _istExternVorAenderungDatum;
        /// <summary>
        /// True only while setzeVerlaufsabhaengigeEigenschaften writes istExtern and signatur.
        /// </summary>
        private bool _wirdExternProgrammatischGesetzt;

        private Signatur _signatur;
        /// <summary>
        /// Eigenschaft: die Signatur des Verlauf
        /// </summary>
        public Signatur signatur
        {
            get
            {
                return _signatur;
            }
            set
            {
                _signatur = value;
            }
        }


        protected override string schluesselBeschriftung => "wbNephropathieDatenAndereTage";

        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmTerminAnlegenNephropathieWeitere ( 
                                DateTime? datum,
                                AuflistungenVerlauf.artUntersuchung art, 
                                struktStammdaten strktStamm, DateTime? aufnahmedatum, 
                                DateTime? entlassdatum, 
                                BasisUntersuchungsdatenPatientListe lstNephropathie,
                                TerminListe lstTermine ) :
            base ( datum, art, strktStamm, aufnahmedatum, entlassdatum, lstNephropathie, lstTermine, default )
        {
            
        }


        private void holeZugehoerigenVerlauf(DateTime? datum)
        {
            
            // Reset first so a date without a stay never keeps the record found for an earlier
            // date.
            _zugehoerigeVerlaufsdaten = null;
            if ( lstTermine == null )
            {
                return;
            }

            var lstTermineDatum = lstTermine.holeStationaereTermine(datum);
            if ( lstTermineDatum != null && lstTermineDatum.Count > 0 )
            {
                // When several inpatient appointments match the date, only the first is used.
                var termin = lstTermineDatum[0];
                if ( termin != null )
                {
                    _zugehoerigeVerlaufsdaten = termin.verlauf;
                }
            }
            
        }


        private void setzeVerlaufsabhaengigeEigenschaften()
        {
            // The guard is raised before the writes, because assigning istExtern can lead into
            // setzeVonExternAbhaengigeEigenschaften.
            _wirdExternProgrammatischGesetzt = true;
            if ( _zugehoerigeVerlaufsdaten != null )
            {
                // The progress record is cast to BasisUntersuchungsdatenPatient to read its
                // signature. The external flag is true when that signature belongs to another
                // facility.
                signatur = ((BasisUntersuchungsdatenPatient)_zugehoerigeVerlaufsdaten).signatur;
                istExtern = ((BasisUntersuchungsdatenPatient)_zugehoerigeVerlaufsdaten).signatur.IstSignaturAusAndererEinrichtung();
            }
            else
            {
                // Restores the user's value. For example, moving from a date inside a stay to one
                // outside brings back the choice made before.
                istExtern = _istExternVorAenderungDatum;
                signatur = Signatur.ErmittleSignatur(artExtern);
            }
            _wirdExternProgrammatischGesetzt = false;

        }


        #region Implementierung Überschreibungen


        protected override bool validiereUntersuchungsdatum ( DateTime? datum )
        {
            if ( !_pruefungerlaubt )
            {
                return true;
            }

            // Passes the message key for this examination type and typeof(Nephropathie), so the
            // shared check applies to nephropathy entries.
            return BasisUntersuchungsdatenPatient.validiereUntersuchungsdatumWeitere(
                        datum, _startDatum, _endDatum,
                        _strktStammdaten, _lstUntersuchungsdaten,
                        "wbMeldungDatumAuswahlNephropathieWeitere", typeof ( Nephropathie ) );
        }


        protected override Visibility ermittleSichtbarkeitExtern ( DateTime? datum )
        {
            var sichtbarkeit = Visibility.Visible;
            // Lookup and property update run on every call, so signatur and istExtern follow each
            // change of the date.
            holeZugehoerigenVerlauf(datum);
            setzeVerlaufsabhaengigeEigenschaften();
            // A date inside a stay hides the control, because the stay's signature decides; a null
            // date or a date without a stay shows it.
            if ( datum != null )
            {
                if ( _zugehoerigeVerlaufsdaten != null )
                {
                    sichtbarkeit = Visibility.Hidden;
                }
                else
                {
                    sichtbarkeit = Visibility.Visible;
                }
            }
            else
            {
                sichtbarkeit = Visibility.Visible;
            }
            return sichtbarkeit;
        }

        protected override void setzeVonExternAbhaengigeEigenschaften()
        {
            if ( !_wirdExternProgrammatischGesetzt )
            {
                // Only values not set by this class are remembered as the user's choice.
                _istExternVorAenderungDatum = istExtern;
            }
        }

        #endregion
    }
}
