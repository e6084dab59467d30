/*
 * Loads and saves the data behind the patient data sheet and validates the active input form
 * before saving. Examination data for each subform type is looked up first in the in-memory
 * subform list and, on a miss, fetched from the database through a static ladeDatensatz method
 * found by reflection. Loaded records are cached and usually also attached to the appointment in
 * terminBefuellteUntermasken, which the setzeTerminBefuellteUntermasken overloads must have set
 * for the date. Saving runs as one ordered sequence: validation, patient master data, course
 * entries, subforms, changed dates, medication, photos and manifestation, then either unlocking
 * the patient or moving the original dates forward.
 */
#region

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Systemeinstellungen;
using QuaroVio.Client.Patient.Properties;
using System;
using System.Linq;
using System.Windows.Input;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Kommandos.Basisklassen;

#endregion

namespace QuaroVio.Client.Patient.ViewModels
{
    public partial class VmDatenblatt : VmEingabeBasis
    {
        #region Ladefunktionen

        /// <summary>
        /// Finds a public ladeDatensatz method on elementTyp taking (Stamm, DateTime, Signatur) and
        /// invokes it with a null target, so the method must be static. It is always called with
        /// the current stamm, and its result must be a BasisUntersuchungsdatenPatient or null.
        /// </summary>
        private BasisUntersuchungsdatenPatient holeMethodeLadeDatensatz(Type elementTyp, DateTime datum, Signatur signatur)
        {
            return (BasisUntersuchungsdatenPatient)elementTyp.GetMethod("ladeDatensatz",
                new[] { typeof(Stamm), typeof(DateTime), typeof(Signatur) }).Invoke(null, new object[] { stamm, datum, signatur});
        }


        private BasisUntersuchungsdatenPatientListe ladeListeUntersuchungsdaten(AufrufKontextMenueBasis aufrufMenue)
        {
            BasisUntersuchungsdatenPatientListe lstUntersuchungsdaten;
            // Course entries live in their own list and are converted as a whole; every other type
            // is filtered out of the subform list.
            if (aufrufMenue.typ == typeof(Verlauf))
            {
                lstUntersuchungsdaten = VerlaufListe.konvertiereListe(lstDatenVerlauf);
            }
            else
            {
                lstUntersuchungsdaten = lstDatenUntermasken.filtereDatentyp(aufrufMenue.typ);
            }

            return lstUntersuchungsdaten;
        }


        /// <summary>
        ///     Überprüft zunächst, ob die Daten bereits aus der Datenbank geladen worden. Falls nein wird die Methode eingetragen,
        ///     die die Daten aus der Datenbanktabelle lädt.
        /// </summary>
        public T ladeDatenUntermaske<T>(DateTime datum, DateTime datum2, Signatur signatur, bool sollUntermaskeInTerminliste) where T : BasisUntersuchungsdatenPatient
        {
            // The cache is searched with datum, but a cache miss is loaded with datum2, so the two
            // dates may differ.
            var untersuchungsdaten = (T)lstDatenUntermasken.holeBasisUntersuchungsdaten(datum, typeof(T));
            if (untersuchungsdaten == null)
            {
                untersuchungsdaten = (T)holeMethodeLadeDatensatz<T>(datum2, signatur);
                if (untersuchungsdaten != null)
                {
                    var tmpDatum = untersuchungsdaten.untersuchungsdatum;
                    // When the loaded date differs from the date the appointment holds for this
                    // type, the record is moved to the selected examination date.
                    if (!tmpDatum.Equals(terminBefuellteUntermasken.holeDatum(untersuchungsdaten.GetType())))
                    {
                        untersuchungsdaten.untersuchungsdatum = ausgewaehltesUntersuchungsdatum;
                    }

                    // A record without a signature takes the one passed in, while an existing
                    // signature is kept.
                    if (Signatur.IsNullOrEmpty(untersuchungsdaten.signatur))
                    {
                        untersuchungsdaten.signatur = signatur;
                    }
                    
                    // Only when the flag is set is the record cached under its original date and
                    // linked to the appointment; otherwise it is returned uncached, so the next
                    // call loads it from the database again.
                    if (sollUntermaskeInTerminliste)
                    {
                        lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(untersuchungsdaten);
                        Termin.setzeZugehoerigeUntermasken(terminBefuellteUntermasken, untersuchungsdaten);    
                    }
                }
            }

            return untersuchungsdaten;
        }

        /// <summary>
        /// Builds a new insulin therapy view model for the current course entry and loads its
        /// overview. The entry's insulinStandard is replaced by the one the view model loaded, so
        /// the overview calculations below work on that object: first for the previous therapy
        /// (bisher) with artInsulintherapieBisher, then for the recommended one (empfohlen) with
        /// artInsulintherapieEmpfohlen.
        /// </summary>
        private void setzeViewModelInsulintherapie()
        {
            vmInsulintherapie = new VmInsulintherapie(this);
            vmInsulintherapie.LadeInsulintherapienUebersicht(verlauf);
            verlauf.insulinStandard = vmInsulintherapie.insulinStandard;
            verlauf.insulinStandard.berechneUebersicht(verlauf.insulinStandard, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher,
                verlauf.artInsulintherapieBisher);
            verlauf.insulinStandard.berechneUebersicht(verlauf.insulinStandard, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen,
                verlauf.artInsulintherapieEmpfohlen);
        }

        private void setzeTerminBefuellteUntermasken()
        {
            // Defaults to the selected examination date and to using a cached appointment when one
            // exists.
            setzeTerminBefuellteUntermasken(ausgewaehltesUntersuchungsdatum);
        }

        private void setzeTerminBefuellteUntermasken(DateTime datum)
        {
            setzeTerminBefuellteUntermasken(datum, false);
        }

        private void setzeTerminBefuellteUntermasken(DateTime datum, bool ignoriereNull)
        {
            // The cached appointment for the date is tried first.
            terminBefuellteUntermasken = _lstBefuellteUntermasken.holeTermin(datum);
            var tmpIgnoriereNull = ignoriereNull;
            // With the flag false, the appointment is rebuilt only when the cache has none for the
            // date. With the flag true, it is rebuilt and added again even if one was cached.
            if (!ignoriereNull && terminBefuellteUntermasken == null)
            {
                tmpIgnoriereNull = true;
            }

            if (tmpIgnoriereNull)
            {
                // The rebuilt appointment gets the patient's own form list before it is added to
                // the cache.
                terminBefuellteUntermasken = Termin.holeZugehoerigeUntermasken(patnum, datum);
                terminBefuellteUntermasken.setzeListeEigeneMasken(patnum, listeEigeneMasken);
                _lstBefuellteUntermasken.fuegeHinzu(terminBefuellteUntermasken);
            }
        }

        public T ladeDatenZuUntersuchungsdatumTermin<T>() where T : BasisUntersuchungsdatenPatient
        {
            // Uses the selected examination date and the view model's own signature.
            return ladeDatenZuUntersuchungsdatumTermin<T>(ausgewaehltesUntersuchungsdatum, signatur);
        }

        /// <summary>
        /// Nimmt zusätzlich noch die Signatur als Parameter auf 
        /// </summary>
        public T ladeDatenZuUntersuchungsdatumTermin<T>(DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        {
            // The result is linked to the current appointment even when it came from the cache.
            var tmpUntersuchungsdaten = ladeDatenZuUntersuchungsdatum<T>(datum, signatur);
            Termin.setzeZugehoerigeUntermasken(terminBefuellteUntermasken, tmpUntersuchungsdaten);
            return tmpUntersuchungsdaten;
        }

        public T ladeDatenZuUntersuchungsdatum<T>() where T : BasisUntersuchungsdatenPatient
        {
            // Defaults to the selected examination date and the view model's signature.
            return ladeDatenZuUntersuchungsdatum<T>(ausgewaehltesUntersuchungsdatum, signatur);
        }

        public T ladeDatenZuUntersuchungsdatum<T>(DateTime datum) where T : BasisUntersuchungsdatenPatient
        {
            // Same as the full overload, using the view model's signature.
            return ladeDatenZuUntersuchungsdatum<T>(datum, signatur);
        }
        public T ladeDatenZuUntersuchungsdatum<T>(DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        {
            var elementTyp = typeof(T);
            // Cache lookup by date and exact type; only a miss reaches the database.
            var tmpUntersuchungsdaten = lstDatenUntermasken.holeBasisUntersuchungsdaten(datum, elementTyp);
            if (tmpUntersuchungsdaten == null)
            {
                tmpUntersuchungsdaten =
                    (BasisUntersuchungsdatenPatient)holeMethodeLadeDatensatz<T>(datum, signatur);
                if (tmpUntersuchungsdaten != null)
                {
                    // An empty signature on the loaded record is replaced by the one passed in.
                    if (Signatur.IsNullOrEmpty(tmpUntersuchungsdaten.signatur))
                    {
                        tmpUntersuchungsdaten.signatur = signatur;
                    }
                    
                    // Unlike ladeDatenUntermaske, this adds the record with Add rather than under
                    // its original date, and it does not adjust the examination date.
                    lstDatenUntermasken.Add(tmpUntersuchungsdaten);
                }
            }

            // A miss whose database load returns nothing yields null for T.
            return (T)tmpUntersuchungsdaten;
        }

        public FotodokumentationListe LadeFotodokusZuUntersuchungsdatum(DateTime datum)
        {
            // Photo entries already held in memory for the date are copied into a new list, so the
            // caller never gets the in-memory collection itself.
            var tmpListeFotodokus = new FotodokumentationListe();
            var liste = Lstfotodokumentation.HoleFotodokumentationen(datum);
            if (liste != null)
            {
                foreach (var doku in liste)
                {
                    tmpListeFotodokus.Add(doku);
                }
            }
            // Only when nothing is held in memory are the photos loaded from the database by
            // patient number and date.
            if (tmpListeFotodokus == null || tmpListeFotodokus.Count == 0)
            {
                tmpListeFotodokus = Fotodokumentation.LadeListeFotodokumentation(stamm.patnummer, datum);
            }

            return tmpListeFotodokus;
        }

        public FotodokumentationListe LadeUndSetzeFotodokusZuUntersuchungsdatum(DateTime datum)
        {
            var tmpListeFotodokus = LadeFotodokusZuUntersuchungsdatum(datum);
            if (tmpListeFotodokus != null)
            {
                // The loaded list is attached only if the appointment has no photo list yet, so
                // the first list attached stays; the returned list may then differ from the
                // attached one.
                if (terminBefuellteUntermasken.lstFotodokumentation == null)
                {
                    terminBefuellteUntermasken.lstFotodokumentation = tmpListeFotodokus;
                }
            }

            return tmpListeFotodokus;
        }

        /// <summary>
        /// Three cases. On a cache miss with a current course entry, the record is loaded with that
        /// entry's original date and signature, then cached and linked to the appointment. On a
        /// miss without a course entry, null is returned. A cached record whose data is not yet
        /// loaded is reloaded, except for Basalrate, which is returned as cached.
        /// </summary>
        public BasisUntersuchungsdatenPatient ladeDatenUntermaske(DateTime untersuchungsdatum, Type elementTyp)
        {
            var tmpUntersuchungsdaten = lstDatenUntermasken.holeBasisUntersuchungsdaten(untersuchungsdatum, elementTyp);
            if (tmpUntersuchungsdaten == null)
            {
                if (verlauf != null)
                {
                    // Loading uses verlauf.datumOriginal, not the untersuchungsdatum argument, so
                    // a course entry whose date was changed but not yet saved still finds its
                    // stored record.
                    tmpUntersuchungsdaten = holeMethodeLadeDatensatz(elementTyp, verlauf.datumOriginal, verlauf.signatur);
                    if (tmpUntersuchungsdaten != null)
                    {
                        if (!tmpUntersuchungsdaten.untersuchungsdatum.Equals(terminBefuellteUntermasken.holeDatum(tmpUntersuchungsdaten.GetType())))
                        {
                            tmpUntersuchungsdaten.untersuchungsdatum = untersuchungsdatum;
                        }

                        // The course entry's signature always overwrites the loaded one here;
                        // there is no empty check as in the generic loaders.
                        tmpUntersuchungsdaten.signatur = verlauf.signatur;
                        lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(tmpUntersuchungsdaten);
                        Termin.setzeZugehoerigeUntermasken(terminBefuellteUntermasken, tmpUntersuchungsdaten);
                    }
                }
            }
            else if (!tmpUntersuchungsdaten.datenGeladen && elementTyp != typeof(Basalrate))
            {
                // The reload uses the passed date and the view model's signature, and it is not
                // linked to the appointment. If it returns null, null is returned instead of the
                // cached placeholder.
                tmpUntersuchungsdaten = holeMethodeLadeDatensatz(elementTyp, untersuchungsdatum, signatur);
                if (tmpUntersuchungsdaten != null)
                {
                    tmpUntersuchungsdaten.signatur = signatur;
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(tmpUntersuchungsdaten);
                }

            }

            return tmpUntersuchungsdaten;
        }

        #endregion
        #region Speichernfunktionen


        /// <summary>
        /// Saves everything for the patient and returns whether all of it succeeded. Validation of
        /// the active form comes first, and failing it returns false before anything is written. An
        /// exception in any step skips every later step in the block and is reported once; the two
        /// steps that return false only mark the save as failed and let the rest continue.
        /// </summary>
        private bool speichernDerDaten(bool sollEingabemaskeNachSpeichernVerlassenWerden)
        {
            Mouse.SetCursor(Cursors.Wait);
            if (!validiereDaten())
            {
                return false;
            }

            var speichernErfolgreich = true;

            try
            {
                Stamm.speicherePatient(stamm);

                // Doctor's letter recipients and relatives are saved under the patient number
                // after the master record.
                EmpfaengerPatient.speichereListeArztbriefempfaenger(patnum, stamm.lstArztbriefempfaenger);
                VerwandtePatient.speichereListeVerwandte(patnum, vmVerwandteUebersicht.lstZugehoerigeVerwandte);
                // Course entries are saved before the subform list, and changed dates are
                // processed only after both, so the appointments to update already exist under
                // their new dates.
                speichereVerlaufsdaten();
                lstDatenUntermasken.speichereDaten();

                SpeichereGeandertesUntersuchungsdatum();
                speichereMedikationBisher();
                if (!speichereMedikationPraeventiv())
                {
                    speichernErfolgreich = false;
                }
                speichereFotodokumentation();
                if (!speichereManifestation())
                {
                    speichernErfolgreich = false;
                }

                // Runs after the course entries are saved, so only appointments that still have no
                // course entry get a new one.
                speichereWeitereUntersuchungInVerlauf();

                KennzeichenInstitution.speichereDaten(kennzeichenInstitution);


                Stamm.anpassungName(stamm);
            }
            catch (Exception exc)
            {
                Fehlermeldungen.meldungNormal(exc);
                speichernErfolgreich = false;
            }

            if (!speichernErfolgreich)
            {
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerDatenSpeichern");
            }

            // The patient is unlocked when the form is left, whether or not saving succeeded. When
            // the form stays open, the original dates are moved to the current ones instead, so
            // the next save does not treat them as changed again.
            if (sollEingabemaskeNachSpeichernVerlassenWerden)
            {
                stamm.entsperrePatient();
            }
            else
            {
                SetzeDatumOriginalNeu();
            }
            Mouse.SetCursor(Cursors.Arrow);
            return speichernErfolgreich;
        }

        private void speichereVerlaufsdaten()
        {
            // Preparation runs first, and its result is combined with the per-entry results for
            // one message at the end.
            var verlrfFehlerfrei = bereiteSpeicherungVerlaufsdatenVor();
            var untersuchungenFehlerfrei = true;

            // Deletions run before saves, each in its own try block, so one failing entry does not
            // stop the others.
            foreach (var tmpVerlauf in lstDatenVerlauf.filtereZumLoeschen())
            {
                try
                {
                    var untersuchung = _lstBefuellteUntermasken.holeTermin(tmpVerlauf.untersuchungsdatum);

                    if (untersuchung == null)
                    {
                        // Fall tritt z.B. ein, wenn verlauf als stationär angelegt wird
                        untersuchung = new Termin(tmpVerlauf);
                    }

                    // The appointment takes the course entry's current and original type before
                    // deletion, which also applies to an appointment built from the entry.
                    untersuchung.art = tmpVerlauf.art;
                    untersuchung.artOriginal = tmpVerlauf.artOriginal;

                    untersuchung.loescheTerminOhneNachfrage(stamm.patnummer);
                }
                catch (Exception exc)
                {
                    untersuchungenFehlerfrei = false;
                    Fehlermeldungen.meldungNormal(exc, tmpVerlauf.GetType() + " - " + tmpVerlauf.untersuchungsdatum.ToShortDateString());
                }
            }

            foreach (var tmpVerlauf in lstDatenVerlauf.filtereZumSpeichern())
            {
                try
                {
                    // For each entry to save: the insulin therapy is transferred to it and its Hb
                    // group is computed against the manifestation date, and only then is it
                    // written.
                    tmpVerlauf.uebertrageInsulintherapie();
                    tmpVerlauf.berechneHbGruppe(_datumManifestation);

                    // The blood pressure self-measurement is looked up under the entry's original
                    // date because the subform list stores records by that date; it may be null.
                    var blutdruckSelbstmessung =
                        (BlutdruckSelbstmessung)lstDatenUntermasken.holeBasisUntersuchungsdatenOriginalDatum(tmpVerlauf.datumOriginal, typeof(BlutdruckSelbstmessung));

                    Verlauf.speichereVerlauf(tmpVerlauf, blutdruckSelbstmessung);
                    tmpVerlauf.speichereInsulintherapie();
                    // After the entry and its insulin therapy are saved, the therapy is reconciled
                    // with the basal rate of the appointment at the entry's current date.
                    tmpVerlauf.AbgleichInsulintherapieBasalrate(
                        _lstBefuellteUntermasken.holeTermin(tmpVerlauf.untersuchungsdatum));
                }
                catch (Exception exc)
                {
                    untersuchungenFehlerfrei = false;
                    Fehlermeldungen.meldungNormal(exc, tmpVerlauf.GetType() + " - " + tmpVerlauf.untersuchungsdatum.ToShortDateString());
                }
            }

            if (!verlrfFehlerfrei || !untersuchungenFehlerfrei)
            {
                // The message is the save error text and the course data label, separated by a
                // line break, both taken from the language files.
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerDatenSpeichern") +
                                      "\r\n" +
                                      SprachDateien.ladeZeichenKetten("wbVerlauf"));
            }
        }

        /// <summary>
        /// führt eine Anpassung der erforderlichen Tabellen durch, wenn ein Termin hinsichtlich seines
        /// Datums geändert wurde
        /// Müssen die OriginalDaten angepasst werden, da es sonst erneut zur Tabellenanpassung kommt
        /// </summary>
        private void SpeichereGeandertesUntersuchungsdatum()
        {
            // Only entries whose examination date differs from their original date are processed.
            // The appointment is looked up under the new date, and the insulin therapy date is
            // changed after it. A failure is reported for that entry and the loop continues.
            foreach (var tmpVerlauf in lstDatenVerlauf.filtereZumSpeichern())
            {
                try
                {
                    if (!tmpVerlauf.untersuchungsdatum.Equals(tmpVerlauf.datumOriginal))
                    {
                        _lstBefuellteUntermasken.holeTermin(tmpVerlauf.untersuchungsdatum).speichereGeandertesUntersuchungsdatum();
                        tmpVerlauf.AendereUntersuchungsdatumInsulintherapie();
                    }
                }
                catch (Exception exc)
                {
                    Fehlermeldungen.meldungNormal(exc, tmpVerlauf.GetType() + " - " + tmpVerlauf.untersuchungsdatum.ToShortDateString());
                }
            }
        }

        private void SetzeDatumOriginalNeu()
        {
            // Called only when the form stays open after saving, so datumOriginal equals
            // untersuchungsdatum again for every entry that was saved.
            foreach (var tmpVerlauf in lstDatenVerlauf.filtereZumSpeichern())
            {
                tmpVerlauf.datumOriginal = tmpVerlauf.untersuchungsdatum;
                // Stationary entries are skipped for the appointment update, since they can exist
                // without a cached appointment.
                if (tmpVerlauf.art != AuflistungenVerlauf.artUntersuchung.stationaer)
                {
                    _lstBefuellteUntermasken.holeTermin(tmpVerlauf.untersuchungsdatum).SetzeDatumOriginalNeuUntermasken();
                }
            }
        }


        private void speichereWeitereUntersuchungInVerlauf()
        {
            // The subform list must be a TerminListe at runtime; otherwise the cast throws and the
            // outer save reports it.
            var lstTermine = (TerminListe)lstDatenUntermasken;
            var lstVerlauf = _lstDatenVerlauf;

           // Course entries held in the subform list are added to _lstDatenVerlauf, so the
           // existence check below sees them too.
           foreach (var untersuchungsobjekt in lstDatenUntermasken.filtereDatentyp(typeof(Verlauf)))
            {
                if (untersuchungsobjekt is Verlauf verlaufStation)
                {
                    lstVerlauf.Add(verlaufStation);
                }
            }

            // Example: an appointment dated inside a stationary stay with no course entry of its
            // own is first marked stationary and then, if it has an examination not marked
            // deleted, gets a new course entry that is saved without a blood pressure record.
            foreach (var termin in lstTermine)
            {
                if (!lstVerlauf.enthaeltUntersuchung(termin.untersuchungsDatum))
                {
                    if (lstVerlauf.istWaehrendStationaer(termin.untersuchungsDatum))
                    {
                        termin.art = AuflistungenVerlauf.artUntersuchung.stationaer;
                    }

                    if (termin.existiertNichtGeloeschteUntersuchung())
                    {
                        var neuerVerlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, termin);
                        // The feet check loads the foot documentation and macroangiopathy records
                        // only when the appointment has at least one of them.
                        if (termin.fussdoku != null || termin.makroangiopathie != null)
                        {
                            neuerVerlauf.fuesseUntersucht = pruefeFuesseUntersucht(neuerVerlauf.fuesseUntersucht,
                                termin.untersuchungsDatum, termin.signatur);
                        }

                        Verlauf.speichereVerlauf(neuerVerlauf, null);
                    }
                }
            }
        }

        private void speichereMedikationBisher()
        {
            if (verlaufMedikationBisher != null)
            {
                // A record is saved when it already exists in the database (an update) or when
                // data has been entered (a new record), so untouched empty forms create no rows.
                // This method has no try block of its own, so an exception here skips every later
                // step of the save.
                if (verlaufMedikationBisher.datenInDatenbank || verlaufMedikationBisher.pruefeObDatenEingetragen())
                {
                    Verlauf.speichereDatensatz(verlaufMedikationBisher);
                }
            }

            if (medikationBisher != null)
            {
                if (medikationBisher.datenInDatenbank || medikationBisher.pruefeObDatenEingetragen())
                {
                    Medikation.speichereDatensatz(medikationBisher);
                }
            }
        }

        private bool speichereMedikationPraeventiv()
        {
            bool speichernFehlerfrei = true;
            try
            {
                // Follows the same rule as the previous medication, but catches its own exception
                // and reports failure through the return value instead.
                if (MedikationPraeventiv != null)
                {
                    if (MedikationPraeventiv.datenInDatenbank || MedikationPraeventiv.pruefeObDatenEingetragen())
                    {
                        MedikationPraeventiv.speichereDatensatz(MedikationPraeventiv);
                    }
                }
            }
            catch (Exception exc)
            {
                Fehlermeldungen.meldungNormal(exc);
                speichernFehlerfrei = false;
            }

            return speichernFehlerfrei;
        }

        private bool speichereManifestation()
        {
            bool speichernfehlerfrei = true;
            try
            {
                // A manifestation entry marked deleted is skipped, and a new one is written only
                // if it holds data.
                Verlauf manifestation = (Verlauf)lstDatenVerlauf.HoleVerlaufArtManifestation();
                if (manifestation != null)
                {
                    if (!manifestation.alsGeloeschtMarkiert)
                    {
                        if (manifestation.datenInDatenbank || pruefeDatenVorhandenManifestation(manifestation))
                        {
                            // The Hb group is computed before writing, as for the other course
                            // entries.
                            manifestation.berechneHbGruppe(_datumManifestation);
                            Verlauf.speichereDatensatz(manifestation);

                            // A changed manifestation date is passed on to the appointment under
                            // its new date.
                            if (!manifestation.untersuchungsdatum.Equals(manifestation.datumOriginal))
                            {
                                _lstBefuellteUntermasken.holeTermin(manifestation.untersuchungsdatum).speichereGeandertesUntersuchungsdatum();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Fehlermeldungen.meldungNormal(exc);
                speichernfehlerfrei = false;
            }

            return speichernfehlerfrei;
        }

        private void speichereFotodokumentation()
        {
            // Saving is skipped when there is no photo list.
            if (Lstfotodokumentation != null)
            {
                Lstfotodokumentation.SpeichereFotodokumentation();
            }
        }

        private bool bereiteSpeicherungVerlaufsdatenVor()
        {
            var verlaufsdatenFehlerfrei = true;

            try
            {
                // The basal rate is transferred first. The insulin view model is transferred to
                // the course entry only when the insulin therapy or SWEET form is active.
                uebertrageDatenBasalrate();
                if (aktuelleMaskeName == BEZMASKEINSULINTHERAPIE || aktuelleMaskeName == BEZMASKESWEET)
                {
                    uebertrageVmInsulinNachVerlauf();
                }

                verwalteBisherigeMedikation();
                // The course entries are sorted before the save loops in speichereVerlaufsdaten go
                // through them.
                lstDatenVerlauf.sortiereFuerSpeicherung();

                // For each course entry whose date changed, its acute diagnoses are set back to
                // the original date before they are deleted, so the deletion uses the date they
                // were stored with. The loop variable hides the verlauf field.
                foreach (var verlauf in lstDatenVerlauf.Where(x => x.untersuchungsdatum != x.datumOriginal))
                {
                    foreach (var key in verlauf.akuteDiagnosen.Keys.ToList())
                    {
                        verlauf.akuteDiagnosen[key].untersuchungsdatum = verlauf.datumOriginal;
                    }
                    Diagnose.loescheDiagnosen(verlauf.akuteDiagnosen.Values.ToList());
                }
            }
            catch (Exception exc)
            {
                // A failure here is reported under the Verlauf type, and the course entries are
                // still saved afterwards.
                verlaufsdatenFehlerfrei = false;
                Fehlermeldungen.meldungTyp(exc, typeof(Verlauf));
            }
            return verlaufsdatenFehlerfrei;
        }
        #endregion

        #region Validierungsfunktionen

        public bool validiereDaten()
        {

            // Focus is moved away from the active control before any values are checked.
            verschiebeFokus();

            // With no active form there is nothing to validate, so the save may proceed.
            if (aktuelleMaskeName == null)
            {
                return true;
            }

            ValidierungHandler validierungHandler;
            switch (aktuelleMaskeName)
            {
                case BEZMASKESTAMMDATEN:
                    validierungHandler = validiereDatenStammdaten;
                    break;
                case BEZMASKEVERLAUF:
                    validierungHandler = validiereDatenVerlauf;
                    break;
                case BEZMASKEINSULINTHERAPIE:
                    validierungHandler = validiereDatenInsulintherapie;
                    break;
                case BEZMASKELABORWERTEWEITERE:
                    validierungHandler = validiereDatenLaborwerteWeitere;
                    break;
                case BEZMASKEMEDIKATIONBISHER:
                    validierungHandler = validiereDatenMedikationBisher;
                    break;
                case BEZMASKEMEDIKATIONPRAEVENTIV:
                    validierungHandler = validiereDatenMedikationPraeventiv;
                    break;
                case BEZMASKESTATIONAERETAGE:
                    validierungHandler = validiereDatenStationaereTage;
                    break;
                case BEZMASKESWEET:
                    validierungHandler = validiereDatenSWEET;
                    break;
                case BEZMASKEMANIFESTATION:
                    validierungHandler = validiereDatenManifestation;
                    break;
                // Every form name not listed is validated as a generic subform.
                default:
                    validierungHandler = validiereDatenUntermasken;
                    break;
            }
            return validierungHandler();
        }

        #endregion

        #region sonstige Funktionen

        public FuesseUntersucht pruefeFuesseUntersucht(FuesseUntersucht tmpFuesseUntersucht, DateTime datum, Signatur signatur)
        {
            // A value that is already yes is returned as is, and nothing is loaded.
            if (FuesseUntersucht.istWertJa(tmpFuesseUntersucht))
            {
                return tmpFuesseUntersucht;
            }

            // Macroangiopathy is checked before foot documentation. Both are loaded for the given
            // date and signature and linked to the appointment, and the first one reporting
            // examined feet sets the value to yes.
            if (ladeDatenZuUntersuchungsdatumTermin<Makroangiopathie>(datum, signatur).pruefeFuesseUntersucht())
            {
                return FuesseUntersucht.setzeWertJa(tmpFuesseUntersucht);
            }

            if (ladeDatenZuUntersuchungsdatumTermin<Fussdoku>(datum, signatur).pruefeFuesseUntersucht())
            {
                return FuesseUntersucht.setzeWertJa(tmpFuesseUntersucht);
            }

            return tmpFuesseUntersucht;
        }

        public void LadeUndUebertrageInsulintherapien(Verlauf verl)
        {
            // The insulin therapies of the given course entry are loaded into the view model, then
            // transferred back under the same form rules as when saving.
            vmInsulintherapie.LadeDatenInsulintherapien(verl, stamm);
            uebertrageVmInsulinNachVerlauf();
        }

        private void uebertrageVmInsulinNachVerlauf()
        {
            // Without an active form, an insulin view model or a current course entry, nothing is
            // transferred.
            if (aktuelleMaskeName == null || vmInsulintherapie == null || verlauf == null)
            {
                return;
            }

            // The flag is true for the insulin therapy and medication forms. It is true for the
            // course and SWEET forms only when the input form was not opened from the insulin
            // therapy form, and false for every other form. Example: the SWEET form opened from
            // the insulin therapy form gives false.
            bool sollUebertragungErfolgen = false;
            if (aktuelleMaskeName.Equals(BEZMASKEVERLAUF))
            {
                if (_aufrufEingabemaske.formular != BEZMASKEINSULINTHERAPIE)
                {
                    sollUebertragungErfolgen = true;
                }
            }
            if (aktuelleMaskeName.Equals(BEZMASKEINSULINTHERAPIE))
            {
                sollUebertragungErfolgen = true;
            }
            if (aktuelleMaskeName.Equals(BEZMASKEMEDIKAMENTE))
            {
                sollUebertragungErfolgen = true;
            }
            if (aktuelleMaskeName.Equals(BEZMASKESWEET))
            {
                if (_aufrufEingabemaske.formular != BEZMASKEINSULINTHERAPIE)
                {
                    sollUebertragungErfolgen = true;
                }
            }
            // The overload is called with the flag whether it is true or false.
            uebertrageVmInsulinNachVerlauf(sollUebertragungErfolgen);
        }

        #endregion
        
    }
}
