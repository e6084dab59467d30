/*
 * Manages a list of Word-based Arztbrief templates (Wordvorlagen records) and the record currently
 * selected in it. It exposes lazily created commands for creating, editing, deleting, duplicating,
 * creating from a server template, reordering, copying and backing up or restoring a template;
 * most of them act on DatensatzAktuell. Creating and editing do not save here; they open a
 * separate input module and hand it an ArztbriefvorlageAuswahl. Operations that change stored data
 * finish with ladeViewModelNeu, which reloads the list and selects the same template again by its
 * ID. The constructor subscribes to Prism events so another view can hand over a template to
 * preselect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows;

using Prism.Events;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Mediator;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.PrismBibliothek;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// View model for the template administration screen, built on
    /// VmDatenLoeschenMitUebergabeBasis, which supplies the event and module helpers used below.
    /// </summary>
    public class VmArztbriefvorlagenVerwaltung : VmDatenLoeschenMitUebergabeBasis
    {
        #region private Variablen

        /// <summary>
        /// Backs the hint shown when no templates exist; only
        /// setzeSichtbarkeitKeineArztbriefvorlagenHinterlegt writes it, choosing Collapsed for a
        /// non-empty list and Visible otherwise.
        /// </summary>
        private Visibility _sichtbarkeitKeineArztbriefvorlagenHintelegt;

        /// <summary>
        /// Holds the loaded templates; this class replaces it as a whole through the property and
        /// never adds or removes items in place.
        /// </summary>
        private WordvorlageListe _lstArztbriefvorlage;
        /// <summary>
        /// The selected template; null means no selection, which turns off every command whose
        /// can-execute check is IstDatensatzAusgewaehlt.
        /// </summary>
        private Wordvorlagen _datensatzAktuell;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoDatensatzAnlegen;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoDatensatzBearbeiten;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoDatensatzLoeschen;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoArztbriefvorlageDuplizieren;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoArztbriefvorlageAusTemplateErstellen;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoArztbriefvorlagenSortieren;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoErstellenKopieClient;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoSicherungskopieErstellen;
        private QuaroVio.Client.Allgemein.BasisKlassen.RelayCommand _kommandoSicherungskopieWiederherstellen;

        #endregion

        #region public Set- / Get-Methoden

        public Visibility SichtbarkeitKeineArztbriefvorlagenHintelegt
        {
            get { return _sichtbarkeitKeineArztbriefvorlagenHintelegt; }
            set { _sichtbarkeitKeineArztbriefvorlagenHintelegt = value; HinweisEigenschaftGeaendert("SichtbarkeitKeineArztbriefvorlagenHintelegt"); }
        }

        /// <summary>
        /// Assigning a list, null included, raises the change notification and recomputes the
        /// empty-list hint, so the hint follows each replacement. Changing items inside the
        /// existing list would not update it.
        /// </summary>
        public WordvorlageListe LstArztbriefvorlage
        {
            get { return _lstArztbriefvorlage; }
            set 
            { 
                _lstArztbriefvorlage = value; 
                HinweisEigenschaftGeaendert("LstArztbriefvorlage");
                setzeSichtbarkeitKeineArztbriefvorlagenHinterlegt();
            }
        }

        public Wordvorlagen DatensatzAktuell
        {
            get { return _datensatzAktuell; }
            set { _datensatzAktuell = value; HinweisEigenschaftGeaendert("DatensatzAktuell"); }
        }


        /// <summary>
        /// Each command is created on first access and cached in its field afterwards. This one
        /// gets no can-execute predicate because a new template needs no selection.
        /// </summary>
        public RelayCommand KommandoDatensatzAnlegen
        {
            get
            {
                if (_kommandoDatensatzAnlegen == null)
                {
                    _kommandoDatensatzAnlegen = new RelayCommand(DatensatzAnlegen);
                }
                return _kommandoDatensatzAnlegen;
            }
        }

        /// <summary>
        /// Edit, delete, duplicate, client copy, backup and restore all share
        /// IstDatensatzAusgewaehlt as their can-execute check.
        /// </summary>
        public RelayCommand KommandoDatensatzBearbeiten
        {
            get
            {
                if (_kommandoDatensatzBearbeiten == null)
                {
                    _kommandoDatensatzBearbeiten = new RelayCommand(DatensatzBearbeiten, IstDatensatzAusgewaehlt);
                }
                return _kommandoDatensatzBearbeiten;
            }
        }

        public RelayCommand KommandoDatensatzLoeschen
        {
            get
            {
                if (_kommandoDatensatzLoeschen == null)
                {
                    _kommandoDatensatzLoeschen = new RelayCommand(DatensatzLoeschen, IstDatensatzAusgewaehlt);
                }
                return _kommandoDatensatzLoeschen;
            }
        }

        public RelayCommand KommandoArztbriefvorlageDuplizieren
        {
            get
            {
                if (_kommandoArztbriefvorlageDuplizieren == null)
                {
                    _kommandoArztbriefvorlageDuplizieren = new RelayCommand(dupliziereArztbriefvorlage, IstDatensatzAusgewaehlt);
                }
                return _kommandoArztbriefvorlageDuplizieren;
            }
        }

        public RelayCommand KommandoArztbriefvorlageAusTemplateErstellen
        {
            get
            {
                if (_kommandoArztbriefvorlageAusTemplateErstellen == null)
                {
                    _kommandoArztbriefvorlageAusTemplateErstellen = new RelayCommand(erstelleArztbriefvorlageAusTemplate);
                }
                return _kommandoArztbriefvorlageAusTemplateErstellen;
            }
        }

        /// <summary>
        /// Reordering needs at least one loaded template, as checked by
        /// sindArztbriefvorlagenVorhanden.
        /// </summary>
        public RelayCommand KommandoArztbriefvorlagenSortieren
        {
            get
            {
                if (_kommandoArztbriefvorlagenSortieren == null)
                {
                    _kommandoArztbriefvorlagenSortieren = new RelayCommand(passeReihenfolgeAn, sindArztbriefvorlagenVorhanden);
                }
                return _kommandoArztbriefvorlagenSortieren;
            }
        }

        public RelayCommand KommandoErstellenKopieClient
        {
            get
            {
                if (_kommandoErstellenKopieClient == null)
                {
                    _kommandoErstellenKopieClient = new RelayCommand(erstelleKopieClient, IstDatensatzAusgewaehlt);
                }
                return _kommandoErstellenKopieClient;
            }
        }

        public RelayCommand KommandoSicherungskopieErstellen
        {
            get
            {
                if (_kommandoSicherungskopieErstellen == null)
                {
                    _kommandoSicherungskopieErstellen = new RelayCommand(erstelleSicherungskopie, IstDatensatzAusgewaehlt);
                }
                return _kommandoSicherungskopieErstellen;
            }
        }

        public RelayCommand KommandoSicherungskopieWiederherstellen
        {
            get
            {
                if (_kommandoSicherungskopieWiederherstellen == null)
                {
                    _kommandoSicherungskopieWiederherstellen = new RelayCommand(stelleSicherungskopieHer, IstDatensatzAusgewaehlt);
                }
                return _kommandoSicherungskopieWiederherstellen;
            }
        }

        #endregion

        /// <summary>
        /// Subscribes before the first load so a handover published later still reaches
        /// beimUebergebenZugeordneteDaten. The initial ladeViewModelNeu sets the list, the
        /// empty-list hint and a default selection at once.
        /// </summary>
        public VmArztbriefvorlagenVerwaltung()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ArztbriefvorlagenVerwaltungAuswahl>>().Subscribe(beimUebergebenZugeordneteDaten);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            eigenesMenue = "MnArztbriefvorlagenVerwaltung";
            eigenerArbeitsbereich = "FrmArztbriefvorlagenVerwaltung";
            ladeViewModelNeu();
        }

        #region private Methoden

        /// <summary>
        /// Builds an unsaved record with a fresh ID and the next sort position, then opens the
        /// input module in mode neu. A null result from erstelleNeueInstanz means no ID could be
        /// obtained, and the user gets an error notification.
        /// </summary>
        private void DatensatzAnlegen()
        {
            try
            {
                DatensatzAktuell = erstelleNeueInstanz();
                if (DatensatzAktuell != null)
                {
                    rufeModulArztbriefvorlagenAuf(DatensatzAktuell, AuflistungenEingabemasken.modusBearbeitung.neu);
                }
                else
                {
                    BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegenFeminin", ladeZeichenKetten("wbArztbriefVorlageGenitiv")));
                }
            }
            catch (Exception ex)
            {
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerArztbriefvorlage", ladeZeichenKetten("wbHinzufuegenSubstantiv")));
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Reloads the selected template from storage by its ID, so the editor gets a current copy
        /// rather than the list instance. A locked record opens the lock window and stops.
        /// </summary>
        private void DatensatzBearbeiten()
        {
            try
            {
                if (DatensatzAktuell == null)
                {
                    return;
                }

                Wordvorlagen datensatz = Wordvorlagen.ladeArztbriefvorlage(DatensatzAktuell.ArztbriefvorlageID, out bool datensatzgesperrt);

                if (datensatzgesperrt)
                {
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(DatensatzAktuell);
                    return;
                }

                // When bereiteBearbeitungVor declines, EntsperreArztbriefvorlage releases the
                // freshly loaded record, so it is not left held when the editor does not open.
                if (bereiteBearbeitungVor())
                {
                    rufeModulArztbriefvorlagenAuf(datensatz, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
                }
                else
                {
                    datensatz.EntsperreArztbriefvorlage();
                }
            }
            catch (Exception ex)
            {
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerArztbriefvorlage", ladeZeichenKetten("wbBearbeitenSubstantiv")));
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation and then deletes the selected template together with its Word file
        /// on the server.
        /// </summary>
        private void DatensatzLoeschen()
        {
            try
            {
                if (DatensatzAktuell != null)
                {
                    // The last remaining template cannot be deleted; with exactly one entry the
                    // user gets a stop message. With a null list this check is skipped.
                    if (LstArztbriefvorlage != null && LstArztbriefvorlage.Count == 1)
                    {
                        MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungArztbriefvorlageLetzte", DatensatzAktuell.Bezeichnung));
                        return;
                    }

                    string nachricht = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLoeschenArztbriefvorlage", DatensatzAktuell.Bezeichnung);
                    // If the server file exists, the question also names the file and warns that
                    // it cannot be restored, because it is removed along with the record.
                    if (DatensatzAktuell.WorddokumentServerClient.PruefeDateiServerVorhanden())
                    {
                        nachricht += Environment.NewLine + Environment.NewLine +
                            ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLoeschenDateiFestplatte", DatensatzAktuell.WorddokumentServerClient.DateiServerOriginal.Dateiname) +
                            Environment.NewLine + ladeZeichenKetten("wbMeldungDateiGeloeschtNichtWiederherstellbar");
                    }

                    // The dialog defaults to No, and anything other than Yes cancels the deletion.
                    if (!MeldungFrage.meldungFrage(nachricht, ladeZeichenKetten("wbArztbriefVorlageLoeschen"), MessageBoxResult.No).Equals(MessageBoxResult.Yes))
                    {
                        return;
                    }

                    // The record is deleted before the file, so when deletion is refused
                    // (nichtMoeglich, shown as a lock) the Word file stays untouched.
                    Wordvorlagen.loescheArztbriefvorlage(DatensatzAktuell, out bool nichtMoeglich);
                    if (nichtMoeglich)
                    {
                        AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(DatensatzAktuell);
                        return;
                    }

                    DatensatzAktuell.WorddokumentServerClient.LoescheDateiServerWennVorhanden();

                    // DatensatzAktuell still refers to the deleted template, so after the reload
                    // setzeAktuelleArztbriefvorlage falls back to the first entry when the lookup
                    // by its ID returns null.
                    ladeViewModelNeu();
                }
            }
            catch (Exception ex)
            {
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerArztbriefvorlage", ladeZeichenKetten("wbLoeschenSubstantiv")));
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Works only if the selected template's server file exists; otherwise the template builds
        /// its own missing-file message.
        /// </summary>
        private void dupliziereArztbriefvorlage()
        {
            if (DatensatzAktuell != null && DatensatzAktuell.WorddokumentServerClient != null)
            {
                Mouse.SetCursor(Cursors.Wait);
                try
                {
                    if (DatensatzAktuell.WorddokumentServerClient.PruefeDateiServerVorhanden())
                    {
                        // The copy gets a new ID and the next sort position. It is saved and
                        // becomes the selection, so the reload selects it again by its new ID.
                        Wordvorlagen duplikat = erstelleDuplikatDatensatz();
                        duplikat.SpeichereDuplikat();
                        DatensatzAktuell = duplikat;
                        ladeViewModelNeu();
                    }
                    else
                    {
                        DatensatzAktuell.ErstelleFehlermeldungDateiNichtVorhanden("wbMeldungArztbriefvorlageDuplizieren");
                    }
                }
                catch (Exception ex)
                {
                    MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerArztbriefvorlage", ladeZeichenKetten("wbDuplizierenSubstantiv")));
                    Fehlermeldungen.meldungNormal(ex);
                }
                // The cursor is reset after the try/catch so the wait cursor also ends when
                // duplicating fails.
                Mouse.SetCursor(Cursors.Arrow);
            }
        }

        /// <summary>
        /// Creates an unsaved record, lets the user pick a server template, copies it into the
        /// record and opens the input module with neuanlegenUeberTemplate set. An empty choice or a
        /// failed ID lookup ends the method without any message.
        /// </summary>
        private void erstelleArztbriefvorlageAusTemplate()
        {
            Wordvorlagen neueArztbriefvorlage = erstelleNeueInstanz();
            if (neueArztbriefvorlage != null)
            {
                string vorlageAusgewaehlt = waehleVorlage(neueArztbriefvorlage);
                if (!string.IsNullOrEmpty(vorlageAusgewaehlt))
                {
                    neueArztbriefvorlage.ErstelleKopieAusTemplate(vorlageAusgewaehlt);
                    DatensatzAktuell = neueArztbriefvorlage;
                    rufeModulArztbriefvorlagenAuf(DatensatzAktuell, AuflistungenEingabemasken.modusBearbeitung.neu, true);
                }
            }
        }

        /// <summary>
        /// The sorting dialog returns the reordered list, or null when nothing is to be applied.
        /// PasseReihenfolgeAn renumbers the entries, and each one is then saved on its own before
        /// the reload.
        /// </summary>
        private void passeReihenfolgeAn()
        {
            WordvorlageListe reihenfolgenAnpassungDatensaetze = AufrufArztbriefvorlagenSortierung.rufeArztbriefvorlagenSortierungAuf(LstArztbriefvorlage);
            if (reihenfolgenAnpassungDatensaetze != null)
            {
                Mouse.SetCursor(Cursors.Wait);
                reihenfolgenAnpassungDatensaetze.PasseReihenfolgeAn();
                foreach (Wordvorlagen aktuellerDatensatz in reihenfolgenAnpassungDatensaetze)
                {
                    Wordvorlagen.SpeichereArztbriefvorlage(aktuellerDatensatz);
                }
                ladeViewModelNeu();
                Mouse.SetCursor(Cursors.Arrow);
            }
        }

        /// <summary>
        /// Delegates the copy to the template itself; a failure is reported with the template's
        /// file name.
        /// </summary>
        private void erstelleKopieClient()
        {
            if (DatensatzAktuell != null)
            {
                Mouse.SetCursor(Cursors.Wait);
                try
                {
                    DatensatzAktuell.ErstelleKopieClient();
                }
                catch (Exception ex)
                {
                    MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSichern", DatensatzAktuell.Dateiname));
                    Fehlermeldungen.meldungNormal(ex);
                }
                Mouse.SetCursor(Cursors.Arrow);
            }
        }

        /// <summary>
        /// Same pattern as erstelleKopieClient, but it creates a backup copy of the selected
        /// template's file.
        /// </summary>
        private void erstelleSicherungskopie()
        {
            if (DatensatzAktuell != null)
            {
                Mouse.SetCursor(Cursors.Wait);
                try
                {
                    DatensatzAktuell.ErstelleSicherungskopie();
                }
                catch (Exception ex)
                {
                    MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSichern", DatensatzAktuell.Dateiname));
                    Fehlermeldungen.meldungNormal(ex);
                }
                Mouse.SetCursor(Cursors.Arrow);
            }
        }

        /// <summary>
        /// Restores the selected template from its backup copy; a failure is reported with
        /// wbMeldungFehlerDateiWiederherstellen and the file name.
        /// </summary>
        private void stelleSicherungskopieHer()
        {
            if (DatensatzAktuell != null)
            {
                Mouse.SetCursor(Cursors.Wait);
                try
                {
                    DatensatzAktuell.StelleSicherungskopieWiederHer();
                }
                catch (Exception ex)
                {
                    MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiWiederherstellen", DatensatzAktuell.Dateiname));
                    Fehlermeldungen.meldungNormal(ex);
                }
                Mouse.SetCursor(Cursors.Arrow);
            }
        }

        private bool IstDatensatzAusgewaehlt()
        {
            return DatensatzAktuell != null;
        }
        /// <summary>
        /// Same test as sindArztbriefvorlagenHinterlegt; this one serves as the can-execute check
        /// of the sort command.
        /// </summary>
        private bool sindArztbriefvorlagenVorhanden()
        {
            return LstArztbriefvorlage != null && LstArztbriefvorlage.Count > 0;
        }


        /// <summary>
        /// holeNeueID signals failure with -1, which becomes a null return here; callers check for
        /// null before using the result.
        /// </summary>
        private Wordvorlagen erstelleNeueInstanz()
        {
            int neueId = Wordvorlagen.holeNeueID();
            if (neueId == -1)
            {
                return null;
            }

            int neueReihenfolge = ermittleNeueReihenfolge();

            return new Wordvorlagen(neueId, neueReihenfolge);
        }

        /// <summary>
        /// Copies the selected record with BasisDatenKopierer, then overwrites only the ID and the
        /// sort position, so every other field matches the original. Returns null after an error
        /// notification when no ID is available.
        /// </summary>
        private Wordvorlagen erstelleDuplikatDatensatz()
        {
            int neueId = Wordvorlagen.holeNeueID();
            if (neueId == -1)
            {
                BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegenFeminin", ladeZeichenKetten("wbArztbriefVorlageGenitiv")));
                return null;
            }

            Wordvorlagen neueWordvorlage = BasisDatenKopierer.erstelleKopie<Wordvorlagen>(DatensatzAktuell);
            neueWordvorlage.ArztbriefvorlageID = neueId;
            neueWordvorlage.Reihenfolge = ermittleNeueReihenfolge();

            return neueWordvorlage;
        }

        /// <summary>
        /// Puts a new template after the current maximum. For example, a highest Reihenfolge of 4
        /// gives 5, and a null list gives 1.
        /// </summary>
        private int ermittleNeueReihenfolge()
        {
            int neueReihenfolge = 1;
            if (LstArztbriefvorlage != null)
            {
                neueReihenfolge = LstArztbriefvorlage.HoleMaximaleReihenfolge() + 1;
            }
            return neueReihenfolge;
        }

        private bool sindArztbriefvorlagenHinterlegt()
        {
            return LstArztbriefvorlage != null && LstArztbriefvorlage.Count > 0;
        }

        /// <summary>
        /// Called from the LstArztbriefvorlage setter so the hint always reflects the list just
        /// assigned.
        /// </summary>
        private void setzeSichtbarkeitKeineArztbriefvorlagenHinterlegt()
        {
            if (sindArztbriefvorlagenHinterlegt())
            {
                SichtbarkeitKeineArztbriefvorlagenHintelegt = Visibility.Collapsed;
            }
            else
            {
                SichtbarkeitKeineArztbriefvorlagenHintelegt = Visibility.Visible;
            }
        }

        /// <summary>
        /// Starts the Word management server, reads the available template names and stops the
        /// server again before any filtering.
        /// </summary>
        private string waehleVorlage(Wordvorlagen wordvorlageNeu)
        {
            string vorlageAusgewaehlt = string.Empty;

            wordvorlageNeu.WorddokumentServerClient.StarteWordVerwaltungServer();
            List<string> lstNamen = wordvorlageNeu.WorddokumentServerClient.LadeVerfuegbareVorlagenUpdate();
            wordvorlageNeu.WorddokumentServerClient.BeendeWordVerwaltungServer();

            if (lstNamen != null && lstNamen.Count > 0)
            {
                //nur Word-Vorlagen mit gültiger Sprachdatei zulassen
                string sprachkuerzel = Sprache.holeSprache(BenutzerKonfiguration.LadeSpracheinstellung()).sprachdatei;
                // A name counts as valid if it contains the language code of the configured user
                // language as a substring.
                List<string> lstGueltigeVorlagen = lstNamen.Where(x => x.Contains(sprachkuerzel)).ToList();
                if (lstGueltigeVorlagen == null || lstGueltigeVorlagen.Count == 0)
                {
                    // Fallback when no name matches: de-AT uses de-DE templates, and any other
                    // language uses en-GB. For example, with code fr-FR and names "A_de-DE" and
                    // "B_en-GB", only "B_en-GB" remains.
                    if (sprachkuerzel == "de-AT")
                    {
                        lstGueltigeVorlagen = lstNamen.Where(x => x.Contains("de-DE")).ToList();
                    }
                    else
                    {
                        lstGueltigeVorlagen = lstNamen.Where(x => x.Contains("en-GB")).ToList();
                    }
                }

                if (lstGueltigeVorlagen != null && lstGueltigeVorlagen.Count > 0)
                {
                    // With several candidates the user chooses from a list that preselects the
                    // first one. A single candidate is taken directly without a dialog, as in the
                    // fr-FR example.
                    if (lstGueltigeVorlagen.Count > 1)
                    {
                        vorlageAusgewaehlt = AufrufAuswahlliste.RufeAuswahllisteAuf("wbWordDokument", lstGueltigeVorlagen, lstGueltigeVorlagen[0], "");
                    }
                    else
                    {
                        vorlageAusgewaehlt = lstGueltigeVorlagen[0];
                    }
                }
            }

            // Returns an empty string when nothing suitable was found; the caller treats this as
            // cancel.
            return vorlageAusgewaehlt;
        }

        /// <summary>
        /// Shortcut for normal creation and editing, with neuanlegenUeberTemplate set to false.
        /// </summary>
        private void rufeModulArztbriefvorlagenAuf(Wordvorlagen vorlage, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            rufeModulArztbriefvorlagenAuf(vorlage, modus, false);
        }

        /// <summary>
        /// Opens the input module through the base class with its fixed module, form and menu
        /// names, and passes the template, the mode and the template flag as
        /// ArztbriefvorlageAuswahl.
        /// </summary>
        private void rufeModulArztbriefvorlagenAuf(Wordvorlagen vorlage, AuflistungenEingabemasken.modusBearbeitung modus, bool neuanlegenUeberTemplate)
        {
            RufeAnderesModulAufGenerisch<ArztbriefvorlageAuswahl>(new CmdZeigeModulEingabeWeitere("MdlArztbriefvorlage",
                                              "FrmArztbriefvorlage",
                                              "MnArztbriefvorlage"),
                                              new ArztbriefvorlageAuswahl(vorlage, modus, neuanlegenUeberTemplate));
        }
        /// <summary>
        /// Clears the selection first so a stale reference never survives. It then looks up the
        /// given ID and otherwise falls back to the first entry. With an ID above -1 the list must
        /// not be null; ladeViewModelNeu guarantees this before calling.
        /// </summary>
        protected void setzeAktuelleArztbriefvorlage(int idZuletztGewaehlt)
        {
            DatensatzAktuell = null;

            //Zuletzt gewählter Datansatz gesetzt?
            if (idZuletztGewaehlt > -1)
            {
                DatensatzAktuell = LstArztbriefvorlage.HoleWordvorlage(idZuletztGewaehlt);
            }

            //Kein Datansatz gesetzt aber welche vorhanden? => ersten setzen
            if (DatensatzAktuell == null && LstArztbriefvorlage != null && LstArztbriefvorlage.Count > 0)
            {
                DatensatzAktuell = LstArztbriefvorlage[0];
            }
        }

        /// <summary>
        /// Copies the items into a new WordvorlageListe and assigns it. The property thus receives
        /// a different list object, which raises the change notification again and recomputes the
        /// hint.
        /// </summary>
        protected void aktualisiereListe()
        {
            WordvorlageListe lstArztbriefvorlageClone = new WordvorlageListe();
            lstArztbriefvorlageClone.AddRange(LstArztbriefvorlage);
            LstArztbriefvorlage = lstArztbriefvorlageClone;
        }

        /// <summary>
        /// Returns true right away if the Word file exists on the server. Otherwise the user gets
        /// three choices in a dialog.
        /// </summary>
        private bool bereiteBearbeitungVor()
        {
            if (DatensatzAktuell.WorddokumentServerClient.PruefeDateiServerVorhanden())
            {
                return true;
            }

            bool bearbeitungMoeglich = false;

            MessageBoxResult result = Meldung.zeigeNachrichtJaNeinAbbrechen(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungArztbriefvorlageWorddokumentFehlend", DatensatzAktuell.WorddokumentServerClient.HoleDateinameServerOriginal()), "wbDateiNichtVorhanden", "wbArztbriefVorlageLoeschen", "wbWordDokumentHinzufuegen");
            switch (result)
            {
                // Yes runs the normal deletion, including its own confirmation, and editing does
                // not take place. No allows editing so a Word document can be added. Cancel or any
                // other result also blocks editing.
                case MessageBoxResult.Yes:
                    DatensatzLoeschen();
                    break;
                case MessageBoxResult.No:
                    bearbeitungMoeglich = true;
                    break;
                default:
                    break;
            }

            return bearbeitungMoeglich;
        }
        #endregion

        #region geerbte Methoden
        /// <summary>
        /// Remembers the selected ID before reloading, because the reload replaces all record
        /// instances and only the ID can find the template again.
        /// </summary>
        public override void ladeViewModelNeu()
        {
            int idZuletztGewaehlt = -1;
            if (DatensatzAktuell != null)
            {
                idZuletztGewaehlt = DatensatzAktuell.ArztbriefvorlageID;
            }
            LstArztbriefvorlage = Wordvorlagen.LadeArztbriefvorlagen();
            // If loading returns null, the method stops here. The setter has already shown the
            // empty-list hint, and the old selection object stays in place.
            if (LstArztbriefvorlage == null)
            {
                return;
            }
            aktualisiereListe();
            setzeAktuelleArztbriefvorlage(idZuletztGewaehlt);
        }

        /// <summary>
        /// Cancelling this screen simply closes the module.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            schliesseModul();
        }

        #endregion

        #region Ereignisse
        /// <summary>
        /// Unsubscribes first, so only the first handover after construction is processed. A
        /// template passed in becomes the selection, and the reload then selects the matching fresh
        /// instance by its ID.
        /// </summary>
        protected void beimUebergebenZugeordneteDaten(ArztbriefvorlagenVerwaltungAuswahl obj)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ArztbriefvorlagenVerwaltungAuswahl>>().Unsubscribe(beimUebergebenZugeordneteDaten);
            if (obj.Arztbriefvorlage != null)
            {
                DatensatzAktuell = obj.Arztbriefvorlage;
            }
            ladeViewModelNeu();
        }

        #endregion
    }
}
