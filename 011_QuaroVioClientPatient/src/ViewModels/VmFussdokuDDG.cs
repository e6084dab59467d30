/*
 * Binds one foot-documentation record and the matching Makroangiopathie record to a sub-form, with
 * read-only option lists for its selection fields. On construction it fills lesion text, the
 * foot-finding date and the left/right Wagner-Armstrong columns from Makroangiopathie records of
 * the year before the exam date, then loads and cleans up the exam's photos. Choosing doctors and
 * photos opens other modules through the Prism event aggregator; each result handler is subscribed
 * just before its module opens and unsubscribes itself when it runs. Validation releases loaded
 * images and copies the local photo list into the parent data sheet.
 */
using QuaroVio.Client.Allgemein;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Makroangiopathie;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Listener;
using QuaroVio.Daten.Listener.Personen;
using QuaroVio.Daten.Listener.Personen.Exportoptionen;
using QuaroVio.Daten.Statistik;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Windows;


namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmFussdokuDDG : VmEingabeUntermaskenUnabhaengigBasis
    {
        /// <summary>
        /// Each option list is loaded once per instance by the static ladeListe of its item type
        /// and is never reassigned; the getters below only expose the lists for binding.
        /// </summary>
        private readonly FussdokuMRSAListe _lstFussMRSA = FussdokuMRSA.ladeListe();
        public FussdokuMRSAListe lstFussMRSA
        {
            get { return _lstFussMRSA; }
        }
        private readonly FussdokuSchuhversorgungListe _lstFussSchuhversorgung = FussdokuSchuhversorgung.ladeListe();
        public FussdokuSchuhversorgungListe lstFussSchuhversorgung
        {
            get { return _lstFussSchuhversorgung; }
        }

        private readonly FussdokuSchuheNeuListe _lstFussSchuheNeu = FussdokuSchuheNeu.ladeListe();
        public FussdokuSchuheNeuListe lstFussSchuheNeu
        {
            get { return _lstFussSchuheNeu; }
        }

        private readonly FussdokuVersorgungListe _lstFussVersorgung = FussdokuVersorgung.ladeListe();
        public FussdokuVersorgungListe lstFussVersorgung
        {
            get { return _lstFussVersorgung; }
        }

        private readonly FussdokuPAVKListe _lstFussPaVK = FussdokuPAVK.ladeListe();
        public FussdokuPAVKListe lstFussPaVK
        {
            get { return _lstFussPaVK; }
        }

        private readonly FussdokuCVIArtListe _lstFussCVIArt = FussdokuCVIArt.ladeListe();
        public FussdokuCVIArtListe lstFussCVIArt
        {
            get { return _lstFussCVIArt; }
        }

        private readonly FussdokuCVIWidmerListe _lstFussCVIGradWidmer = FussdokuCVIWidmer.ladeListe();
        public FussdokuCVIWidmerListe lstFussCVIGradWidmer
        {
            get { return _lstFussCVIGradWidmer; }
        }

        private readonly FussdokuCVIHachListe _lstFussCVIGradHach = FussdokuCVIHach.ladeListe();
        public FussdokuCVIHachListe lstFussCVIGradHach
        {
            get { return _lstFussCVIGradHach; }
        }

        private readonly PEDISPerfusionListe _lstFussPEDISPerfusion = PEDISPerfusion.ladeListe();
        public PEDISPerfusionListe lstFussPEDISPerfusion
        {
            get { return _lstFussPEDISPerfusion; }
        }

        private readonly PEDISDepthListe _lstFussPEDISDepth = PEDISDepth.ladeListe();
        public PEDISDepthListe lstFussPEDISDepth
        {
            get { return _lstFussPEDISDepth; }
        }

        private readonly PEDISInfectionListe _lstFussPEDISInfection = PEDISInfection.ladeListe();
        public PEDISInfectionListe lstFussPEDISInfection
        {
            get { return _lstFussPEDISInfection; }
        }

        private readonly PEDISSensationListe _lstFussPEDISSensation = PEDISSensation.ladeListe();
        public PEDISSensationListe lstFussPEDISSensation
        {
            get { return _lstFussPEDISSensation; }
        }

        private readonly FussdokuWundheilungListe _lstFussWundheilung = FussdokuWundheilung.ladeListe();
        public FussdokuWundheilungListe lstFussWundheilung
        {
            get { return _lstFussWundheilung; }
        }

        private readonly FussdokuWagnerArmstrongListe _lstFussWagnerArmstrong = FussdokuWagnerArmstrong.ladeListe();
        public FussdokuWagnerArmstrongListe lstFussWagnerArmstrong
        {
            get { return _lstFussWagnerArmstrong; }
        }

        private readonly FussdokuLevinListe _lstFussLevin = FussdokuLevin.ladeListe();
        public FussdokuLevinListe lstFussLevin
        {
            get { return _lstFussLevin; }
        }

        private readonly FussdokuSandersListe _lstFussSanders = FussdokuSanders.ladeListe();
        public FussdokuSandersListe lstFussSanders
        {
            get { return _lstFussSanders; }
        }

        private readonly FussdokuePNPListe _lstFussPNP = FussdokuePNP.ladeListe();
        public FussdokuePNPListe lstFussPNP
        {
            get { return _lstFussPNP; }
        }

        private readonly FussdokuReflexListe _lstFussReflex = FussdokuReflex.ladeListe();
        public FussdokuReflexListe lstFussReflex
        {
            get { return _lstFussReflex; }
        }

        private readonly FussdokuDopplerGeraeuschListe _lstFussDopplergeraeusch = FussdokuDopplerGeraeusch.ladeListe();
        public FussdokuDopplerGeraeuschListe lstFussDopplergeraeusch
        {
            get { return _lstFussDopplergeraeusch; }
        }

        private readonly FussdokuJaNeinListe _lstNeinJa = FussdokuJaNein.ladeListe();
        public FussdokuJaNeinListe lstNeinJa
        {
            get { return _lstNeinJa; }
        }

        
        /// <summary>
        /// Stays null until holeFotodokuListe loads it, and aktualisiereFotodokumentation replaces
        /// it with a new list. Several methods treat null as "not loaded yet" and load it on
        /// demand.
        /// </summary>
        private FotodokumentationListe _lstfotodokumentation;
        public FotodokumentationListe LstFotodokumentation
        {
            get { return _lstfotodokumentation; }
            set { _lstfotodokumentation = value; }
        }

        /// <summary>
        /// Appointments carrying Makroangiopathie records for this patient, filled by
        /// ladeListeTermineUntermaske. It must be set before setzeLaesionen and setzeFussbefund,
        /// which filter it to the year before the exam date.
        /// </summary>
        private TerminListe _lstTermineMakroangiopathie;

        /// <summary>
        /// Assigned in the constructor from aktualisiereVM. The setter raises no change
        /// notification, so bindings are not refreshed by assigning a different record.
        /// </summary>
        private Fussdoku _fussdoku;
        public Fussdoku fussdoku
        {
            get { return _fussdoku; }
            set
            {
                _fussdoku = value;
            }
        }

        private Makroangiopathie _makroangiopathie;
        public Makroangiopathie makroangiopathie
        {
            get { return _makroangiopathie; }
            set { _makroangiopathie = value; }
        }
        
        /// <summary>
        /// -1 means no Wagner-Armstrong column is selected. setzeAuswahlWagnerArmstrong replaces it
        /// with the stage number mapped from the Makroangiopathie record, and each set raises a
        /// change notification so the view can mark the column.
        /// </summary>
        private int _aktiveSpalteWagnerArmstrongRechts = -1;
        public int aktiveSpalteWagnerArmstrongRechts
        {
            get { return _aktiveSpalteWagnerArmstrongRechts; }
            set 
            { 
                _aktiveSpalteWagnerArmstrongRechts = value;
                HinweisEigenschaftGeaendert(nameof(aktiveSpalteWagnerArmstrongRechts));
            }
        }
        private int _aktiveSpalteWagnerArmstrongLinks = -1;
        public int aktiveSpalteWagnerArmstrongLinks
        {
            get { return _aktiveSpalteWagnerArmstrongLinks; }
            set 
            { 
                _aktiveSpalteWagnerArmstrongLinks = value; 
                HinweisEigenschaftGeaendert(nameof(aktiveSpalteWagnerArmstrongLinks));
            }
        }

        public DateTime? untersuchungsdatumNullable
        {
            get { return fussdoku.untersuchungsdatum; }
            // The base helper setzeUntersuchungsdatum computes the date to store from the old
            // value, the requested value and the record. Photos are re-dated before
            // fussdoku.untersuchungsdatum is written, so the getter passed as the second argument
            // still returns the previous date at that point.
            set 
            {
                DateTime datumNeu = setzeUntersuchungsdatum(fussdoku.untersuchungsdatum, value, fussdoku);
                passeDatumFotodokumentationAn(datumNeu, untersuchungsdatumNullable);
                fussdoku.untersuchungsdatum = datumNeu;
                HinweisEigenschaftGeaendert(nameof(untersuchungsdatumNullable)); 
            }
        }


        public FussdokuCVIArt cviArt
        {
            get { return fussdoku.cviArt; }
            set
            {
                // The value is stored and announced first, so passeCVIGradAn runs with the new
                // type already in the record.
                fussdoku.cviArt = value;
                HinweisEigenschaftGeaendert(nameof(cviArt));
                passeCVIGradAn();
            }
        }


        #region Kommandos

        /// <summary>
        /// Each command is created on first access and then reused, so the view keeps binding to
        /// one instance per action.
        /// </summary>
        private RelayCommand _kommandoHinzufuegenHausarzt;
        public RelayCommand kommandoHinzufuegenHausarzt
        {
            get
            {
                if (_kommandoHinzufuegenHausarzt == null)
                {
                    _kommandoHinzufuegenHausarzt = new RelayCommand(fuegeHausarztHinzu);
                }
                return _kommandoHinzufuegenHausarzt;
            }
        }
        
        private RelayCommand _kommandoHinzufuegenUeberweisenderArzt;
        public RelayCommand kommandoHinzufuegenUeberweisenderArzt
        {
            get
            {
                if (_kommandoHinzufuegenUeberweisenderArzt == null)
                {
                    _kommandoHinzufuegenUeberweisenderArzt = new RelayCommand(fuegeUeberweisendenArztHinzu);
                }
                return _kommandoHinzufuegenUeberweisenderArzt;
            }
        }

        private RelayCommand _kommandoUbernahmeArzt;
        public RelayCommand kommandoUbernahmeArzt
        {
            get
            {
                if (_kommandoUbernahmeArzt == null)
                {
                    _kommandoUbernahmeArzt = new RelayCommand(uebernehmeArzt);
                }
                return _kommandoUbernahmeArzt;
            }
        }

        private RelayCommand _kommandoFotodokumentation;
        public RelayCommand kommandoFotodokumentation
        {
            get
            {
                if (_kommandoFotodokumentation == null)
                {
                    _kommandoFotodokumentation = new RelayCommand(fuegeFotoHinzu);
                }
                return _kommandoFotodokumentation;
            }
        }
        #endregion
        /// <summary>
        /// The order matters. makroangiopathie must be loaded before holeFotodokuListe, which
        /// writes its photo flag. The appointment list must exist before setzeLaesionen and
        /// setzeFussbefund read it. LstFotodokumentation must be loaded before
        /// entferneZuordnungFotodoku, which iterates it without a null check.
        /// </summary>
        public VmFussdokuDDG(VmDatenblatt vmDatenblattUebergeordnet)
        {
            fussdoku = aktualisiereVM<Fussdoku>(vmDatenblattUebergeordnet);
            makroangiopathie = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Makroangiopathie>();
            ladeListeTermineUntermaske();
            setzeLaesionen();
            setzeFussbefund();
            setzeAuswahlWagnerArmstrong();
            setzeDiagnose();
            holeFotodokuListe();
            entferneZuordnungFotodoku();
        }

        /// <summary>
        /// One-shot handler: it unsubscribes itself first, so a later selection event is not
        /// applied to the family doctor again. An ID missing from the recipient list stores an
        /// empty string.
        /// </summary>
        public void beimZuordnenHausarzt(EmpfaengerAuswahlZuordnung empfaenger)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>().Unsubscribe(beimZuordnenHausarzt);
            fussdoku.hausarzt = holeBezeichnungArzt(empfaenger.empfaengerAuswahlID);
        }
        /// <summary>
        /// Same one-shot pattern for the referring doctor. Both doctor handlers subscribe to the
        /// same event type, so every handler subscribed when a selection is published receives it.
        /// </summary>
        public void beimZuordnenUeberweisenderArzt(EmpfaengerAuswahlZuordnung empfaenger)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>().Unsubscribe(beimZuordnenUeberweisenderArzt);
            fussdoku.ueberweisenderArzt = holeBezeichnungArzt(empfaenger.empfaengerAuswahlID);
        }

        /// <summary>
        /// One-shot handler that stores the chosen photo on the foot side given by RechtsLinks.
        /// </summary>
        public void beimZuordnenFotodokumentation(FotodokumentationZuordnung fotodokuZuordnung)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationZuordnung>>().Unsubscribe(beimZuordnenFotodokumentation);
            fussdoku.SetzeFoto(fotodokuZuordnung.FotodokumentationAuswahl, fotodokuZuordnung.RechtsLinks);
        }

        /// <summary>
        /// One-shot handler for the photo module's result. It builds a new list from the event's
        /// entries instead of keeping the event's list object. It then recomputes the photo flag
        /// and drops assignments of deleted photos, both in this record and in the parent data
        /// sheet.
        /// </summary>
        public void aktualisiereFotodokumentation(FotodokumentationAktualisierung fotoEreignisAnhaeufer)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>().Unsubscribe(aktualisiereFotodokumentation);
            LstFotodokumentation = new FotodokumentationListe();
            LstFotodokumentation.AddRange(fotoEreignisAnhaeufer.LstFotodokumentation);
            makroangiopathie.FotodokumentationVorhanden = istFotodokumentationVorhanden();
            entferneZuordnungFotodoku();
            _vmDatenblattUebergeordnet.entferneZuordnungenFotodoku(LstFotodokumentation);
        }

        /// <summary>
        /// Unsubscribing before subscribing keeps repeated clicks from registering the handler
        /// twice. The subscription is consumed by beimZuordnenHausarzt when the selection module
        /// publishes its result.
        /// </summary>
        private void fuegeHausarztHinzu()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>().Unsubscribe(beimZuordnenHausarzt);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>().Subscribe(beimZuordnenHausarzt);
            rufeEmpfaengerAuswahlAuf("MdlSucheEmpfaengerZugeordnet");
        }

        private void fuegeUeberweisendenArztHinzu()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>().Unsubscribe(beimZuordnenUeberweisenderArzt);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>().Subscribe(beimZuordnenUeberweisenderArzt);
            rufeEmpfaengerAuswahlAuf("MdlSucheEmpfaengerZugeordnet");
        }

        /// <summary>
        /// Copies the family doctor's label as it stands, including an empty string.
        /// </summary>
        private void uebernehmeArzt()
        {
            fussdoku.ueberweisenderArzt = fussdoku.hausarzt;
        }
        
        /// <summary>
        /// Both photo events are subscribed before the module opens, so its update and assignment
        /// results reach this view model. The command parameter picks the foot side. Any other
        /// parameter opens nothing, though the subscriptions stay registered. Exceptions raised
        /// while loading or opening are reported through Fehlermeldungen.meldungNormal rather than
        /// passed on.
        /// </summary>
        private void fuegeFotoHinzu()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>().Unsubscribe(aktualisiereFotodokumentation);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>().Subscribe(aktualisiereFotodokumentation);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationZuordnung>>().Unsubscribe(beimZuordnenFotodokumentation);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationZuordnung>>().Subscribe(beimZuordnenFotodokumentation);
            try
            {
                AuflistungenAllgemein.rechtsLinks rechtsLinks;
                object obj = kommandoFotodokumentation.uebergabeParameter;
                if (obj is AuflistungenAllgemein.rechtsLinks)
                {
                    rechtsLinks = (AuflistungenAllgemein.rechtsLinks)obj;
                    int id = fussdoku.holeFotoID(rechtsLinks);
                    // Loads the list only if it is still null, but always refreshes the photo flag
                    // before the list is handed to the assignment module together with the side
                    // and the current photo ID.
                    holeFotodokuListe();
                    RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere("MdlFotodokumentationZuordnung", "FrmFotodokumentationUebersicht", "MnFotodokumentationUebersicht"),
                                                 new FotodokumentationZuFuss(_vmDatenblattUebergeordnet.stamm, makroangiopathie.untersuchungsdatum,
                                                                             LstFotodokumentation, rechtsLinks, id),
                                                 "FrmDatenblatt", "MnDatenblatt", _vmUebergeordnet);
                }
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
            }
        }

        /// <summary>
        /// Runs only while the lesion text is blank and "no lesions" is unset, so text the user
        /// entered is never overwritten. Each record from the past year appends its lesion text to
        /// both fields. For example, records yielding "A" and "" produce "A". fussLaesionen must
        /// not be null, because Trim is called on it.
        /// </summary>
        private void setzeLaesionen()
        {
            if (String.IsNullOrEmpty(fussdoku.fussLaesionen.Trim()) && !fussdoku.keineFussLaesionen)
            {
                MakroangiopathieListe lstMakro = ladeListeLaesion();
                foreach (Makroangiopathie aMakroangio in lstMakro)
                {
                    fussdoku.fussLaesionenMakroangiopathie += aMakroangio.schreibeTextLaesion();
                    fussdoku.fussLaesionen += aMakroangio.schreibeTextLaesion();
                }
                // If the records contributed no text, the first record for which
                // sindWerteLaesionNein is true sets keineFussLaesionen and ends the method. With
                // no such record the flag stays false.
                if (String.IsNullOrEmpty(fussdoku.fussLaesionen.Trim()))
                {
                    foreach (Makroangiopathie aMakroangio in lstMakro)
                    {
                        if (aMakroangio.sindWerteLaesionNein())
                        {
                            fussdoku.keineFussLaesionen = true;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs only while no finding date is set and laesionKeine is false. The newest record of
        /// the past year supplies the date and, if its lesion values count as no, sets
        /// laesionKeine. Without any record the date stays null.
        /// </summary>
        private void setzeFussbefund()
        {
            if (fussdoku.fussbefundDatum == null && !fussdoku.laesionKeine)
            {
                Makroangiopathie zuKopieren = ladeDatensatzFussbefund();
                if (zuKopieren != null)
                {
                    if (zuKopieren.sindWerteLaesionNein())
                    {
                        fussdoku.laesionKeine = true;
                    }
                    fussdoku.fussbefundDatum = zuKopieren.untersuchungsdatum;
                }
                else fussdoku.fussbefundDatum = null;
            }
        }

        private void setzeDiagnose()
        {
            if (fussdoku.diagnosen.Trim() == "")
            {
            }
        }
        
        /// <summary>
        /// Overwrites the inherited lstDatenUebernahme with the appointments from the year before
        /// the exam date, then collects their Makroangiopathie records in list order.
        /// </summary>
        private MakroangiopathieListe ladeListeLaesion()
        {
            MakroangiopathieListe lstMakroangiopathie = new MakroangiopathieListe();
            lstDatenUebernahme = _lstTermineMakroangiopathie.filtereTermineEinJahrZurueck(fussdoku.untersuchungsdatum);
            foreach (Termin aTermin in lstDatenUebernahme)
            {
                lstMakroangiopathie.Add(aTermin.makroangiopathie);
            }
            return lstMakroangiopathie;
        }
        /// <summary>
        /// Sorting the filtered appointments by descending date makes index 0 the newest one. An
        /// empty window returns null.
        /// </summary>
        private Makroangiopathie ladeDatensatzFussbefund()
        {
            Makroangiopathie makroangiopathie = null;
            lstDatenUebernahme = _lstTermineMakroangiopathie.filtereTermineEinJahrZurueck(fussdoku.untersuchungsdatum);
            lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
            if (lstDatenUebernahme.Count > 0)
            {
                makroangiopathie = (Makroangiopathie)lstDatenUebernahme[0].makroangiopathie;
            }
            return makroangiopathie;
        }
        /// <summary>
        /// Loads the Makroangiopathie record belonging to this exam's date, original date and
        /// signature. Its left and right diabetic-foot values are mapped to stage numbers that
        /// select the highlighted columns.
        /// </summary>
        private void setzeAuswahlWagnerArmstrong()
        {
            Makroangiopathie makroangiopathie;
            makroangiopathie = _vmDatenblattUebergeordnet.ladeDatenUntermaske<Makroangiopathie>(fussdoku.untersuchungsdatum, fussdoku.datumOriginal, fussdoku.signatur, true);
            aktiveSpalteWagnerArmstrongLinks = WagnerStadien.holeNummerWagnerStadion(makroangiopathie.diabetischesFusssyndromLinks);
            aktiveSpalteWagnerArmstrongRechts = WagnerStadien.holeNummerWagnerStadion(makroangiopathie.diabetischesFusssyndromRechts);
        }

        /// <summary>
        /// The handler is stored in a static member of BasisUntersuchungsdatenPatient before the
        /// list is loaded. It therefore stays in effect for every later load through that class
        /// until something reassigns it.
        /// </summary>
        private void ladeListeTermineUntermaske()
        {
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = Makroangiopathie.ladeLaesionenFussdoku;
            _lstTermineMakroangiopathie = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(Makroangiopathie), fussdoku.patnummer);
        }

        /// <summary>
        /// Looks the ID up in the patient's recipient list and returns that doctor's
        /// foot-documentation label. An unknown ID returns an empty string.
        /// </summary>
        private string holeBezeichnungArzt(int arztID) 
        {
            string bezeichnungArzt = "";
            EmpfaengerArzt arzt = _vmDatenblattUebergeordnet.stamm.lstArztbriefempfaenger.holeEmpfaenger(arztID);
            if (arzt != null)
            {
                bezeichnungArzt = arzt.bezeichnungFussdoku;
            }
            return bezeichnungArzt;
        }

        /// <summary>
        /// Loads the photos for the record's original date once and reuses them afterwards. The
        /// photo flag on makroangiopathie is recomputed on every call.
        /// </summary>
        private void holeFotodokuListe()
        {
            if(LstFotodokumentation == null)
            {
                LstFotodokumentation = _vmDatenblattUebergeordnet.LadeUndSetzeFotodokusZuUntersuchungsdatum(fussdoku.datumOriginal);
            }

            makroangiopathie.FotodokumentationVorhanden = istFotodokumentationVorhanden();
        }

        /// <summary>
        /// The second null check covers a load that still yields no list; in that case there are no
        /// photos to re-date.
        /// </summary>
        private void passeDatumFotodokumentationAn(DateTime datumNeu, DateTime? datumAlt)
        {
            if (LstFotodokumentation == null)
            {
                holeFotodokuListe();
            }
            if (LstFotodokumentation != null)
            {
                LstFotodokumentation.AendereDatumFotodokumentation(datumNeu);
            }
        }

        /// <summary>
        /// True only for a loaded list with at least one entry not marked deleted. For example, two
        /// photos with one deleted give true, and all deleted give false.
        /// </summary>
        private bool istFotodokumentationVorhanden()
        {
            return(LstFotodokumentation != null && LstFotodokumentation.FiltereNichtGeloeschte().Count > 0);
        }

        /// <summary>
        /// Resets the stream source of each assigned side photo and clears its image, skipping
        /// sides that have no photo.
        /// </summary>
        private void setzeStreamSourceZurueck()
        {
            if (fussdoku.fotodokumentationLinks != null)
            {
                fussdoku.fotodokumentationLinks.setzeStreamSourceZurueck();
                fussdoku.fotodokumentationLinks.BildFoto = null;
            }
            if (fussdoku.fotodokumentationRechts != null)
            {
                fussdoku.fotodokumentationRechts.setzeStreamSourceZurueck();
                fussdoku.fotodokumentationRechts.BildFoto = null;
            }
        }

        /// <summary>
        /// Removes the assignment of every photo marked deleted from this record, by photo ID.
        /// LstFotodokumentation must already be loaded.
        /// </summary>
        private void entferneZuordnungFotodoku()
        {
            foreach (var foto in LstFotodokumentation.FiltereGeloeschte())
            {
                fussdoku.entferneZuordnungFotos(foto.IDFoto);
            }
        }
               
        private void passeCVIGradAn()
        {
        }
        
        /// <summary>
        /// Releases the side images first, then adds every local photo, deleted ones included, to
        /// the parent data sheet's list. The method always reports the data as valid.
        /// </summary>
        public override bool validiereDaten()
        {
            setzeStreamSourceZurueck();
            if(LstFotodokumentation != null)
            {
                foreach (Fotodokumentation foto in LstFotodokumentation)
                {
                    _vmDatenblattUebergeordnet.Lstfotodokumentation.FuegeHinzu(foto);
                }
            }
            return true;
        }
    }
}
