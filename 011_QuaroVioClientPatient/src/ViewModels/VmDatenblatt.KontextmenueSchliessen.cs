using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.Funktionen.Excel;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Allgemein.Views.UserControls.Kern;
using QuaroVio.Client.Druck.Controller;
using QuaroVio.Client.Zeitstrahl;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Prism.Events;
using Prism.Regions;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel des Datenblatts.
    /// </summary>
    public partial class VmDatenblatt : VmEingabeBasis
    {
        #region Methoden für KontextMenu

        /// <summary>
        /// Aufruf des Kontextmenüs zur Anzeige der Änderungshistorie.
        /// </summary>
        /// <param name="kontextmenue">Kontextmenüdefinition.</param>
        /// <param name="uiElement">UI-Element zu dem das Kontextmenü gehört.</param>
        protected override void aufrufAenderungshistorie(Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, UIElement uiElement)
        {
            // The change history is built for the currently selected examination date, so that
            // date must be set before this menu entry is used.
            QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueAenderungshistorie aenderung =
                new QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueAenderungshistorie(kontextmenue, uiElement,
                                                                                              holeBezeichnungErnaehrungseinheit(),
                                                                                              stamm);
            aenderung.aufrufAenderungshistorie(ausgewaehltesUntersuchungsdatum);
        }

        /// <summary>
        /// Aufruf des Kontextmenüs zur Anzeige der Verlaufstabelle (früher die MedValues).
        /// Beginnt mit der Prüfung, welche Untersuchungsdaten vorhanden sind (Abfrage der DB).
        /// </summary>
        /// <param name="kontextmenue">Kontextmenüdefinition.</param>
        /// <param name="uiElement">UI-Element zu dem das Kontextmenü gehört.</param>
        protected override void aufrufVerlaufTabelle(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, UIElement uiElement)
        {
            QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueVerlaufTabelle aufrufVerlauf = new QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueVerlaufTabelle(kontextmenue, uiElement, holeBezeichnungErnaehrungseinheit(), stamm);
            // Item1 holds the loaded trend table and Item2 says whether the user asked for it to
            // be printed; only a true flag leads to printing.
            Tuple<VerlaufTabelleListe, bool> lstVerlaufTabelle = aufrufVerlauf.aufrufVerlaufTabelle(ladeListeUntersuchungsdaten(aufrufVerlauf));
            // Equals(true) on a bool is the same as testing Item2 directly; a false flag means the
            // dialog closed without a print request.
            if (lstVerlaufTabelle.Item2.Equals(true))
            {
                druckeVerlaufTabelle(lstVerlaufTabelle.Item1);
            }
        }

        /// <summary>
        /// Aufruf des Kontextmenüs für die Anzeige eines erweiterten Editierfensters für Memofelder.
        /// Beginnt mit der Prüfung, welche Untersuchungsdaten vorhanden sind (Abfrage der DB).
        /// </summary>
        /// <param name="kontextmenue">Kontextmenüdefinition.</param>
        /// <param name="uiElement">UI-Element zu dem das Kontextmenü gehört.</param>
        protected override void aufrufMemoAnzeige(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, UIElement uiElement)
        {
            QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueMemoAnzeige aufrufVerlauf = new QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueMemoAnzeige(kontextmenue, uiElement, stamm);
            // Memo view returns the same tuple shape as the trend table, so the same print rule
            // applies to it.
            Tuple<VerlaufTabelleListe, bool> lstVerlaufTabelle = aufrufVerlauf.aufrufMemoAnzeige(ladeListeUntersuchungsdaten(aufrufVerlauf));
            if (lstVerlaufTabelle.Item2.Equals(true))
            {
                druckeVerlaufTabelle(lstVerlaufTabelle.Item1);
            }
        }

        /// <summary>
        /// Aufruf des Kontextmenüs für die Anzeige des externen WErt umrechnen Fensters.
        /// </summary>
        /// <param name="kontextmenue">Kontextmenüdefinition.</param>
        /// <param name="uiElement">UI-Element zu dem das Kontextmenü gehört.</param>
        protected override void aufrufWertUmrechnen(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, UIElement uiElement)
        {
            // laborZusatz stays null when no trend view model exists yet; the conversion dialog is
            // then opened without lab extras.
            QuaroVio.Daten.Datenstrukturen.Patientendaten.LaborZusatz laborZusatz = null;
            if (vmVerlauf != null)
            {
                laborZusatz = this.vmVerlauf.laborZusatz;
            }
            QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueExternenWertUmrechnen umrechnen = new QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueExternenWertUmrechnen(kontextmenue, uiElement);
            // The unit definition is chosen by the selected examination date. The cast with "as"
            // yields null if the application property holds another type, and the call then
            // throws.
            QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition einheitendefinition = (Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] as QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef.EinheitendefinitionListe).passendeEinheitendefinition(this.ausgewaehltesUntersuchungsdatum);
            umrechnen.aufrufExternenWertUmrechnen(einheitendefinition, this.ausgewaehltesUntersuchungsdatum, laborZusatz, kontextmenue.BeschriftungUmrechnung);
        }
        #endregion Methoden für KontextMenu

        #region weitere Dateneingabemethoden

        /// <summary>
        /// Überschreiben der Methode speichern der Basisklasse.
        /// </summary>
        protected override void datenSpeichern()
        {
            // The module closes only when saving succeeds; a failed save keeps the form open with
            // the entered data.
            if (speichernDerDaten(true))
            {
                schliesseModul();
            }
        }

        #region KommandoMethodenStammdaten

        /// <summary>
        /// Kommando zum Löschen einer chronischen Diagnose.
        /// </summary>
        private void loescheDiagnoseStammdaten()
        {
            QuaroVio.Daten.Datenstrukturen.Patientendaten.Diagnose diagnose = LoescheDiagnoseKommandoStammdaten.uebergabeParameter as QuaroVio.Daten.Datenstrukturen.Patientendaten.Diagnose;
            // The command parameter is cast with "as", so a parameter that is not a Diagnose is
            // ignored and nothing is removed.
            if (diagnose != null)
            {
                aufrufICDDiagnosen.loescheDiagnose(diagnose, this.stamm.chronischeDiagnosen);
                // The diagnosis list is changed in place, so the binding must be told explicitly
                // to refresh "listeDiagnosen".
                HinweisEigenschaftGeaendert("listeDiagnosen");
            }
        }

        /// <summary>
        /// Kommando zur strukturierten Übernahme der Diagnosen.
        /// </summary>
        private void uebernehmeDiagnosenStrukturiertStammdaten()
        {
            // This is a direct cast: the command parameter must be the memo TextBox, otherwise an
            // InvalidCastException is thrown.
            TextBox txbMemoDiagnosenStamm = (TextBox)UebernahmeStrukturierteDiagnosenKommandoStammdaten.uebergabeParameter;
            aufrufICDDiagnosen.uebernahmeDiagnosenStrukturiert(txbMemoDiagnosenStamm, stamm.chronischeDiagnosen, stamm.signatur);
            HinweisEigenschaftGeaendert("listeDiagnosen");
        }
        #endregion

        #region Memofelder

        /// <summary>
        /// Bearbeiten eines Memofeldes mit entsprechendem Fenster.
        /// </summary>
        /// <param name="textBox">Übergabeparameter: wird vom Hauptfenster aufgefüllt.</param>
        /// <param name="tbskat">Übergabeparameter: wird vom Hauptfenster im Kommandobinding definiert.</param>
        protected override void bearbeiteMemofeld(TextBox textBox, AuflistungenEingabemasken.TextbausteineKategorie tbskat)
        {
            rufeBearbeitungMemofeldAuf(textBox, tbskat, "FrmDatenblatt", "MnDatenblatt");
        }
        #endregion

        /// <summary>
        /// Kommando zum Abbruch der Maske und Löschen der Bearbeitungssperre.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            // Nothing is undone unless the user confirms the cancel question with Yes.
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
            {
                // For a new entry the patient number reserved for this sheet is handed back, and
                // the application-wide reference to it is cleared first.
                if (_modusAufruf.Equals(AuflistungenEingabemasken.modusAufruf.neu))
                {
                    Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.patientAusgewaehlt] = null;
                    Daten.Datenstrukturen.Patientendaten.Stamm.setzePatientennummerZurueck(patnum);
                }

                // The edit lock is released on every confirmed cancel, both for new entries and
                // for edits.
                this.stamm.entsperrePatient();
                // A payer id is returned only when the payer is marked for reset; a missing payer
                // is skipped.
                if (this.stamm.kostentraeger != null && this.stamm.kostentraeger.idZuruecksetzen == true)
                {
                    QuaroVio.Daten.Datenstrukturen.Patientendaten.Kostentraeger.setzeKostentraegerIDZurueck(this.stamm.kostentraeger.kostentraegerId);
                }
                schliesseModul();
            }
        }

        /// <summary>
        /// Das ViewModel wird erneut neu geladen -> zur Zeit ohne Funktion.
        /// </summary>
        public override void ladeViewModelNeu()
        {
            return;
        }

        /// <summary>
        /// Funktion zum Löschen des Bearbeitungsrechts für den Datensatz.
        /// </summary>
        public override void entferneDatensatzSperre()
        {
            // The patient lock is released before the base class releases its own record lock.
            this.stamm.entsperrePatient();
            base.entferneDatensatzSperre();
        }
        #endregion Datenmethoden

        #region Methode zum Schließen des Moduls

        /// <summary>
        /// Methode zum Schließen der Bearbeitung im Datanblatt an der Basisklasse vorbei.
        /// </summary>
        protected override void schliesseModul()
        {
            // The event handlers are removed first so a closed sheet no longer reacts to
            // examination selection events.
            try
            {
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungPatient>>().Unsubscribe(beimAuswaehlenUntersuchung);
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungen>>().Unsubscribe(beimAuswaehlenUntersuchungen);
                var region = PrismObjekte.regionManager.Regions["FormularBereich"];

                // ToList takes a copy because removing views while enumerating the live collection
                // would change it during the loop.
                foreach (var view in region.Views.ToList())
                {
                    region.Deactivate(view);
                    region.Remove(view);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            finally
            {
                // In finally, so the base close always runs even when unsubscribing or clearing
                // the region throws.
                base.schliesseModul();
            }
        }
        #endregion

        #region Datentypen

        /// <summary>
        /// Datentyp für die Methodendelegation für AufrufMaskenMoeglich.
        /// </summary>
        /// <returns>boolescher Wert :-)</returns>
        private delegate bool AufrufMaskeMoeglichHandler();

        /// <summary>
        /// Datentyp für die Methodendelegation für prüfeAufrufMaskenMoeglich.
        /// </summary>
        /// <param name="regionMasken">Übergabeparameter: Bezug des PrismRegion - hier als Bezug auf die Formularregion, da darin die Masken aufgebaut werden.</param>
        /// <param name="formular">formular (Datenbank) bzw. Eingabemaske (lokal).</param>
        private delegate void AufrufMaskenHandler(IRegion regionMasken, Eingabemaske formular, string bezFormular);

        /// <summary>
        /// Datentyp für die Methodendelegation für ValidiereDaten.
        /// </summary>
        /// <returns>boolescher Wert :-)</returns>
        private delegate bool ValidierungHandler();
        #endregion Datenbereich

    }
}
