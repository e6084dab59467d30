/*
 * Edits one summary profile by keeping two field lists side by side: the fields already chosen for
 * the profile and every field that could be chosen, grouped and sorted for display. The
 * constructor loads the chosen fields first because the possible list uses their keys to disable
 * entries that are already taken. The add and remove commands move a field between the two lists,
 * replacing the chosen list each time so its total width is recalculated. Saving validates the
 * name and width, writes fields and profile, publishes a ProfilAktualisierung with the call mode
 * and closes the module.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Systemmenue.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    public class VmZusammenfassungProfil:VmEingabeSystemeinstellungBasis
    {
        #region Eigenschaften
        private modusBearbeitung _modusAufruf;
        private ZusammenfassungFeldVFPListe _lstFelderZusammenfassungAusgewaehlt;
        /// <summary>
        /// Every assignment recomputes aktuelleBreite from the new list, so replacing the list,
        /// rather than changing it in place, is what keeps the shown width current.
        /// </summary>
        public ZusammenfassungFeldVFPListe lstFelderZusammenfassungAusgewaehlt
        {
            get => _lstFelderZusammenfassungAusgewaehlt;
            set
            {
                _lstFelderZusammenfassungAusgewaehlt = value;
                HinweisEigenschaftGeaendert(nameof(lstFelderZusammenfassungAusgewaehlt));
                //10.11.2021 Sichtbarkeit von Spalten wieder herstellen
                aktuelleBreite = _lstFelderZusammenfassungAusgewaehlt.ermittleBreiteElemente();
            }
        }

        private ZusammenfassungFeldXMLListe _lstFelderZusammenfassungMoeglich;
        public ZusammenfassungFeldXMLListe lstFelderZusammenfassungMoeglich
        {
            get => _lstFelderZusammenfassungMoeglich;
            set
            {
                _lstFelderZusammenfassungMoeglich = value;
                HinweisEigenschaftGeaendert(nameof(lstFelderZusammenfassungMoeglich));
            }
        }

        private ICollectionView _lstZusammenfassungKategorien;
        /// <summary>
        /// Eigenschaft für die Übergabe der Datensätze an die ICollection für die Gruppenliste
        /// </summary>
        public ICollectionView lstZusammenfassungKategorien
        {
            get => _lstZusammenfassungKategorien;
            set
            {
                _lstZusammenfassungKategorien = value;
                HinweisEigenschaftGeaendert(nameof(lstZusammenfassungKategorien));
            }
        }

        /// <summary>
        /// Eigenschaft für das Zusammenfassungsprofil
        /// </summary>
        private ZusammenfassungProfil _datensatz;
        public ZusammenfassungProfil Datensatz
        {
            get => _datensatz;
            set
            {
                _datensatz = value;
                HinweisEigenschaftGeaendert(nameof(Datensatz));
            }
        }

        /// <summary>
        /// Eigenschaft für die aktuelle Breite der ausgewählten Felder
        /// </summary>
        private int _aktuelleBreite = 0;
        public int aktuelleBreite
        {
            get => _aktuelleBreite;
            set
            {
                _aktuelleBreite = value;
                HinweisEigenschaftGeaendert(nameof(aktuelleBreite));
            }
        }

        /// <summary>
        /// Eigenschaft für die maximale Breite 
        /// </summary>
        /// <remarks>mit altem Report konnten pro Reihe maximal 118 Zeichen angezeigt werden</remarks>
        public int maximaleBreite
        {
            get => 118;
        }

        #endregion

        private RelayCommand _kommandoParameterEntfernen;
        public RelayCommand kommandoParameterEntfernen => _kommandoParameterEntfernen ?? (_kommandoParameterEntfernen = new RelayCommand(entferneParameter));

        private RelayCommand _kommandoParameterHinzufuegen;
        public RelayCommand kommandoParameterHinzufuegen => _kommandoParameterHinzufuegen ?? (_kommandoParameterHinzufuegen = new RelayCommand(fuegeParameterHinzu));

        #region Konstruktor
        /// <summary>
        /// The selected list must be initialised before the possible list, because
        /// initialisiereListeMoeglicheProfile reads lstFelderZusammenfassungAusgewaehlt to know
        /// which fields to disable.
        /// </summary>
        public VmZusammenfassungProfil(ZusammenfassungProfilAuswahl auswahlZusammenfassungProfil):base()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            eigenesMenue = "MnZusammenfassungProfil";
            eigenerArbeitsbereich = "FrmZusammenfassungProfil";

            Datensatz = auswahlZusammenfassungProfil.Datensatz;
            // The call mode is kept so that datenSpeichern can pass it on with the
            // ProfilAktualisierung event.
            _modusAufruf = auswahlZusammenfassungProfil.artAufruf;
            initialisiereListeAusgewaehlteProfile(auswahlZusammenfassungProfil.Datensatz);
            initialisiereListeMoeglicheProfile();

        }

        /// <summary>
        /// eine Spalte entfernen
        /// </summary>
        private void entferneParameter()
        {
            // A profile must keep at least one field: with exactly one field left, the user gets a
            // stop message and nothing is removed, for example a list of 1 stays at 1.
            if (lstFelderZusammenfassungAusgewaehlt.Count == 1)
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungZusammenfassungProfilParameterEntfernen"));
                return;
            }
            // The command parameter is cast with as, so anything that is not a
            // ZusammenfassungFeldVFP yields null and the command does nothing.
            ZusammenfassungFeldVFP zielParaZusammenfass = kommandoParameterEntfernen.uebergabeParameter as ZusammenfassungFeldVFP;
            if (zielParaZusammenfass != null)
            {
                lstFelderZusammenfassungAusgewaehlt.Remove(zielParaZusammenfass);
                // The list is rebuilt after the removal so the width is recalculated, then the
                // field is enabled again in the possible list so it can be re-added later.
                erstelleListeAusgewaehlteProfileNeu();
                lstFelderZusammenfassungMoeglich.aktiviereElement(zielParaZusammenfass);
            }
        }

        /// <summary>
        /// eine Spalte aus den möglichen Feldern hinzufügen
        /// </summary>
        private void fuegeParameterHinzu()
        {
            // Fields marked nichtAuswaehlbar are ignored, which keeps the same field from being
            // added twice while it is already selected.
            ZusammenfassungFeldXML quellParaZusammenfass = kommandoParameterHinzufuegen.uebergabeParameter as ZusammenfassungFeldXML;
            if (quellParaZusammenfass != null && !quellParaZusammenfass.nichtAuswaehlbar)
            {
                // The possible field is converted into a selected one; the list is replaced so the
                // grid and the width refresh, and the field can no longer be chosen a second time.
                ZusammenfassungFeldVFP zielParaZusammenfass = quellParaZusammenfass;
                lstFelderZusammenfassungAusgewaehlt.Add(zielParaZusammenfass);
                erstelleListeAusgewaehlteProfileNeu();
                quellParaZusammenfass.setzeAlsNichtAuswaehlbar();
            }
        }

        private delegate bool PfadPruefungHandler(string pfad);


        /// <summary>
        /// Laden der ausgewählten Felder aus der DBF-Datei "FormModulZusammenfassFeldbezeichng"
        /// </summary>
        /// 01.12.2020 Übergabeparameter 
        private void initialisiereListeAusgewaehlteProfile(ZusammenfassungProfil zusProf)
        {
            // The fields are loaded by the profile id and then ordered by their stored position,
            // so the grid shows the columns in their saved order.
            lstFelderZusammenfassungAusgewaehlt = ZusammenfassungFeldVFP.ladeFelder(zusProf.idProfil);
            lstFelderZusammenfassungAusgewaehlt.sortierePosition();
        }

        /// <summary>
        /// Nachdem das Profil geladen ist, die aktuell verfügbaren Felder laden
        /// </summary>
        private void initialisiereListeMoeglicheProfile()
        {
            // Collects the keys of the already chosen fields, which are used below to disable
            // those entries in the possible list.
            List<int> ausgewaehlteFelder = new List<int>();
            foreach (ZusammenfassungFeldVFP item in lstFelderZusammenfassungAusgewaehlt)
            {
                ausgewaehlteFelder.Add(item.zusammenfassungSchluessel);
            }

            lstFelderZusammenfassungMoeglich = ZusammenfassungFeldXML.ladeListe();
            // All entries are enabled first and only then are the chosen ones disabled, so each
            // entry's state depends only on the current selection.
            lstFelderZusammenfassungMoeglich.aktiviereElemente();
            lstFelderZusammenfassungMoeglich.deaktiviereAusgewaehlteElemente(ausgewaehlteFelder);

            // The default view of the possible list groups entries by bezGruppe and sorts them by
            // bezKategorieBezeichnungLang within each group.
            lstZusammenfassungKategorien = CollectionViewSource.GetDefaultView(lstFelderZusammenfassungMoeglich);
            lstZusammenfassungKategorien.GroupDescriptions.Add(new PropertyGroupDescription("bezGruppe"));
            lstZusammenfassungKategorien.SortDescriptions.Add(new SortDescription("bezKategorieBezeichnungLang", ListSortDirection.Ascending));
            lstFelderZusammenfassungMoeglich.sortiereBezeichnung();
        }

        /// <summary>
        /// wird eine Spalte von "Auswählen" an "Auswahl" im Datagrid verschoben, dann wird die Liste neu geladen
        /// </summary>
        private void erstelleListeAusgewaehlteProfileNeu()
        {
            // A fresh list instance is assigned because only the property setter raises the change
            // notification and recomputes aktuelleBreite; adding or removing on the existing
            // instance alone would do neither.
            ZusammenfassungFeldVFPListe lstNeu = new ZusammenfassungFeldVFPListe();
            lstNeu.AddRange(lstFelderZusammenfassungAusgewaehlt);
            lstFelderZusammenfassungAusgewaehlt = lstNeu;
        }
        #endregion

        #region Validierung
        /// <summary>
        /// Validierung der Datensätze die von Hand ausgefüllt werden
        /// </summary>
        /// <returns></returns>
        public bool validiereDaten()
        {
            // Starts at true and only turns false when a check fails, so further checks can be
            // added without an early return.
            bool wertErgebnis = true;//Standartrückgabewert "true"

            // Focus is moved first so any value still being typed in a bound control is written to
            // Datensatz before it is checked.
            verschiebeFokus();
            //Profil vorhanden/nicht leer
            if (string.IsNullOrEmpty(Datensatz.nameProfil.Trim()))
            {
                // The name is trimmed before the empty check, so a name of only spaces, for
                // example "   ", becomes "" and is rejected.
                wertErgebnis = false;
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungProfilBezeichnungLeer"));
            }

            return wertErgebnis;
        }

        #endregion

        #region Speichern der eingegebenen Daten
        protected override void datenSpeichern()
        {
            verschiebeFokus();
            // A failed name check or a true result from the width check ends the save before
            // anything is written.
            if (!validiereDaten()) return;
            //10.11.2021 prüfen ob die Spalten zu breit sind
            if (lstFelderZusammenfassungAusgewaehlt.pruefeMaximaleBreiteUeberschritten("wbMeldungZusammenfassungProfilZuBreit")) return;

            // The fields are saved under the profile id before the profile itself, and only after
            // both are written is the update event published.
            ZusammenfassungFeldVFP.speichereFelder( lstFelderZusammenfassungAusgewaehlt, Datensatz.idProfil);
            ZusammenfassungProfil.speichereProfil(Datensatz);

            //EventAgregatorObjekt mit dem Profil füllen
            PubSubEvent<ProfilAktualisierung> eventAggregatorProfil = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ProfilAktualisierung>>();
            ProfilAktualisierung profilAktualisieren = new ProfilAktualisierung(Datensatz, _modusAufruf);
            // Subscribers receive the edited profile together with the mode this view was opened
            // with.
            eventAggregatorProfil.Publish(profilAktualisieren);
            // The module closes only after a successful save; every early return above leaves it
            // open for corrections.
            this.schliesseModul();

        }
        #endregion

        #region Eingabe Abbrechen
        
        /// <summary>
        /// Aufruf von "VMDatenEingabeBasis", nachfrage ob eingabe abgebrochen werden soll
        /// </summary>

        protected override void eingabeAbbrechen()
        {
            // The module closes only when the user confirms the cancel question with Yes; any
            // other answer keeps the entered data on screen.
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
            {
                this.schliesseModul();
            }
        }
        #endregion
    }
}
