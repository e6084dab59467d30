/*
 * Handles validation before a patient data sheet switches to another input mask, and the switch
 * itself. wechsleAnsicht stores the requested AnsichtWechseln, validates the current mask, and
 * pushes medication, basal rate and insulin data into the shared Verlauf. It then builds the
 * target Eingabemaske by reflection from the Ansichten namespace and hands it to a handler chosen
 * by artAufruf, which shows it in the "FormularBereich" region. Helper methods find or load the
 * Verlauf record for the selected examination date, create or reuse Verlauf entries for a new
 * date, and fill the sub-mask date lists used by the Zeitstrahl. The fields verlauf, vmVerlauf,
 * vmInsulintherapie, ausgewaehltesUntersuchungsdatum and signatur are shared state read and
 * replaced throughout.
 */
using Prism.Regions;
using Prism.Services.Dialogs;
using System;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

using QuaroVio.Allgemein.Attribute;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datenbank;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.HilfsKlassen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Allgemein.ViewModels;
using QuaroVio.Client.DialogFenster.Allgemein;
using QuaroVio.Client.DialogFenster.Einstellungen._KickCovid;
using QuaroVio.Client.Druck.Drucklisten.BriefMailDokumente;
using QuaroVio.Client.Druck.Drucklisten.BriefMailDokumente.Arztbrief;
using QuaroVio.Client.Druck.Drucklisten.Datenblatt;
using QuaroVio.Client.Druck.Drucklisten.Jahrestermine;
using QuaroVio.Client.Druck.Drucklisten.Terminverwaltung;
using QuaroVio.Client.Druck.Effekte;
using QuaroVio.Client.Druck.Grafik;
using QuaroVio.Client.Patient.Ansichten.FenstereigenschaftenRheuma;
using QuaroVio.Client.Patient.Ansichten.Grafiken;
using QuaroVio.Client.Patient.Ansichten.Kommentare;
using QuaroVio.Client.Patient.Ansichten.ProgrammlisteDigitalisiert;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Patient.ViewModels.AuswahlUntersuchung;
using QuaroVio.Client.Zeitstrahl.ViewModels;
using QuaroVio.Daten.Datenbankversion;
using QuaroVio.Daten.Datenstrukturen.Allgemein;
using QuaroVio.Daten.Datenstrukturen.Allgemein.AnzeigefilterManifestation;
using QuaroVio.Daten.Datenstrukturen.Allgemein.Dokumentenvorlage;
using QuaroVio.Daten.Datenstrukturen.Allgemein.ProgrammlisteDig;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using static QuaroVio.Daten.Datenstrukturen.SystemDateien.Anwender;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.AuswahlOptionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.AuswahlOptionen.InsulintherapieAuswahl;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.AuswahlOptionen.Rheuma;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Patientenstamm;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.ZentrumStamm;
using QuaroVio.Mediator.EventAggregations;
using QuaroVio.Proxy;

namespace QuaroVio.Client.Patient.ViewModels
{
   /// <summary>
   /// ViewModel für Formular-Datenblatt. Es eine formularübergreifende Klasse.
   /// </summary>
   public partial class VmDatenblatt: VmEingabeBasis
   {
        #region Methoden

        #region Validieren
        /// <summary>
        /// Validiert Insulintherapie
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean validiereDatenInsulintherapie()
        {
            Boolean istBasalrate = false;
            // The basal rate mode is on only when the requested target mask is the basal rate
            // form, so _aufrufEingabemaske must already hold the new request when this runs.
            if (_aufrufEingabemaske.formular == BEZMASKEBASALRATE)
            {
                istBasalrate = true;
            }
            // The pump gets the basal rate flag only while validation runs and is set back to
            // false right after, so later validations of the same pump start in normal mode.
            vmInsulintherapie.pumpe.setzeAufrufBasalrate(_aufrufEingabemaske.bishEmpf, istBasalrate);
            Boolean eingabe = vmInsulintherapie.validiereDaten();
            vmInsulintherapie.pumpe.setzeAufrufBasalrate(_aufrufEingabemaske.bishEmpf, false);

            if (eingabe == true)
            {
                // Only after a successful validation are the medication fields filled from the
                // entered insulins and the basal rate registered as a sub-mask entry with its
                // original date.
                vmInsulintherapie.setzeMedikationsfelderAusInsulinen();
                lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmInsulintherapie.basalrate);
            }
            return eingabe;
        }

        /// <summary>
        /// Validiert weiteres Labor.
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean validiereDatenLaborwerteWeitere()
        {
            // On success the edited Verlauf and all of its dependent sub-mask records are taken
            // over from vmVerlauf; on failure nothing here changes.
            Boolean eingabeErfolgreich = vmVerlauf.validiereDatenLaborwerte();
            if (eingabeErfolgreich == true)
            {
                verlauf = vmVerlauf.verlauf;
                lstDatenUntermasken.fuegeUntermaskeHinzu(vmVerlauf.blutdruckSelbstmessung);
                lstDatenUntermasken.fuegeUntermaskeHinzu(vmVerlauf.laborZusatz);
                lstDatenUntermasken.fuegeUntermaskeHinzu(vmVerlauf.medikation);
                lstDatenUntermasken.fuegeUntermaskeHinzu(vmVerlauf.nephropathie);
                lstDatenUntermasken.fuegeUntermaskeHinzu(vmVerlauf.cgms);
                lstDatenUntermasken.fuegeUntermaskeHinzu(vmVerlauf.telemedizinkontakt);
                lstDatenUntermasken.fuegeUntermaskeHinzu(vmVerlauf.notizen);
                // The nullable examination date of the ViewModel becomes the selected date through
                // Umrechner, and the signature comes from the Verlauf just taken over, so the next
                // mask opens the same record.
                ausgewaehltesUntersuchungsdatum = Umrechner.datetimeNullableToDatetime(vmVerlauf.untersuchungsdatumNullable);
                signatur = verlauf.signatur;
            }
            return eingabeErfolgreich;
        }

        /// <summary>
        /// Validiert bisherige Medikation.
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean validiereDatenMedikationBisher()
        {
            // Validation is handed to vmVerlauf unchanged and its result is passed through.
            return vmVerlauf.validiereDatenMedikationBisher();
        }

        private Boolean validiereDatenMedikationPraeventiv()
        {
            // The result of the validation is kept, but the preventive medication record is
            // dropped whether or not it validated when its own check says it should not be kept.
            Boolean eingabeErfolgreich = VmEingabePatientendatenBasis.validiereDaten();
            
            if (!MedikationPraeventiv.PruefeDatensatzBehalten())
            {
                MedikationPraeventiv = null;
            }
            return eingabeErfolgreich;
        }

        private Boolean validiereDatenStationaereTage()
        {
            Boolean eingabeErfolgreich = vmStationaereTage.validiereDaten();
            if (eingabeErfolgreich == true)
            {
                // The returned list replaces the Verlauf list, so the Verlauf holds the stationary
                // days as edited in vmStationaereTage only after a successful validation.
                verlauf.lstStationaereTage = verlauf.lstStationaereTage.aktualisiereListe(vmStationaereTage.lstStationaereTage);
            }
            return eingabeErfolgreich;
        }

        /// <summary>
        /// Validiert Daten im SWEET.
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean validiereDatenSWEET()
        {
            Boolean erfolgreich = false;
            try
            {
                // The && chain stops at the first failing step: if the base input fails, neither
                // the SWEET insulin check nor the Verlauf validation runs.
                erfolgreich = vmEingabeBasis.validiereDaten() && vmInsulintherapie.validiereInsulintherapieSWEET() && validiereDatenVerlauf();
                if (erfolgreich == true)
                {
                    vmInsulintherapie.setzeMedikationsfelderAusInsulinen();
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported and the method returns false, so the caller treats it
                // like a failed validation.
                Fehlermeldungen.meldungNormal(ex);
            }
            return erfolgreich;
        }

        /// <summary>
        /// Validiert Daten der Manifestation.
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean validiereDatenManifestation()
        {
            Boolean erfolgreich = false;
            try
            {
                // As with SWEET, the Verlauf validation runs only when the base input already
                // validated.
                erfolgreich = vmEingabeBasis.validiereDaten() && validiereDatenVerlauf();
                if (erfolgreich == true)
                {
                    // The Termin of the validated Verlauf is kept as the Termin for filled
                    // sub-masks after a manifestation entry.
                    terminBefuellteUntermasken = vmVerlauf.termin;
                }

            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return erfolgreich;
        }

        /// <summary>
        /// Validiert Daten in Untermasken.
        /// Im Moment nur für Fesseluntersuchungen
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean validiereDatenUntermasken()
        {
            Boolean erfolgreich = false;
            try
            {
                erfolgreich = vmEingabeBasis.validiereDaten();

                if (erfolgreich == true)
                {
                    // The foot examination flag of the Verlauf is updated only for these two
                    // masks; every other sub-mask just returns the base validation result.
                    if (aktuelleMaskeName == BEZMASKEMAKROANGIOPATHIE || aktuelleMaskeName == BEZMASKEFUSSDOKUDDG)
                    {
                        if (datenUntermaske != null)
                        {
                            // The flag belongs to the Verlauf of the same date, so nothing is
                            // updated when the sub-mask date differs from the selected date.
                            if (ausgewaehltesUntersuchungsdatum == datenUntermaske.untersuchungsdatum)
                            {
                                // The current Verlauf is remembered so that a record loaded only
                                // for this update can be dropped again at the end.
                                Verlauf verl = verlauf;

                                if (verlauf == null)
                                {
                                    // With no current Verlauf, the one for the selected date is
                                    // fetched from the list; if none exists, the method returns
                                    // the successful base result without touching any foot flag.
                                    verlauf = lstDatenVerlauf.holeVerlauf(ausgewaehltesUntersuchungsdatum);

                                    if (verlauf == null)
                                    {
                                        return erfolgreich;
                                    }
                                    ladeVerlaufsdatenNeuFuerUntermaske();
                                }

                                // pruefeFuesseUntersicht computes the new flag from the old one,
                                // the date and the signature of the Verlauf.
                                verlauf.fuesseUntersucht = pruefeFuesseUntersucht(verlauf.fuesseUntersucht, ausgewaehltesUntersuchungsdatum, verlauf.signatur);

                                // When no Verlauf was current before, verlauf is set back to null,
                                // so loading it for this update does not change which record is
                                // current.
                                if (verl == null)
                                {
                                    verlauf = verl;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return erfolgreich;
        }

        /// <summary>
        /// Ruft neue Masken darin auf z.B. Insulintherapie, Verlauf, Stammdaten......
        /// Übergibt übergibtes Datum und Signatur.
        /// </summary>
        public void wechsleAnsicht(AnsichtWechseln ansichtWechseln, DateTime datum, Signatur signatur)
        {
            // Date and signature are set before the switch so that the target mask loads the
            // record of that date.
            ausgewaehltesUntersuchungsdatum = datum;
            this.signatur = signatur;
            wechsleAnsicht(ansichtWechseln);
        }

        /// <summary>
        /// Ruft neue Masken darin auf z.B. Insulintherapie, Verlauf, Stammdaten......
        /// </summary>
        public void wechsleAnsicht(AnsichtWechseln ansichtWechseln)
        {
            try
            {
                // The request is stored before validation because validators in this file, such as
                // validiereDatenInsulintherapie, read the target form and bishEmpf from it.
                _aufrufEingabemaske = ansichtWechseln;

                // Validiert Daten, falls er dies nicht kann, ist Aufruf nicht zulässig.
                if (validiereDaten() == false)
                {
                    return;
                }

                // These transfers run after a successful validation and before any switch, so the
                // current entries reach the Verlauf even when no new mask follows.
                verwalteBisherigeMedikation();
                uebertrageDatenBasalrate();
                uebertrageVmInsulinNachVerlauf();


                // A request without a form name stops here, after validation and data transfer, so
                // it acts as taking over the data without changing the view.
                if (string.IsNullOrEmpty(_aufrufEingabemaske.formular))
                {
                    return;
                }

                // Only the manifestation call has an extra check; it can still cancel the switch
                // after the data has been taken over.
                if (!pruefeWechselAnsichtMoeglich(_aufrufEingabemaske.artAufruf))
                {
                    return;
                }

                // Erzeugt Instanz der Eingabemaske über Reflection
                String typeString = "QuaroVio.Client.Patient.Ansichten." + _aufrufEingabemaske.formular;
                // Assembly.CreateInstance returns null for a type name it cannot find, which ends
                // the switch silently below.
                Eingabemaske frm = (Eingabemaske)_assemblyPatient.CreateInstance(typeString);

                if (frm == null)
                {
                    return;
                }
                // The mask name, caption and call type are changed only once the form exists, so a
                // failed lookup keeps the old mask as current.
                aktuelleMaske = _aufrufEingabemaske.beschriftung;
                aktuelleMaskeName = _aufrufEingabemaske.formular;
                _artAufruf = _aufrufEingabemaske.artAufruf;
                statusBarText = string.Empty;
                // Every handler gets the same region; the region name must match the one used by
                // registriereAktiviereRegion.
                IRegion regionMasken = PrismObjekte.regionManager.Regions["FormularBereich"];

                AufrufMaskenHandler aufrufMaske = null;

                switch (_aufrufEingabemaske.artAufruf)
                {
                    case AuflistungenEingabemasken.artAufruf.Stamm:
                        aufrufMaske = new AufrufMaskenHandler(rufeStammdatenAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.Verlauf:
                        aufrufMaske = new AufrufMaskenHandler(rufeVerlaufAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.InsulinTherapie:
                        aufrufMaske = new AufrufMaskenHandler(rufeInsulintherapieAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.Verwandte:
                        aufrufMaske = new AufrufMaskenHandler(rufeVerwandteAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.VerwandteUebersicht:
                        aufrufMaske = new AufrufMaskenHandler(rufeVerwandteUebersichtAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.LaborwerteWeitere:
                        aufrufMaske = new AufrufMaskenHandler(rufeLaborwerteWeitereAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.Medikation:
                        aufrufMaske = new AufrufMaskenHandler(rufeMedikationAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.StationaereTage:
                        aufrufMaske = new AufrufMaskenHandler(rufeStationaereTageAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.SWEET:
                        aufrufMaske = new AufrufMaskenHandler(rufeSWEETAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.Manifestation:
                        aufrufMaske = new AufrufMaskenHandler(rufeManifestationAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.DatenPatientenbezogen:
                        aufrufMaske = new AufrufMaskenHandler(RufeDatenPatientenbezogenAuf);
                        break;
                    case AuflistungenEingabemasken.artAufruf.EigeneMaske:
                        aufrufMaske = new AufrufMaskenHandler(rufeEigeneMaskeAuf);
                        break;
                    // Any call type not listed above is treated as a generic sub-mask.
                    default:
                        aufrufMaske = new AufrufMaskenHandler(rufeUntermaskeAuf);
                        break;
                }
                // The handler receives the region, the new form and its full type name, from which
                // it sets up the fitting ViewModel and shows the form.
                aufrufMaske(regionMasken, frm, typeString);

            }
            catch (Exception ex)
            {

                // An exception anywhere in the switch shows a dictionary error text first and then
                // the exception details.
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerAufrufNeueMaske");
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        #endregion

        /// <summary>
        /// Detaillierung der Methode durch Delegat ist nur notwendig wegen Möglichkeit zur Anzeige der 
        /// Manifestation. Um andere Möglichkeiten so schnell einzufügen, wurde dieses Prinzp verwendet.
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean pruefeWechselAnsichtMoeglich(AuflistungenEingabemasken.artAufruf artAufrufUntermaske)
        {
            // The delegate stays null for every call type but Manifestation, and then the switch
            // is allowed.
            AufrufMaskeMoeglichHandler chkMethode = null;

            if (artAufrufUntermaske == AuflistungenEingabemasken.artAufruf.Manifestation)
            {
                chkMethode = pruefeWechselManifestationMoeglich;
            }

            if (chkMethode == null)
            {
                return true;
            }

            return chkMethode();
        }

        /// <summary>
        /// Prüft bei Manifestation, ob korrekte Meldung im Datenblatt eingegeben wurde.
        /// </summary>
        /// <returns>Gibt wahr oder falsch zurück.</returns>
        private Boolean pruefeWechselManifestationMoeglich()
        {
            // SWEET centres may open the manifestation mask without any Verlauf being entered.
            if (istSWEETZentrum)
            {
                return true;
            }

            // With no Verlauf entry at all, an information message is built from two language file
            // texts and the switch is refused.
            if (lstDatenVerlauf.Count == 0)
            {
                MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbManifestationHinweisAufruf",
                                                SprachDateien.ladeZeichenKetten("wbManifestationDetails")));
                return false;
            }
            return true;

        }

        private void rufeMedikationBisherAuf(IRegion regionMasken, Eingabemaske formular)
        {
            // The medication history uses a VmVerlauf in medication mode; the date is reset to the
            // default DateTime and the signature to Extern because this view is not tied to one
            // examination.
            vmVerlauf = new VmVerlauf(this, AuflistungenVerlauf.artUntersuchung.medikamente);
            ausgewaehltesUntersuchungsdatum = new DateTime();
            signatur = Signatur.Extern;

            // The ViewModel is set as popupDataContext before the form is registered and activated
            // in the region.
            base.popupDataContext = vmVerlauf;
            
            registriereAktiviereRegion(regionMasken, formular);
        }

        /// <summary>
        /// Ruft Zeitstrahl auf.
        /// </summary>
        /// <param name="artAusgabe">Art der Ausgabe und übergibt es in den Zeitstahl.</param>
        /// <param name="ansichtWechseln">Masken-Klasse</param>
        private void rufeZeitstrahlAuf(AuflistungenAusgaben.artAusgaben artAusgabe, AnsichtWechseln ansichtWechseln)
        {
            // The flag handed to VmZeitstrahl is true exactly when artAusgabe is keine; the output
            // type itself is set on the timeline after construction.
            Boolean drucke = artAusgabe.Equals(AuflistungenAusgaben.artAusgaben.keine);
            vmZeitstrahl = null;

            struktStammdaten stammdaten = stamm.erstelleStrukturStammdaten();

            // The data structure name is compared with a text from the language files to choose
            // between the Verlauf timeline and the sub-mask timeline.
            if (ansichtWechseln.datenstruktur.Equals(SprachDateien.ladeZeichenKetten("dtstrktVerlauf")))
            {
                VerlaufListe verlaufListeZeitstrahl;
                if(ansichtWechseln.artAufruf.Equals(AuflistungenEingabemasken.artAufruf.SWEET))
                {
                    // For SWEET calls the timeline gets the result of kopiereListe; for all other
                    // calls it works on lstDatenVerlauf itself.
                    verlaufListeZeitstrahl = lstDatenVerlauf.kopiereListe();
                }
                else
                {
                    verlaufListeZeitstrahl = lstDatenVerlauf;
                }
                // On the Verlauf timeline every kind of examination may be created anew.
                vmZeitstrahl = new VmZeitstrahl(patnum, verlaufListeZeitstrahl, stammdaten, drucke)
                {
                    artUntersuchungNeuAnlegen = AuflistungenZeitstrahl.ArtUntersuchungNeuAnlegen.alle
                };
            }
            else
            {
                Type typeUntersuchung;
                string bezeichnung = string.Empty;
                if(ansichtWechseln.artAufruf == AuflistungenEingabemasken.artAufruf.EigeneMaske)
                {
                    // Own masks are looked up by their data structure name; their runtime type and
                    // caption come from the EigeneMaske entry.
                    EigeneMaske maske = listeEigeneMasken.HoleElement(ansichtWechseln.datenstruktur);
                    typeUntersuchung = maske?.erstelleTypeFuerEigeneMaske();
                    bezeichnung = maske.beschriftungMaske;
                }
                else
                {
                    // GetType is called with throwOnError and ignoreCase set, so an unknown name
                    // throws instead of returning null, and this method has no catch of its own.
                    typeUntersuchung = _assemblyDaten.GetType("QuaroVio.Daten.Datenstrukturen.Patientendaten." + ansichtWechseln.datenstruktur, true, true);
                }
                // Loading the dates first fills lstDatenUntermasken, which the filter in the next
                // step then reads for this type.
                ladeTermineUntermaske(typeUntersuchung, ansichtWechseln);
                TerminListe chk = TerminListe.FiltereUndKonvertiereListe(lstDatenUntermasken, typeUntersuchung);

                // Coping timelines also show the KickCovid entries, which were loaded into the
                // same list by ladeTermineUntermaske.
                if (typeUntersuchung == typeof(Coping))
                {
                    TerminListe kickCovidListe = TerminListe.FiltereUndKonvertiereListe(lstDatenUntermasken, typeof(KickCovid));
                    foreach (Termin krankheit in kickCovidListe)
                    {
                        chk.fuegeHinzu(krankheit);
                    }
                }
                // The sub-mask timeline is built for one type and its caption and allows no new
                // entries.
                vmZeitstrahl = new VmZeitstrahl(patnum, chk, stammdaten, drucke, AuflistungenVerlauf.artUntersuchung.untermaske, typeUntersuchung, bezeichnung)
                {
                    artUntersuchungNeuAnlegen = AuflistungenZeitstrahl.ArtUntersuchungNeuAnlegen.keine,
                };
            }
            vmZeitstrahl.ausgabeArt = artAusgabe;
            setzeZeitstrahl();
        }

        private void registriereAktiviereRegion(IRegion regionMasken, Eingabemaske formular)
        {
            // The activation and registration in the named region is done by the overload with the
            // region name as its first argument.
            registriereAktiviereRegion("FormularBereich", regionMasken, formular);
        }
        private void registriereAktiviereRegion(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The form is registered and activated only if the region cannot activate an existing
            // view by that form name, so an already registered form is reused.
            if (!aktiviereRegion("FormularBereich", bezFormular))
            {
                registriereAktiviereRegion(regionMasken, formular);
            }
        }

        private object ErstelleInstanzVM(string bezVM)
        {
            Object objektVM;

            // The ViewModel needs a public instance constructor that accepts this VmDatenblatt,
            // since the name is matched case-sensitively and the only argument passed is this; for
            // an unknown name the result is null.
            objektVM = _assemblyPatient.CreateInstance("QuaroVio.Client.Patient.ViewModels." + bezVM,
                                                                   false,
                                                                   BindingFlags.Default,
                                                                    null,
                                                        new object[] { this },
                                                                    null,
                                                                    null);
            return objektVM;



        }

        private VmEingabePatientendatenBasis SetzeViewModelPatientenbezogenBasis(string bezVM)
        {
            // The cast throws InvalidCastException when the created ViewModel does not derive from
            // VmEingabePatientendatenBasis; a null result passes through as null.
            return (VmEingabePatientendatenBasis)ErstelleInstanzVM(bezVM);
        }

        private VmEingabeUntermaskenBasis SetzeViewModelUntermaskeBasis(string bezVM)
        {
            // Same as above, but for sub-mask ViewModels, which must derive from
            // VmEingabeUntermaskenBasis.
            return (VmEingabeUntermaskenBasis)ErstelleInstanzVM(bezVM);
        }


        private Boolean vorbereitungenAufrufVerlauf()
        {
            // The Verlauf is searched anew when none is current, no ViewModel exists, or the
            // current one belongs to another date; vmVerlauf is dropped first so that no ViewModel
            // of the old record remains.
            if (verlauf == null || vmVerlauf == null || verlauf.untersuchungsdatum != ausgewaehltesUntersuchungsdatum)
            {
                vmVerlauf = null;
                verlauf = lstDatenVerlauf.holeVerlauf(ausgewaehltesUntersuchungsdatum, artUntersuchung);
                if (verlauf == null)
                {
                    // A missing Verlauf shows an error with the requested date appended on a new
                    // line, and the false result stops the Verlauf call.
                    BenachrichtigungFehler.meldungZeichenkette(SprachDateien.ladeZeichenKetten("wbMeldungFehlerDatenLadenVerlauf") + Environment.NewLine + Umrechner.dateTimeToString(ausgewaehltesUntersuchungsdatum));
                    return false;
                }
            }

            setzeTerminBefuellteUntermasken();

            // A record not yet read from the database is loaded now, its stored kind replaces
            // artUntersuchung, and the insulin ViewModel is built from the loaded data.
            if (verlauf.datenGeladen != true)
            {
                ladeDatenVerlaufBestehendAusDB(ausgewaehltesUntersuchungsdatum, artUntersuchung);
                artUntersuchung = verlauf.art;
                setzeViewModelInsulintherapie();
            }
            else
            {
                // For an already loaded record, the insulin ViewModel is rebuilt from its lists,
                // and the previous and recommended therapies are copied into the standard insulin
                // view before going back into the Verlauf.
                vmInsulintherapie = new VmInsulintherapie(this);
                vmInsulintherapie.ladeInsulintherapienAusListe();

                if (verlauf.insulintherapieBisher != null)
                {
                    verlauf.insulintherapieBisher.uebertrageNachCT(vmInsulintherapie.insulinStandard, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher);
                }
                if (verlauf.insulintherapieEmpfohlen != null)
                {
                    verlauf.insulintherapieEmpfohlen.uebertrageNachCT(vmInsulintherapie.insulinStandard, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen);
                }

                uebertrageVmInsulinNachVerlauf();
            }
            // The Verlauf properties are set with the whole list and the master data before the
            // new VmVerlauf is created from this data sheet.
            verlauf.setzeEigenschaftenVerlauf(lstDatenVerlauf, stamm);

            vmVerlauf = new VmVerlauf(this);

            return true;
        }

        private void wechsleAnsichtOhneAuswahlDatum()
        {
            // The switch starts on the first tab and uses the date and signature of the current
            // Verlauf, so verlauf must not be null here.
            _aufrufEingabemaske.reiter = 0;
            ausgewaehltesUntersuchungsdatum = verlauf.untersuchungsdatum;
            signatur = verlauf.signatur;

            // When going from insulin therapy to Verlauf, the insulin tabs are reset so the
            // insulin view opens at its start next time.
            if (_aufrufEingabemaske.formular.Equals(BEZMASKEVERLAUF) && aktuelleMaskeName.Equals(BEZMASKEINSULINTHERAPIE))
            {
                vmInsulintherapie.setzeReiterZurueck();
            }

            // The stored request is sent through wechsleAnsicht again, so validation and data
            // transfer run once more before the switch.
            wechsleAnsicht(_aufrufEingabemaske);
        }

        public void rufeAuswahlUntersuchungAuf(QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlUntersuchungPatient auswahlUntersuchung, AnsichtWechseln ansichtWechseln)
        {
            // The request is stored first so that the selection handler can later switch to the
            // target mask with it.
            _aufrufEingabemaske = ansichtWechseln;
            beimAuswaehlenUntersuchung(auswahlUntersuchung);
        }

        public void fuegeNeuenVerlaufHinzu(DateTime datumNeu, AuflistungenVerlauf.artUntersuchung artUnters, Signatur signatur)
        {
            // An existing date may only be reused when its entry is a manifestation; it is then
            // loaded, changed to the new kind and put back in the list; any other entry of that
            // date gives a duplicate date message.
            if (lstDatenVerlauf.enthaeltUntersuchung(datumNeu))
            {
                Verlauf verl = lstDatenVerlauf.holeVerlauf(datumNeu);
                AuflistungenVerlauf.artUntersuchung art = verl.art;

                if (art.Equals(AuflistungenVerlauf.artUntersuchung.manifestation))
                {
                    verlauf = verl;
                    ladeVerlaufsdatenNeuFuerUntermaske();
                    verlauf.art = artUnters;
                    lstDatenVerlauf.fuegeHinzu(verlauf);
                }
                else
                {
                    MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppeltPatient"),SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
                }
            }
            else
            {
                // For a new date, a manifestation not marked as deleted is taken over when it lies
                // at most 10 days away: with the manifestation 7 days before the new date, Abs(7)
                // = 7 ≤ 10 and it is reused; at 12 days a new Verlauf is added.
                Verlauf verMani = lstDatenVerlauf.HoleVerlaufArtManifestation();
                if(verMani != null && !verMani.alsGeloeschtMarkiert)
                {
                    if (Math.Abs((datumNeu - verMani.untersuchungsdatum).Days) <= 10)
                    {
                        verlauf = verMani;
                        if (verlauf.datenGeladen == false)
                        {
                            // The manifestation is loaded before its kind and date change, so its
                            // stored data is read under its old date.
                            ladeDatenVerlaufAusDB(verMani.untersuchungsdatum, verlauf.art, signatur);
                        }
                        verlauf.art = artUnters;
                        // The taken over record moves to the new date, and its ViewModels are
                        // rebuilt before it goes back into the list.
                        verlauf.untersuchungsdatum = datumNeu;
                        initialisiereVerlaufsdatenNeuFuerUntermaske();
                        lstDatenVerlauf.fuegeHinzu(verlauf);
                    }
                    else
                    {
                        lstDatenVerlauf.Add(new Verlauf(datumNeu, artUnters, signatur));
                    }
                }
                else
                {
                    lstDatenVerlauf.Add(new Verlauf(datumNeu, artUnters, signatur));
                }
            }

        }

        private void ladeDatenVerlaufBestehendAusDB(DateTime datum, AuflistungenVerlauf.artUntersuchung art)
        {
            // Loading an existing record passes the current Verlauf in, and the result replaces
            // verlauf and is put into the list.
            verlauf = Verlauf.ladeDatensatzBestehendEingabe(stamm, datum, art, verlauf);
            lstDatenVerlauf.fuegeHinzu(verlauf);
        }
        private void ladeDatenVerlaufAusDB(DateTime datum, AuflistungenVerlauf.artUntersuchung art, Signatur signatur)
        {
            // This overload works on the current Verlauf and stores the loaded record back in
            // verlauf.
            verlauf = ladeDatenVerlaufAusDB(datum, art, signatur, verlauf);
        }
        private Verlauf ladeDatenVerlaufAusDB(DateTime datum, AuflistungenVerlauf.artUntersuchung art, Signatur signatur, Verlauf verl)
        {
            // The local variable hides the field, so this overload changes only the list and its
            // return value, not the current verlauf.
            Verlauf verlauf = Verlauf.ladeDatensatzEingabe(stamm, datum, art, signatur, verl);
            lstDatenVerlauf.fuegeHinzu(verlauf);
            return verlauf;
        }

        public Verlauf ladeDatenVerlaufAusDBMitPruefung(Verlauf verl)
        {
            // Only records not yet read from the database are loaded, and only those get the
            // master data structure; loaded records are returned as they are.
            if (verl.datenGeladen != true)
            {
                verl = ladeDatenVerlaufAusDB(verl.untersuchungsdatum, verl.art, verl.signatur, verl);
                verl.strktStammdaten = stamm.erstelleStrukturStammdaten();
            }
            return verl;
        }

        private void ladeVerlaufsdatenNeuFuerUntermaske()
        {
            // Without a current Verlauf, or when its data is already loaded, nothing happens.
            if (verlauf == null)
            {
                return;
            }

            if (verlauf.datenGeladen != true)
            {
                // The record is loaded for the selected date, not its own date, so both are
                // expected to match here.
                ladeDatenVerlaufAusDB(ausgewaehltesUntersuchungsdatum, verlauf.art, verlauf.signatur);
                initialisiereVerlaufsdatenNeuFuerUntermaske();

            }
        }

        private void initialisiereVerlaufsdatenNeuFuerUntermaske()
        {
            // The insulin ViewModel is built first because the transfer into the Verlauf reads it;
            // VmVerlauf is created last, after the Verlauf properties are set.
            setzeViewModelInsulintherapie();
            uebertrageVmInsulinNachVerlauf(true);
            setzeTerminBefuellteUntermasken();
            verlauf.setzeEigenschaftenVerlauf(lstDatenVerlauf, stamm);

            vmVerlauf = new VmVerlauf(this);
        }

        /// <summary>
        /// Lädt die Termine/Datumsangaben für alle Untermasken der übergebenen Datenstruktur (Typ).
        /// </summary>
        /// <param name="ansichtWechseln">Datenstruktur.</param>
        public void ladeTermineUntermaske(Type elementTyp, AnsichtWechseln ansichtWechseln)
        {
            // Loading goes on only when the type derives from BasisUntersuchungsdatenPatient, is
            // that type itself, or is assignable from it; any other type returns without changes.
            if(!elementTyp.IsSubclassOf(typeof(BasisUntersuchungsdatenPatient)) &&
                !elementTyp.IsAssignableFrom(typeof(BasisUntersuchungsdatenPatient)) &&
                elementTyp.BaseType != typeof(BasisUntersuchungsdatenPatient))
            {
                return;
            }

            // Each type is loaded once: the type is noted after its dates are added, so later
            // timeline calls do not add the same dates again.
            if(!_listeTypGeladenFuerZeitstrahl.Contains(elementTyp))
            {
                // The date column for the query comes from the type, and the condition given
                // restricts which Verlauf kinds are read.
                string bezDatum = BasisUntersuchungsdatenPatient.HoleDatumUntersuchungAnzeigeLetzteUntersuchung(elementTyp);
                TerminListe lst = Termin.ladeAlleTermine(patnum, ansichtWechseln.tabelle, bezDatum, "(v.art=='A' OR v.art=='S')");
                if(elementTyp == typeof(Coping))
                {
                    // For Coping the KickCovid dates are read too, and only dates not yet in the
                    // list are added, so each date appears once.
                    TerminListe lstKickCovid = Termin.ladeAlleTermine(patnum, KickCovid._bezeichnungTabelle, "auf_dat");

                    if (lstKickCovid != null)
                    {
                        foreach (Termin kickCovidTermin in lstKickCovid)
                        {
                            if (lst.enthaeltUntersuchung(kickCovidTermin.untersuchungsDatum) == false)
                            {
                                lst.Add(kickCovidTermin);
                            }
                        }
                    }
                }


                foreach (Termin term in lst)
                {
                    BasisUntersuchungsdatenPatient bdp;
                    if(elementTyp.BaseType == typeof(BasisEigeneMaske))
                    {
                        // Own masks create their record from the list entry whose class name
                        // matches the data structure; other types are created by name from the
                        // data assembly, ignoring case.
                        bdp = listeEigeneMasken.FirstOrDefault(x => x.NameKlasse == ansichtWechseln.datenstruktur)?.erstelleInstanzEigeneMaske();
                    }
                    else
                    {
                        bdp = (BasisUntersuchungsdatenPatient) _assemblyDaten.CreateInstance(
                                                                             "QuaroVio.Daten.Datenstrukturen.Patientendaten." + ansichtWechseln.datenstruktur,
                                                                             true);
                    }
                    // Each record holds only patient number, date, signature and a further date,
                    // and validation is turned off for these placeholder records.
                    bdp.setzeStandardWerteDatenGeladen(patnum, term.untersuchungsDatum, term.signatur);
                    bdp.setzeWeiteresUntersuchungsdatum(term.untersuchungsDatumZusatz);
                    bdp.validierungErlaubt = false;
                    lstDatenUntermasken.Add(bdp);
                }
                _listeTypGeladenFuerZeitstrahl.Add(elementTyp);
            }
        }

        private T holeMethodeLadeDatensatz<T>(DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        {
            // T must have a public static ladeDatensatz(Stamm, DateTime, Signatur); the call is
            // made by reflection with a null target, and if no such method exists GetMethod
            // returns null and the call throws.
            return (T)(typeof(T)).GetMethod("ladeDatensatz", new Type[] { typeof(Stamm), typeof(DateTime), typeof(Signatur) }).Invoke(null, new object[] { stamm, datum, signatur });
        }

        #endregion

   }
}
