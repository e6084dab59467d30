/*
 * Sets up the data sheet view model for one patient. The constructor creates its lists and helpers
 * and subscribes to patient, examination, view-model and output-selection events on the shared
 * Prism event aggregator. It also loads graphic profiles, own forms and summary profiles once.
 * When a patient is selected, beimAktualisieren loads that patient's diagnoses and appointments
 * and sorts medication entries and sub-form data out of the appointment list. Choosing an
 * examination either creates a new record or just switches the view. Every output method named
 * aufruf… first saves through speichernDerDaten and stops if that fails. It then either opens the
 * timeline to pick a date (when called from master data) or wraps the current stamm in a Patient
 * and hands a print selection to ausgabenErstellen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Kommandos;
using Prism.Events;

namespace QuaroVio.Client.Patient.ViewModels
{
    using Patient = QuaroVio.Daten.Datenstrukturen.Patientendaten.Patient;

    #region Klassendefinition
    public partial class VmDatenblatt : VmEingabeBasis
    {
        #region Konstruktor
        /// <summary>
        /// Fills every list and helper before subscribing, so a handler that runs after
        /// construction finds them non-null.
        /// </summary>
        public VmDatenblatt() : base()
        {
            // _assemblyDaten is used in beimAuswaehlenUntersuchung to create data structures by
            // type name through reflection.
            this._assemblyDaten = Assembly.Load("QuaroVio.Daten.Datenstrukturen");
            this._assemblyPatient = Assembly.Load("QuaroVio.Client.Patient");
            this._lstBefuellteUntermasken = new TerminListe();
            this._listeTypGeladenFuerZeitstrahl = new List<Type>();
            this._lstJaNein = Daten.AuswahlOptionen.Klassen.JaNein.ladeListe();
            // The comparison swaps x and y, so this list is ordered by reihenfolge in descending
            // order.
            this._lstNeinJa = Daten.AuswahlOptionen.Klassen.JaNein.ladeListe((x, y) => y.reihenfolge.CompareTo(x.reihenfolge));
            this._jaNeinLeer = Daten.AuswahlOptionen.Klassen.JaNeinLeer.ladeListe();
            this._jaNeinKeineAngabe = Daten.Datenstrukturen.SystemDateien.JaNeinKeineAngabe.ladeListe();
            this._jaNeinKontraindikation = Daten.AuswahlOptionen.Klassen.JaNeinKontraindikation.ladeListe();
            this._jaNeinUnbekannt = Daten.AuswahlOptionen.Klassen.JaNeinUnbekannt.ladeListe();
            this._lstDatenVerlauf = new VerlaufListe();
            this._lstDatenUntermasken = new BasisUntersuchungsdatenPatientListe();
            this._lstfotodokumentation = new FotodokumentationListe();
            this._vmStationaereTage = new VmStationaereTage();
            this._aktuelleMaske = string.Empty;
            this._abstandLineSeparator = 5;
            this._uebernahmeBasalrate = new UebernahmeBasalrate();
            this._uebernahmeInsulindaten = new UebernahmeInsulindaten();
            this.popupGeoeffnet = false;
            // Gewählten Patienten beziehen
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientAuswahl>>().Subscribe(this.beimAktualisieren);

            // Gewählte Untersuchung beziehen
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungPatient>>().Subscribe(this.beimAuswaehlenUntersuchung);

            // Subscribes to the event that carries a view model, so merkeVorherigesViewModel
            // receives each view model published on it.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(this.merkeVorherigesViewModel);

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungen>>().Subscribe(this.beimAuswaehlenUntersuchungen);

            //Dateinamen für die Menues/ Arbeitsbereiche/ Fenster
            this.eigenesMenue = "MnDatenblatt";
            this.eigenerArbeitsbereich = "FrmDatenblatt";

            // These definitions are read once here; the own-form list is what
            // beimAuswaehlenUntersuchung searches when it builds an own-form record.
            this.listeGrafikProfile = QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken.GrafikProfil.ladeProfile(@"grafikprofile");
            this.listeEigeneMasken = QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaske.ladeEigeneMasken(true, true);
            this.listeZusammenfassungProfile = QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung.ZusammenfassungProfil.ladeProfile();
            this._kopieArztbriefPatient = Daten.Datenstrukturen.SystemDateien.Diction.ladeDaten(false).briefKopiePatient;
            // Popup bindings resolve against this same view model.
            this.popupDataContext = this;

        }
        #endregion


        #region öffentliche Methoden
        /// <summary>
        /// Auflösung Eventaggregator beim Start einer Untersuchung 
        /// </summary>
        /// <param name="auswahlUntersuchung"></param>
        public void beimAuswaehlenUntersuchung(AuswahlUntersuchungPatient auswahlUntersuchung)
        {
            // Any failure here, including a cast or a null record below, is caught, shown to the
            // user through the dictionary message and logged.
            try
            {

                // Date, type and signature are stored for every call mode; in edit mode they are
                // the only change before the view switches.
                this.ausgewaehltesUntersuchungsdatum = auswahlUntersuchung.ausgewaehltesDatum;
                this.artUntersuchung = auswahlUntersuchung.artUntersuchung;
                this.signatur = auswahlUntersuchung.signatur;
                this.popupGeoeffnet = false;

                // Only the new mode creates data; the form to create is taken from
                // _aufrufEingabemaske, which untersuchungsdatumAuswaehlen stores from its command
                // parameter.
                if (auswahlUntersuchung.modusAufruf.Equals(AuflistungenEingabemasken.modusAufruf.neu))
                {
                    if (auswahlUntersuchung.artUntersuchung == AuflistungenVerlauf.artUntersuchung.untermaske)
                    {
                        BasisUntersuchungsdatenPatient untersuchungsdaten;

                        // Own forms are built from the loaded own-form definitions by class name;
                        // all other forms are created by reflection from the QuaroVio.Daten.Datenstrukturen assembly.
                        if (this._aufrufEingabemaske.artAufruf == AuflistungenEingabemasken.artAufruf.EigeneMaske)
                        {
                            // Picks the first own-form definition whose NameKlasse equals
                            // datenstruktur. If none matches, ?. yields null, the assignment below
                            // throws, and the catch reports it.
                            untersuchungsdaten = this.listeEigeneMasken.Where(x => x.NameKlasse == this._aufrufEingabemaske.datenstruktur).FirstOrDefault()?.erstelleInstanzEigeneMaske();
                        }
                        else
                        {
                            // The type name is the Patientendaten namespace plus datenstruktur;
                            // the instance is constructed with patnum and the selected date. A
                            // type that is not a BasisUntersuchungsdatenPatient fails the cast and
                            // ends in the catch.
                            untersuchungsdaten = (BasisUntersuchungsdatenPatient)this._assemblyDaten.CreateInstance("QuaroVio.Daten.Datenstrukturen.Patientendaten." + this._aufrufEingabemaske.datenstruktur, false, System.Reflection.BindingFlags.Default, null, new object[] { this.patnum, auswahlUntersuchung.ausgewaehltesDatum }, null, null);
                        }

                        untersuchungsdaten.untersuchungsdatum = auswahlUntersuchung.ausgewaehltesDatum;
                        // datumOriginal starts equal to the examination date for a new record.
                        untersuchungsdaten.datumOriginal = auswahlUntersuchung.ausgewaehltesDatum;
                        untersuchungsdaten.signatur = this.signatur;

                        this.lstDatenUntermasken.Add(untersuchungsdaten); ;
                    }
                    else
                    {
                        // Any type other than a sub-form becomes a new Verlauf entry with the same
                        // date and signature.
                        this.fuegeNeuenVerlaufHinzu(auswahlUntersuchung.ausgewaehltesDatum, auswahlUntersuchung.artUntersuchung, this.signatur);
                    }
                }

                // Runs for new and existing examinations alike, so the chosen form is always shown
                // afterwards.
                this.wechsleAnsicht(this._aufrufEingabemaske);

            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerAufrufUntersuchung");
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Handles a timeline choice for one output type. It saves first, and only termine[0] is
        /// used even if several dates arrive.
        /// </summary>
        private void beimAuswaehlenUntersuchungen(AuswahlUntersuchungen untersuchungenGewaehlt)
        {
            if (!this.speichernDerDaten(false)) { return; }

            popupGeoeffnet = false;
            var auswahlpatienten = new Patient()
            {
                stamm = this.stamm

            };
            DruckAuswahlBasis auswahlOptionen = null;

            switch (untersuchungenGewaehlt.ausgabeArt)
            {
                case AuflistungenAusgaben.artAusgaben.behandlungsplan:

                    // Liste der zu druckenden Behandlungspläne erstellen
                    auswahlOptionen = new BehandlungsplanAuswahl();

                    // The insulin therapy comes from the first Verlauf with the chosen date; First
                    // throws InvalidOperationException when no Verlauf has that date.
                    Termin termin = new Termin()
                    {
                        untersuchungsDatum = untersuchungenGewaehlt.termine[0],
                        insulinTherapie = this.lstDatenVerlauf.Where(v => v.untersuchungsdatum == untersuchungenGewaehlt.termine[0]).First().insulintherapieEmpfohlen
                    };

                    auswahlpatienten.druckListe = new TerminListe() { termin };

                    break;

                case AuflistungenAusgaben.artAusgaben.arztbrief:
                    // Doctor's letters do not go through ausgabenErstellen; they are built
                    // directly from the matching Verlauf.
                    this.erstelleArztbrief(this.lstDatenVerlauf.Where(v => v.untersuchungsdatum == untersuchungenGewaehlt.termine[0]).First());
                    return;

                case AuflistungenAusgaben.artAusgaben.fussdokuDDG:
                    // Liste der zu druckenden Fussdokumentationen erstellen
                    auswahlOptionen = new FussdokuDDGAuswahl();

                    Termin terminFD = new Termin()
                    {
                        untersuchungsDatum = untersuchungenGewaehlt.termine[0],
                    };

                    auswahlpatienten.druckListe = new TerminListe() { terminFD };

                    break;

                case AuflistungenAusgaben.artAusgaben.patientenanschreiben:
                    // Liste der zu druckenden Patientenanschreiben erstellen
                    auswahlOptionen = new PatientanschreibenAuswahl();

                    // The patient letter carries the whole Verlauf found by holeVerlauf for the
                    // date.
                    Termin terminPatienten = new Termin()
                    {
                        untersuchungsDatum = untersuchungenGewaehlt.termine[0],
                        verlauf = this.lstDatenVerlauf.holeVerlauf(untersuchungenGewaehlt.termine.First())
                    };

                    auswahlpatienten.druckListe = new TerminListe() { terminPatienten };

                    break;

                case AuflistungenAusgaben.artAusgaben.fotodokumentation:
                    DateTime datum = untersuchungenGewaehlt.termine[0];

                    // Fetches the Termin with the sub-forms that belong to this patient and date;
                    // it is passed with the date to the photo documentation output.
                    Termin bu = Termin.holeZugehoerigeUntermasken(this.patnum, datum);

                    this.erstelleAusgabeFotodokumentation(datum, bu);

                    return;
            }

            // The selection holds the single Patient built above, with stamm and the one-date
            // print list.
            auswahlOptionen.patienten.Add(auswahlpatienten);

            this.ausgabenErstellen(auswahlOptionen);

        }

        /// <summary>
        /// Auflösung Eventaggregator beim Start des Titels
        /// Füllt die Felder mit den Stammdaten
        /// </summary>
        /// <param name="patientAuswahl"></param>
        public void beimAktualisieren(PatientAuswahl patientAuswahl)
        {
            // Unsubscribes at once, so only the first PatientAuswahl after construction loads data
            // into this instance; later selections no longer reach it.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientAuswahl>>().Unsubscribe(this.beimAktualisieren);

            this._modusAufruf = patientAuswahl.modusAufruf;

            this.stamm = patientAuswahl.patientenAuswahl;
            // The master data receives this view model as its parent and has validation switched
            // on before any view binds to it.
            this.stamm.vaterElement = this;
            this.stamm.validierungErlaubt = true;

            this.stamm.chronischeDiagnosen = Diagnose.ladeDiagnosen(this.stamm, "");
            // The diagnoses were just replaced on stamm, so the bound listeDiagnosen is notified
            // of the change.
            base.HinweisEigenschaftGeaendert(nameof(this.listeDiagnosen));

            this.aufrufICDDiagnosen = new AufrufICDDiagnosen(this.stamm);

            // Replaces the empty list from the constructor with all appointments of this patient
            // number.
            this._lstDatenVerlauf = Verlauf.ladeAlleTermine(this.stamm.patnummer);

            //Liste Untermaske abgleichen
            if (this._lstDatenVerlauf != null)
            {
                // Walks backwards because RemoveAt shifts later items; with 3 entries, removing
                // index 2 and then 1 leaves index 0 valid. Medication entries go to
                // verlaufMedikationBisher, and sub-form entries move to lstDatenUntermasken. Every
                // other type stays in the Verlauf list. When several medication entries exist, the
                // one with the lowest index is assigned last and is kept.
                for (int i = this._lstDatenVerlauf.Count - 1; i >= 0; i--)
                {
                    switch (this._lstDatenVerlauf[i].art)
                    {
                        case AuflistungenVerlauf.artUntersuchung.medikamente:
                            this.verlaufMedikationBisher = (Verlauf)this._lstDatenVerlauf[i];
                            this._lstDatenVerlauf.RemoveAt(i);
                            break;
                        case AuflistungenVerlauf.artUntersuchung.untermaske:
                            this.lstDatenUntermasken.Add((BasisUntersuchungsdatenPatient)this._lstDatenVerlauf[i]);
                            this._lstDatenVerlauf.RemoveAt(i);
                            break;
                    }
                }
            }

            // A freshly loaded patient always opens on the master data view.
            this.wechsleAnsicht(new AnsichtWechseln("anwStammdaten"));

            // The watchdog window opens when the sheet is opened for an existing patient.
            if(this._modusAufruf == AuflistungenEingabemasken.modusAufruf.bearbeiten)
            {
                AufrufWatchdog.rufeFensterWatchdogAuf(this.stamm);
            }
        }

        public void ansichtWechseln()
        {
            // The command parameter must be an AnsichtWechseln, or the cast throws.
            this.wechsleAnsicht((AnsichtWechseln)this.kommandoAnsichtWechseln.uebergabeParameter);
        }

        #endregion

        #region private Methoden
        private void untersuchungsdatumAuswaehlen()
        {
            try
            {
                // Stored before validation, so the target form is remembered for
                // beimAuswaehlenUntersuchung even when this call stops early.
                this._aufrufEingabemaske = (AnsichtWechseln)this.kommandoUntersuchungsdatumAuswaehlen.uebergabeParameter;

                if (!this.validiereDaten()) { return; }

                // With a Verlauf open on any mask except manifestation, some targets are reached
                // directly without choosing a date. Verlauf and Sweet jump directly unless the
                // current mask is that same mask or master data. Any other target jumps directly
                // unless it is master data itself. Every case that does not return goes on to the
                // timeline check.
                if (this.verlauf != null && !this.aktuelleMaskeName.Equals(BEZMASKEMANIFESTATION))
                {
                    //Zum Verlauf springen, Verlauf steht auf der richtigen Maske
                    switch (this._aufrufEingabemaske.formular)
                    {
                        case BEZMASKEVERLAUF:

                            if (!this.aktuelleMaskeName.Equals(BEZMASKEVERLAUF) && !this.aktuelleMaskeName.Equals(BEZMASKESTAMMDATEN))
                            {
                                this.wechsleAnsichtOhneAuswahlDatum();

                                return;
                            }
                            break;
                        case BEZMASKESWEET:
                            if (!this.aktuelleMaskeName.Equals(BEZMASKESWEET) && !this.aktuelleMaskeName.Equals(BEZMASKESTAMMDATEN))
                            {
                                this.wechsleAnsichtOhneAuswahlDatum();

                                return;
                            }
                            break;
                        default:
                            if (!this._aufrufEingabemaske.formular.Equals(BEZMASKESTAMMDATEN))
                            {
                                this.wechsleAnsichtOhneAuswahlDatum();

                                return;
                            }
                            break;
                    }
                }

                // The timeline opens only when the target names a table; if it does not, nothing
                // further happens.
                if (!string.IsNullOrEmpty(this._aufrufEingabemaske.tabelle))
                {
                    this.rufeZeitstrahlAuf(AuflistungenAusgaben.artAusgaben.keine, this._aufrufEingabemaske);
                }

            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerAufrufUntersuchung");
            }
        }

        private void cgmsHistorieAnzeigen()
        {
            // filtereDatentyp yields untyped entries of that type; the loop casts each into a
            // typed list for the history window.
            var lstMesswerte = this.lstDatenUntermasken.filtereDatentyp(typeof(CGMEinzelmessung));
            List<CGMEinzelmessung> listeMesswerte = new List<CGMEinzelmessung>();
            lstMesswerte.ForEach(x => listeMesswerte.Add((CGMEinzelmessung)x));

            AufrufCGMSHistorie erstelleHistorie = new AufrufCGMSHistorie(this.stamm, listeMesswerte);
            erstelleHistorie.rufeHistorieAuf();
        }

        private void aufrufArztbrief()
        {
            if (!this.speichernDerDaten(false)) { return; }

            // From master data, the user first picks a date in the timeline. From an examination,
            // the current Verlauf is used after istVerlaufVorhanden confirms there is one; the
            // passed word key names the document in its message.
            if (this._artAufruf.Equals(AuflistungenEingabemasken.artAufruf.Stamm))
            {
                this.rufeZeitstrahlAuf(AuflistungenAusgaben.artAusgaben.arztbrief, new AnsichtWechseln("anwVerlauf"));
            }
            else
            {
                if (!this.istVerlaufVorhanden("wbArztbriefGenitiv"))
                {
                    return;
                }

                this.erstelleArztbrief(this.verlauf);
            }
        }

        private void aufrufZusammenfassung()
        {
            if (!this.speichernDerDaten(false)) { return; }

            // The summary settings come from the command parameter, and the cast throws if the
            // parameter is a different type.
            Daten.Allgemein.Strukturen.struktZusammenfassung strZusammen = (QuaroVio.Daten.Allgemein.Strukturen.struktZusammenfassung)this.zusammenfassungKommando.uebergabeParameter;

            var auswahl = new ZusammenfassungAuswahl() { strZusammen = strZusammen };

            //Liste der zu druckenden Patienten erstellen
            Patient auswahlpatienten = new Patient()
            {
                stamm = this.stamm
            };

            auswahl.patienten.Add(auswahlpatienten);

            this.ausgabenErstellen(auswahl);
        }

        private void aufrufSchulungsuebersicht()
        {
            if (!this.speichernDerDaten(false)) { return; }

            var auswahl = new SchulungsuebersichtAuswahl();

            //Liste der zu druckenden Patienten erstellen
            Patient auswahlpatienten = new Patient()
            {
                stamm = this.stamm
            };

            auswahl.patienten.Add(auswahlpatienten);

            this.ausgabenErstellen(auswahl);
        }

        private void aufrufVerlaufsgrafiken()
        {
            if (!this.speichernDerDaten(false)) { return; }

            // The command parameter is unboxed to int, so it must be a boxed int.
            var auswahl = new VerlaufsgrafikenAuswahl() { profilId = (int)this.verlaufsgrafikenKommando.uebergabeParameter };

            //Liste der zu druckenden Patienten erstellen
            Patient auswahlpatienten = new Patient()
            {
                stamm = this.stamm
            };

            auswahl.patienten.Add(auswahlpatienten);

            this.ausgabenErstellen(auswahl);
        }

        private void aufrufBehandlungsplan()
        {
            if (!this.speichernDerDaten(false)) { return; }

            if (this._artAufruf.Equals(AuflistungenEingabemasken.artAufruf.Stamm))
            {
                this.rufeZeitstrahlAuf(AuflistungenAusgaben.artAusgaben.behandlungsplan, new AnsichtWechseln("anwVerlauf"));
            }
            else
            {
                if (!this.istVerlaufVorhanden("wbBehandlungsplanGenitiv"))
                {
                    return;
                }

                // The print appointment copies date, type, original type and recommended insulin
                // therapy from the current Verlauf.
                Termin termin = new Termin()
                {
                    untersuchungsDatum = this.verlauf.untersuchungsdatum,
                    art = this.verlauf.art,
                    artOriginal = this.verlauf.artOriginal,
                    insulinTherapie = this.verlauf.insulintherapieEmpfohlen
                };

                Patient auswahlpatienten = new Patient()
                {
                    stamm = this.stamm
                };

                auswahlpatienten.druckListe = new TerminListe() { termin };

                BehandlungsplanAuswahl auswahlOptionen = new BehandlungsplanAuswahl();

                auswahlOptionen.patienten.Add(auswahlpatienten);

                this.ausgabenErstellen(auswahlOptionen);

                // GetType equality matches only VmBasalrate itself, not subclasses; after
                // printing, its therapy list is reset.
                if (this.vmEingabeBasis != null && this.vmEingabeBasis.GetType().Equals(typeof(VmBasalrate)))
                {
                    ((VmBasalrate)this.vmEingabeBasis).basalrateBearbeitung.setzeTherapieListeNeu();
                }
            }
        }

        private void aufrufPatientennotizen()
        {
            // The parameterless overload is for the command and passes a fresh selection with
            // default settings.
            this.aufrufPatientennotizen(new PatientennotizenAuswahl());
        }

        /// <summary>
        /// Callers may pass a preconfigured selection; this method only saves and adds the current
        /// patient.
        /// </summary>
        public void aufrufPatientennotizen(PatientennotizenAuswahl auswahlNotiz)
        {
            if (!this.speichernDerDaten(false)) { return; }

            //Liste der zu druckenden Patienten erstellen
            Patient auswahlpatienten = new Patient()
            {
                stamm = this.stamm
            };

            auswahlNotiz.patienten.Add(auswahlpatienten);

            this.ausgabenErstellen(auswahlNotiz);
        }

        private void aufrufVordruckStammdaten()
        {
            if (!this.speichernDerDaten(false)) { return; }

            // The form type for the pre-printed sheet comes from the command parameter.
            AuflistungenAusgaben.artFormular artFormular = (AuflistungenAusgaben.artFormular)this.kommandoVordruckStammdaten.uebergabeParameter;

            VordruckStammdatenAuswahl auswahl = new VordruckStammdatenAuswahl() { artFormular = artFormular };

            //Liste der zu druckenden Patienten erstellen
            Patient auswahlpatienten = new Patient()
            {
                stamm = this.stamm

            };

            auswahl.patienten.Add(auswahlpatienten);

            this.ausgabenErstellen(auswahl);
        }

        private void aufrufAusdruckFussbogen()
        {
            if (!this.speichernDerDaten(false)) { return; }

            if (this._artAufruf.Equals(AuflistungenEingabemasken.artAufruf.Stamm))
            {
                // From master data, a date is picked in the timeline on the DDG foot documentation
                // view.
                this.rufeZeitstrahlAuf(AuflistungenAusgaben.artAusgaben.fussdokuDDG, new AnsichtWechseln("anwFussdokuDDG"));
            }
            else
            {
                // Outside master data, the stored examination date is used directly, with no check
                // that a Verlauf exists.
                Termin termin = new Termin()
                {
                    untersuchungsDatum = this._ausgewaehltesUntersuchungsdatum,
                };

                Patient auswahlpatienten = new Patient()
                {
                    stamm = this.stamm
                };

                auswahlpatienten.druckListe = new TerminListe() { termin };

                FussdokuDDGAuswahl auswahlOptionen = new FussdokuDDGAuswahl();

                auswahlOptionen.patienten.Add(auswahlpatienten);

                this.ausgabenErstellen(auswahlOptionen);
            }
        }

        private void aufrufAusdruckFotodokumentation()
        {
            if (!this.speichernDerDaten(false)) { return; }

            if (this._artAufruf.Equals(AuflistungenEingabemasken.artAufruf.Stamm))
            {
                // From master data, a date is picked in the timeline on the anwMakroangiopathie
                // view.
                this.rufeZeitstrahlAuf(AuflistungenAusgaben.artAusgaben.fotodokumentation, new AnsichtWechseln("anwMakroangiopathie"));
            }
            else
            {
                // Fills terminBefuellteUntermasken for the stored date, which the next line reads,
                // so the order of the two calls matters.
                this.setzeTerminBefuellteUntermasken(this._ausgewaehltesUntersuchungsdatum, true);
                this.erstelleAusgabeFotodokumentation(this._ausgewaehltesUntersuchungsdatum, this.terminBefuellteUntermasken);
            }
        }

        #endregion

    }
    #endregion

}
