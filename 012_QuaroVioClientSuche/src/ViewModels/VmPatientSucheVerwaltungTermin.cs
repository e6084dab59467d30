/*
 * Supports the appointment-management variant of the patient search. It offers three edits on the
 * selected appointment of the selected patient: moving its date, changing its examination kind,
 * and switching it between external and local. Each edit first runs the lock check on the
 * patient's master record and stops with the locked dialog if that check fails. Each then reads
 * the user name and client version from the application properties and calls an AufrufProzedur
 * routine. The date command is bound through KommandoDatumAendern, while the other two edits are
 * reached through FuehreAuswahlAus. The tooltip text follows the current appointment through
 * bereiteSetzenAktuellerTerminNach.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Daten.AuswahlDaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.CodekonvertierungAllgemein;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Suche.Funktionen.Ansteuerung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Proxy.Funktionen;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmPatientSucheVerwaltungTermin : VmPatientSucheAuswahlBasis
    {
        private string _toolTipUmwandlungExtern;

        private RelayCommand _kommandoDatumAendern;

        public string ToolTipUmwandlungExtern
        {
            get => _toolTipUmwandlungExtern;
            set
            {
                _toolTipUmwandlungExtern = value;
                HinweisEigenschaftGeaendert(nameof(ToolTipUmwandlungExtern));
            }
        }

        /// <summary>
        /// The command is built on first access and reused after that. It is enabled only while
        /// KannPatientAusgewaehltWerden reports both a patient and an appointment.
        /// </summary>
        public RelayCommand KommandoDatumAendern =>
                _kommandoDatumAendern ?? (_kommandoDatumAendern = new RelayCommand(AendereDatum, KannPatientAusgewaehltWerden));

        protected override bool SollInitialisierungViewModelDurchgefuehrtWerden => true;

        protected override string BezeichnungArbeitsbereich => "FrmPatientSuche";

        /// <summary>
        /// The base receives the verwaltungTermin mask. The tooltip starts with the null branch of
        /// ermittleToolTipUmwandlungExtern, the generic text naming both directions, because no
        /// appointment is selected yet.
        /// </summary>
        public VmPatientSucheVerwaltungTermin() : base(AuflistungenSuche.suchmaske.verwaltungTermin)
        {
            ToolTipUmwandlungExtern = ermittleToolTipUmwandlungExtern(null);
        }

        //------------------------------------------------------------
        // Kommandos
        //------------------------------------------------------------

        private void AendereDatum()
        {
            // If the lock check on the master record fails, the date dialog is never opened and
            // nothing is written or reloaded.
            if (!aktuellerPatient.stamm.pruefeDatensatzsperrung())
            {
                zeigeDialogFensterDatensatzGesperrt();
                return;
            }

            // The old date is read from the current appointment before the dialog runs. It is the
            // key for the database date change, the stationary days and the Verlauf lookup below.
            TerminListe terminListe = aktuellerPatient.listeTermine;
            DateTime altesDatum = aktuellerTermin.untersuchungsDatum;

            //altes Datum muss vor der nachfolgenden Funktion abgespeichert werden!!!!!!!!!!
            var (datumGeaendert, neuesDatum, neuesNebenDatum, stationaereTageListe, verlaufListe, termin, basisUntersuchungsdatenPatientListe) = 
                AufrufDatumAendern.RufeDatumAendernAuf(aktuellerTermin, terminListe, aktuellerPatient.stamm);
            // If the dialog reports no change, the method returns without writing anything and
            // without reloading the list.
            if (!datumGeaendert) return;

            // The display strings start empty so the failure message at the end can still be
            // formatted when an exception is thrown before they are set.
            bool datumEingetragen;
            string altesDatumZeichen = string.Empty;
            string neuesDatumZeichen = string.Empty;
            try
            {
                int patientennummer = aktuellerPatient.stamm.patnummer;
                string benutzername = ((Anwender)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender]).benutzername;
                string clientVersion = ((SystemInformationen)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen]).clientVersion;
                // The Verlauf record is loaded under the old date, the appointment kind and its
                // signature, so it can later be given the new date.
                Verlauf verlauf = Verlauf.ladeDatensatzEingabe(aktuellerPatient.stamm, altesDatum, aktuellerTermin.art, aktuellerTermin.signatur);

                // A stationary stay is shown as a range ending at the discharge date, with
                // neuesNebenDatum as the new end. Only after the database change succeeds are the
                // stationary days saved and the Labor-to-Ambulant conversions repeated.
                if (aktuellerTermin.art == AuflistungenVerlauf.artUntersuchung.stationaer)
                {
                    altesDatumZeichen = Umrechner.dateTimeToString(altesDatum) + " - " +  Umrechner.dateTimeToString(aktuellerTermin.entlassdatum);
                    neuesDatumZeichen = Umrechner.dateTimeToString(neuesDatum) + " - " + Umrechner.dateTimeToString(neuesNebenDatum);
                    datumEingetragen = AufrufProzedur.RufeUmwandlungDatumAuf(patientennummer, altesDatum, neuesDatum, benutzername, clientVersion);

                    if (datumEingetragen)
                    {
                        // The stationary days from the dialog are stored under the patient number
                        // and the old date.
                        StationaereTage.SpeichereStationaereDaten(stationaereTageListe, patientennummer, altesDatum);

                        if (verlaufListe != null)
                        {
                            // In dem Fall das zuvor eine Umwandlung Labor nach Ambulant stattgefunden hat
                            foreach (Verlauf datensatz in verlaufListe)
                            {
                                // The conversion is repeated once per returned record, keyed by
                                // that record's own examination date.
                                AufrufProzedur.RufeUmwandlungAenderungArtLaborZuAmbulantAuf(patientennummer, datensatz.untersuchungsdatum, benutzername, clientVersion);
                            }
                        }
                    }     
                }
                else
                {
                    // Every kind other than stationary shows single dates and needs only the date
                    // change itself.
                    altesDatumZeichen = Umrechner.dateTimeToString(altesDatum);
                    neuesDatumZeichen = Umrechner.dateTimeToString(neuesDatum);

                    datumEingetragen = AufrufProzedur.RufeUmwandlungDatumAuf(patientennummer, altesDatum, neuesDatum, benutzername, clientVersion);
                }
                
                // The local objects are updated only after the database change succeeded: the
                // appointment, the loaded Verlauf record with its insulin therapy, and the base
                // examination data when the dialog returned any.
                if (datumEingetragen)
                {
                    termin.speichereGeandertesUntersuchungsdatum();
                    verlauf.untersuchungsdatum = neuesDatum;
                    verlauf.AendereUntersuchungsdatumInsulintherapie();
                    basisUntersuchungsdatenPatientListe?.speichereDaten();

                    // A new Verlauf record of kind untermaske is created only when the appointment
                    // still has unmarked records and no Verlauf record remains under the old date.
                    if (termin.ExistierenNichtMarkierteDatensaetze() && !Verlauf.istDatensatzVorhanden(patientennummer, altesDatum))
                    {
                        Verlauf datensatzVerlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(aktuellerPatient.stamm, aktuellerTermin,
                            AuflistungenVerlauf.artUntersuchung.untermaske);
                        Verlauf.speichereVerlauf(datensatzVerlauf, null);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the block counts as a failed change, so the user gets both the
                // error report and the date-change failure message.
                datumEingetragen = false;
                Fehlermeldungen.meldungNormal(e);
            }

            if (!datumEingetragen)
            {
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDatumAendern",
                            altesDatumZeichen, neuesDatumZeichen));
            }

            // The list is reloaded after both success and failure, but not on the two early
            // returns above.
            termineLaden(aktuellerPatient, true);
        }

        
        /// <summary>
        /// Changes the kind of the current appointment. If the dialog returns the current kind,
        /// nothing happens. The database call receives the old stored value terminArtSpeicherwert
        /// and the new one from TerminArt.holeSpeicherwert, together with the patient's number and
        /// names. On failure, a warning shows the old kind in the genitive and the new kind in the
        /// indefinite form, and the list is not reloaded.
        /// </summary>
        private void umwandlungTermin()
        {
            if (!aktuellerPatient.stamm.pruefeDatensatzsperrung())
            {
                zeigeDialogFensterDatensatzGesperrt();
                return;
            }

            AuflistungenVerlauf.artUntersuchung artNeu = AufrufTerminumwandlung.rufeTerminumwandlungAuf(aktuellerTermin);
            if (artNeu.Equals(aktuellerTermin.art)) return;

            string benutzername = ((Anwender)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender]).benutzername;
            string clientVersion = ((SystemInformationen)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen]).clientVersion;

            bool datumEingetragen = AufrufProzedur.RufeUmwandlungTerminArtAuf(aktuellerPatient.stamm.patnummer, aktuellerTermin.untersuchungsDatum, aktuellerTermin.terminArtSpeicherwert,
                aktuellerPatient.stamm.nachname, aktuellerPatient.stamm.vorname, 
                benutzername, clientVersion, TerminArt.holeSpeicherwert(artNeu));

            if (!datumEingetragen)
            {
                string zeichenketteArt = ermittleMeldungArtUntersuchungGenitiv(aktuellerTermin.art);
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWarnungTerminUmwandlungFehler",
                    zeichenketteArt, ermittleMeldungArtUntersuchung(artNeu)));
            }
            else
            {
                if (artNeu.Equals(AuflistungenVerlauf.artUntersuchung.stationaer))
                {
                    // A switch to stationary additionally shows an information message with the
                    // appointment date and the patient's full name.
                    MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungStationaereTageNachtrag", Umrechner.dateTimeToString(aktuellerTermin.untersuchungsDatum), aktuellerPatient.stamm.bezeichnungNameKomplett),
                        SprachDateien.ladeZeichenKetten("wbDauerStationaererTermin"));
                }

                termineLaden(aktuellerPatient, true);
            }
        }

        /// <summary>
        /// lokale Termine werden zu externen Terminen gemacht und umgekehrt
        /// </summary>
        private void umwandlungExtern()
        {
            if (!aktuellerPatient.stamm.pruefeDatensatzsperrung())
            {
                zeigeDialogFensterDatensatzGesperrt();
                return;
            }

            // The target is always the opposite state: nichtextern becomes istextern, and any
            // other value becomes nichtextern.
            AuflistungenTermin.terminExtern terminNeu = aktuellerTermin.artExtern == AuflistungenTermin.terminExtern.nichtextern ? AuflistungenTermin.terminExtern.istextern
                : AuflistungenTermin.terminExtern.nichtextern;

            DateTime datum = aktuellerTermin.untersuchungsDatum;
            string name = aktuellerPatient.stamm.bezeichnungNameKomplett;
            string zeichenkette = terminNeu.Equals(AuflistungenTermin.terminExtern.nichtextern) ? SprachDateien.ladeZeichenKetten("wbTerminExternAkkusativ") : SprachDateien.ladeZeichenKetten("wbTerminInternAkkusativ");

            MessageBoxResult result = MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungNachfrageUmwandlungTerminExtern",
                name, datum.ToShortDateString(), zeichenkette));

            // Any answer other than Yes ends the method without a change and without reloading.
            if (result != MessageBoxResult.Yes) return;

            int patientennummer = aktuellerPatient.stamm.patnummer;
            string benutzername = ((Anwender)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender]).benutzername;
            string clientVersion = ((SystemInformationen)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen]).clientVersion;

            try
            {
                Signatur signaturAlt = aktuellerTermin.signatur;
                // The new signature comes from the target state. It is passed to the change
                // routine together with the old signature from the appointment.
                Signatur signaturNeu = Signatur.ErmittleSignatur(terminNeu);
                AufrufProzedur.RufeUmwandlungSignaturAuf(patientennummer, datum, signaturAlt, benutzername, clientVersion, signaturNeu);
            }
            catch (Exception e)
            {
                // Here only an exception leads to the error report and the message; the routine's
                // return value is not read.
                Fehlermeldungen.meldungNormal(e);

                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWarnungTerminUmwandlungFehler",
                    aktuellerTermin.signatur, Signatur.Extern));
            }

            // Once the user has confirmed, the list is reloaded both after success and after an
            // exception.
            termineLaden(aktuellerPatient, true);
        }

        /// <summary>
        /// With no appointment, the tooltip names both directions. Otherwise it uses
        /// wbTerminUmwandelnExtern for any state other than nichtextern, and wbTerminUmwandelnLokal
        /// for nichtextern.
        /// </summary>
        private string ermittleToolTipUmwandlungExtern(Termin termin)
        {
            if (termin == null)
                return SprachDateien.ladeZeichenKetten("wbTerminUmwandlung") + ": " + SprachDateien.ladeZeichenKetten("wbExtern") + " / " + SprachDateien.ladeZeichenKetten("wbLokal");

            if (termin.artExtern != AuflistungenTermin.terminExtern.nichtextern)
                return SprachDateien.ladeZeichenKetten("wbTerminUmwandelnExtern");

            return SprachDateien.ladeZeichenKetten("wbTerminUmwandelnLokal");
        }

        /// <summary>
        /// Maps ambulant, stationary and telemedicine to their genitive text for the failure
        /// warning. Any other kind leaves the text empty.
        /// </summary>
        private string ermittleMeldungArtUntersuchungGenitiv(AuflistungenVerlauf.artUntersuchung art)
        {
            string meldung = string.Empty;

            switch (art)
            {
                case AuflistungenVerlauf.artUntersuchung.ambulant:
                    meldung = SprachDateien.ladeZeichenKetten("wbUntersuchungAmbulantBestimmtGenitiv"); break;
                case AuflistungenVerlauf.artUntersuchung.stationaer:
                    meldung = SprachDateien.ladeZeichenKetten("wbAufenthaltStationaerBestimmtGenitiv"); break;
                case AuflistungenVerlauf.artUntersuchung.telemedizin:
                    meldung = SprachDateien.ladeZeichenKetten("wbTelemedizinkontaktBestimmtGenitiv"); break;
            }

            return meldung;
        }

        /// <summary>
        /// Does the same mapping with the indefinite forms used for the target kind; unlisted kinds
        /// also give an empty text.
        /// </summary>
        private string ermittleMeldungArtUntersuchung(AuflistungenVerlauf.artUntersuchung art)
        {
            string meldung = string.Empty;
            switch (art)
            {
                case AuflistungenVerlauf.artUntersuchung.ambulant:
                    meldung = SprachDateien.ladeZeichenKetten("wbUntersuchungAmbulantUnbestimmt"); break;
                case AuflistungenVerlauf.artUntersuchung.stationaer:
                    meldung = SprachDateien.ladeZeichenKetten("wbAufenthaltStationaerUnbestimmt"); break;
                case AuflistungenVerlauf.artUntersuchung.telemedizin:
                    meldung = SprachDateien.ladeZeichenKetten("wbTelemedizinkontaktUnbestimmtAkkusativ"); break;
            }

            return meldung;
        }

        /// <summary>
        /// Dispatches on the parameter attached to the patient selection. A value that is not a
        /// Terminumwandlung, including null, is ignored.
        /// </summary>
        protected override void FuehreAuswahlAus()
        {
            object ausgewaehlteFunktion = patientAuswahl.uebergabeParameter;

            if (!(ausgewaehlteFunktion is AuflistungenSuche.Terminumwandlung)) return;

            switch ((AuflistungenSuche.Terminumwandlung)ausgewaehlteFunktion)
            {
                case AuflistungenSuche.Terminumwandlung.Terminart:
                    umwandlungTermin();
                    break;
                case AuflistungenSuche.Terminumwandlung.Extern:
                    umwandlungExtern();
                    break;
            }
        }

        /// <summary>
        /// Selecting another patient loads that patient's appointments.
        /// </summary>
        protected override void AendereSelektionPatient(Patient patient)
        {
            termineLaden(patient);
        }

        /// <summary>
        /// Both a patient and an appointment must be selected. The same check enables
        /// KommandoDatumAendern.
        /// </summary>
        protected override bool KannPatientAusgewaehltWerden()
        {
            return aktuellerPatient != null && aktuellerTermin != null;
        }

        /// <summary>
        /// Runs for each newly set appointment, including null, which restores the generic tooltip.
        /// </summary>
        protected override void bereiteSetzenAktuellerTerminNach(Termin termin)
        {
            ToolTipUmwandlungExtern = ermittleToolTipUmwandlungExtern(termin);
        }
    }
}
