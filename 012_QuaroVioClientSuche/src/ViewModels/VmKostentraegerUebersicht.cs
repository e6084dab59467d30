/*
 * A WPF view model for searching, listing, creating, editing, deleting, merging and assigning
 * payer (Kostentraeger) records, filling in the hooks of VmWeitereDatenVerwaltungBasis. The
 * constructor subscribes to two Prism events, sets its menu, workspace and merge template, then
 * calls ladeViewModelNeu. ladeViewModelNeu loads the full list, applies the name and place
 * filters, sorts the result and reports how many were found. Results leave the view through
 * KostentraegerAuswahlZuordnung events, either as a whole payer or as an id, and the module is
 * then closed. A payer handed over from the patient is held along with a flag that records whether
 * it was edited or deleted here, so eingabeAbbrechen can publish its current state when the view
 * closes.
 */
using System;
using System.Windows.Controls;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.FrameworkAuswahl;
using QuaroVio.Allgemein.Funktionen.FrameworkSteuerungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.Zusammenfuehren;
using Prism.Events;

namespace QuaroVio.Client.Suche.ViewModels
{
    /// <summary>
    /// Search and maintenance view model for payers; most members override hooks called by the base
    /// class.
    /// </summary>
    public class VmKostentraegerUebersicht : VmWeitereDatenVerwaltungBasis
    {
        #region private Variablen

        /// <summary>
        /// Payer handed over with KostentraegerAuswahlZuPatient; stays null until that event
        /// arrives, and is replaced by new Kostentraeger(0) when that payer is deleted here.
        /// </summary>
        private Kostentraeger _kostentraegerVonPatient;
        /// <summary>
        /// Set when the patient's payer is edited or deleted in this view; eingabeAbbrechen
        /// consumes it and republishes the payer, and datensatzZuordnen clears it before publishing
        /// a chosen payer.
        /// </summary>
        private bool _kostentraegerVonPatientGeaendert;

        #endregion

        #region zugreifbare Eigenschaften fuer die View

        /// <summary>
        /// Selected entry used by edit, delete, assign and select; DatensatzBearbeiten and
        /// IstDatensatzAusgewaehlt treat null as no selection.
        /// </summary>
        private Kostentraeger _datensatzAktuell;
        public Kostentraeger DatensatzAktuell
        {
            get => _datensatzAktuell;
            set
            {
                _datensatzAktuell = value;
                HinweisEigenschaftGeaendert("DatensatzAktuell");
            }
        }

        /// <summary>
        /// First of the two entries picked for merging; together with aktuellerKostentraegerB it
        /// must hold two different ids before merging is allowed.
        /// </summary>
        private Kostentraeger _aktuellerKostentraegerA;
        public Kostentraeger aktuellerKostentraegerA
        {
            get => _aktuellerKostentraegerA;
            set
            {
                _aktuellerKostentraegerA = value;
                HinweisEigenschaftGeaendert("aktuellerKostentraegerA");
            }
        }

        private Kostentraeger _aktuellerKostentraegerB;
        public Kostentraeger aktuellerKostentraegerB
        {
            get => _aktuellerKostentraegerB;
            set
            {
                _aktuellerKostentraegerB = value;
                HinweisEigenschaftGeaendert("aktuellerKostentraegerB");
            }
        }

        /// <summary>
        /// Complete payer list as loaded from Kostentraeger.ladeListeKostentraeger; every search
        /// starts again from this list.
        /// </summary>
        private KostentraegerListe _datenListe;
        public KostentraegerListe DatenListe
        {
            get => _datenListe;
            set
            {
                _datenListe = value;
                HinweisEigenschaftGeaendert("DatenListe");
            }
        }

        /// <summary>
        /// Currently shown search result; it is pointed back at DatenListe before each search, so
        /// filters from an earlier search do not pile up.
        /// </summary>
        private KostentraegerListe _datenListeFilter;
        public KostentraegerListe DatenListeFilter
        {
            get => _datenListeFilter;
            set
            {
                _datenListeFilter = value;
                HinweisEigenschaftGeaendert("DatenListeFilter");
            }
        }

        /// <summary>
        /// Besides storing the list, the setter switches datensatzVorhandenA: Collapsed when the
        /// list has entries, Visible when it is empty, so three hits hide the element and zero hits
        /// show it. It is filled by reflection when a search command passes "listeFilterA" as its
        /// parameter.
        /// </summary>
        private KostentraegerListe _listeFilterA;
        public KostentraegerListe listeFilterA
        {
            get => _listeFilterA;
            set
            {
                _listeFilterA = value;
                if (value.Count > 0)
                {
                    datensatzVorhandenA = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    datensatzVorhandenA = System.Windows.Visibility.Visible;
                }
                HinweisEigenschaftGeaendert("listeFilterA");
            }
        }

        /// <summary>
        /// Same as listeFilterA, for the second merge column and datensatzVorhandenB.
        /// </summary>
        private KostentraegerListe _listeFilterB;
        public KostentraegerListe listeFilterB
        {
            get => _listeFilterB;
            set
            {
                _listeFilterB = value;
                if (value.Count > 0)
                {
                    datensatzVorhandenB = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    datensatzVorhandenB = System.Windows.Visibility.Visible;
                }
                HinweisEigenschaftGeaendert("listeFilterB");
            }
        }

        /// <summary>
        /// Name search text; blank text means no filtering by name, see sucheKostentraeger.
        /// </summary>
        private string _sucheName;
        public string sucheName
        {
            get => _sucheName;
            set
            {
                _sucheName = value;
                HinweisEigenschaftGeaendert("sucheName");
            }
        }

        private string _sucheOrt;
        public string sucheOrt
        {
            get => _sucheOrt;
            set
            {
                _sucheOrt = value;
                HinweisEigenschaftGeaendert("sucheOrt");
            }
        }

        #endregion

        /// <summary>
        /// sucheName and sucheOrt are set to "" before ladeViewModelNeu runs its first search,
        /// because sucheKostentraeger calls Trim on them outside its try block.
        /// </summary>
        public VmKostentraegerUebersicht(AuflistungenSuche.suchmaskeWeitere sucheKostentraeger)
        {
            _sucheName = "";
            _sucheOrt = "";
            // The first subscription remembers the previous view model; the second receives the
            // payer currently assigned to the patient.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlZuPatient>>().Subscribe(beimUebergebenZugeordneterKostentraeger);
            eigenesMenue = "MnKostentraegerUebersicht";
            eigenerArbeitsbereich = "FrmKostentraegerUebersicht";
            artSuche = sucheKostentraeger;
            // Template shown for merging duplicate payers.
            vorlageVektorZusammenspielen = ladeRessource<ControlTemplate>("vktDoppelteKostentraeger");
            setzeUeberschriftRibbon("wbKostentraeger");
            // The first load runs with empty criteria, so the filtered list starts out as the full
            // list.
            ladeViewModelNeu();
        }

        #region private Methoden

        /// <summary>
        /// speichert in einer Variablen den Kostentraeger, der dem Patienten zugeordnet ist
        /// </summary>
        /// <param name="kostentraegerAuswahl"></param>
        private void beimUebergebenZugeordneterKostentraeger(KostentraegerAuswahlZuPatient kostentraegerAuswahl)
        {
            // Unsubscribes on the first delivery, so only the first handed-over payer is kept for
            // the lifetime of this view model.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlZuPatient>>().Unsubscribe(beimUebergebenZugeordneterKostentraeger);
            _kostentraegerVonPatient = kostentraegerAuswahl.kostentraegerZugeordnet;
        }

        /// <summary>
        /// sucht die eingegebenen Kostentraeger, die gefunden werden sollen und zeigt sie in der Listbox an
        ///</summary>
        /// <param name="suchFeld">das Feld des Datensatzes, das durchsucht werden soll</param>
        /// <param name="suchText">der Suchtext</param>
        private void sucheKostentraeger(string suchFeld, string suchText)
        {
            // Empty or whitespace-only text leaves DatenListeFilter unchanged; for example "  "
            // applies no filter.
            if (!(string.IsNullOrEmpty(suchText.Trim())))
            {
                try
                {
                    // Narrows the already filtered list, so calling once for "Name" and once for
                    // "Ort" keeps only entries matching both. On an exception the error is
                    // reported through both services and the list stays as it was.
                    DatenListeFilter = DatenListeFilter.filterKostentraeger(suchFeld, suchText);
                }
                catch (Exception ex)
                {
                    BenachrichtigungFehler.meldung(ex);
                    Fehlermeldungen.meldungNormal(ex);
                }
            }
        }

        /// <summary>
        /// zeigt eine Meldung an, wie viele Kostentraeger gefunden wurden
        /// </summary>
        private void kostentraegerGefunden()
        {
            // Passes the hit count and the two message resource keys to the base class's
            // found-records message.
            datensaetzeGefunden(DatenListeFilter.Count, "wbMeldungKostentraegerGefunden", "wbMeldungKostentraegerGefundenMehrere");
        }

        /// <summary>
        /// aktualisiert das Programm, das die Suchkriterien zureueckgesetzt wurden
        /// </summary>
        private void suchkriterienZuruecksetzen()
        {
            // Goes through the properties so that the view is notified of the cleared fields.
            sucheName = "";
            sucheOrt = "";
        }

        /// <summary>
        /// veroeffentlicht den Kostentraeger
        /// </summary>
        /// <param name="kostentraeger">der Kostentraeger</param>
        private void kostentraegerZuordnen(Kostentraeger kostentraeger)
        {
            try
            {
                // Publishes the whole payer object (auswahlVeroeffentlichen sends only an id),
                // then closes through eingabeAbbrechen.
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlZuordnung>>().Publish(new KostentraegerAuswahlZuordnung { kostentraeger = kostentraeger });
                eingabeAbbrechen();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// ruft eine Maske zur Bearbeitung eines Kostentraegers auf
        /// </summary>
        /// <param name="kostentraeger">der Kostentraeger</param>
        /// <param name="modus">gibt den Modus der Maske an</param>
        private void rufeKostentraegerAuf(Kostentraeger kostentraeger, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            // Opens the "MdlKostentraeger" edit module and hands it the payer and the mode in a
            // KostentraegerAuswahlBearbeitung.
            RufeAnderesModulAufGenerisch<KostentraegerAuswahlBearbeitung>(new CmdZeigeModulEingabeWeitere("MdlKostentraeger", "FrmKostentraeger", "MnKostentraeger"), new KostentraegerAuswahlBearbeitung(kostentraeger, modus));
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// legt den aktuellen Datensatz dem aktuellen Patienten zu weiteren Daten zu
        /// </summary>
        protected override void datensatzZuordnen()
        {
            // The flag is cleared first so that eingabeAbbrechen, which runs inside
            // kostentraegerZuordnen, does not also publish the patient's earlier payer after the
            // chosen one.
            _kostentraegerVonPatientGeaendert = false;
            kostentraegerZuordnen(DatensatzAktuell);
        }

        /// <summary>
        /// legt einen neuen Datensatz an
        /// </summary>
        protected override void DatensatzAnlegen()
        {
            try
            {
                // -1 means no new id could be obtained; the error message then names the payer in
                // genitive form.
                int idKostentraeger = Kostentraeger.holeNeueKostentraegerID();
                if (idKostentraeger == -1)
                {
                    BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                   "wbMeldungFehlerNeuAnlegen", new object[] { ladeZeichenKetten("wbKostentraegerGenitiv") }));
                }
                else
                {
                    // Only builds a payer object with the new id and opens it in mode neu; saving
                    // is left to the edit module.
                    rufeKostentraegerAuf(new Kostentraeger(idKostentraeger), AuflistungenEingabemasken.modusBearbeitung.neu);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// aendert den ausgewaehlten Datensatz
        /// </summary>
        protected override void DatensatzBearbeiten()
        {
            try
            {
                // Without a selection nothing happens.
                if (DatensatzAktuell == null)
                {
                    return;
                }
                // Reloads the record by id and learns whether it is locked; a locked record opens
                // the lock window instead of the edit mask.
                Kostentraeger kostentraeger = Kostentraeger.ladeKostentraeger(DatensatzAktuell.kostentraegerId, out bool gesperrt);
                if (gesperrt)
                {
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(DatensatzAktuell);
                }
                else
                {
                    // The flag marks that the patient's own payer is or was edited or deleted here, so
                    // closing this view hands the updated payer back to the patient.
                    if (_kostentraegerVonPatientGeaendert || (_kostentraegerVonPatient != null && DatensatzAktuell.kostentraegerId == _kostentraegerVonPatient.kostentraegerId))
                    {
                        _kostentraegerVonPatientGeaendert = true;
                    }
                    else
                    {
                        // Reached only when no earlier edit set the flag and the selected id
                        // differs from the patient's payer, or when no payer was handed over.
                        _kostentraegerVonPatientGeaendert = false;
                    }
                    rufeKostentraegerAuf(kostentraeger, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// loescht den ausgewaehlten Datensatz
        /// </summary>
        protected override void DatensatzLoeschen()
        {
            try
            {
                // Deletes only after a Yes answer to the confirmation that names the payer; any
                // other answer does nothing.
                if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLoeschenKostentraeger",
                    new object[] { DatensatzAktuell.kostentraegerName })) == System.Windows.MessageBoxResult.Yes)
                {
                    // When the patient's own payer is deleted, the held object becomes new
                    // Kostentraeger(0) and the flag is set, so closing publishes that object in
                    // place of the deleted one.
                    if (_kostentraegerVonPatient != null && DatensatzAktuell.kostentraegerId == _kostentraegerVonPatient.kostentraegerId)
                    {
                        _kostentraegerVonPatientGeaendert = true;
                        _kostentraegerVonPatient = new Kostentraeger(0);
                    }
                    Kostentraeger.loescheKostentraeger(DatensatzAktuell);
                    // Reloads the list and reruns the current search so the deleted entry
                    // disappears from the view.
                    ladeViewModelNeu();
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// zeigt alle Datensaetze an
        /// </summary>
        protected override void sucheAlle()
        {
            // The command parameter, if given, is the name of a property that receives the result
            // through reflection; for example "listeFilterA" fills the first merge list and
            // updates its visibility.
            var uebergabeVariable = (string)kommandoSucheAlle.uebergabeParameter;
            suchkriterienZuruecksetzen();
            // After clearing the criteria, the full list becomes the result before it is sorted
            // and counted.
            DatenListeFilter = DatenListe;
            DatenListeFilter.sortiereName();
            kostentraegerGefunden();
            if (uebergabeVariable != null)
            {
                GetType().GetProperty(uebergabeVariable).SetValue(this, DatenListeFilter);
            }
        }

        /// <summary>
        /// sucht in allen Datensaetzen die eingegebenen Such-Suchworte
        /// </summary>
        protected override void sucheDatensaetze()
        {
            var uebergabeVariable = (string)kommandoSuche.uebergabeParameter;
            // Restarts from the full list and then applies both filters in turn; with name "Nord"
            // and an empty place, only the name filter takes effect.
            DatenListeFilter = DatenListe;
            sucheKostentraeger("Name", sucheName);
            sucheKostentraeger("Ort", sucheOrt);
            DatenListeFilter.sortiereName();
            kostentraegerGefunden();
            if (uebergabeVariable != null)
            {
                GetType().GetProperty(uebergabeVariable).SetValue(this, DatenListeFilter);
            }
        }

        /// <summary>
        /// fuehrt die beiden ausgewaehlten Datensaetze zusammen
        /// </summary>
        protected override void fuehreDoppelteDatensaetzeZusammen()
        {
            // Both entries are reloaded by id before the comparison dialog; the merge runs only if
            // that dialog returns true, after which the module closes.
            Kostentraeger kostentraegerA = Kostentraeger.ladeKostentraeger(aktuellerKostentraegerA.kostentraegerId);
            Kostentraeger kostentraegerB = Kostentraeger.ladeKostentraeger(aktuellerKostentraegerB.kostentraegerId);
            if (AufrufZusammenfuehrenDaten.rufeAbgleichKostentraegerAuf(kostentraegerA, kostentraegerB))
            {
                new ZusammenfuehrenKostentraeger().kostentraegerZusammenspielen(kostentraegerA, kostentraegerB);
                eingabeAbbrechen();
            }
        }

        /// <summary>
        /// teilt mit wer alles den ausgewaehlten Datensatz haben will
        /// </summary>
        protected override void waehleDatensatzAus()
        {
            // Publishes only the id of the selected entry.
            auswahlVeroeffentlichen(DatensatzAktuell.kostentraegerId);
        }

        /// <summary>
        /// prueft ob ein Datensatz ausgewaehlt werden kann
        /// </summary>
        /// <returns>gibt zurueck ob der Datensatz ausgewaehlt werden kann</returns>
        protected override bool IstDatensatzAusgewaehlt()
        {
            return DatensatzAktuell != null;
        }

        /// <summary>
        /// prueft welches Datensaetze zusammengespielt werden koennen
        /// </summary>
        /// <returns>gibt zurueck ob zwei verschiedene Datensaetze ausgewaehlt sind</returns>
        public override bool datensaetzeKoennenZusammengespieltWerden()
        {
            // Equal ids return false, so a record can never be merged with itself.
            if (aktuellerKostentraegerA != null && aktuellerKostentraegerB != null && aktuellerKostentraegerA.kostentraegerId != aktuellerKostentraegerB.kostentraegerId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// laedt die Liste der Datensaetze
        /// </summary>
        protected override void ladeListeDatensaetze()
        {
            // Loads the same full list that ladeListeFuerZuordnung loads.
            DatenListe = Kostentraeger.ladeListeKostentraeger();
        }

        /// <summary>
        /// laedt die Liste der Datensaetze zum Zuordnen
        /// </summary>
        protected override void ladeListeFuerZuordnung()
        {
            DatenListe = Kostentraeger.ladeListeKostentraeger();
        }

        /// <summary>
        /// setzt die Liste der Datensaetze auf die Liste fuer den Patienten
        /// </summary>
        protected override void SetzeListeDemPatientenZugeordnen()
        {
            //nicht umgesetzt, da nicht passend
        }

        /// <summary>
        /// setzt leere Listen
        /// </summary>
        protected override void setzeLeereListe()
        {
            // Only supplies an empty list when none exists; an existing list is kept.
            if (DatenListe == null)
            {
                DatenListe = new KostentraegerListe();
            }
        }

        /// <summary>
        /// teilt mit wer alles den ausgewaehlten Datensatz haben will
        /// </summary>
        /// <param name="idDatensatz">die eindeutige ID des Datensatzes</param>
        protected override void auswahlVeroeffentlichen(int idDatensatz)
        {
            try
            {
                // Sends only the id and then closes through eingabeAbbrechen.
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlZuordnung>>().Publish(new KostentraegerAuswahlZuordnung { ausgewaehlteID = idDatensatz});
                eingabeAbbrechen();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// laedt das ViewModel neu
        /// </summary>
        public override void ladeViewModelNeu()
        {
            // Order matters: the list must be loaded before sucheDatensaetze filters it and before
            // the count is reported.
            ladeListe();
            sucheDatensaetze();
            DatenListeFilter.sortiereName();
            kostentraegerGefunden();
            // Only after an edit or delete of the patient's own payer: replaces the held object
            // with the freshly loaded entry of the same id, if one exists, so later publishing
            // sends current data.
            if (_kostentraegerVonPatientGeaendert)
            {
                _kostentraegerVonPatient = DatenListe.Find(x => x.kostentraegerId == _kostentraegerVonPatient.kostentraegerId) ?? _kostentraegerVonPatient;
            }
        }

        /// <summary>
        /// bricht die Eingabe ab
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            // The flag is cleared before kostentraegerZuordnen is called, because that method
            // calls eingabeAbbrechen again; with the flag already false, the nested call publishes
            // nothing and does not recurse.
            if (_kostentraegerVonPatientGeaendert)
            {
                _kostentraegerVonPatientGeaendert = false;
                kostentraegerZuordnen(_kostentraegerVonPatient);
            }
            // Closes the module whether or not a payer was republished.
            this.schliesseModul();
        }

        #endregion
    }
}
