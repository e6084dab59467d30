/*
 * Moves the datasheet's data between its sub-masks and the patient records, and builds the
 * printouts for the datasheet. Insulin-therapy and basal-rate input is written into the current
 * course record (verlauf) and the insulin view model. The manifestation record is managed in
 * several steps: its date can be moved, and when a course already exists at the new date the old
 * record is merged into it. The user can also be asked how to handle an existing manifestation,
 * and the chosen action is then applied. Chronic diagnoses are taken over through the ICD
 * catalogue. Doctor's letters, photo documentation and the tabular course all build a temporary
 * patient object and pass it through ausgabenErstellen. Deletion here means setting
 * alsGeloeschtMarkiert, not removing a record from its list.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

namespace QuaroVio.Client.Patient.ViewModels {
    /// <summary>
    /// Klasse definiert und kapselt auszuführende Funktionalitäten, die nicht zur Oberfläche gehören
    /// </summary>
    public partial class VmDatenblatt : VmEingabeBasis {
        // wird zum Speichern der Daten gebraucht (docking - verwalteBevorVerlassen)
        private void uebertrageVmInsulinNachVerlauf(bool uebertragungErlaubt) {
            // Returns without transferring anything when there is no current mask, no insulin view
            // model or no course record. In that case nothing is copied, even if
            // uebertragungErlaubt is true.
            if (this.aktuelleMaskeName == null || this.vmInsulintherapie == null || this.verlauf == null) {
                return;
            }

            // When uebertragungErlaubt is false, nothing after the null check runs, so the course
            // record keeps its previous insulin values.
            if (uebertragungErlaubt) {
                // The course record takes over the previous and recommended therapy, the therapy
                // data list, both therapy types and the standard insulin from the insulin view
                // model.
                this.verlauf.insulintherapieBisher = this.vmInsulintherapie.insulintherapieBisher;
                this.verlauf.insulintherapieEmpfohlen = this.vmInsulintherapie.insulintherapieEmpfohlen;
                this.verlauf.lstDatenInsulintherapie = this.vmInsulintherapie.lstDatenInsulintherapie;
                this.verlauf.artInsulintherapieBisher = this.vmInsulintherapie.artInsulintherapieBisher;
                this.verlauf.artInsulintherapieEmpfohlen = this.vmInsulintherapie.artInsulintherapieEmpfohlen;
                this.verlauf.insulinStandard = this.vmInsulintherapie.insulinStandard;
                // die Einheit für Ernährung nur bei Auswahl der Einheit auch nachziehen
                // sonst behält der Verlauf den letzten Wert
                if (this.vmInsulintherapie.ernaehrungseinheit != null) {
                    this.verlauf.einheitErnaehrung = this.vmInsulintherapie.ernaehrungseinheit;
                }
                // The course record is put into the course list only after all of its fields have
                // been set.
                this.lstDatenVerlauf.fuegeHinzu(this.verlauf);
                if (this.verlauf.insulintherapieBisher != null) {
                    // Each therapy side is passed on only when present. The standard insulin and
                    // the bisher/empfohlen marker tell uebertrageNachCT which side it receives.
                    this.verlauf.insulintherapieBisher.uebertrageNachCT(this.vmInsulintherapie.insulinStandard, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher);
                }
                if (this.verlauf.insulintherapieEmpfohlen != null) {
                    this.verlauf.insulintherapieEmpfohlen.uebertrageNachCT(this.vmInsulintherapie.insulinStandard, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen);
                }
            }
        }
        /// <summary>
        /// Copies the total basal rates from the basal-rate mask into the pump data of the insulin
        /// view model. This happens only while the basal-rate mask is the current mask.
        /// </summary>
        private void uebertrageDatenBasalrate() {
            if (this.vmInsulintherapie == null || this.verlauf == null) {
                return;
            }
            if (this.aktuelleMaskeName != VmDatenblatt.BEZMASKEBASALRATE) {
                return;
            }
            // The mask-name check above makes vmEingabeBasis the basal-rate view model here. An
            // explicit cast throws InvalidCastException for any other type, while null passes
            // through to the check below.
            VmBasalrate vmBasalrate = (VmBasalrate)this.vmEingabeBasis;
            if (vmBasalrate == null) {
                return;
            }
            // Only a positive total overwrites the pump value. A total of 0 keeps the pump's
            // earlier value, so an entered zero never clears it. The same rule applies to the
            // recommended rate.
            if (vmBasalrate.basalrate.basalrateBisher.gesamtBasalrate > 0) {
                this.vmInsulintherapie.pumpe.gesamtBasalrateBisher = vmBasalrate.basalrate.basalrateBisher.gesamtBasalrate;
            }
            if (vmBasalrate.basalrate.basalrateEmpfohlen.gesamtBasalrate > 0) {
                this.vmInsulintherapie.pumpe.gesamtBasalrateEmpfohlen = vmBasalrate.basalrate.basalrateEmpfohlen.gesamtBasalrate;
            }
        }
        /// <summary>
        /// Returns the stored selection value of the nutrition unit, or an empty string when there
        /// is no insulin view model. The result is used as the label for the information context
        /// menu at the end of the class.
        /// </summary>
        private string holeBezeichnungErnaehrungseinheit() {
            string bezeichnung = "";
            if (this.vmInsulintherapie != null) {
                bezeichnung = Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(vmInsulintherapie.ernaehrungseinheit);
            }
            return bezeichnung;
        }
        /// <summary>
        /// Collects every CGM single-measurement list: those already held in sub-mask memory plus
        /// one loaded for the patient and the selected date. All of them are then combined for that
        /// date. The value 30 is passed to both the load and the combine call.
        /// </summary>
        public Daten.Datenstrukturen.Patientendaten.Listen.CGMEinzelmessungListe ladeCGMEinzelmessungen() {
            var lstCGMEinzelmessungen = this.lstDatenUntermasken.filtereDatentyp(typeof(Daten.Datenstrukturen.Patientendaten.CGMEinzelmessung));
            List<Daten.Datenstrukturen.Patientendaten.Listen.CGMEinzelmessungListe> listeMesswerte = new List<Daten.Datenstrukturen.Patientendaten.Listen.CGMEinzelmessungListe>();
            // The cast assumes that every entry returned by the type filter for CGMEinzelmessung
            // really is a CGMEinzelmessung.
            lstCGMEinzelmessungen.ForEach(x => listeMesswerte.Add(((Daten.Datenstrukturen.Patientendaten.CGMEinzelmessung) x).listeMesswerte));
            // The list loaded from the database is added last, after all lists from memory.
            listeMesswerte.Add(Daten.Datenstrukturen.Patientendaten.CGMEinzelmessung.ladeDatensatz(this.stamm, this.ausgewaehltesUntersuchungsdatum, 30).listeMesswerte);
            return Daten.Datenstrukturen.Patientendaten.CGMEinzelmessung.kombiniereMesswerte(this.ausgewaehltesUntersuchungsdatum, 30, listeMesswerte);
        }
        /// <summary>
        /// Übernehmen der bisherigen Medikation wird benötigt für folgende Abparten
        /// Übernahme Manifestion -> Kontrolle mit ausgegeben
        /// AReinspritzung -> Medikamente mit ausgegeben
        /// </summary>
        private void verwalteBisherigeMedikation() {
            // Works only when the current mask is the previous-medication mask or the medication
            // mask; for any other mask it returns at once.
            if (this.aktuelleMaskeName != VmDatenblatt.BEZMASKEMEDIKATIONBISHER &&
                this.aktuelleMaskeName != VmDatenblatt.BEZMASKEMEDIKAMENTE) {
                return;
            }
            if (this.aktuelleMaskeName == VmDatenblatt.BEZMASKEMEDIKATIONBISHER) {
                // Returns when the previous-medication mask was opened from the medication mask,
                // and in the else branch when the medication mask was opened from the
                // previous-medication mask. Nothing is taken over in either case.
                if (_aufrufEingabemaske.formular == VmDatenblatt.BEZMASKEMEDIKAMENTE) {
                    return;
                }
            }
            else { // Medikamentenmaske
                if (_aufrufEingabemaske.formular == VmDatenblatt.BEZMASKEMEDIKATIONBISHER) {
                    return;
                }
            }
            // Only a manifestation course is taken over. Its course and medication are stored as
            // the previous medication, and vmVerlauf is then replaced by a new VmVerlauf bound to
            // this datasheet.
            if (this.vmVerlauf.verlauf.art == QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf.artUntersuchung.manifestation) {
                verlaufMedikationBisher = this.vmVerlauf.verlauf;
                medikationBisher = this.vmVerlauf.medikation;
                // DateTime.MinValue means no examination date has been selected yet. In that case
                // the date of the verlauf field is used, which is the field and not
                // vmVerlauf.verlauf.
                if (ausgewaehltesUntersuchungsdatum == DateTime.MinValue) {           // bei Ausführung Arztbrief
                    ausgewaehltesUntersuchungsdatum = verlauf.untersuchungsdatum;
                }
                signatur = verlauf.signatur;
                this.vmVerlauf = new VmVerlauf(this);
            }

        }
        /// <summary>
        /// Returns false for null. Returns true when the course itself holds entries, or else when
        /// the sub-masks belonging to the appointment of this patient at the course's examination
        /// date contain data.
        /// </summary>
        private bool pruefeDatenVorhandenManifestation(Daten.Datenstrukturen.Patientendaten.Verlauf verlManifest) {
            if (verlManifest == null) {
                return false;
            }
            if (verlManifest.pruefeObDatenEingetragen()) {
                return true;
            }
            // jetzt prüfen ob ein Termin im Zeitraum vorhanden ist
            return Daten.Datenstrukturen.Patientendaten.Termin.holeZugehoerigeUntermasken(patnum, verlManifest.untersuchungsdatum).enthaeltDaten();
        }
        /// <summary>
        /// Moves the manifestation to a new date. When a manifestation that is not marked deleted
        /// exists in memory, it is reloaded; if a course exists at the target date, the old record
        /// is merged into that course. When there is none in memory, the manifestation stored in
        /// the database loses its flag if it lies more than 10 days away.
        /// </summary>
        private void passeDatumManifestationAn(DateTime datumManifestationNeu) {
            if (_datumManifestation == datumManifestationNeu) {
                return;
            }

            Daten.Datenstrukturen.Patientendaten.Verlauf altManifestVerlauf = this.lstDatenVerlauf.HoleVerlaufArtManifestation();
            if (altManifestVerlauf != null && !altManifestVerlauf.alsGeloeschtMarkiert) {
                // The local reference is replaced by the return value of
                // ladeDatenVerlaufAusDBMitPruefung, so every later step works on that result.
                altManifestVerlauf = this.ladeDatenVerlaufAusDBMitPruefung(altManifestVerlauf);
                // Prüfen ob bereits an der Zielposition eine Manifestation vorhandne ist
                Daten.Datenstrukturen.Patientendaten.Verlauf neuManifestVerlauf = this.lstDatenVerlauf.holeVerlauf(datumManifestationNeu);
                // When no course exists at the new date, nothing is merged or marked deleted, and
                // only the sub-mask refresh further down runs.
                if (neuManifestVerlauf != null) {
                    neuManifestVerlauf = this.ladeDatenVerlaufAusDBMitPruefung(neuManifestVerlauf);
                    Daten.Datenstrukturen.Patientendaten.LaborZusatz altManifestLabor = this.ladeDatenZuUntersuchungsdatum<Daten.Datenstrukturen.Patientendaten.LaborZusatz>(altManifestVerlauf.untersuchungsdatum, altManifestVerlauf.signatur);
                    Daten.Datenstrukturen.Patientendaten.LaborZusatz neuManifestLabor = this.ladeDatenZuUntersuchungsdatum<Daten.Datenstrukturen.Patientendaten.LaborZusatz>(neuManifestVerlauf.untersuchungsdatum, neuManifestVerlauf.signatur);
                    // The merge receives both courses and both lab-extra records before anything
                    // is flagged. The manifestation flag and the deletion marks are set only
                    // afterwards.
                    new Mediator.Zusammenfuehren.ZusammenfuehrenManifestation().manifestationsdatensatzZusammenspielen(altManifestVerlauf, neuManifestVerlauf, stamm, altManifestLabor, neuManifestLabor);
                    neuManifestVerlauf.istManifestation = true;
                    this.markiereDatenAlsGeloescht(altManifestVerlauf);
                    this.markiereDatenAlsGeloescht(altManifestLabor);
                }
                // setzeTerminBefuellteUntermasken is called for the old date, and the saved field
                // value is then restored. The field therefore ends up holding the same appointment
                // as before; only the other effects of the call remain.
                var termin = terminBefuellteUntermasken;
                this.setzeTerminBefuellteUntermasken(altManifestVerlauf.untersuchungsdatum);
                terminBefuellteUntermasken = termin;
            }
            else {
                // wenn keine Manifestation im Speicher vorhanden ist -> prüfen ob abweichende in der Datenbank vorhanden ist
                Daten.Datenstrukturen.Patientendaten.Verlauf alteManifestation = Daten.Datenstrukturen.Patientendaten.Verlauf.ladeManifestation(patnum).holeVerlaufIstManifestation();
                if (alteManifestation != null && !alteManifestation.alsGeloeschtMarkiert) {
                    // Math.Abs makes the direction of the shift irrelevant, and Days counts whole
                    // days. Example: manifestation on 1 March, new date 8 March gives 7, so the
                    // flag stays. New date 15 March gives 14, which is above 10, so the loaded
                    // record loses istManifestation.
                    if (Math.Abs((datumManifestationNeu - alteManifestation.untersuchungsdatum).Days) > 10) {
                        altManifestVerlauf = this.ladeDatenVerlaufAusDBMitPruefung(alteManifestation);
                        altManifestVerlauf.istManifestation = false;
                    }
                }
            }
            // Stored on every path after the early return, so a second call with the same date
            // returns immediately.
            _datumManifestation = datumManifestationNeu;
        }

        /// <summary>
        /// Funktion um zu prüfen ob ein Manifestationsdatensatz vorhanden ist, welcher
        /// nicht als gelöscht markiert ist.
        /// </summary>
        /// <returns>Manifestationsdatensatz vorhanden</returns>
        private bool PruefeManifestationsdatensatzVorhanden() {

            Daten.Datenstrukturen.Patientendaten.Verlauf mani = lstDatenVerlauf.HoleVerlaufArtManifestation();

            // A manifestation marked as deleted counts the same as no manifestation at all.
            return mani != null && !mani.alsGeloeschtMarkiert;
        }

        /// <summary>
        /// Funktion um die Auswahlliste aufzurufen, damit sich der Anwender den Weg aussuchen kann, wie mit einem
        /// vorhandnen Manifestationsdatensatzdatensatz umgegangen werden soll.
        /// </summary>
        /// <returns>Vorgehensweise als ArtVorgehenManifestationsdatensatz</returns>
        private QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz StelleFrageManifestationsdatensatz() {

            // Stays nichts when the selection dialog returns nothing.
            QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz vorgehen = QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.nichts;
            // Builds the question text by inserting the localized term for manifestation details
            // into the message template.
            string auswahlHinweis = QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFrageManifestationsdatensatzVorgehen",
                                                                                    QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbManifestationDetails"));

            // Each conversion option joins the text for converting the appointment to another type
            // with the target type (inpatient or outpatient), separated by ": ".
            string wbTerminInManifestationUwSrl = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbTerminUmwandelnAndereTerminart") + ": " +
                                                  QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbStationaer");
            string wbTerminInManifestationUwAmb = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbTerminUmwandelnAndereTerminart") + ": " +
                                                  QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbAmbulant");
            string terminLoeschen = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbLoeschen");

            //1. Termin in Manifestationstermin umwanden
            //2. Termin in Kontrolltermin umwandeln
            //3. Termin löschen
            List<Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz>> listeVorgehenManifestationsdatensatz
                = new List<Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz>>() {
                    new Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz>(wbTerminInManifestationUwSrl,
                                                                                                                        QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.ändernZuStationär),
                    new Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz>(wbTerminInManifestationUwAmb,
                                                                                                                        QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.ändernZuAmbulant),
                    new Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz>(terminLoeschen,
                                                                                                                        QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.löschen),
                };
            // Shows the three options using Item1 as the displayed text. The remaining arguments
            // (null, false, false, 0) are passed as they stand.
            Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz> ausgewaehlt =
                Mediator.Kommandos.AufrufAuswahlliste.RufeAuswahllisteAuf<Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz>,
                    List<Tuple<string, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz>>>(auswahlHinweis, listeVorgehenManifestationsdatensatz, null, "Item1", false, false, 0);

            if (ausgewaehlt != null) {
                // The enum value of the chosen tuple becomes the result.
                vorgehen = ausgewaehlt.Item2;
            }

            return vorgehen;
        }

        /// <summary>
        /// Funktion um die Vorgehensweiße zu einem vorhandnen Manifestationsdatensatz zu einem
        /// eingegeben Termin an zuwenden.
        /// </summary>
        /// <param name="artVorgehenManifestationsdatensatz">Vorgehnsweiße Manifestationsdatensatz als ArtVorgehenManifestationsdatensatz</param>
        private void aendereManifestationsdatensatz(QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz artVorgehenManifestationsdatensatz) {
            // When the manifestation record exists but its data has not been loaded yet, it is
            // loaded from the database first. Its full data is then present before its type is
            // changed or it is flagged.
            Daten.Datenstrukturen.Patientendaten.Verlauf manifestationDs = lstDatenVerlauf.HoleVerlaufArtManifestation();

            if (manifestationDs != null && !manifestationDs.datenGeladen) {
                this.ladeDatenVerlaufAusDB(manifestationDs.untersuchungsdatum, manifestationDs.art, manifestationDs.signatur, manifestationDs);
            }

            // nichts, or any value without a case, leaves the manifestation unchanged. löschen
            // only marks it as deleted through the course list.
            switch (artVorgehenManifestationsdatensatz) {
                case QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.ändernZuStationär:
                    lstDatenVerlauf.AendereArtManifestation(QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf.artUntersuchung.stationaer);
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.ändernZuAmbulant:
                    lstDatenVerlauf.AendereArtManifestation(QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf.artUntersuchung.ambulant);
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.löschen:
                    lstDatenVerlauf.SetzeManifestationAlsGeloescht();
                    break;
            }
        }
        /// <summary>
        /// Aufruf des ICDKataloges aus Kommando heraus, um neue Diagnosen zu übernehmen
        /// </summary>
        protected void icdSucheStammdaten() {
            // Differs from icdKatalogStammdaten only in the delegate handed on: this one starts
            // the ICD search.
            this.aufrufICD(this.aufrufICDDiagnosen.fuehreICDSucheAus);
        }
        /// <summary>
        /// Aufruf des ICDKataloges aus Kommando heraus, um neue Diagnosen zu übernehmen
        /// </summary>
        protected void icdKatalogStammdaten() {
            // Hands on the catalogue delegate, so the user picks from the ICD catalogue instead of
            // a search.
            this.aufrufICD(this.aufrufICDDiagnosen.fuehreICDKatalogAus);
        }

        private void aufrufICD(Func<Daten.Datenstrukturen.Patientendaten.Diagnose> funktionAufrufICD) {
            // Passes the chronic diagnoses and the signature of the master data together with the
            // delegate. The property-changed notice for listeDiagnosen is sent after the call
            // returns.
            this.aufrufICDDiagnosen.rufeICDAuf(this.stamm.chronischeDiagnosen, funktionAufrufICD, this.stamm.signatur);
            this.HinweisEigenschaftGeaendert("listeDiagnosen"); // damit die Daten in Oberfläche aktuallisiert werden
        }

        /// <summary>
        /// Aufruf des ICDKataloges aus Stammdaten heraus, um bestehende Diagnose zu bearbeiten
        /// da sich Diagnosen nur über den Katalog ändern können,
        /// </summary>
        private void bearbeiteDiagnoseStammdaten() {
            // ich muss einen casten von object zu Diagnose machen im Button ist aber object drin
            object obj = BearbeiteDiagnoseKommandoStammdaten.uebergabeParameter;
            // The as-cast yields null for any object that is not a Diagnose, and the method then
            // does nothing.
            Daten.Datenstrukturen.Patientendaten.Diagnose tmpDia = obj as Daten.Datenstrukturen.Patientendaten.Diagnose;

            if (tmpDia != null) {
                // The lambda returns the existing diagnosis, so rufeICDAuf receives that entry
                // instead of the result of a search or catalogue call.
                this.aufrufICD(() => tmpDia);
            }
        }

        /// <summary>
        /// Übernahme der ausgewählten chronischen Diagnosen aus dem Dialogfenster in die Datenstrukturen und Ansicht
        /// </summary>
        /// <param name="obj">Auswahl mit der Liste der Diagnosen</param>
        private void uebernehmeDiagnosen(Client.Allgemein.EreignisAnhaeufung.DiagnosenAusahl obj) {
            // Replaces the whole chronic-diagnosis list of the master data with the list from the
            // selection.
            this.stamm.chronischeDiagnosen = obj.listeDiagnosen;
        }

        /// <summary>
        /// Entfernt auch die Referenzen auf die gelöschten Bilder
        /// </summary>
        /// <remarks>
        /// Der Fall tritt bei Löschung einer Dokumentation ein
        /// und erzeugt im Datensatz einen Verweis auf einen nicht vorhandenen
        /// Bildschlüssel, weil der von Fotodokumentation gelöscht worden ist.
        /// Die IDs müssen aber auf jeden fall erhalten bleiben weil sonst
        /// keine Bilder mehr gefunden werden.
        /// </remarks>
        public void entferneZuordnungenFotodoku() {
            // Uses the datasheet's own photo documentation list.
            this.entferneZuordnungenFotodoku(this.Lstfotodokumentation);
        }

        /// <summary>
        /// Entfernt auch die Referenzen auf die gelöschten Bilder
        /// </summary>
        /// <remarks>
        /// Der Fall tritt bei Löschung einer Dokumentation ein
        /// und erzeugt im Datensatz einen Verweis auf einen nicht vorhandenen
        /// Bildschlüssel, weil der von Fotodokumentation gelöscht worden ist.
        /// Die IDs müssen aber auf jeden fall erhalten bleiben weil sonst
        /// keine Bilder mehr gefunden werden.
        /// </remarks>
        public void entferneZuordnungenFotodoku(Daten.Datenstrukturen.Patientendaten.Listen.FotodokumentationListe lstFotodoku) {
            // For every photo entry that is marked deleted, each foot-documentation record among
            // the sub-mask data has that photo ID removed. Records of any other type are left
            // unchanged.
            foreach (var fd in lstFotodoku.FiltereGeloeschte()) {
                foreach (Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient fd2 in this.lstDatenUntermasken.filtereDatentyp(typeof(Daten.Datenstrukturen.Patientendaten.Fussdoku))) {
                    // The as-cast skips any record in the filtered list that is not a Fussdoku.
                    Daten.Datenstrukturen.Patientendaten.Fussdoku fd3 = fd2 as Daten.Datenstrukturen.Patientendaten.Fussdoku;
                    if (fd3 != null) {
                        fd3.entferneZuordnungFotos(fd.IDFoto);
                    }
                }
            }
        }

        /// <summary>
        /// Assigns a new list instance to the appointment and fills it with the given entries.
        /// Entries that are not in lstFotodoku are therefore no longer present on the appointment.
        /// </summary>
        public void AktualisiereListeFotodokumentation(Daten.Datenstrukturen.Patientendaten.Listen.FotodokumentationListe lstFotodoku) {
            // physische Entfernung aus der Liste
            this.terminBefuellteUntermasken.lstFotodokumentation = new Daten.Datenstrukturen.Patientendaten.Listen.FotodokumentationListe();
            this.terminBefuellteUntermasken.lstFotodokumentation.AddRange(lstFotodoku);
        }

        /// <summary>
        /// Erstellt die Ausgabe der übergebenen Daten in einer Datei oder dem Zwischenspeicher
        /// </summary>
        /// <param name="plan">Ein Wert muss mit dem Wert befüllt sein, um dem Mediator als Objekttyp zu dienen</param>
        private void ausgabenErstellen(Client.Allgemein.BasisKlassen.DruckAuswahlBasis plan) {
            // Every printout is forced to preview with a single copy, overwriting whatever the
            // caller had set on the plan.
            plan.vorschau = true;
            plan.anzahlAusdruck = 1;
            // Opens the output module with the plan, passing the datasheet's form and menu names.
            this.RufeAnderesModulAufGenerisch<Client.Allgemein.BasisKlassen.DruckAuswahlBasis>(new Client.Allgemein.Befehle.CmdZeigeModulAusgabe(), plan, "FrmDatenblatt", "MnDatenblatt");
        }

        /// <summary>
        /// Fertige den Arztbrief an für die Ausgabekomponente manueller Arztbrief/Automatischer Arztbrief um. Wird in GA gemacht.
        /// </summary>
        private void erstelleArztbrief(Daten.Datenstrukturen.Patientendaten.Verlauf verlaufArztbrief) {
            // Builds a temporary appointment from the course. The discharge date becomes the end
            // date, and the stay length, partial-inpatient flag and admission reason are carried
            // over. The appointment is marked as not aggregated.
            Daten.Datenstrukturen.Patientendaten.Termin tmpTermin = new Daten.Datenstrukturen.Patientendaten.Termin() {
                untersuchungsDatum = verlaufArztbrief.untersuchungsdatum,
                art = verlaufArztbrief.art,
                artOriginal = verlaufArztbrief.artOriginal,
                datumTerminBis = verlaufArztbrief.entlassDatum,
                stationaereDauer = verlaufArztbrief.dauerAufenthalt,
                teilstationaer = verlaufArztbrief.teilstationaer,
                aggregiert = false,
                aufGrund = verlaufArztbrief.aufnahmegrundSrl
            };

            Daten.Datenstrukturen.Patientendaten.TerminArztbrief tmpArztbrief = new Daten.Datenstrukturen.Patientendaten.TerminArztbrief(tmpTermin) {
                lstTermine = new Daten.Datenstrukturen.Patientendaten.Listen.TerminListe() { tmpTermin }
            };
            // Reads the physician's label from the master data, so betreuenderArzt must be set.
            tmpArztbrief.betreuenderArzt = stamm.betreuenderArzt.bezeichnungArzt;

            var tmpPat = new Daten.Datenstrukturen.Patientendaten.Patient() {
                stamm = stamm,
            };
            // When the patient object has no recipient list, the doctor's-letter recipients are
            // loaded for the patient number, with an empty string as the second argument.
            if (tmpPat.listeEmpfaenger == null) {
                tmpPat.stamm.lstArztbriefempfaenger = Daten.Datenstrukturen.Patientendaten.Listen.EmpfaengerArztListe.ladeListeArztbriefempfaenger(tmpPat.stamm.patnummer, "");
            }
            tmpPat.listeArztbriefEmpfaenger = tmpPat.stamm.lstArztbriefempfaenger;
            // The patient is added as a recipient when a copy for the patient is requested. The
            // patient is also added when the list is still empty, so the letter always has at
            // least one recipient.
            if (this._kopieArztbriefPatient) {
                tmpPat.listeArztbriefEmpfaenger.Add(tmpPat.stamm);
            }
            if (tmpPat.listeArztbriefEmpfaenger.Count == 0) {
                tmpPat.listeArztbriefEmpfaenger.Add(tmpPat.stamm);
            }
            tmpArztbrief.listeEmpfaenger = tmpPat.listeArztbriefEmpfaenger;

            tmpPat.listeTerminArztbrief = new Daten.Datenstrukturen.Patientendaten.Listen.TerminArztbriefListe();
            // The letter is the only entry of a new letter list on the temporary patient.
            tmpPat.listeTerminArztbrief.terminDazu(tmpArztbrief);

            // starte (zur Zeit) schlanken Dialog
            Client.Druck.EreignisAnhaeufung.ArztbriefAuswahl auswahlArztbrief = new Client.Druck.EreignisAnhaeufung.ArztbriefAuswahl();
            auswahlArztbrief.patienten.Add(tmpPat);

            // The letter type is determined only after the dialog object is built. A null type
            // ends the method without any output.
            QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt artVerlaufArztbrief = this.ermittleArztbrieferstellungArt();

            if (artVerlaufArztbrief == null) {
                return;
            }
            // For Word output, Word must be installed and a template must be chosen. A missing
            // Word installation shows a stop message, and a cancelled template choice ends the
            // method silently.
            auswahlArztbrief.ausgabeUeberWord = QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt.IstArtWord(artVerlaufArztbrief);
            if (auswahlArztbrief.ausgabeUeberWord) {
                if (!Client.Allgemein.Funktionen.Word.WordSerienbrief.pruefeWordInstalliert()) {
                    QuaroVio.Allgemein.Funktionen.Meldungen.MeldungStop.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungArztbrieferstellungFehlgeschlagen") + "\r\n" +
                        QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungWordNichtInstalliert"));
                    return;
                }
                auswahlArztbrief.wordVorlage = Mediator.Kommandos.AufrufAuswahlliste.RufeAuswahlWordvorlagenAuf();
                if (auswahlArztbrief.wordVorlage == null) {
                    return;
                }
            }
            // All checks have passed, so the letter selection goes to the shared output path.
            this.ausgabenErstellen(auswahlArztbrief);
        }
        /// <summary>
        /// Prints the photo documentation of an appointment. When the appointment has no photo
        /// documentation, an information message naming the date and the patient is shown instead.
        /// </summary>
        private void erstelleAusgabeFotodokumentation(System.DateTime datum, Daten.Datenstrukturen.Patientendaten.Termin termin) {
            try {
                if (termin.fotodokumentation != null) {
                    // The list is loaded by patient number and the datum parameter, not by the
                    // appointment's own date.
                    Daten.Datenstrukturen.Patientendaten.Listen.FotodokumentationListe lfb = Daten.Datenstrukturen.Patientendaten.Fotodokumentation.LadeListeFotodokumentation(patnum, datum);
                    Daten.Datenstrukturen.Patientendaten.Patient tmpPat = new Daten.Datenstrukturen.Patientendaten.Patient() {
                        stamm = this.stamm,
                        druckListe = Daten.Datenstrukturen.Patientendaten.Listen.FotodokumentationListe.konvertiereListe(lfb)
                    };
                    Client.Druck.EreignisAnhaeufung.DruckFotodokumentationAuswahl fotokoumentationAuswahl = new Client.Druck.EreignisAnhaeufung.DruckFotodokumentationAuswahl();
                    fotokoumentationAuswahl.patienten.Add(tmpPat);

                    this.ausgabenErstellen(fotokoumentationAuswahl);     // anstoßen des neuen Fensters
                }
                else {
                    QuaroVio.Allgemein.Funktionen.Meldungen.MeldungInformation.meldung(QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                                                            "wbMeldungFotodokumentationGefundenKeine", datum.ToShortDateString(),
                                                            stamm.bezeichnungNameKomplett), QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbFotodokumentationKeineVorhanden"));
                }
            }
            catch (Exception e) {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(e);
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(e);
            }
        }
        public void druckeVerlaufTabelle(Daten.Datenstrukturen.Patientendaten.Listen.VerlaufTabelleListe lstVerlaufTabelle) {
            // Saves the data first. When saving fails, no printout is created.
            if (!this.speichernDerDaten(false)) {
                return;
            }
            var tmpPat = new Daten.Datenstrukturen.Patientendaten.Patient() {
                stamm = stamm
            };
            var druckVerlaufTabellarisch = new Client.Druck.EreignisAnhaeufung.DruckVerlaufTabellarisch();
            druckVerlaufTabellarisch.patienten.Add(tmpPat);
            // The given table list is attached unchanged to the print selection.
            druckVerlaufTabellarisch.lstVerlaufTabelle = lstVerlaufTabelle;
            this.ausgabenErstellen(druckVerlaufTabellarisch);
        }


        /// <summary>
        /// Reads the configured doctor's-letter type from the system file. When that setting means
        /// the user should choose, a selection list is shown and its result returned; otherwise the
        /// configured type is returned as it is.
        /// </summary>
        private QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt ermittleArztbrieferstellungArt() {
            Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt tmpArt = null;

            QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt tmpArt2 = Daten.Datenstrukturen.SystemDateien.Diction.ladeDaten(false).ArtArztbrief;
            if (QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt.IstArtAuswahl(tmpArt2)) {
                tmpArt = Mediator.Kommandos.AufrufAuswahlliste.RufeAuswahlArztbriefArtAuf();
            }
            else {
                tmpArt = tmpArt2;
            }
            return tmpArt;
        }

        /// <summary>
        /// Markiert den Datensatz von dem übergebenen Datum des entsprechenden Funktionsformulars als zu löschen.
        /// </summary>
        /// <param name="tmpDaten">Datensatz, dessen Untersuchungsdatum und Signatur den zu löschenden Datensatz bestimmen</param>
        public void markiereDatensatzAlsGeloescht<T>(Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient tmpDaten)
            where T : Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient {
            // Loads the record of type T that matches the examination date and signature of
            // tmpDaten, and keeps it in datenUntermaske. The flag is then set on that loaded
            // record directly.
            this.datenUntermaske = this.ladeDatenZuUntersuchungsdatum<T>(tmpDaten.untersuchungsdatum, tmpDaten.signatur);
            this.datenUntermaske.alsGeloeschtMarkiert = true;
        }

        /// <summary>
        /// Markiert den Verlauf und die Laborzusatzdaten zum Untersuchungsdatum des Termins als gelöscht
        /// </summary>
        public void markiereVerlaufAlsGeloescht(Daten.Datenstrukturen.Patientendaten.Termin termin) {
            // Both the course and the lab-extra record are found by the appointment's date. A
            // missing record is ignored by markiereDatenAlsGeloescht.
            this.markiereDatenAlsGeloescht(this.lstDatenVerlauf.holeVerlauf(termin.untersuchungsDatum));
            this.markiereDatenAlsGeloescht(ladeDatenZuUntersuchungsdatum<Daten.Datenstrukturen.Patientendaten.LaborZusatz>(termin.untersuchungsDatum, termin.signatur));
        }

        /// <summary>
        /// Deleting here only sets the flag; null is ignored.
        /// </summary>
        public void markiereDatenAlsGeloescht(Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient bup) {
            if (bup != null) {
                bup.alsGeloeschtMarkiert = true;
            }
        }

        /// <summary>
        /// Hilfsfunktion um die Prüfung ob Verlaufsdaten vorhanden sind zu kapseln und bereitzustellen
        /// </summary>
        /// <param name="bezAusgabe">Bezeichnung der Ausgabe für die Meldung</param>
        /// <returns>true: Verlauf vorhanden; false: Verlauf nicht vorhanden</returns>
        private bool istVerlaufVorhanden(string bezAusgabe) {
            // An already present verlauf is reused. Otherwise the course at the selected date is
            // looked up and stored in the field for later calls.
            if (verlauf != null) {
                return true;
            }

            verlauf = lstDatenVerlauf.holeVerlauf(ausgewaehltesUntersuchungsdatum);
            if (verlauf == null) {
                // The stop message names the output by inserting the localized text for bezAusgabe
                // into the template.
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungStop.meldung(QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                                                                        "wbMeldungAusgabeKeinVerlauf", QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(bezAusgabe)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ermittelt das Datum des zuletzt befüllten Untersuchungsmaske
        /// </summary>
        /// <returns>Datum der Untersuchungsmaske</returns>
        private DateTime ermittleDatumUntermaske() {
            // Starts from the selected date. For a manifestation it uses the course's date
            // instead; if reading that fails, for example because verlauf is null, the error is
            // reported and the selected date is kept.
            DateTime datum = ausgewaehltesUntersuchungsdatum;
            if (artUntersuchung == QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf.artUntersuchung.manifestation) {
                try {
                    datum = verlauf.untersuchungsdatum;
                }
                catch (Exception exc) {
                    QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc);
                    QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(exc);
                }
            }

            return datum;
        }

        public DateTime? ErmittleUntermaskeZuletztBefuellt<T, U>(DateTime datum)
            where T : List<U>
            where U : QuaroVio.Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient {
            // Delegates to the sub-mask list with this patient's number and the given date.
            return this.lstDatenUntermasken.ErmittleAktuellstesUntersuchungsdatumBefuellt<T, U>(patnum, datum);
        }

        public void AendereUntersuchungsdatumVerlauf(DateTime datumAlt, DateTime datumNeu) {
            // Moves the entry for the old date in the filled-sub-mask appointment list to the new
            // date.
            this._lstBefuellteUntermasken.aktualisiereTerminliste(datumAlt, datumNeu);
        }

        #region Kommandoüberschriebene Funktionen

        protected override void aufrufInformationenFeld(Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, System.Windows.UIElement uiElement) {
            // Opens the information context menu with the nutrition-unit label, the selected
            // examination date and the master data.
            new Mediator.Kommandos.Kontextmenue.AufrufKontextmenueInformationen(kontextmenue, uiElement, this.holeBezeichnungErnaehrungseinheit(),
                this.ausgewaehltesUntersuchungsdatum, this.stamm).aufrufInformationenFeld();
        }
        #endregion
    }
}
