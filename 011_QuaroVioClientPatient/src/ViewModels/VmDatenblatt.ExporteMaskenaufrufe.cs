/*
 * Opens the patient record's input masks inside a Prism region, starts letters and exports for the
 * patient, and copies validated visit and master data back. Most mask-opening methods follow the
 * same order: prepare the shared state, set popupDataContext to the view model the popup binds to,
 * then call registriereAktiviereRegion. The shared state is stamm, verlauf,
 * ausgewaehltesUntersuchungsdatum, terminBefuellteUntermasken, lstDatenVerlauf and
 * lstDatenUntermasken. Several methods reset the visit and date, and later calls depend on that.
 * The exports save the data first and close the module afterwards.
 */
using QuaroVio.Allgemein.AttributKlassen.Termin;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Konstanten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Daten.Allgemein.Auflistungen;
using QuaroVio.Daten.Auswahl.Stammdaten;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Mediator.DmpExport;
using QuaroVio.Mediator.Import;
using QuaroVio.Mediator.Laborwerte;
using QuaroVio.Client.DialogFenster.Allgemein.BasisKlassen;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using QuaroVio.Client.Allgemein.StammdatenPruefung;
using QuaroVio.Proxy.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen.EingabedatenNachlauf;
using QuaroVio.Client.Zeitstrahl;
using QuaroVio.Daten.Auflistungen;
using QuaroVio.Client.Patient.Ansichten;

namespace QuaroVio.Client.Patient.ViewModels
{

    public partial class VmDatenblatt : VmEingabeBasis
    {
        # region "Aufrufe start"

        /// <summary>
        /// Ruft das Modul zum erstellen des Anschreibens bzw. Zielvereinbarung hbac1 auf.
        /// </summary>
        private void rufePatientenanschreibenHbA1cAuf()
        {
            // The current data is saved before the letter is built, and a failed save ends the
            // call without output.
            if (!speichernDerDaten(false))
            {
                return;
            }

            // A call from the master data passes the output kind to the time line with a switch to
            // the view named anwVerlauf. Any other call prints the currently open visit directly.
            if (_artAufruf.Equals(AuflistungenEingabemasken.artAufruf.Stamm))
            {
                rufeZeitstrahlAuf(AuflistungenAusgaben.artAusgaben.patientenanschreiben, new AnsichtWechseln("anwVerlauf"));
            }
            else
            {
                // Without an open visit nothing is produced; the text key is handed to the check.
                if (!istVerlaufVorhanden("wbPatientenanschreibenGenitiv"))
                {
                    return;
                }

                // The Termin takes the date, kind and original kind of the open visit and also
                // keeps a reference to the visit itself.
                Termin termin = new Termin
                {
                    untersuchungsDatum = verlauf.untersuchungsdatum,
                    art = verlauf.art,
                    artOriginal = verlauf.artOriginal,
                    verlauf = verlauf
                };

                // Because the print list holds this single Termin, the letter covers only the open
                // visit and not the whole history.
                QuaroVio.Daten.Datenstrukturen.Patientendaten.Patient patientDatenVerlauf = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Patient
                {
                    stamm = stamm,
                    druckListe = new TerminListe
                    {
                        termin
                    }
                };

                PatientanschreibenAuswahl druckdaten = new PatientanschreibenAuswahl();

                druckdaten.patienten.Add(patientDatenVerlauf);

                ausgabenErstellen(druckdaten);
            }
        }

        /// <summary>
        /// Erstellt EMail
        /// </summary>
        private void erstelleEMail()
        {
            // Spaces around the stored address are removed before it goes to the overload that
            // takes the address; istEMailDa is the check for a non-blank address.
            erstelleEMail(stamm.email.Trim());
        }

        /// <summary>
        /// Liest die Versichertenkarte ein.
        /// </summary>
        private void leseVersichertenkarte()
        {
            // The card reader is built on the current master-data object, so whatever it reads
            // goes into stamm.
            ImportVersichertenkarte karte = new ImportVersichertenkarte
            (
                stamm
            );

            karte.leseVersichertenkarte();
        }

        /// <summary>
        /// Ruft das Modul zum erstellen des TXT-Exports für E.M.I.L auf.
        /// </summary>
        private void aufrufEmilDMPExport()
        {
            // The export date is the chosen visit date. When no date is chosen and visits exist,
            // the latest visit date is used instead. For example, with no selection and visits on
            // two dates, the later date is exported. With no selection and no visits,
            // DateTime.MinValue is passed on.
            DateTime datumExport = ausgewaehltesUntersuchungsdatum;

            if (ausgewaehltesUntersuchungsdatum == DateTime.MinValue && lstDatenVerlauf.Count > 0)
            {
                datumExport = lstDatenVerlauf.Max(x => x.untersuchungsdatum);
            }

            aufrufDMPExport<EmilDMPExport>(datumExport);
        }

        /// <summary>
        /// Ruft das Modul zum erstellen des CSV-Exports für DDOC auf.
        /// </summary>
        private void aufrufDDOCExport()
        {
            DateTime datumExport = ausgewaehltesUntersuchungsdatum;

            // With no date chosen, the fixed date built on the next line is passed instead of
            // DateTime.MinValue.
            if (ausgewaehltesUntersuchungsdatum == DateTime.MinValue)
            {
                datumExport = new DateTime(1990,1,1);
            }

            aufrufDMPExport<DDocExport>(datumExport);
        }

        /// <summary>
        /// Ruft das Modul zum erstellen des Exports auf.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="datumExport"></param>
        private void aufrufDMPExport<T>(DateTime datumExport) where T : DmpExportBasis
        {
            // Saving comes before the export object is created, so the export works on stored
            // data; a failed save exports nothing.
            if (!speichernDerDaten(true))
            {
                return;
            }

            // The export is built by reflection with the arguments (stamm, datumExport). Every T
            // therefore needs a public constructor with these two parameters, or a
            // MissingMethodException is thrown at run time, because the generic constraint cannot
            // require it.
            T dmpExport = (T)Activator.CreateInstance(typeof(T), stamm, datumExport);

            dmpExport.starteExport();

            // The module is closed right after the export has been started.
            schliesseModul();
        }
        #endregion

        /// <summary>
        /// Prüfung, ob die E-Mail vorhanden ist.
        /// </summary>
        /// <returns></returns>
        private bool istEMailDa()
        {
            // A missing master-data object counts as no address, as does an empty or
            // whitespace-only one.
            return stamm != null && !string.IsNullOrWhiteSpace(stamm.email);
        }

        /// <summary>
        /// ViewModel und Daten Stammdaten
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeStammdatenAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // Both view models are rebuilt on every call, so the form always shows the current
            // stamm.
            vmStammdaten = new VmStammdaten(stamm, this);
            vmVerwandteUebersicht = new VmVerwandteUebersicht(this);

            // The master-data mask is not tied to a visit, so the open visit, its filled sub-masks
            // and the chosen date are all cleared.
            verlauf = null;
            terminBefuellteUntermasken = null;
            ausgewaehltesUntersuchungsdatum = default;
            signatur = stamm.signatur;

            // The manifestation date is kept as a plain DateTime, converted from the nullable
            // value in stamm.
            _datumManifestation = Umrechner.datetimeNullableToDatetime(stamm.manifestationNullable);

            // Only for a SWEET centre is the mask title replaced by the patient-level text.
            if (istSWEETZentrum)
            {
                aktuelleMaske = SprachDateien.ladeZeichenKetten("wbSWEETPatientenEbeneDaten");
            }

            popupDataContext = this;

            // The popup is bound to this view model before the region is activated.
            registriereAktiviereRegion(regionMasken, formular, bezFormular);
        }

        /// <summary>
        /// ViewModel und Daten Verlauf
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeVerlaufAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The mask title comes from the current kind of examination.
            aktuelleMaske = SprachDateien.ladeWoerterbuchEintragAusEnum(artUntersuchung);

            // The existing visit view model is reused only when it belongs to the chosen date, the
            // current entry model is not VmSWEET, and the visit is not a discharge. In every other
            // case vorbereitungenAufrufVerlauf rebuilds the state, and a false result stops the
            // call before the region is touched.
            if (verlauf != null
                && vmVerlauf != null
                && verlauf.untersuchungsdatum == ausgewaehltesUntersuchungsdatum
                && vmEingabeBasis is not VmSWEET
                && !verlauf.art.Equals(AuflistungenVerlauf.artUntersuchung.Entlassung)
                )
            {
                //Bestehendes ViewModel mit den Daten des Verlaufs bestücken
                verlauf.validierungErlaubt = false;
                // Validation of the visit is switched off while its discharge date is written into
                // the view model, and switched on again right after.
                vmVerlauf.entlassdatumNullable = verlauf.entlassDatum;
                verlauf.validierungErlaubt = true;
                // Whether the feet were examined is checked again against the chosen date and the
                // visit's signature.
                verlauf.fuesseUntersucht = pruefeFuesseUntersucht(verlauf.fuesseUntersucht, ausgewaehltesUntersuchungsdatum, verlauf.signatur);

                // After the last-filled sub-masks are computed again, bound views are told that
                // terminBefuellteUntermasken changed.
                vmVerlauf.ermittleUntermaskenZuletztBefuellt();
                HinweisEigenschaftGeaendert("terminBefuellteUntermasken");
            }
            else if(!vorbereitungenAufrufVerlauf())
            {
                return;
            }

            popupDataContext = vmVerlauf;

            registriereAktiviereRegion(regionMasken, formular, bezFormular);
        }

        /// <summary>
        /// ViewModel für Insulintherapie laden
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeInsulintherapieAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // Without a visit opened on the chosen date (call through the time line), the visit of
            // that date is prepared as for the visit form.
            if ((vmInsulintherapie == null || verlauf == null || verlauf.untersuchungsdatum != ausgewaehltesUntersuchungsdatum)
                && !vorbereitungenAufrufVerlauf())
            {
                return;
            }

            // Insulin therapies are loaded and transferred only once, while the list is still
            // null, and later calls reuse the loaded list.
            if (vmInsulintherapie.lstDatenInsulintherapie == null)
            {
                LadeUndUebertrageInsulintherapien(verlauf);
            }

            // The order matters: the tab list is built first, then editing is bound to the current
            // visit, then the tabs are reset, and finally the tab requested by the call is
            // selected.
            vmInsulintherapie.setzeListeTabItems();
            vmInsulintherapie.setzeInsulintherapieBearbeitung(verlauf);
            vmInsulintherapie.setzeReiterZurueck();
            vmInsulintherapie.setzeReiterBeiAufruf(_aufrufEingabemaske.reiter);

            popupDataContext = vmInsulintherapie;

            registriereAktiviereRegion(regionMasken, formular);
        }

        /// <summary>
        /// ViewModel mit Daten Patient
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void RufeDatenPatientenbezogenAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {

            // Patient-level data has no visit date, so the visit, its filled sub-masks and the
            // chosen date are cleared before the data type is resolved.
            verlauf = null;
            terminBefuellteUntermasken = null;
            ausgewaehltesUntersuchungsdatum = default;

            // The data type is looked up by name under the patient-data namespace, ignoring case.
            // An unknown name throws instead of returning null, because throwOnError is true.
            Type typeUntermaske = _assemblyDaten.GetType($"QuaroVio.Daten.Datenstrukturen.Patientendaten.{_aufrufEingabemaske.datenstruktur}", true, true);

            if (typeUntermaske == typeof(MedikationPraeventiv))
            {
                // Preventive medication is loaded from storage only once and kept in the property
                // afterwards. Its master-data structure is still refreshed on every call.
                if (MedikationPraeventiv == null)
                {
                    MedikationPraeventiv = MedikationPraeventiv.LadeDatensatzBearbeitung(stamm.patnummer, signatur);
                }

                MedikationPraeventiv.strktStammdaten = stamm.erstelleStrukturStammdaten();
            }

            // The view model named in the call description is created, and it opens on the tab
            // given there.
            VmEingabePatientendatenBasis = SetzeViewModelPatientenbezogenBasis(_aufrufEingabemaske.viewModel);
            
            VmEingabePatientendatenBasis.selektierteReiternummer = _aufrufEingabemaske.reiter;

            popupDataContext = VmEingabePatientendatenBasis;

            registriereAktiviereRegion(regionMasken, formular, bezFormular);

        }

        /// <summary>
        /// Lade das ViewModel für die Eingabe der verwandten Personen.
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeVerwandteAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The relatives' entry view model comes from the view-model name in the call
            // description.
            vmEingabeBasis = SetzeViewModelUntermaskeBasis(_aufrufEingabemaske.viewModel);

            registriereAktiviereRegion(regionMasken, formular);
        }

        /// <summary>
        /// Ladet das VM zur Darstellung der verwandten Patienten und für die Untermaske Hausarzt
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeVerwandteUebersichtAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // A new overview model is created and the open visit is cleared. Unlike the
            // master-data call, the chosen date stays as it is.
            vmVerwandteUebersicht = new VmVerwandteUebersicht(this);
            verlauf = null;
            terminBefuellteUntermasken = null;

            registriereAktiviereRegion(regionMasken, formular, bezFormular);
        }

        /// <summary>
        /// ViewModel und Daten weitere Laborwerte
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeLaborwerteWeitereAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The type Verlauf is the key used to find the additional lab values in the sub-mask
            // list.
            Type typeWeitereLaborwerte = typeof(Verlauf);

            // Without a visit opened on the chosen date (call through the time line), the visit of
            // that date is prepared as for the visit form.
            if ((vmVerlauf == null || verlauf == null || verlauf.untersuchungsdatum != ausgewaehltesUntersuchungsdatum)
                && !vorbereitungenAufrufVerlauf())
            {
                return;
            }

            // The dates of the view model being replaced are kept so the new VmVerlauf below can
            // be given them.
            DateTime? datumUntersuchungZuvor = vmVerlauf.untersuchungsdatumNullable;
            DateTime? datumEntlassungZuvor = vmVerlauf.entlassdatumNullable;

            // The lab record of the chosen date is taken from the sub-mask list, and verlauf is
            // replaced by it.
            verlauf = (Verlauf)lstDatenUntermasken.holeBasisUntersuchungsdaten(ausgewaehltesUntersuchungsdatum, typeWeitereLaborwerte);

            if (verlauf == null)
            {
                // With no record for that date, a new lab-value visit is created and added to the
                // list.
                verlauf = Verlauf.erstelleNeuesVerlaufsobjektLaborwerte(stamm, ausgewaehltesUntersuchungsdatum, signatur);
                lstDatenUntermasken.Add(verlauf);
            }
            else
            {
                //Bei gelöschten Daten Datensatz neu anlegen
                if (verlauf.alsGeloeschtMarkiert)
                {
                    // A record marked as deleted is removed from the list by its date and type and
                    // replaced by a new one, so the mask never edits deleted data.
                    lstDatenUntermasken.entferneElement(verlauf.untersuchungsdatum, verlauf.GetType());

                    verlauf = Verlauf.erstelleNeuesVerlaufsobjektLaborwerte(stamm, ausgewaehltesUntersuchungsdatum, signatur);
                    lstDatenUntermasken.Add(verlauf);
                }

                if (!verlauf.datenGeladen)
                {
                    // A record that is only listed and not yet loaded is read from storage as a
                    // lab visit for the chosen date.
                    verlauf = Verlauf.ladeDatensatz(stamm, ausgewaehltesUntersuchungsdatum, AuflistungenVerlauf.artUntersuchung.labor, signatur);
                }

                // ladeDatensatz can return null, in which case it is not re-registered and the
                // view is not opened.
                if (verlauf != null)
                {
                    // The record is registered again under its original date, so a later change of
                    // date can still find it.
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(verlauf);
                }
                else
                {
                    return;
                }
            }

            // The master-data structure is refreshed before the view model is built on the record.
            verlauf.strktStammdaten = stamm.erstelleStrukturStammdaten();
            vmVerlauf = new VmVerlauf(this, datumUntersuchungZuvor, datumEntlassungZuvor);

            popupDataContext = vmVerlauf;

            registriereAktiviereRegion(regionMasken, formular);
        }

        /// <summary>
        /// ViewModel und Daten für Medikation
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeMedikationAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The earlier-medication visit is created once for the chosen date. On later calls it
            // is loaded from storage under its own date while it is still unloaded, and the load
            // always uses Signatur.Extern.
            if (verlaufMedikationBisher == null)
            {
                verlaufMedikationBisher = Verlauf.erstelleNeuesVerlaufsobjektMedikationBisher(stamm, ausgewaehltesUntersuchungsdatum);
            }
            else if (!verlaufMedikationBisher.datenGeladen)
            {
                verlaufMedikationBisher = Verlauf.ladeDatensatz(stamm, verlaufMedikationBisher.untersuchungsdatum, AuflistungenVerlauf.artUntersuchung.medikamente, Signatur.Extern);
            }

            if (medikationBisher == null)
            {
                // The earlier medication is loaded only once, for the date of that visit.
                medikationBisher = Medikation.ladeMedikation(stamm, verlaufMedikationBisher.untersuchungsdatum, Signatur.Extern, true);
            }

            verlaufMedikationBisher.strktStammdaten = stamm.erstelleStrukturStammdaten();

            medikationBisher.strktStammdaten = stamm.erstelleStrukturStammdaten();

            // The choice goes by form and date. The form for earlier medication has its own
            // handler; with a chosen date the general sub-mask path is used; otherwise the
            // medication view model is shown with the earlier medication. The check compares exact
            // types, so a derived form type would not match.
            if (formular.GetType() == typeof(FrmMedikationBisher))
            {
                rufeMedikationBisherAuf(regionMasken, formular);
            }
            else if (ausgewaehltesUntersuchungsdatum != default)
            {
                rufeUntermaskeAuf(regionMasken, formular, bezFormular);
            }
            else
            {
                vmEingabeBasis = new VmMedikamente(this, medikationBisher)
                {
                    selektierteReiternummer = _aufrufEingabemaske.reiter
                };

                popupDataContext = vmEingabeBasis;

                registriereAktiviereRegion(regionMasken, formular);
            }
        }

        /// <summary>
        /// ViewModel und Daten stationäre Tage
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeStationaereTageAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // Each of the three checks below returns to the visit view and shows a stop message:
            // when no visit is open, when the visit is not stationary, and when it has no
            // stationary days.
            var anwWechseln = new AnsichtWechseln("anwVerlauf");

            if (verlauf == null)
            {
                wechsleAnsicht(anwWechseln);

                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMaskeAufrufbarUeberVerlaufsdatensatz"));
                return;
            }

            if (!verlauf.art.Equals(AuflistungenVerlauf.artUntersuchung.stationaer))
            {
                wechsleAnsicht(anwWechseln);

                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMaskeAufrufbarUeberStationaer"));
                return;
            }

            if (verlauf.lstStationaereTage == null || verlauf.lstStationaereTage.Count == 0)
            {
                wechsleAnsicht(anwWechseln);

                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbDatenKeineVorhanden"));
                return;
            }



            // The existing view model is refreshed from this one rather than created again.
            vmStationaereTage.aktualisiereViewModel(this);
            popupDataContext = vmStationaereTage;
            registriereAktiviereRegion(regionMasken, formular);
        }

        /// <summary>
        /// Runs only when vorbereitungenAufrufVerlauf succeeds, and otherwise does nothing. It
        /// creates a new VmSWEET, loads insulin therapies once as the insulin mask does, and binds
        /// their editing to the prepared visit. Because the entry model is now VmSWEET, a later
        /// call of rufeVerlaufAuf always prepares the visit again instead of reusing it.
        /// </summary>
        private void rufeSWEETAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            if (vorbereitungenAufrufVerlauf())
            {
                aktuelleMaske = SprachDateien.ladeWoerterbuchEintragAusEnum(artUntersuchung);

                vmEingabeBasis = new VmSWEET(this);

                if (vmInsulintherapie.lstDatenInsulintherapie == null)
                {
                    LadeUndUebertrageInsulintherapien(verlauf);
                }

                vmInsulintherapie.setzeInsulintherapieBearbeitung(verlauf);
                popupDataContext = vmEingabeBasis;

                registriereAktiviereRegion(regionMasken, formular);
            }
        }

        /// <summary>
        /// ViewModel und Daten Manifestation
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeManifestationAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The manifestation date from stamm becomes the chosen date for the lookup below.
            _datumManifestation = Umrechner.datetimeNullableToDatetime(stamm.manifestationNullable);
            ausgewaehltesUntersuchungsdatum = _datumManifestation;

            verlauf = lstDatenVerlauf.holeVerlaufManifestation(_datumManifestation);

            if (verlauf == null)
            {
                // With no manifestation visit yet, a new one is created under the facility's
                // signature, which is read from the application properties, and then added to the
                // visit list.
                verlauf = Verlauf.erstelleNeuesVerlaufsobjektManifestation(
                    stamm,
                    _datumManifestation,
                    (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]
                );
                lstDatenVerlauf.Add(verlauf);
            }
            else if (!verlauf.datenGeladen)
            {
                // An existing visit that is not yet loaded is read from storage by its date, kind
                // and signature.
                ladeDatenVerlaufAusDB(verlauf.untersuchungsdatum, verlauf.art, verlauf.signatur);
            }

            // Date, kind and signature are taken from the visit itself, so the sub-masks filled
            // below match the record found or created.
            ausgewaehltesUntersuchungsdatum = verlauf.untersuchungsdatum;
            artUntersuchung = verlauf.art;
            signatur = verlauf.signatur;

            setzeTerminBefuellteUntermasken(verlauf.untersuchungsdatum);
            verlauf.setzeEigenschaftenVerlauf(lstDatenVerlauf, stamm);

            // Marking the visit as manifestation happens after its properties are set from the
            // visit list.
            verlauf.istManifestation = true;

            vmVerlauf = new VmVerlauf(this);
            // The visit view model is built while the date is still set; the manifestation view
            // model shown in the popup is built next.
            vmEingabeBasis = new VmManifestation(this);

            //Der Verlauf wird nicht über die Liste der Verläufe angezeigt, darum muss das Datum rückgesetzt werden.
            ausgewaehltesUntersuchungsdatum = default;

            popupDataContext = vmEingabeBasis;

            registriereAktiviereRegion(regionMasken, formular);
        }

        /// <summary>
        /// ViewModel und Daten private Masken
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeEigeneMaskeAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The custom mask is found by its class name, which must equal the data-structure name
            // in the call description. When none matches, the type below is null.
            var eigeneMaske = listeEigeneMasken.FirstOrDefault(x => x.NameKlasse == _aufrufEingabemaske.datenstruktur);
            
            Type typeUntermaske = eigeneMaske?.erstelleTypeFuerEigeneMaske();

            // The sub-mask data is loaded for the chosen date and the type of the custom mask.
            datenUntermaske = ladeDatenUntermaske(ausgewaehltesUntersuchungsdatum, typeUntermaske);

            datenUntermaske.strktStammdaten = new QuaroVio.Daten.Datenstrukturen.Strukturen.struktStammdaten
            (
                stamm.geschlechtFaul,
                stamm.geburtsdatum,
                stamm.todestag,
                AuflistungenStammdaten.artStammdaten.patient
            );

            // Age is worked out from the record's own date and the master-data structure set just
            // before, so that structure must be set first.
            datenUntermaske.alter = BasisUntersuchungsdaten.berechneAlter(datenUntermaske.untersuchungsdatum, datenUntermaske.strktStammdaten);

            // The filled sub-masks are computed again only when none exist or they belong to
            // another date.
            if (terminBefuellteUntermasken == null || terminBefuellteUntermasken.untersuchungsDatum != ausgewaehltesUntersuchungsdatum)
            {
                setzeTerminBefuellteUntermasken();
            }

            verlauf = lstDatenVerlauf.holeVerlauf(ausgewaehltesUntersuchungsdatum);

            // A sub-mask that depends on a visit gets an empty visit of the kind handed with the
            // chosen date when none exists yet.
            if (datenUntermaske.istVonVerlaufAbhaenging && verlauf == null)
            {
                verlauf = new Verlauf(ausgewaehltesUntersuchungsdatum, artUntersuchung, datenUntermaske.signatur);
                lstDatenVerlauf.Add(verlauf);
            }

            ladeVerlaufsdatenNeuFuerUntermaske();

            // The custom mask creates its own view model, which must derive from
            // VmEingabeUntermaskenBasis for the cast to work.
            vmEingabeBasis = (VmEingabeUntermaskenBasis)eigeneMaske?.erstelleInstanzEigeneMaskeViewModel(this);
            vmEingabeBasis.selektierteReiternummer = _aufrufEingabemaske.reiter;

            popupDataContext = vmEingabeBasis;

            registriereAktiviereRegion(regionMasken, formular);
        }

        /// <summary>
        /// ViewModel und Daten Untermaske
        /// </summary>
        /// <param name="regionMasken"></param>
        /// <param name="formular"></param>
        /// <param name="bezFormular"></param>
        private void rufeUntermaskeAuf(IRegion regionMasken, Eingabemaske formular, string bezFormular)
        {
            // The type is resolved by name, ignoring case, and an unknown name throws. Unlike the
            // custom masks, the date comes from ermittleDatumUntermaske rather than straight from
            // the chosen date.
            Type typeUntermaske = _assemblyDaten.GetType($"QuaroVio.Daten.Datenstrukturen.Patientendaten.{_aufrufEingabemaske.datenstruktur}", true, true);
            DateTime datumUntermaske = ermittleDatumUntermaske();

            datenUntermaske = ladeDatenUntermaske(datumUntermaske, typeUntermaske);

            // The record gets the patient's sex, birth date and date of death, which the age
            // calculation below needs.
            datenUntermaske.strktStammdaten = new QuaroVio.Daten.Datenstrukturen.Strukturen.struktStammdaten
            (
                stamm.geschlechtFaul, 
                stamm.geburtsdatum, 
                stamm.todestag, 
                AuflistungenStammdaten.artStammdaten.patient
            );

            datenUntermaske.alter = BasisUntersuchungsdaten.berechneAlter(datenUntermaske.untersuchungsdatum, datenUntermaske.strktStammdaten);

            // Everything from here on uses datumUntermaske: the check of the filled sub-masks, the
            // visit lookup and the empty visit created when a visit-dependent sub-mask has none.
            if (terminBefuellteUntermasken == null || terminBefuellteUntermasken.untersuchungsDatum != datumUntermaske)
            {
                setzeTerminBefuellteUntermasken();
            }

            verlauf = lstDatenVerlauf.holeVerlauf(datumUntermaske);
            
            if (datenUntermaske.istVonVerlaufAbhaenging && verlauf == null)
            {
                verlauf = new Verlauf(datumUntermaske, artUntersuchung, datenUntermaske.signatur);
                lstDatenVerlauf.Add(verlauf);
            }

            ladeVerlaufsdatenNeuFuerUntermaske();

            // The view model named in the call description is created and opens on the requested
            // tab.
            vmEingabeBasis = SetzeViewModelUntermaskeBasis(_aufrufEingabemaske.viewModel);
            vmEingabeBasis.selektierteReiternummer = _aufrufEingabemaske.reiter;

            popupDataContext = vmEingabeBasis;

            registriereAktiviereRegion(regionMasken, formular);
        }

        #region "Daten für Zeitstrahl"

        /// <summary>
        /// Daten übernehmen
        /// </summary>
        /// <returns></returns>
        private bool validiereDatenStammdaten()
        {
            // Only when the form validates is stamm replaced by the form's copy. The manifestation
            // date is adjusted only when one is set, so clearing it leaves the stored date
            // unchanged.
            bool validiert = vmStammdaten.validiereDaten();

            if (validiert)
            {
                stamm = vmStammdaten.stamm;

                if (stamm.manifestationNullable.HasValue)
                {
                    passeDatumManifestationAn(Umrechner.datetimeNullableToDatetime(stamm.manifestationNullable));
                }
            }

            return validiert;
        }

        /// <summary>
        /// Daten übernehmen
        /// </summary>
        /// <returns></returns>
        private bool validiereDatenVerlauf()
        {
            bool validiert = false;

            try
            {
                // After successful validation, the visit and its filled sub-masks are taken from
                // the view model.
                validiert = vmVerlauf.validiereDaten();

                if (validiert)
                {
                    verlauf = vmVerlauf.verlauf;
                    terminBefuellteUntermasken = vmVerlauf.termin;

                    // Sub-mask properties of the Termin are found by reflection, through
                    // IstUntermaskeAttribute.
                    IEnumerable<PropertyInfo> eigenschaften = vmVerlauf.termin.GetType().GetProperties()
                    .Where(eig => Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute)));

                    //Untermaske zuletzt befüllt und Datum in Tabelle ändern
                    foreach (PropertyInfo eigenschaft in eigenschaften)
                    {
                        // Training and meter entries are skipped. Every other marked property is
                        // cast to BasisUntersuchungsdatenPatient, and a value of another type
                        // throws into the catch below.
                        if (eigenschaft.PropertyType == typeof(Schulung) || eigenschaft.PropertyType == typeof(BlutzuckerMessgeraet))
                        {
                            continue;
                        }

                        BasisUntersuchungsdatenPatient daten = (BasisUntersuchungsdatenPatient)eigenschaft.GetValue(vmVerlauf.termin, null);

                        if (daten == null)
                        {
                            continue;
                        }

                        // When a sub-mask's date was changed in the form, the list entry stored
                        // under its original date gets the new date. For example, a record moved
                        // from one day to the next is found under the first day and its date is
                        // set to the second day.
                        if (!daten.untersuchungsdatum.Equals(daten.datumOriginal))
                        {
                            BasisUntersuchungsdatenPatient untermaskeOriginal = lstDatenUntermasken.holeBasisUntersuchungsdatenOriginalDatum(daten.datumOriginal, daten.GetType());

                            if (untermaskeOriginal != null)
                            {
                                untermaskeOriginal.untersuchungsdatum = daten.untersuchungsdatum;
                            }
                        }
                    }

                    //Aktualisiere Datum Untermaske
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmVerlauf.blutdruckSelbstmessung);
                    // These sub-masks of the visit form are registered again under their original
                    // date, so their entries follow date changes made in the form.
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmVerlauf.laborZusatz);
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmVerlauf.medikation);
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmVerlauf.nephropathie);
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmVerlauf.cgms);
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmVerlauf.telemedizinkontakt);
                    lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(vmVerlauf.notizen);
                }
            }
            catch (Exception ex)
            {
                // The error is reported and not thrown on. The result is whatever validiert held
                // at that moment, so an error after successful validation still returns true.
                Fehlermeldungen.meldungNormal(ex);
            }

            return validiert;
        }
        #endregion
    }
}
