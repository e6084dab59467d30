namespace QuaroVio.Mediator.ImportAbgleich {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using QuaroVio.Allgemein.AttributKlassen;
    using QuaroVio.Allgemein.Auflistungen;
    using QuaroVio.Allgemein.BasisKlassen;
    using QuaroVio.Allgemein.BasisKlassen.Strukturen;
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
    using QuaroVio.Allgemein.Funktionen.Protokollierung;
    using QuaroVio.Allgemein.Funktionen.Zeichenketten;
    using QuaroVio.Daten.Datenstrukturen;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
    using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
    using QuaroVio.Daten.Funktionen.Datenaustausch;
    using QuaroVio.Proxy;

    /// <summary>
    /// Klasse enthält den gesamten Abgleich für den Datenimport
    /// </summary>
    public abstract class ImportAbgleichPatientGesamtBasis : ImportAbgleichPatientendatensaetzeBasis {
        /// <summary>
        /// Vllständiger Pfad zur importierten Datei
        /// </summary>
        private string _gewaehlteDatei;

        /// <summary>
        /// Alle Klassen mit Daten der Patienten
        /// </summary>
        private List<Type> _listeKlassenMitDaten;

        /// <summary>
        /// Abgleich der Sensordaten eines Patienten
        /// </summary>
        /// <param name="stamm">Stammdaten des aktuellen Patienten</param>
        protected abstract void abgleichSensordaten(Stamm stamm);

        /// <summary>
        /// Abgleich der Daten einer eigenen Maske
        /// </summary>
        protected abstract void abgleichEigeneMaske(Type t, Type typKlassenListe, object[] uebergabeListeDatenImport, Stamm stamm);

        /// <summary>
        /// Abgleich der Einheiten vor dem Import
        /// </summary>
        protected abstract void importEinheitenAbgleich();

        /// <summary>
        /// Datenimport für Typen, die gesondert behandelt werden müssen:
        /// Typ = Liste aus Tabelle; Methode = Spalte der Tabelle
        /// </summary>
        private readonly List<Type> _listeTypInsulinTabellen = new() {
            typeof(Mischinsulin), typeof(ICT), typeof(Pumpe), typeof(FreiesSchema),
            typeof(Minimaldokumentation)
        };

        /// <summary>
        /// Datenimport Typen, die ausgeschlossen werden sollen
        /// Spezialmasken (sind noch nicht eigene Datentypen)
        /// </summary>
        private readonly List<Type> _listeTypAusschluss = new List<Type>() {
            typeof(Verlauf), typeof(CT), typeof(BlutdruckSelbstmessung), typeof(Ernaehrung), typeof(Basalrate),
            typeof(BlutzuckerMessgeraet), typeof(Diagnose), typeof(Laborwert), typeof(Telemedizinkontakt)
        };

        public ImportAbgleichPatientGesamtBasis(AuflistungenPatiententransfer.artImport artImport) : base(artImport) {
            //sicherstellen, dass die eigenen Masken global bereitgestellt sind
            EigeneMaske.ErstelleAssemblyEigeneMasken();
            // Loads every class in the patient data namespace that carries
            // DatenVonPatientAttribute. This list drives which types the import walks for each
            // patient.
            this._listeKlassenMitDaten =
                AllgemeineFunktionen.ladeKlassen("QuaroVio.Daten.Datenstrukturen.Patientendaten", typeof(DatenVonPatientAttribute));
        }

        /// <summary>
        /// Import starten
        ///    Leeres Protokoll als Liste von Strings
        ///    Datei einlesen / zum Einlesen vorbereiten
        ///    Alle Patienten durchlaufen
        /// </summary>
        /// <param name="datei">Complete import file path</param>
        /// <param name="importArt">Import type</param>
        public bool patientenImport(string datei, AuflistungenPatiententransfer.artImport importArt) {
            this._gewaehlteDatei = datei;
            this._importArt = importArt;
            
            this.starteProtokoll();

            //ab jetzt werden die Dateien als Datenbank angesprochen
            this._pfadMitDaten = this._gewaehlteDatei;
            // The order matters. Units are matched first. Then the doctor and payer IDs in the
            // import file are remapped to local IDs. Only after that are the patients and their
            // records read, so every reference they hold already points at the local IDs.
            this.importEinheitenAbgleich();
            this.importDatenkorrekturenPre();
            this.importDatenUebernehmen();
            return true;
        }

        /// <summary>
        /// Abgleich ab Ebene Verlauf eines Patienten
        /// </summary>
        private void importDatenUebernehmen() {
            StammListe lstStammdaten = this.ladeListePatienten();
            
            this.SchreibeProtokollZuordnungPatienten(lstStammdaten);

            //zuerst immer Arzt und Kostenträger aktualisieren
            EmpfaengerArztListe.ladeListeArztbriefempfaenger(this._pfadMitDaten, string.Empty)
                 .ForEach(empfaenger => EmpfaengerArzt.speichereEmpfaenger(empfaenger));
            //alle Datensätze durchlaufen
            this._protokoll.FuegeTrennerHinzu();
            this._protokoll.fuegeTextHinzu(SprachDateien.ladeZeichenKetten("wbDatenabgleich"));
            this._protokoll.FuegeTrennerHinzu();
            // For each patient, the master data is saved before the examination data. The
            // examination records take stamm.patnummer, which is only final once the master data
            // step has run.
            lstStammdaten.ForEach(stamm => {
                this.importPatientenbezogeneDatenUebernehmen(stamm);
                this.importUntersuchungsdatenUebernehmen(stamm);
            });
            // abgleichPost runs once, after every patient has been processed. Cross-patient data,
            // such as relatives, can then rely on all local patient numbers already existing.
            this.abgleichPost(lstStammdaten);

            this._protokoll.fuegeTextHinzu(ZeichenkettenErsetzung.verbindeZeichenketten(" ", new string[] {
                SprachDateien.ladeZeichenKetten("wbMeldungImportAbgeschlossenProtokollZeit"),
                DateTime.Today.ToShortDateString(), DateTime.Now.ToLongTimeString()
            }));
        }

        /// <summary>
        /// Liste der importierten Patienten holen
        /// </summary>
        /// <returns>Liste mit Stammdaten der Patienten</returns>
        private StammListe ladeListePatienten() {
            return Stamm.ladeStammdatenImport(this._pfadMitDaten);
        }

        /// <summary>
        /// Patient gemäß seiner Stammdaten abgleichen
        ///         //    Klassen und Typen der Klassen sind identisch, allerdings umgekeht im Datenimport eingetragen
        ///     Die Stammdaten des jeweiligen Patienten im Datenimport mit den Stammdaten in der
        ///     lokalen DB abgleichen.
        ///        Der abgleich soll so gestaltet sein, dass das Patientenalter und der DM-Typ übernommen werden
        ///        sowie anhand des Geburtsdatums und der Initialen geprüft wird, ob der Datensatz bereits in der DB
        ///        vorhanden ist.
        /// </summary>
        /// <param name="stamm">Stammdaten eines Patienten</param>
        private void importPatientenbezogeneDatenUebernehmen(Stamm stamm) {
            // The import file holds only the payer ID. An ID of 0 or less means no payer, so
            // nothing is loaded and nothing is saved for it later on.
            if (stamm.kostentraeger.kostentraegerId > 0) {
                stamm.kostentraeger = Kostentraeger.ladeKostentraeger(stamm.kostentraeger.kostentraegerId, this._pfadMitDaten);
            }
            if (stamm.betreuenderArzt.idBetreuenderArzt > 0) {
                stamm.betreuenderArzt = BetreuenderArzt.ladeBetreuenderArzt(stamm.betreuenderArzt.idBetreuenderArzt,
                                                                            this._pfadMitDaten);
            }

            this._protokoll.fuegeTextHinzu(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                "wbMeldungPatientWirdImportiert", new object[] { stamm.vorname, stamm.nachname }));
            // A positive neuePatientennummer means the patient was matched to an existing local
            // record, so the imported master data is merged into that record. Otherwise the
            // numbers are swapped: neuePatientennummer keeps the number from the import file and
            // patnummer gets a fresh local number. After this block, every load from the import
            // file (_pfadMitDaten) must use neuePatientennummer, and everything saved locally must
            // use patnummer. Example: import patient 17 with no match becomes neuePatientennummer
            // 17 and patnummer, say, 2051.
            if (stamm.neuePatientennummer > 0) {
                stamm = this.gleicheStammdatenAn(stamm, Stamm.ladePatient(stamm.neuePatientennummer));
            } else {
                stamm.neuePatientennummer = stamm.patnummer;
                stamm.patnummer = Stamm.holeNeuePatientennummer();
                //Wenn DPV-Import, Verwandte + Sensordaten übernehmen
                if (this.IstImportDPV) {
                    //Verwandte Verwandte - alte Nummern ersetzen
                    stamm.uebernehmePatientennummerVerwandteKettImport(this._pfadMitDaten);
                    //Importierte Sensordaten Patientennummer ersetzen
                    stamm.uebernehmePatientennummerImportierteSensordaten(this._pfadMitDaten);
                }
            }

            //EmpfaengerPatient
            EmpfaengerPatientListe lstEmpfaengerPatient = EmpfaengerPatient.ladeEmpfaengerZuordnung(stamm.neuePatientennummer, this._pfadMitDaten);
            // Only recipient assignments with a positive doctor ID are re-keyed to the local
            // patient number and saved. An empty result skips the save call entirely.
            var speicherListe = new EmpfaengerPatientListe();
            lstEmpfaengerPatient.ForEach(x => {
                if (x.arztID > 0) {
                    x.patnummer = stamm.patnummer;
                    speicherListe.Add(x);
                }
            });
            if (speicherListe.Count > 0) {
                EmpfaengerPatient.speichereEmpfaengerZuordnung(speicherListe);
            }

            Stamm.speicherePatient(stamm);
            // Set right after the patient is saved. Anything that reads the application-wide
            // current patient number during the following saves and sub-imports sees the local
            // number of this patient.
            Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.patientAusgewaehlt] =
                stamm.patnummer;
            if (stamm.kostentraeger != null && stamm.kostentraeger.kostentraegerId > 0) {
                Kostentraeger.speichereKostentraeger(stamm.kostentraeger);
            }

            if (stamm.betreuenderArzt != null && stamm.betreuenderArzt.idBetreuenderArzt > 0) {
                BetreuenderArzt.speichereBetreuendenArzt(stamm.betreuenderArzt);
            }

            // DateTime.MinValue selects the diagnoses that belong to the patient rather than to
            // one visit date. The per-visit diagnoses are handled in abgleichVerlauf.
            this.abgleichDiagnosen(stamm, DateTime.MinValue);
        }

        /// <summary>
        /// Untersuchungsdatensätze für einen Patienten kompatibel machen und übernehmen
        /// </summary>
        /// <param name="stamm"></param>
        private void importUntersuchungsdatenUebernehmen(Stamm stamm) {
            var uebergabeListeDatenImport = new object[] { stamm, this._pfadMitDaten };
            this.abgleichVerlauf(stamm, uebergabeListeDatenImport);

            //alle anderen Klassen als Verlauf, von denen Daten geladen werden sollen, durchlaufen
            this.importUntersuchungsdatenUntermaskenUebernehmen(stamm, uebergabeListeDatenImport);
        }

        /// <summary>
        /// Entscheidung welche Daten der Untersuchungsunten übernommen werden sollen
        /// Alle anderen Abgleiche sind immer eigenständig
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="uebergabeListeDatenImport"></param>
        private void importUntersuchungsdatenUntermaskenUebernehmen(Stamm stamm, object[] uebergabeListeDatenImport) {
            // The checks run in a fixed order. Excluded types, insulin tables and excluded tables
            // are skipped first, because they are handled elsewhere (for example Verlauf, CT and
            // Diagnose above). Types that load their own data come next, before any generic list
            // is loaded.
            foreach (Type typ in this._listeKlassenMitDaten) {
                //Typen, die gesondert behandelt werden müssen
                if (this._listeTypAusschluss.Contains(typ) || this._listeTypInsulinTabellen.Contains(typ) || this.PruefeAusschlussTabelle(typ)) {
                    continue;
                }
                //CGM-Daten
                if (typ == typeof(CGMEinzelmessung)) {
                    abgleichSensordaten(stamm);
                    continue;
                }

                if (typ == typeof(Fotodokumentation)) {
                    this.abgleichFotodokumentation(stamm);
                    continue;
                }

                if (typ == typeof(MedikationPraeventiv)) {
                    this.abgleichMedikationPraeventiv(stamm);
                    continue;
                }
                //Eigene Masken
                Type typKlassenListe = this.ErmittleTypKlassenliste(typ);
                // A type without a list class cannot be loaded, so it is skipped silently.
                if (typKlassenListe == null) {
                    continue;
                }

                // Only direct subclasses of BasisEigeneMaske count as custom masks here. A type
                // with a deeper hierarchy would fall through to the generic path.
                if (typ.BaseType == typeof(BasisEigeneMaske)) {
                    //nur für eigene Masken bereitgestellt -> um einheitliche Liste zu generieren
                    abgleichEigeneMaske(typ, typKlassenListe, uebergabeListeDatenImport, stamm);
                    continue;
                }
                //Lade die Liste, weil beim Einlesen die Stand alone Datenstrukturen wissen müssen wo Sie sind!
                List<BasisUntersuchungsdatenPatient> lstDatenImport = this.LadeListeDatensaetze(typKlassenListe, typ, uebergabeListeDatenImport);

                //DM-Schulung durchforsten
                if (typ == typeof(Schulung)) {
                    this.abgleichSchulung(typ, typKlassenListe, lstDatenImport, stamm);
                    continue;
                }

                //Notizen durchforsten
                if (typ == typeof(Notizen)) {
                    this.abgleichNotizen(typ, typKlassenListe, lstDatenImport, stamm);
                    continue;
                }

                //Nephropathie vor Abgleich prüfen
                if (typ == typeof(Nephropathie)) {
                    // Nephropathy records get their screening value set before each comparison.
                    // The comparison then sees the derived value.
                    this.abgleichNephropathie(typ, typKlassenListe, lstDatenImport, stamm);
                    continue;
                }

                //Stationäre Tage gesondert abgleichen, da sie keine Untersuchungsdatensätze sind
                if (typ == typeof(StationaereTage)) {
                    // Inpatient days are grouped per date. They are not examination records, so
                    // they do not go through the generic comparison.
                    abgleichStationaereTage(lstDatenImport, stamm);
                    continue;
                }

                //Alle anderen Datensätze
                this.abgleichUntersuchungsdaten(typ, typKlassenListe, lstDatenImport, stamm);
            }
        }

        /// <summary>
        /// Runs before any patient is read. Each step rewrites the IDs of one reference table
        /// inside the import file. The logged heading is written even when all three lists are
        /// empty.
        /// </summary>
        private void importDatenkorrekturenPre() {
            this._protokoll.fuegeTextHinzu(SprachDateien.ladeZeichenKetten("wbDatenanpassungenSonstige"));
            this.importDatenkorrekturenPreBetreuendeAerzte();
            this.importDatenkorrekturenPreHausaerzte();
            this.importDatenkorrekturenPreKostentraeger();
        }

        private void importDatenkorrekturenPreBetreuendeAerzte() {
            BetreuenderArztListe lstBetreuendeAerzte = BetreuenderArzt.ladeBetreuendeAerzte(this._pfadMitDaten);
            if (lstBetreuendeAerzte.Count == 0) {
                return;
            }
            this._protokoll.fuegeTextHinzu(SprachDateien.ladeZeichenKetten("wbArztBetreuenderPluralAnpassung"));
            BetreuenderArztListe listeAerzteDatenbank = BetreuenderArzt.ladeBetreuendeAerzte();
            // Each imported treating doctor gets either the ID of the matching local doctor or a
            // newly reserved ID. The import file is then rewritten to that ID.
            foreach (BetreuenderArzt arzt in lstBetreuendeAerzte) {
                BetreuenderArzt gefundenerArzt = listeAerzteDatenbank.betreuenderArztVorhanden(arzt);
                if (gefundenerArzt == null) {
                    this.importAnpassungBetreuendeAerzte(arzt.idBetreuenderArzt,
                                                         BetreuenderArzt.holeNeueIDBetreuenderArzt(), true);
                } else {
                    this.importAnpassungBetreuendeAerzte(arzt.idBetreuenderArzt,
                                                         gefundenerArzt.idBetreuenderArzt, true);
                }
            }
        }

        private void importDatenkorrekturenPreHausaerzte() {
            EmpfaengerArztListe lstEmpfaengerarzte = EmpfaengerArztListe.ladeListeArztbriefempfaengerAbgleich(this._pfadMitDaten);
            if (lstEmpfaengerarzte.Count == 0) {
                return;
            }
            this._protokoll.fuegeTextHinzu(SprachDateien.ladeZeichenKetten("wbArztbriefempfaengerAnpassen"));
            EmpfaengerArztListe listeAerzteDatenbank =
                EmpfaengerArztListe.ladeListeArztbriefempfaengerAbgleich(string.Empty);
            lstEmpfaengerarzte.ForEach(x => {
                EmpfaengerArzt arzt = listeAerzteDatenbank.arztVorhanden(x);
                if (arzt != null) {
                    this.importAnpassungAerzte(x.arztID, arzt.arztID, true);
                } else {
                    // If no local recipient matches, a new ID is reserved from the server's
                    // counter for that table. Import rows can then be renumbered without colliding
                    // with existing local IDs.
                    int neueID = ServerStatisch.funktionenClient.holeNeueID(
                        SprachDateien.ladeZeichenKetten("tblArztbriefempfaenger"), "maxarzt", "a_id");
                    this.importAnpassungAerzte(x.arztID, neueID, true);
                }
            });
        }

        private void importDatenkorrekturenPreKostentraeger() {
            KostentraegerListe lstKostentraeger = Kostentraeger.ladeListeKostentraeger(this._pfadMitDaten);
            if (lstKostentraeger.Count == 0) {
                return;
            }

            this._protokoll.fuegeTextHinzu(SprachDateien.ladeZeichenKetten("wbKostentraegerAnpassen"));
            KostentraegerListe listeKostentraegerDatenbank = Kostentraeger.ladeListeKostentraeger();
            lstKostentraeger.ForEach(x => {
                Kostentraeger kostentraeger = listeKostentraegerDatenbank.kostentraegerVorhanden(x);
                if (kostentraeger != null) {
                    this.importAnpassungKostentraeger(x.kostentraegerId, kostentraeger.kostentraegerId, true);
                } else {
                    // Same scheme as for doctor recipients: reuse the ID of a matching local
                    // payer, otherwise reserve a new ID from the server counter.
                    int neueID = ServerStatisch.funktionenClient.holeNeueID(
                        SprachDateien.ladeZeichenKetten("tblKostentraeger"), "maxkost", "k_id");
                    this.importAnpassungKostentraeger(x.kostentraegerId, neueID, true);
                }
            });
        }

        /// <summary>
        /// Erste Version des Import-Protokolls:
        /// Schreibt in einer Liste die Zeilen welche später zu einem Protokolldokument
        /// zusammengeführt werden.
        /// </summary>
        private void starteProtokoll() {
            // The log is started fresh for each import. It begins with a separator, a heading, the
            // client version, and the date and time.
            this._protokoll = new Protokoll(true);
            this._protokoll.FuegeTrennerHinzu();
            this.SchreibeUeberschriftProtokoll();
            this._protokoll.fuegeTextHinzu(ZeichenkettenErsetzung.verbindeZeichenketten(" ",
                                                                                        new string[] {
                                                                                            SprachDateien
                                                                                               .ladeZeichenKetten(
                                                                                                    "wbVersionClient"),
                                                                                            ((SystemInformationen)Application.Current
                                                                                                    .Properties[
                                                                                                         AuflistungenAllgemein
                                                                                                            .eigenschaftenApplication.programmInformationen]).clientVersion
                                                                                        }));
            this._protokoll.fuegeTextHinzu(ZeichenkettenErsetzung.verbindeZeichenketten(" ", new string[] {
                SprachDateien.ladeZeichenKetten("wbDatum"), DateTime.Today.ToShortDateString(),
                SprachDateien.ladeZeichenKetten("wbUhrzeit"), DateTime.Now.ToLongTimeString()
            }));
            this._protokoll.FuegeTrennerHinzu();
        }

        /// <summary>
        /// Zusammenfassung der Zuordnung der einzelnen Patienten durchlaufen
        /// </summary>
        /// <param name="listePatienten"></param>
        private void SchreibeProtokollZuordnungPatienten(StammListe listePatienten) {
            this._protokoll.FuegeTrennerHinzu();
            this._protokoll.fuegeTextHinzu(SprachDateien.ladeZeichenKetten("wbDatenUebernahme"));
            this._protokoll.fuegeTextHinzu(SprachDateien.ladeZeichenKetten("wbImportEinordnungDatenbank"));

            foreach (Stamm objStamm in listePatienten) {
                this._protokoll.fuegeTextHinzu(ZeichenkettenErsetzung.verbindeZeichenketten(" ", new string[] {
                    SprachDateien.ladeZeichenKetten("wbPatient"), objStamm.bezeichnungNameGeburtsdatum
                }));
                string protokollString = "...";

                //noch keine Zuordnung vorhanden, da nur Stammdatenabgleich
                if (objStamm.neuePatientennummer == 0) {
                    protokollString += SprachDateien.ladeZeichenKetten("wbNeuInDatenbank");
                } else if (objStamm.neuePatientennummer >= 0) {
                    switch (objStamm.artZugeordnet) {
                        case AuflistungenPatiententransfer.artZuordnungTransfer.manuell:
                            protokollString +=
                                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                                    "wbMeldungPatientManuellZugeordnet", new object[] { objStamm.neuePatientennummer });

                            break;
                        case AuflistungenPatiententransfer.artZuordnungTransfer.datenbank:
                            protokollString +=
                                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                                    "wbMeldungPatientInDatenbankGefunden",
                                    new object[] { objStamm.neuePatientennummer });

                            break;
                    }
                }

                this._protokoll.fuegeTextHinzu(protokollString);
            }
        }

        /// <summary>
        /// Verlauf des Patienten einlesen
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="uebergabeListeDatenImport"></param>
        private void abgleichVerlauf(Stamm stamm, object[] uebergabeListeDatenImport) {
            // A value of 0 or less leaves no import number to load records by, so the patient's
            // visits are skipped. After the swap above, a newly created patient still has a
            // positive import number here.
            if (stamm.neuePatientennummer <= 0) {
                return;
            }

            Type typ = typeof(Verlauf);
            Type typKlassenListe = this.ErmittleTypKlassenliste(typ);
            foreach (Verlauf verlaufImport in this.LadeListeDatensaetze(typKlassenListe, typ, uebergabeListeDatenImport)) {
                // terminLaden gives a new, empty visit when none is stored on that date, so imported
                // visits without a local counterpart are merged with it and saved as well. Only a
                // failed read, which has already been reported, gives no visit; that visit is skipped.
                if (this.LadeDatensatzDatenbank(typKlassenListe, typ, stamm,
                                                verlaufImport.untersuchungsdatum) is not Verlauf verlaufDatenbank) {
                    continue;
                }

                // The imported examination type is kept in artOriginal before any merging can
                // change art.
                verlaufImport.artOriginal = verlaufImport.art;
                this.gleicheInsulintherapienAb(stamm, verlaufImport, verlaufDatenbank);

                //Allgemeine Listen abgleichen
                this.listenAbgleich(stamm, verlaufImport, verlaufDatenbank);
                //Blutdrucktageswerte abgleichen
                var bdImport = BlutdruckSelbstmessung.ladeDatensatzPfad(stamm,
                                                                        verlaufImport.untersuchungsdatum,
                                                                        verlaufImport.signatur, this._pfadMitDaten);
                // Blood pressure day values are loaded once from the import file and once from the
                // local database, using the signature of each side's own visit.
                var bdDatenbank = BlutdruckSelbstmessung.ladeDatensatzPfad(stamm,
                                                                           verlaufImport.untersuchungsdatum,
                                                                           verlaufDatenbank.signatur, string.Empty);
                this.listenAbgleich(stamm, bdImport, bdDatenbank);
                // datumOriginal defaults to the examination date when the import carries none. A
                // record saved here therefore always has a set original date.
                if (verlaufImport.datumOriginal == DateTime.MinValue) {
                    verlaufImport.datumOriginal = verlaufImport.untersuchungsdatum;
                }
                verlaufImport.patnummer = stamm.patnummer;
                bdImport.patnummer = stamm.patnummer;
                // The visit is saved together with its blood pressure values. Both were given the
                // local patient number just above.
                Verlauf.speichereVerlauf(verlaufImport, bdImport);

                //abschließend noch prüfen ob bislang unbekannte Diagnosen importiert werden müssen
                this.abgleichDiagnosen(stamm, verlaufImport.untersuchungsdatum);
            }
        }

        /// <summary>
        /// Prüft, ob noch unbekannte Diagnosen importiert werden müssen
        /// </summary>
        /// <param name="stamm">Stammdaten der aktuellen Patienten</param>
        /// <param name="datumDiagnose">Datum für dem die Diagnose gelten soll</param>
        private void abgleichDiagnosen(Stamm stamm, DateTime datumDiagnose) {
            DictionaryDiagnosen unbekannteDiagnosen = Diagnose.ladeDiagnosenImportdaten(stamm, datumDiagnose, this._pfadMitDaten);

            DictionaryDiagnosen diagnosenDatenbank = Diagnose.ladeDiagnosen(stamm, datumDiagnose, string.Empty);

            //über die Kopie der Liste laufen
            foreach (Diagnose diagImport in unbekannteDiagnosen.Values.ToList()) {
                // The database lookup uses the trimmed ICD code. Diagnoses without a local
                // counterpart are saved unchanged, but with the local patient number.
                diagnosenDatenbank.TryGetValue(diagImport.icdCode.Trim(), out Diagnose diagDatenbank);
                diagImport.patnummer = stamm.patnummer;
                if (diagDatenbank != null) {
                    this.FuehreDatenangleichMerkmalPatientDurch(diagImport, diagDatenbank, stamm,
                                                                datumDiagnose, diagImport.icdCode);
                    unbekannteDiagnosen[diagImport.icdCode] = diagImport;
                }
            }

            // All diagnoses from the import, both merged and new, are saved in one call.
            Diagnose.speichereDatensatz(unbekannteDiagnosen);
        }

        /// <summary>
        /// DM Schulung durchforsten
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="typKlassenListe"></param>
        /// <param name="listeDatensaetze"></param>
        /// <param name="stamm"></param>
        private void abgleichSchulung(Type typ, Type typKlassenListe, List<BasisUntersuchungsdatenPatient> listeDatensaetze,
                                      Stamm stamm) {
            // Same guard as for visits: no import number means there are no training records to
            // load.
            if (stamm.neuePatientennummer <= 0) {
                return;
            }

            foreach (BasisUntersuchungsdatenPatient datenImport in listeDatensaetze) {
                this.gleicheSchulungsdatensaetzeAb(stamm, datenImport,
                                                   this.LadeDatensatzDatenbank(typKlassenListe, typ, stamm,
                                                    datenImport.untersuchungsdatum));
            }
        }

        /// <summary>
        /// DM-Schulung abgleichen
        /// </summary>
        /// <param name="stamm">Stammdaten</param>
        /// <param name="datenImport">Import Daten der DM-Schulung</param>
        /// <param name="datenDatenbank">Daten der DM-Schulung aus der Datenbank</param>
        private void gleicheSchulungsdatensaetzeAb(Stamm stamm, BasisUntersuchungsdatenPatient datenImport,
                                                   BasisUntersuchungsdatenPatient datenDatenbank) {
            //DM-Schulung allgemeine Daten abgleichen
            var sImport = (Schulung)datenImport;
            var sDatenbank = (Schulung)datenDatenbank;
            this.listenAbgleich(stamm, sImport, sDatenbank);
            //Bei der DM-Schulung sind manuelle nutzereingaben möglich. Diese werden hier abgeglichen
            BlutzuckerMessgeraet bzImport = BlutzuckerMessgeraet.ladeDatensatzPfad(stamm,
                                                                                   sImport.untersuchungsdatum,
                                                                                   sImport.signatur, this._pfadMitDaten);
            // Glucose meter entries can be edited by hand in the training. Both sides are
            // therefore loaded using their own dates and signatures, and compared as well.
            BlutzuckerMessgeraet bzDatenbank = BlutzuckerMessgeraet.ladeDatensatzPfad(stamm,
                                                                                      sDatenbank.untersuchungsdatum,
                                                                                      sDatenbank.signatur,
                                                                                      string.Empty);
            this.listenAbgleich(stamm, bzImport, bzDatenbank);
            if (sImport.datumOriginal == DateTime.MinValue) {
                sImport.datumOriginal = sImport.untersuchungsdatum;
            }
            sImport.patnummer = stamm.patnummer;
            // The training is saved together with its meter data, whether or not a database record
            // existed.
            Schulung.speichereSchulung(sImport, bzImport);
        }

        /// <summary>
        /// Notizen durchforsten
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="typKlassenListe"></param>
        /// <param name="listeDatensaetze"></param>
        /// <param name="stamm"></param>
        private void abgleichNotizen(Type typ, Type typKlassenListe,
                                     List<BasisUntersuchungsdatenPatient> listeDatensaetze, Stamm stamm) {
            // Same guard as for visits.
            if (stamm.neuePatientennummer <= 0) {
                return;
            }

            foreach (BasisUntersuchungsdatenPatient datenImport in listeDatensaetze) {
                this.gleicheNotizenDatensaetzeAb(stamm, datenImport,
                                                 this.LadeDatensatzDatenbank(typKlassenListe, typ, stamm,
                                                  datenImport.untersuchungsdatum));
            }
        }

        private void abgleichNephropathie(Type typ, Type typKlassenListe,
                                     List<BasisUntersuchungsdatenPatient> listeDatensaetze, Stamm stamm)
        {
            if (stamm.neuePatientennummer <= 0)
            {
                return;
            }

            foreach (BasisUntersuchungsdatenPatient datenImport in listeDatensaetze)
            {
                if (datenImport is Nephropathie imp){
                    imp.SetzeScreeningWert();
                }
                this.abgleichUntersuchungsdatensaetze(typ, typKlassenListe, datenImport, stamm);
                this.speichereUntersuchungsdatensaetze(typ, typKlassenListe, datenImport, stamm);
            }
        }
        /// <summary>
        /// Notizen abgleichen
        /// </summary>
        /// <param name="stamm">Stammdaten</param>
        /// <param name="datenImport">Import daten der Notizen</param>
        /// <param name="datenDatenbank">Daten der Notizen aus der Datenbank</param>
        private void gleicheNotizenDatensaetzeAb(Stamm stamm, BasisUntersuchungsdatenPatient datenImport,
                                                 BasisUntersuchungsdatenPatient datenDatenbank) {
            //Allgemeine Werte der Notizen
            var nNeu = (Notizen)datenImport;
            var nVorhandene = (Notizen)datenDatenbank;
            this.listenAbgleich(stamm, nNeu, nVorhandene);
            //Daten zu Telefonkontakten
            Telemedizinkontakt tmNeu = Telemedizinkontakt.ladeDatensatzPfad(stamm, nNeu.untersuchungsdatum,
                                                                            nNeu.signatur, this._pfadMitDaten);
            // Telemedicine contacts are loaded per note, using each side's own date and signature,
            // and merged before saving.
            Telemedizinkontakt tmVorhandene = Telemedizinkontakt.ladeDatensatzPfad(stamm, nVorhandene.untersuchungsdatum
                                                                                  , nVorhandene.signatur,
                                                                                   string.Empty);
            this.listenAbgleich(stamm, tmNeu, tmVorhandene);
            if (nNeu.datumOriginal == DateTime.MinValue) {
                nNeu.datumOriginal = nNeu.untersuchungsdatum;
            }
            nNeu.patnummer = stamm.patnummer;
            Notizen.speichereNotizen(nNeu, tmNeu);
        }

        /// <summary>
        /// Tabelle der stationären Tage abgleichen
        /// </summary>
        /// <param name="listeDatensaetze"></param>
        /// <param name="stamm"></param>
        private void abgleichStationaereTage(List<BasisUntersuchungsdatenPatient> listeDatensaetze, Stamm stamm) {
            //Datum gleich untersuchungsdatum -> wie Datum im Untersuchungsdatensatz
            foreach (var stationaereTage in listeDatensaetze.GroupBy(x => x.untersuchungsdatum).ToList()) {
                List<BasisUntersuchungsdatenPatient> lstStatTagImport = stationaereTage.ToList();
                var tmpListeImport = new StationaereTageListe();

                //prüfen, ob die Tage für das Datum in der Datenbank vorhanden sind
                StationaereTageListe listeTageInDatenbank = StationaereTage.ladeStationaereTage(stamm, stationaereTage.Key,
                                                                                                Signatur.LeererWert);

                lstStatTagImport.ForEach(x => {
                    var statTagImport = x as StationaereTage;
                    // Days are matched on the day number within the inpatient stay. An imported
                    // day without a local counterpart is taken over unchanged.
                    StationaereTage statTageDatenbank = listeTageInDatenbank.Where(y =>
                                                            y.stationaererBehandlungstag ==
                                                            statTagImport.stationaererBehandlungstag).FirstOrDefault();
                    if (statTageDatenbank != null) {
                        this.listenAbgleich(stamm, statTagImport, statTageDatenbank,
                                            this.ErstelleDatenabgleichDatumZusatz("wbTag",
                                                                                  statTagImport.
                                                                                      stationaererBehandlungstag));
                    }
                    statTagImport.patnummer = stamm.patnummer;
                    tmpListeImport.Add(statTagImport);
                });

                //Speichern angepasste Tabelle
                //Leeren Verlaufsbogen für das Speichern der Tage vorbereiten (für das Speichern irrelevant)
                var verlaufZumSpeichern = new Verlauf(stamm.patnummer, stationaereTage.Key,
                                                      AuflistungenVerlauf.artUntersuchung.stationaer,
                                                      lstStatTagImport[0].signatur);

                verlaufZumSpeichern.lstStationaereTage = tmpListeImport;
                // The list is marked as loaded, so the save writes this list and does not reload
                // it.
                verlaufZumSpeichern.lstStationaereTage.datenGeladen = true;
                StationaereTage.speichereStationaereDaten(verlaufZumSpeichern);
            }
        }

        /// <summary>
        /// Abgleich der Fotodokumentation
        /// </summary>
        /// <param name="stamm">Stammdaten des aktuellen Patienten</param>
        protected void gleicheFotodokumentationAb(Stamm stamm) {
            //Alle Daten laden, egal ob importiert oder nicht
            FotodokumentationListe lstDokuDatenbank = Fotodokumentation.LadeListe(stamm.patnummer);
            //Vorhandene Fotodokumentation mit transferiertem Untersuchungsdatum, Dokumentationstyp der entsprechenden Sitzung abgleichen.
            //Mit 1:1 Vergleich und Datenanpassung durchführen oder die importierte Patientennummer des Fotos übernehmen
            FotodokumentationListe lstDokuImport = Fotodokumentation.LadeListe(stamm.neuePatientennummer, this._pfadMitDaten);
            StringBuilder protokollString = lstDokuDatenbank.LadeFotos();
            if (protokollString != null && protokollString.Length > 0) {
                this._protokoll.fuegeTextHinzu(protokollString.ToString());
            }
            //nach Datum sortieren
            foreach (var vorhandeneDokus in
                     lstDokuImport.GroupBy(x => x.untersuchungsdatum).ToList()) {
                foreach (var vorhanden in vorhandeneDokus.ToList()) {
                    vorhanden.patnummer = stamm.patnummer;
                    // Every imported photo first gets a new ID and has its image fetched. If a
                    // local photo with the same date and type is found below, that photo's ID
                    // replaces the new one, so the existing photo is overwritten and no duplicate
                    // is added.
                    vorhanden.IDFoto = Fotodokumentation.HoleNeueFotoID();
                    string protokollText = vorhanden.SetzeFotoVonServer(this._pfadMitDaten);
                    if (!string.IsNullOrEmpty(protokollText)) {
                        this._protokoll.fuegeTextHinzu(protokollText);
                    }

                    FotodokumentationListe filtDokument = lstDokuDatenbank.FiltereUntersuchungsdatum(vorhandeneDokus.Key);
                    //diese Fotodoku auf schon vorhandene Dokus prüfen
                    Fotodokumentation dbVorhanden = null;
                    if (filtDokument != null) {
                        dbVorhanden = filtDokument.Where(Fotodokumentation.VergleicheFotodokumentation(vorhanden)).
                                                   FirstOrDefault();
                    }

                    if (dbVorhanden != null) {
                        //Vorhanden in der Datenbank -> differenzierte Behandlung
                        this.listenAbgleich(stamm, vorhanden, dbVorhanden);
                        vorhanden.IDFoto = dbVorhanden.IDFoto;
                        // datumOriginal is set only for photos merged with an existing one. New
                        // photos keep the value from the import.
                        vorhanden.datumOriginal = vorhanden.untersuchungsdatum;
                    }
                    vorhanden.SpeichereFotodokumentationImport(this._pfadMitDaten);
                }
            }
        }

        /// <summary>
        /// Abgleich der CGM-Daten
        /// </summary>
        /// <param name="stamm">Stammdaten des aktuellen Patienten</param>
        /// <param name="patientennummerImport"></param>
        protected void gleicheSensordatenAb(Stamm stamm, int patientennummerImport) {
            //es werden die Profile abgeglichen, das CGM-Gerät wird per Nutzereingabe
            //dem Profil zugeordnet. Da aber das CGM auch alleine funktioniert, kann es
            //in den DPVdaten existieren, ohne dass ein Profil vorhanden ist
            //deswegen "referenziert" das Profil das CGM und nicht umgekehrt!
            CGMSProfileListe lstProfileImport =
                CGMSProfil.ladeListe(patientennummerImport, this._pfadMitDaten);
            CGMSProfileListe lstProfileDatenbank = CGMSProfil.ladeListe(stamm.patnummer);
            foreach (CGMSProfil objProfil in lstProfileImport) {
                //Profil vorhanden -> Modus bestimmen
                if (lstProfileDatenbank.Any(CGMSProfil.vergleichCGMSProfil(objProfil))) {
                    CGMSProfil gefundenesProfil =
                        lstProfileDatenbank.Where(CGMSProfil.vergleichCGMSProfil(objProfil)).First();
                    //bei identischem Profil kein Datenabgleich, sondern einfach übernehmen
                    if (!objProfil.Equals(gefundenesProfil)) {
                        var da = new Datenabgleich(SprachDateien.ladeZeichenKetten("wbCGMSProfil"),
                                                   gefundenesProfil.zeitraumMitMessungen,
                                                   objProfil.zeitraumMitMessungen,
                                                   AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer
                                                      .manuellDatensatz);
                        if (this.RufeDatenabgleichDatensatzAuf(da, objProfil.GetType(), stamm,
                                                               objProfil.datumUntersuchungEingelesen) ==
                            AuflistungenPatiententransfer.artAbgleichWert.import) {
                            // Taking the profile over moves it from the import number to the local
                            // patient number.
                            objProfil.uebernehmeProfilAusImport(this._pfadMitDaten, stamm.neuePatientennummer,
                                                                stamm.patnummer);
                        }
                    }
                } else {
                    //wenn Profil nicht vorhanden, dann einfach übernehmen
                    objProfil.uebernehmeProfilAusImport(this._pfadMitDaten, stamm.neuePatientennummer, stamm.patnummer);
                }
            }
        }

        /// <summary>
        /// Gesamte Unterhierarchie der Untersuchungsdaten abgleichen
        /// </summary>
        /// <param name="t">Klasse des zu durchsuchenden Typs</param>
        /// <param name="typKlassenListe">Klasse der zu durchsuchenden Liste</param>
        /// <param name="listeDatensaetze">Liste der gefunden Datensätze des Typs im Importfile</param>
        /// <param name="stamm">Stammdaten des aktuellen Patienten</param>
        private void abgleichUntersuchungsdaten(Type t, Type typKlassenListe,
                                                List<BasisUntersuchungsdatenPatient> listeDatensaetze, Stamm stamm) {
            // Every record is compared and then saved, one at a time. A record that has no local
            // counterpart is still saved.
            foreach (BasisUntersuchungsdatenPatient objImport in listeDatensaetze) {
                this.abgleichUntersuchungsdatensaetze(t, typKlassenListe, objImport, stamm);
                this.speichereUntersuchungsdatensaetze(t, typKlassenListe, objImport, stamm);
            }
        }

        private void gleicheInsulintherapienAb(Stamm stamm, Verlauf verlaufImport, Verlauf verlaufDatenbank) {
            var parVlDatenbank = new KeyValuePair<Verlauf, string>(verlaufDatenbank, string.Empty);
            var parVlImport = new KeyValuePair<Verlauf, string>(verlaufImport, this._pfadMitDaten);
            //CT - Aktuelle Therapie
            try {
                //insulinStandard ist immer vorhanden, weil CT im Konstruktor erstellt wurde
                CT ctJetzt = CT.ladeCTTherapie(stamm.patnummer, verlaufDatenbank.untersuchungsdatum, string.Empty);
                verlaufDatenbank.insulinStandard = ctJetzt;
                //falsche Patientennummer korrigieren
                CT ctAlt = CT.ladeCTTherapie(stamm.neuePatientennummer, verlaufImport.untersuchungsdatum,
                                             this._pfadMitDaten);
                ctAlt.patnummer = stamm.patnummer;
                verlaufImport.insulinStandard = ctAlt;
                this.gleicheInsulintherapieArtAb(stamm, parVlImport, parVlDatenbank, true);
                this.gleicheBasalrateAb(stamm, verlaufImport, verlaufDatenbank);
            }
            catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
                BenachrichtigungFehler.meldung(ex);
            }
        }

        /// <summary>
        /// Basalraten abgleichen
        /// </summary>
        /// <param name="stamm">Stammdaten des Patienten</param>
        /// <param name="verlaufImport">Vorherige Therapie (bei Therapieart CT)</param>
        /// <param name="verlaufDatenbank">Vorherige Therapie (bei Therapieart CSII)</param>
        private void gleicheBasalrateAb(Stamm stamm, Verlauf verlaufImport, Verlauf verlaufDatenbank) {
            // Basal rates are merged only for a DPV import.
            if (!this.IstImportDPV) {
                return;
            }

            Basalrate brImport = Basalrate.ladeDatensatz(stamm, verlaufImport.untersuchungsdatum,
                                                         verlaufImport.signatur, this._pfadMitDaten,
                                                         stamm.neuePatientennummer);
            Basalrate brDatenbank = Basalrate.ladeDatensatz(stamm, verlaufImport.untersuchungsdatum,
                                                            verlaufDatenbank.signatur);
            //Wenn therapierelevant -> abgleich Pumpenprofil
            if (verlaufImport.artInsulintherapieBisher == AuflistungenInsulinTherapie.artInsulinTherapie.pumpe &&
                verlaufDatenbank.artInsulintherapieBisher == AuflistungenInsulinTherapie.artInsulinTherapie.pumpe) {
                this.listenAbgleich(stamm, brImport.basalrateBisher, brDatenbank.basalrateBisher);
            }
            if (verlaufImport.artInsulintherapieEmpfohlen == AuflistungenInsulinTherapie.artInsulinTherapie.pumpe &&
                verlaufDatenbank.artInsulintherapieEmpfohlen == AuflistungenInsulinTherapie.artInsulinTherapie.pumpe) {
                this.listenAbgleich(stamm, brImport.basalrateEmpfohlen, brDatenbank.basalrateEmpfohlen);
            }
            // All three records are given the local patient number before saving. They were loaded
            // under the import number.
            brImport.basalrateBisher.patnummer = stamm.patnummer;
            brImport.basalrateEmpfohlen.patnummer = stamm.patnummer;
            brImport.patnummer = stamm.patnummer;
            Basalrate.speichereDatensatz(brImport);
        }

        /// <summary>
        /// Gleiche alle Verwandte in Import Datenbank an Datenbank an
        /// </summary>
        /// <param name="lstStammdaten"></param>
        protected void GleicheVerwandteAllerPatientenAb(StammListe lstStammdaten) {
            foreach (Stamm stamm in lstStammdaten) {
                this.abgleichVerwandte(stamm);
            }
        }

        /// <summary>
        /// Daten Verwandte abgleichen
        /// </summary>
        /// <param name="stamm"></param>
        private void abgleichVerwandte(Stamm stamm) {
            // Relatives are loaded by the local patient number from both sources. This depends on
            // the import file having been rewritten to local numbers earlier.
            VerwandtePatientListe lstVerwandteImport =
                VerwandtePatient.ladeZugehoerigeVerwandten(stamm.patnummer, this._pfadMitDaten);
            VerwandtePatientListe lstVerwandteDatenbank = VerwandtePatient.ladeZugehoerigeVerwandten(stamm.patnummer);

            //zuerst externe Verwandte aussuchen
            this.abgleichVerwandteExtern(stamm,
                                         lstVerwandteImport.filtereListeVerwandte(
                                              VerwandtePatientListe.ladeArtVerwandten(false)),
                                         lstVerwandteDatenbank.filtereListeVerwandte(
                                              VerwandtePatientListe.ladeArtVerwandten(false)));
            this.abgleichVerwandteIntern(stamm,
                                         lstVerwandteImport.filtereListeVerwandte(
                                              VerwandtePatientListe.ladeArtVerwandten(true)),
                                         lstVerwandteDatenbank.filtereListeVerwandte(
                                              VerwandtePatientListe.ladeArtVerwandten(true)));
        }

        /// <summary>
        /// Externe Verwandte der Liste abgleichen
        /// Verwandte sind Externe, diese müssen zuerst gefunden werden, dann die Verlaufswerte abgeglichen werden
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="listeVerwandteExternImport"></param>
        /// <param name="listeVerwandteExternDatenbank"></param>
        private void abgleichVerwandteExtern(Stamm stamm, VerwandtePatientListe listeVerwandteExternImport,
                                             VerwandtePatientListe listeVerwandteExternDatenbank) {
            foreach (VerwandtePatient verwandtPatientImport in listeVerwandteExternImport) {
                //Verwandten Verlauf in der Datenbank suchen/ID /Nummer übernehmen
                VerwandtePatient verwandtPatientDatenbank =
                    listeVerwandteExternDatenbank.verwandterVorhandenExtern(verwandtPatientImport);
                //bei Verwandte Intern passiert noch nichts, das macht das Protokoll
                if (verwandtPatientDatenbank != null) {
                    this.abgleichStammdatenVerwandteExtern(stamm, verwandtPatientImport, verwandtPatientDatenbank);
                    this.abgleichVerlaufsdatenVerwandteExtern(stamm, verwandtPatientImport, verwandtPatientDatenbank);
                } else {
                    VerwandtePatient.uebernehmeVerwandteAusImport(stamm.patnummer, this._pfadMitDaten,verwandtPatientImport.verwandtenNummer);
                }
            }
        }

        /// <summary>
        /// Für externe Verwandte die Stammdaten abgleichen
        /// </summary>
        /// <param name="stamm">Stammdaten des Patienten</param>
        /// <param name="verwandtPatientImport">Import Verwandter</param>
        /// <param name="verwandtPatientDatenbank">Verwandter in der Datenbank</param>
        private void abgleichStammdatenVerwandteExtern(Stamm stamm, VerwandtePatient verwandtPatientImport,
                                                       VerwandtePatient verwandtPatientDatenbank) {
            VerwandteStamm verwandterStammImport = VerwandteStamm.ladeVerwandten(verwandtPatientImport.verwandtenNummer, this._pfadMitDaten);
            VerwandteStamm verwandterStammDatenbank = VerwandteStamm.ladeVerwandten(verwandtPatientDatenbank.verwandtenNummer);

            this.FuehreDatenangleichVerwandteDurch(verwandterStammImport, verwandterStammDatenbank, stamm,
                                                   verwandtPatientImport);
            // The imported master data takes the local relative's number, so the save updates the
            // existing record and does not create a second one.
            verwandterStammImport.verwandtenNummer = verwandterStammDatenbank.verwandtenNummer;
            VerwandteStamm.speichereVerwandten(verwandterStammImport);
        }

        /// <summary>
        /// Externe Verwandte
        /// Verlaufsdaten innerhalb der Stammdaten der Verwandten abgleichen
        /// </summary>
        /// <param name="stamm">Stammdaten des Patienten</param>
        /// <param name="verwandtPatientImport">Importierter Verwandter</param>
        /// <param name="verwandtPatientDatenbank">Verwandter in der Datenbank</param>
        private void abgleichVerlaufsdatenVerwandteExtern(Stamm stamm, VerwandtePatient verwandtPatientImport,
                                                          VerwandtePatient verwandtPatientDatenbank) {
            //Verlaufsdaten laden für die Datenbank schon hier, weil die Verwandten nicht einzeln per
            //foreach sondern als Gesamtliste bearbeitet werden
            VerwandterVerlaufListe lstAllTermineImport =
                VerwandteVerlauf.ladeAlleTermine(verwandtPatientImport.verwandtenNummer, this._pfadMitDaten, "datenzugriff");
            VerwandterVerlaufListe lstAllTermineDatenbank =
                VerwandteVerlauf.ladeAlleTermine(verwandtPatientDatenbank.verwandtenNummer);
            //Verlaufstermine durchgehen
            foreach (VerwandteVerlauf verlaufVerwandtImport in lstAllTermineImport) {
                // Visits of relatives without a date cannot be matched by date, so they are
                // skipped.
                if (verlaufVerwandtImport.untersuchungsdatum.Equals(DateTime.MinValue)) {
                    continue;
                }

                // The visit is re-keyed to the local relative before the lookup and the save. A
                // visit with no local entry for that date is saved as new.
                verlaufVerwandtImport.verwandtenNummer = verwandtPatientDatenbank.verwandtenNummer;
                VerwandteVerlauf verlaufVerwandtDatenbank = lstAllTermineDatenbank.Where(x => x.untersuchungsdatum ==
                                                                              verlaufVerwandtImport.untersuchungsdatum)
                                                                                  .FirstOrDefault();
                if (verlaufVerwandtDatenbank == null) {
                    VerwandteVerlauf.speichereVerlauf(verlaufVerwandtImport);
                    continue;
                }

                this.FuehreDatenangleichVerwandteDurch(verlaufVerwandtImport, verlaufVerwandtDatenbank, stamm,
                                                       verwandtPatientImport,
                                                       verlaufVerwandtImport.untersuchungsdatum);
                VerwandteVerlauf.speichereVerlauf(verlaufVerwandtImport);
            }
        }

        /// <summary>
        /// Für interne Verwandte
        /// </summary>
        /// <param name="stamm">Stammdaten des Patienten</param>
        /// <param name="listeVerwandteInternImport">Liste mit dem Import Verwandte</param>
        /// <param name="listeVerwandteInternDatenbank">Liste mit den Datenbankeinträgen Verwandte</param>
        private void abgleichVerwandteIntern(Stamm stamm, VerwandtePatientListe listeVerwandteInternImport,
                                             VerwandtePatientListe listeVerwandteInternDatenbank) {
            var neueVerwandteInternTmp = new VerwandtePatientListe();
            foreach (VerwandtePatient verwandtPatientImport in listeVerwandteInternImport) {
                //Verwandte Gegenrichtung in der Datenbank suchen/Patientenummer innerhalb der Gegenrichtung übernehmen
                //Prüfen ob Vorhanden sind ist ein muss wegen den ganzen manuelle Änderungen im DM-Programm!
                if (verwandtPatientImport.istVerwandtschaftsVerhaeltnisGegenrichtung(stamm.patnummer)) {
                    continue;
                }

                VerwandtePatient verwandtenPatientDatenbank =
                    listeVerwandteInternDatenbank.verwandterVorhandenIntern(verwandtPatientImport);
                // Both branches add the relative to the save list. The only difference is that an
                // existing relative is merged with the local record first.
                if (verwandtenPatientDatenbank == null) {
                    //Wenn es den Verwandten noch nicht gibt -> nach dem abgleich einfügen
                    neueVerwandteInternTmp.Add(verwandtPatientImport);
                } else {
                    this.FuehreDatenangleichVerwandteDurch(verwandtPatientImport, verwandtenPatientDatenbank, stamm,
                                                           verwandtPatientImport);
                    neueVerwandteInternTmp.Add(verwandtPatientImport);
                }
            }
            // Nothing is saved when no internal relatives remain.
            if (neueVerwandteInternTmp.Count > 0) {
                VerwandtePatient.speichereZugehoerigeDPVPatienten(neueVerwandteInternTmp);
            }
        }

        /// <summary>
        /// Gleicht zwei Objekte vom Typ VerwandtePatient a, die bei einigen Unterschieden beide wichtig sind
        /// </summary>
        /// <param name="objektImport">Objekt, dessen Daten importiert werden sollen</param>
        /// <param name="objektDatenbank">Vorhandenes Objekt in der Datenbank</param>
        /// <param name="stamm">Stammdaten des Patienten</param>
        /// <param name="verwandtePatient">Daten zur Verwandtenbeziehung, die jeweils in jedem Objekt steckt</param>
        private void FuehreDatenangleichVerwandteDurch(BasisEingabe objektImport, BasisEingabe objektDatenbank,
                                                       Stamm stamm, VerwandtePatient verwandtePatient) {
            this.FuehreDatenangleichVerwandteDurch(objektImport, objektDatenbank, stamm, verwandtePatient,
                                                   DateTime.MinValue);
        }

        private void FuehreDatenangleichVerwandteDurch(BasisEingabe objektImport, BasisEingabe objektDatenbank,
                                                       Stamm stamm, VerwandtePatient verwandtePatient, DateTime datum) {
            this.FuehreDatenangleichMerkmalPatientDurch(objektImport, objektDatenbank, stamm,
                                                        datum, verwandtePatient.bezeichnungVerwandterNameMitBeziehung);
        }

        /// <summary>
        /// Medikation präventiv
        /// </summary>
        protected void gleicheMedikationPraeventativAb(Stamm stamm) {
            MedikationPraeventiv medPraeventImport = MedikationPraeventiv.LadeDatensatzImport(stamm.neuePatientennummer, this._pfadMitDaten);
            // A patient without preventive medication in the import file is left untouched.
            if (medPraeventImport == null) {
                return;
            }

            // The local record is loaded by patnummer. A missing local record means the
            // import is saved without merging.
            var medPraeventDatenbank = MedikationPraeventiv.LadeDatensatzDatenbank(stamm.patnummer);
            if (medPraeventDatenbank != null) {
                this.FuehreDatenangleichPatientDurch(medPraeventImport, medPraeventDatenbank, stamm);
            }

            // Saved under the local patient number, whether or not a merge took place.
            medPraeventImport.patnummer = stamm.patnummer;
            MedikationPraeventiv.speichereDatensatz(medPraeventImport);
        }
    }
}
