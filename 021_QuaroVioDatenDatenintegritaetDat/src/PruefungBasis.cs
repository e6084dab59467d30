/*
 * Runs one integrity check and the cleanup that follows; subclasses supply the data source, the
 * record type and the cleanup for each patient. StartePruefung resets the check log and record
 * list and stores the result of Pruefe. Pruefe can use FuehrePruefungDurch to turn the XML from
 * LadeXML into records through ErstelleDatensatz. BereitePatientenlisteAuf then groups the records
 * by patient number and adds names fetched in one stored-procedure call. FuehreBereinigungDurch
 * cleans the selected patients one by one and drops the successful ones from ListePatient.
 * ListePatient stays null until BereitePatientenlisteAuf has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Protokollierung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy.Funktionen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public abstract class PruefungBasis : BasisEingabe, IPruefung
    {
        #region Eigenschaften

        /// <summary>
        /// This flag is false until a check has run and succeeded; TextFehler and
        /// BereitePatientenlisteAuf both read it.
        /// </summary>
        private bool _istErfolgreich;
        /// <summary>
        /// Both logs exist from construction, so lines can be added before StartePruefung.
        /// StartePruefung and FuehreBereinigungDurch each put a fresh log in place.
        /// </summary>
        private Protokoll _protokollPruefung = new Protokoll();
        private Protokoll _protokollBereinigung = new Protokoll();
        private bool _allePatientenSelektiert;
        /// <summary>
        /// This list stays null until BereitePatientenlisteAuf runs, and FuehreBereinigungDurch and
        /// SindPatientenSelektiert need it set.
        /// </summary>
        private DatenintegritaetPatientListe _lstPatient;

        private DatenintegritaetDatensatzListe _lstDatensaetze = new DatenintegritaetDatensatzListe();

        /// <summary>
        /// This flag controls only the cleanup log lines and separators; check log lines are
        /// written either way.
        /// </summary>
        public abstract bool SollProtokollErstelltWerden { get; }

        protected PruefungBasis()
        {
        }

        /// <summary>
        /// Setting this log to null makes fuegeProtokollPruefungTextHinzu skip lines through ?.
        /// instead of failing.
        /// </summary>
        public Protokoll ProtokollPruefung
        {
            get { return _protokollPruefung; }
            set
            {
                _protokollPruefung = value;
                HinweisEigenschaftGeaendert("ProtokollPruefung");
            }
        }

        /// <summary>
        /// No null test is made on this log. When logging is on, a null log throws inside the try
        /// of fuegeProtokollBereinigungTextHinzu, and the error is reported there.
        /// </summary>
        public Protokoll ProtokollBereinigung
        {
            get { return _protokollBereinigung; }
            set
            {
                _protokollBereinigung = value;
                HinweisEigenschaftGeaendert("ProtokollBereinigung");
            }
        }

        public bool IstErfolgreich
        {
            get { return _istErfolgreich; }
            set
            {
                _istErfolgreich = value;
                HinweisEigenschaftGeaendert("IstErfolgreich");
            }
        }

        /// <summary>
        /// The setter pushes the value to every current patient. Selecting single patients later
        /// does not update this flag, so it holds only the last bulk choice.
        /// </summary>
        public bool AllePatientenSelektiert
        {
            get { return _allePatientenSelektiert; }
            set
            {
                _allePatientenSelektiert = value;
                HinweisEigenschaftGeaendert("AllePatientenSelektiert");
                AendereSelektionPatienten(value);
            }
        }

        public DatenintegritaetPatientListe ListePatient
        {
            get { return _lstPatient; }
            set
            {
                _lstPatient = value;
                // Only replacing the instance raises the notice; adding to or removing from the
                // existing list does not, which is why AktualisiereListePatient assigns a copy.
                HinweisEigenschaftGeaendert("ListePatient");
            }
        }

        public DatenintegritaetDatensatzListe ListeDatensaetze
        {
            get { return _lstDatensaetze; }
            set
            {
                _lstDatensaetze = value;
                HinweisEigenschaftGeaendert("ListeDatensaetze");
            }
        }

        public string TextZwischenueberschrift
        {
            // The heading is looked up by the subclass's dictionary key each time it is read.
            get { return SprachDateien.ladeZeichenKetten(WoerterbucheintragZwischenueberschrift); }
        }

        protected abstract string WoerterbucheintragZwischenueberschrift { get; }
        protected abstract string BezeichnungMethode { get; }

        public string TextFehler
        {
            get
            {
                var fehler = String.Empty;
                // IstErfolgreich starts false, so before any check has run this also yields the
                // error text.
                if (!IstErfolgreich)
                {
                    fehler = SprachDateien.ladeZeichenKetten("wbFehlerInKlammern");
                }
                return fehler;
            }
        }

        #endregion

        #region Methoden

        #region Pflichtmethoden für alle Prüfungen

        // Pflichtmethoden
        protected abstract bool Pruefe();
        /// <summary>
        /// Returns the XML text that FuehrePruefungDurch parses.
        /// </summary>
        protected abstract string LadeXML();
        /// <summary>
        /// Called once per record element; an exception here ends the whole parse as failed.
        /// </summary>
        protected abstract DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement);
        /// <summary>
        /// Called once before any BereinigeDaten call, even when no patient is selected.
        /// </summary>
        protected abstract void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten);
        /// <summary>
        /// Returns one patient's outcome, from which FuehreBereinigungDurch decides whether to go
        /// on and what the overall result becomes.
        /// </summary>
        protected abstract AuflistungenDatenintegritaet.Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient);
        /// <summary>
        /// Receives any exception caught in FuehrePruefungDurch.
        /// </summary>
        protected abstract void BehandleFehler(Exception ex);

        #endregion

        /// <summary>
        /// Expects the document, then its root element (VFPData) as the one table, then one element
        /// per record; XDocument.Elements() yields that root element. Any exception,
        /// including bad XML or a missing element, makes the whole run fail; records added before
        /// the error stay in the list.
        /// </summary>
        protected bool FuehrePruefungDurch()
        {
            var erfolgreich = false;
            try
            {
                var xml = LadeXML();
                var xelementRoot = XDocument.Parse(xml);

                foreach (var table in xelementRoot.Elements())
                {
                    foreach (var record in table.Elements())
                    {
                        var datensatz = ErstelleDatensatz(record);
                        ListeDatensaetze.Add(datensatz);

                        // ErstelleTextPruefung runs here, outside the logging helper's own try. An
                        // error while building the text therefore fails the run, while an error
                        // while writing the line does not.
                        fuegeProtokollPruefungTextHinzu(datensatz.ErstelleTextPruefung());
                    }
                }
                erfolgreich = true;
            }
            catch (Exception ex)
            {
                erfolgreich = false;
                BehandleFehler(ex);
            }
            return erfolgreich;
        }

        /// <summary>
        /// Errors while writing are reported through Fehlermeldungen and not rethrown, so a logging
        /// problem never aborts a check.
        /// </summary>
        protected void fuegeProtokollPruefungTextHinzu(string text)
        {
            try
            {
                ProtokollPruefung?.FuegeZeileHinzu(text);
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
            }
        }

        protected void fuegeProtokollBereinigungTextHinzu(string text)
        {
            try
            {
                // Lines are written only when SollProtokollErstelltWerden is true; errors are
                // reported and not rethrown, as with the check log.
                if (SollProtokollErstelltWerden)
                {
                    ProtokollBereinigung.FuegeZeileHinzu(text);
                }
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
            }
        }

        protected List<DateTime> ErmittleAlleTermine(int patNr)
        {
            // Loads the patient's Verlauf records with the ladeTermine query and keeps only their
            // untersuchungsdatum, in the order the loader returns them. Errors from the loader
            // reach the caller.
            var lstTermine = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<VerlaufListe, Verlauf>(patNr, "ladeTermine").Select(x => x.untersuchungsdatum);
            return lstTermine.ToList();
        }

        private void AendereSelektionPatienten(bool istSelektiert)
        {
            // Before BereitePatientenlisteAuf, ListePatient is null and the bulk change does
            // nothing.
            if (ListePatient != null)
            {
                foreach (var patient in ListePatient)
                {
                    // Each patient's setter raises its own change notice.
                    patient.IstSelektiert = istSelektiert;
                }
            }
        }

        #region Patienten-/Aktenzeichen-Prüfung

        public void StartePruefung()
        {
            // A fresh log and record list are set before Pruefe, so records and lines from an
            // earlier run do not mix in. ListePatient keeps its old content until
            // BereitePatientenlisteAuf runs.
            ProtokollPruefung = new Protokoll();
            ListeDatensaetze = new DatenintegritaetDatensatzListe();

            IstErfolgreich = Pruefe();
        }

        public void BereitePatientenlisteAuf()
        {
            // The list is replaced first, so a failed check leaves an empty patient list rather
            // than the previous one.
            ListePatient = new DatenintegritaetPatientListe();

            if (IstErfolgreich)
            {
                // These distinct numbers in ascending order also set the patients' order. Records
                // for 5, 3 and 5 give patients 3 and 5, with patient 5 holding both of its
                // records.
                var lstPatientennummern = ListeDatensaetze.ErmittlePatientennummern();
                // One lookup covers all numbers instead of one per patient.
                var lstStammdaten = ErmittlePatienteninfo(lstPatientennummern);

                foreach (var patnum in lstPatientennummern)
                {
                    // Whatever holeElement yields for a number is passed on; TextDarstellung and
                    // the cleanup header both handle a null Stammdaten.
                    var stamm = lstStammdaten.holeElement(patnum);
                    // Adding through the field raises no notice beyond the one from assigning the
                    // empty list. Each patient gets its own newly filtered record list.
                    _lstPatient.Add(new DatenintegritaetPatient(patnum, stamm, ListeDatensaetze.FilterePatientennummer(patnum)));
                }
            }
        }

        private StammListe ErmittlePatienteninfo(List<int> lstPatientennummern)
        {
            var daten = new StammListe();

            try
            {
                // The numbers go to the procedure as one comma list, so 3 and 5 become '3,5'.
                var patnumListe = string.Join(",", lstPatientennummern);
                var xml = AufrufProzedur.rufeProzedurAuf("datenintegritaet", "ermittlepatienteninfo", patnumListe);
                // The procedure result is cast to string and parsed with the same
                // table-then-record layout as the check XML.
                var xelementRoot = XDocument.Parse((string)xml);

                foreach (var table in xelementRoot.Elements())
                {
                    foreach (var record in table.Elements())
                    {
                        // The pat_nr, name and vorname children must all be present; a missing one
                        // throws and stops the loop.
                        var stamm = new Stamm(Umrechner.stringToInt(record.Element("pat_nr").Value))
                        {
                            // Names pass through Kodierung.DecodeEncodedNonAsciiCharacters before
                            // they are stored.
                            nachname = Kodierung.DecodeEncodedNonAsciiCharacters(record.Element("name").Value),
                            vorname = Kodierung.DecodeEncodedNonAsciiCharacters(record.Element("vorname").Value)
                        };

                        daten.Add(stamm);
                    }
                }
            }
            catch (Exception e)
            {
                // The error is reported and not rethrown, and the master data read so far is
                // returned, possibly empty, so the patient list is still built.
                Fehlermeldungen.meldungNormal(e);
            }

            return daten;
        }

        #endregion

        #region Bereinigung

        /// <summary>
        /// Cleans up the selected patients in list order. Once a patient returns Abbruch,
        /// later patients are not cleaned and keep their previous outcome, while the overall result
        /// stays Abbruch.
        /// </summary>
        public AuflistungenDatenintegritaet.Erfolgsmeldung FuehreBereinigungDurch()
        {
            // The result starts at Unbekannt, and only patient outcomes Abbruch or Fehler change
            // it. For example, Erfolg, Fehler, Erfolg gives Fehler, while Fehler then Abbruch
            // gives Abbruch and skips everyone after.
            var ergebnisBereinigung = Erfolgsmeldung.Unbekannt;

            try
            {
                ProtokollBereinigung = new Protokoll();
                // The new list holds the same patient objects. Outcomes set in the loop therefore
                // show in ListePatient, and later removals from ListePatient leave this list
                // unchanged.
                var lstSelektiert = ListePatient.FiltereSelektierteDatensaetzeUndWandleUm();
                
                BereiteBereinigungVor(lstSelektiert);

                // Counts the processed patients, so a separator goes between patient blocks but
                // not before the first.
                var i = 0;
                foreach (var patient in lstSelektiert)
                {
                    if (ergebnisBereinigung != Erfolgsmeldung.Abbruch)
                    {
                        if (SollProtokollErstelltWerden && i > 0)
                        {
                            ProtokollBereinigung.FuegeTrennerHinzu();
                        }

                        // Writes one header line per patient; with null Stammdaten the line is
                        // just ':'.
                        fuegeProtokollBereinigungTextHinzu(patient.Stammdaten?.bezeichnungName + ":");
                        // The outcome is stored on the patient, where EntferneBereinigtePatienten
                        // reads it.
                        patient.BereinigungErfolgreich = BereinigeDaten(patient);
                    }
                    else
                    {
                        // Skipped patients bypass both the switch and the counter.
                        continue;
                    }

                    switch (patient.BereinigungErfolgreich)
                    {
                        // Unbekannt and Erfolg leave the overall result unchanged.
                        case Erfolgsmeldung.Unbekannt:
                            break;
                        case Erfolgsmeldung.Erfolg:
                            break;
                        case Erfolgsmeldung.Abbruch:
                            ergebnisBereinigung = Erfolgsmeldung.Abbruch;
                            break;
                        // An error is logged with the patient number and makes the overall result
                        // Fehler, but the loop goes on with the next patient.
                        case Erfolgsmeldung.Fehler:
                            var fehler = SprachDateien.ladeZeichenKetten("wbFehler");
                            var pat = SprachDateien.ladeZeichenKetten("wbPatientennummer") + ": " + patient.Patientennummer;
                            fuegeProtokollBereinigungTextHinzu(fehler + " - " + pat);
                            ergebnisBereinigung = Erfolgsmeldung.Fehler;
                            break;
                    }

                    i++;
                }

                // Only patients with the outcome Erfolg leave the list; those with errors or
                // no change stay selectable.
                EntferneBereinigtePatienten(lstSelektiert);

                // A run with no errors or stops is reported as Erfolg, including one with no
                // selected patients.
                if (ergebnisBereinigung == Erfolgsmeldung.Unbekannt)
                {
                    ergebnisBereinigung = Erfolgsmeldung.Erfolg;
                }
            }
            catch (Exception e)
            {
                // Any thrown error, including one from a null ListePatient, is reported and turns
                // the result into Fehler. In that case no patient is removed, and the log keeps
                // what was written so far.
                Fehlermeldungen.meldungNormal(e);
                ergebnisBereinigung = Erfolgsmeldung.Fehler;
            }

            return ergebnisBereinigung;
        }

        private void EntferneBereinigtePatienten(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
            // The loop runs over the copy while removing from ListePatient, so no list is changed
            // while it is being enumerated.
            foreach (DatenintegritaetPatient selektierterPatient in lstSelektiertePatienten)
            {
                if (selektierterPatient.BereinigungErfolgreich == Erfolgsmeldung.Erfolg)
                {
                    // Removal is by number, so every entry with that number leaves the list.
                    ListePatient.EntfernePatienten(selektierterPatient);
                }
            }

            // This runs even when nothing was removed, so a change notice follows every cleanup
            // that gets this far.
            AktualisiereListePatient();
        }

        private void AktualisiereListePatient()
        {
            // Builds a new list with the same patients, and assigning it through the setter raises
            // the change notice that RemoveAll does not.
            var patientenListeNeu = new DatenintegritaetPatientListe();
            patientenListeNeu.AddRange(ListePatient);
            ListePatient = patientenListeNeu;
        }

        #endregion

        #endregion

        public bool SindPatientenSelektiert()
        {
            // Returns false for an empty list; ListePatient must be set first.
            return ListePatient.EnhaeltSelektierteDatensaetze();
        }
    }
}
