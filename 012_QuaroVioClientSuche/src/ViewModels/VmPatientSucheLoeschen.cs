using System;
using System.Windows;
using System.Windows.Input;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Suche.ViewModels
{
    /// <summary>
    /// Zeigt den Suche-Arbeitsbereich an
    /// </summary>
    public class VmPatientSucheLoeschen : VmPatientSucheAuswahlBasis
    {
        /// <summary>
        /// Sagt aus, ob das Initialisieren des ViewModel soll ausgeführt werden soll
        /// </summary>
        protected override bool SollInitialisierungViewModelDurchgefuehrtWerden => true;

        /// <summary>
        /// bezeichnung des Arbeitsbereichs
        /// </summary>
        protected override string BezeichnungArbeitsbereich
        {
            get { return "FrmPatientSucheTermin"; }
        }
        #region Konstruktor

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public VmPatientSucheLoeschen() : base(AuflistungenSuche.suchmaske.loeschPatient)
        {
            // Visits are loaded together with their sub-forms, because deleting can target a
            // single sub-form of the selected visit.
            _ladeUntermaskenBeiTerminSelektiert = true;
        }
        #endregion


        /// <summary>
        /// Löscht Daten
        /// </summary>
        private void loescheDaten()
        {

            Mouse.SetCursor(Cursors.Wait);

            // Any exception is reported to the user instead of propagating. The wait cursor is
            // then reset after the catch, so it is restored on every path except the two early
            // returns.
            try
            {
                //Patient wird neu geladen; wenn von Arzt bearbeitet, wird Datensatz entsperrt

                if (!aktuellerPatient.stamm.pruefeDatensatzsperrung())
                {
                    // If the record lock check fails, nothing is deleted and the method returns
                    // before any confirmation is shown. This return leaves the wait cursor in
                    // place.
                    zeigeDialogFensterDatensatzGesperrt();
                    return;
                }




                String bezuegl = aktuellerPatient.stamm.vorname + " " + aktuellerPatient.stamm.nachname;
                String strMeldung = "";
                String strErgaenzung = "";
                String strErsetzung = "";


                // Three targets follow from the selection. With no visit, the whole patient is
                // deleted. With a visit and no sub-form, the visit is deleted. With both, only the
                // sub-form is deleted.
                if (aktuellerTermin == null)
                {
                    strErgaenzung = SprachDateien.ladeZeichenKetten("wbPatientLoeschen");
                    //Benachrichtigung(#wbMeldungPatientLoeschen, #Patientenname, #Diagnosedatum)
                    strMeldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungPatientLoeschen", bezuegl);
                }
                else
                {
                    String[] parameter = new String[3];
                    // Here the whole visit is the target, so the message wording depends on its
                    // kind. An outpatient operation sets no text, which leaves the replacement an
                    // empty string.
                    if (aktuelleUntermaske == null)
                    {
                        if (aktuellerTermin.art == AuflistungenVerlauf.artUntersuchung.ambulant)
                            strErsetzung = SprachDateien.ladeZeichenKetten("wbDatenAmbulantGenitiv");
                        else if (aktuellerTermin.art == AuflistungenVerlauf.artUntersuchung.stationaer)
                            strErsetzung = SprachDateien.ladeZeichenKetten("wbDatenStationaerGenitiv");
                        else if (aktuellerTermin.art == AuflistungenVerlauf.artUntersuchung.telemedizin)
                            strErsetzung = SprachDateien.ladeZeichenKetten("wbTelefonNotizen");
                        else if (aktuellerTermin.art == AuflistungenVerlauf.artUntersuchung.untermaske)
                        {
                            // A visit of the "further" kind that still has independent
                            // examinations attached cannot be deleted here. The user gets a
                            // warning and nothing changes.
                            if (aktuellerTermin.lstUntersuchungenUnabhaengig != null && aktuellerTermin.lstUntersuchungenUnabhaengig.Count > 0)
                            {
                                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungLoeschenUntersuchungenWeitere"));
                                return;
                            }
                            strErsetzung = SprachDateien.ladeZeichenKetten("wbUntersuchungsdaten");
                        }
                        else if (aktuellerTermin.art == AuflistungenVerlauf.artUntersuchung.ambulanteOperation)
                        {
                        }
                        else
                            strErsetzung = "";

                        parameter[0] = strErsetzung;
                    }
                    else
                    {
                        strErsetzung = SprachDateien.ladeZeichenKetten("wbUntersuchungsdaten");
                        // For a sub-form, the first message parameter names the sub-form. The
                        // supplement text uses the generic examination-data wording.
                        parameter[0] = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbDatenErsetzung", aktuelleUntermaske.bezeichnung);
                    }
                    // The parameter order (data kind, patient name, visit date) must match the
                    // placeholders of "wbMeldungDatenLoeschen".
                    parameter[1] = bezuegl;
                    parameter[2] = aktuellerTermin.untersuchungsDatum.ToShortDateString();
                    strErgaenzung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbLoeschenDaten", strErsetzung);
                    strMeldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatenLoeschen", parameter);
                }



                //zuerst wird nachgefragt, ob die Daten gelöscht werden sollen

                if (MeldungWarnung.meldung(strMeldung, strErgaenzung, MessageBoxButton.YesNo, MessageBoxResult.No).Equals(MessageBoxResult.Yes))
                {
                    // The same three-way branch is evaluated again after confirmation, so the
                    // deletion always matches the message the user confirmed.
                    if (aktuellerTermin == null)
                    {
                        Stamm.loeschePatient(aktuellerPatient.stamm);
                        // The application-wide current patient is cleared so that no other screen
                        // keeps referring to the deleted patient.
                        Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.patientAusgewaehlt] = null;
                    }
                    else if (aktuelleUntermaske == null)
                    {
                        // The visit is prepared for deletion first, because the dependent-form
                        // choice below reads its list of marked data.
                        aktuellerTermin.bereiteLoeschenVor(aktuellerPatient.stamm.patnummer);
                        //Ermitteln der nicht zu löschenden Dokumente
                        BasisUntersuchungsdatenPatientListe lstBleibt = AufrufAuswahlUntermasken.rufeFensterAuswahlMaskenAbhaengigAuf(aktuellerTermin.lstDatenMarkiert, AuflistungenEingabemasken.modusAufruf.loeschen);
                        // The documents the user chose to keep are passed along and are not
                        // deleted with the visit.
                        aktuellerTermin.loescheTermin(aktuellerPatient.stamm.patnummer, lstBleibt);


                        //prüfen, ob Weitere Untersuchungen übrig bleiben; wenn sie einmal da waren, wird ein Hinweis 
                        if (aktuellerTermin.lstUntersuchungenUnabhaengig != null && aktuellerTermin.lstUntersuchungenUnabhaengig.Count - lstBleibt.Count > 0)
                            Verlauf.speichereVerlauf(Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(aktuellerPatient.stamm, aktuellerTermin, AuflistungenVerlauf.artUntersuchung.untermaske), null);


                    }
                    else
                    {
                        aktuellerTermin.loescheUntermaske(aktuellerPatient.stamm.patnummer, aktuelleUntermaske);
                    }

                    // The search is closed after any successful deletion, so the screen no longer
                    // holds the removed selection.
                    eingabeAbbrechen();

                }
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
            Mouse.SetCursor(Cursors.Arrow);

        }

        /// <summary>
        /// soll die eigentliche Auswahlfunktion ausführen können
        /// </summary>
        protected override void FuehreAuswahlAus()
        {
            loescheDaten();
        }

        /// <summary>
        /// soll durchgeführt werden, wenn der Patient ausgewählt wird
        /// lädt bei Löschen auch die Unternamsken mit
        /// </summary>
        /// <param name="patient"></param>
        protected override void AendereSelektionPatient(Patient patient)
        {
            termineLaden(patient);
        }

        /// <summary>
        /// gibt an, ob ein Patient ausgewählt werden kann
        /// </summary>
        /// <returns></returns>
        protected override bool KannPatientAusgewaehltWerden()
        {
            return (aktuellerPatient != null);
        }

        /// <summary>
        /// gibt einen Rückgabewert zurück, mit dem die Suche per SQL gefiltert werden kann
        /// Filterwert zum Aufruf sqlSucheMitFilter
        /// </summary>
        /// <returns></returns>
        protected override string HoleFilterSuche()
        {
            // Each letter selects one kind of data for the SQL filter, as the inline comment
            // lists.
            return "ASTW"; //es sollen nur die ambulanten, stationären, telefonischen und weiteren Daten geladen werden
        }
    }
}
