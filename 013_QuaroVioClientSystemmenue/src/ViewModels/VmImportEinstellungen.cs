/*
 * Edits import settings for two import paths in one form. The constructor loads the settings
 * record, three field-identifier lists (lab, hl7, pv1), choice lists and, for the BDT path, the
 * umlaut table and identifier list. BDT identifiers are edited through aktuelleBdtKennung as an
 * input buffer. _bdtKennungBearbeiten switches uebernehmeBDTKennung between appending a new entry
 * and replacing the selected one, and each change assigns a new list so bindings refresh. Saving
 * checks only the three field-identifier lists, writes everything, restarts the import service
 * with the delete flag and closes. Closing through schliesseModul detaches the lists' validation
 * handlers.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen.Eingabefilter;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Import;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Import;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Proxy;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenImport;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// Viewmodel-Klasse des Formularfensters "FrmImportEinstellungen".
    /// </summary>
    public class VmImportEinstellungen : VmDatenEingabeEinzeiligBasis
    {
        #region lokale Variablen

        /// <summary>
        /// True from bearbeiteBdtKennung until uebernehmeBDTKennung ends; while true,
        /// uebernehmeBDTKennung replaces instead of adding and the edit and delete commands cannot
        /// execute.
        /// </summary>
        private bool _bdtKennungBearbeiten;

        /// <summary>
        /// Set only by aufbereiteteDateienLoeschen and never reset, so once that command has run,
        /// every later save of this instance passes true to starteImportDienstNeu.
        /// </summary>
        private bool _importDateienLoeschen;

        private ImportEinstellungen _datensatz;
        private ImportFeldkennungListeListe _listeKennungenLabor;
        private ImportFeldkennungListeListe _listeKennungenVerlauf;
        private ImportFeldkennungListeListe _listeKennungenPV1;
        private readonly ImportArtListe _listeImportArten;
        private readonly ZeitraumImportListe _listeZeitraeumeFilterungImport;

        // für neuen Import
        private BdtUmlaute _umlauteBdt;
        private BdtKennungenListe _listeBdtKennungen;
        private BdtKennung _aktuelleBdtKennung;
        private BdtKennung _selektierteBdtKennung;
        /// <summary>
        /// Backs bdtKennungenListeAktiviert; set to false while an identifier is being edited and
        /// back to true when the edit is taken over.
        /// </summary>
        public bool _bdtKennungenListeAktiviert;
        private readonly BdtKennungArtListe _listeBdtKennungArt;

        private readonly ArtVerarbeitungPostListe _listeArtenVerarbeitungPost;


        #endregion

        #region Eigenschaften

        /// <summary>
        /// Datensatz, der bearbeitet werden soll
        /// </summary>
        public ImportEinstellungen Datensatz
        {
            get
            {
                return _datensatz;
            }
            set
            {
                _datensatz = value;
                HinweisEigenschaftGeaendert(nameof(Datensatz));
            }
        }
        public ImportFeldkennungListeListe listeKennungenLabor
        {
            get
            {
                return _listeKennungenLabor;
            }
            set
            {
                _listeKennungenLabor = value;
                HinweisEigenschaftGeaendert(nameof(listeKennungenLabor));
            }
        }
        public ImportFeldkennungListeListe listeKennungenVerlauf
        {
            get
            {
                return _listeKennungenVerlauf;
            }
            set
            {
                _listeKennungenVerlauf = value;
                HinweisEigenschaftGeaendert(nameof(listeKennungenVerlauf));
            }
        }
        public ImportFeldkennungListeListe listeKennungenPV1
        {
            get
            {
                return _listeKennungenPV1;
            }
            set
            {
                _listeKennungenPV1 = value;
                HinweisEigenschaftGeaendert(nameof(listeKennungenPV1));
            }
        }
        /// <summary>
        /// Loaded once in the constructor; there is no setter, so no change notification is ever
        /// raised.
        /// </summary>
        public ImportArtListe listeImportArten { get { return _listeImportArten; } }
        public ZeitraumImportListe listeZeitraeumeFilterungImport { get { return _listeZeitraeumeFilterungImport; } }

        // für neuen Import
        public BdtUmlaute umlauteBdt
        {
            get
            {
                return _umlauteBdt;
            }
            set
            {
                _umlauteBdt = value;
                HinweisEigenschaftGeaendert(nameof(umlauteBdt));
            }
        }
        public BdtKennungenListe listeBdtKennungen
        {
            get
            {
                return _listeBdtKennungen;
            }
            set
            {
                _listeBdtKennungen = value;
                HinweisEigenschaftGeaendert(nameof(listeBdtKennungen));
            }
        }
        /// <summary>
        /// Input buffer for adding or editing an identifier; replaced by a new BdtKennung after
        /// each completed take-over.
        /// </summary>
        public BdtKennung aktuelleBdtKennung
        {
            get
            {
                return _aktuelleBdtKennung;
            }
            set
            {
                _aktuelleBdtKennung = value;
                HinweisEigenschaftGeaendert(nameof(aktuelleBdtKennung));
            }
        }
        public BdtKennung selektierteBdtKennung
        {
            get
            {
                return _selektierteBdtKennung;
            }
            set
            {
                _selektierteBdtKennung = value;
                HinweisEigenschaftGeaendert(nameof(selektierteBdtKennung));
            }
        }
        public bool bdtKennungenListeAktiviert
        {
            get
            {
                return _bdtKennungenListeAktiviert;
            }
            set
            {
                _bdtKennungenListeAktiviert = value;
                HinweisEigenschaftGeaendert(nameof(bdtKennungenListeAktiviert));
            }
        }
        public BdtKennungArtListe listeBdtKennungArt { get { return _listeBdtKennungArt; } }
        public ArtVerarbeitungPostListe listeArtenVerarbeitungPost => _listeArtenVerarbeitungPost;

        #endregion

        #region Kommandos

        /// <summary>
        /// Kommando zur Übergabse des Dateipfades
        /// </summary>
        private RelayCommand _kommandoAuswahlUebergapePfad;
        /// <summary>
        /// Created on first access and then reused; its uebergabeParameter is read by
        /// uebergabePfadAuswaehlen.
        /// </summary>
        public RelayCommand kommandoAuswahlUebergapePfad
        {
            get { if (_kommandoAuswahlUebergapePfad == null) { _kommandoAuswahlUebergapePfad = new RelayCommand(uebergabePfadAuswaehlen); }; return _kommandoAuswahlUebergapePfad; }
        }
        private RelayCommand _kommandoAufbereiteteDateienLoeschen;
        public RelayCommand kommandoAufbereiteteDateienLoeschen
        {
            get { if (_kommandoAufbereiteteDateienLoeschen == null) { _kommandoAufbereiteteDateienLoeschen = new RelayCommand(aufbereiteteDateienLoeschen); }; return _kommandoAufbereiteteDateienLoeschen; }
        }
        /// <summary>
        /// Kommando für BDT
        /// </summary>
        private RelayCommand _kommandoBdtKennungUebernehmen;
        public RelayCommand kommandoBdtKennungUebernehmen
        {
            get { if (_kommandoBdtKennungUebernehmen == null) { _kommandoBdtKennungUebernehmen = new RelayCommand(uebernehmeBDTKennung); }; return _kommandoBdtKennungUebernehmen; }
        }
        private RelayCommand _kommandoBdtKennungBearbeiten;
        public RelayCommand kommandoBdtKennungBearbeiten
        {
            // istBdtKennungAusgewaehlt is passed as second argument, so editing needs a selection
            // and no edit in progress; the delete command below uses the same check.
            get { if (_kommandoBdtKennungBearbeiten == null) { _kommandoBdtKennungBearbeiten = new RelayCommand(bearbeiteBdtKennung, istBdtKennungAusgewaehlt); }; return _kommandoBdtKennungBearbeiten; }
        }
        private RelayCommand _kommandoBdtKennungLoeschen;
        public RelayCommand kommandoBdtKennungLoeschen
        {
            get { if (_kommandoBdtKennungLoeschen == null) { _kommandoBdtKennungLoeschen = new RelayCommand(loescheBdtKennung, istBdtKennungAusgewaehlt); }; return _kommandoBdtKennungLoeschen; }
        }
        /// <summary>
        /// Kommandobefehl zur Auswahl einer Datei, die als Umsetzer genutzt werden soll
        /// </summary>
        private RelayCommand _xslTransformdateiAuswaehlenKommando;
        public RelayCommand xslTransormdateiAuswaehlenKommando
        {
            get { if (_xslTransformdateiAuswaehlenKommando == null) { _xslTransformdateiAuswaehlenKommando = new RelayCommand(xslTransformdateiAuswaehlen); }; return _xslTransformdateiAuswaehlenKommando; }
        }

        #endregion

        #region Konstruktoren

        public VmImportEinstellungen()
        {

            // Backing fields are assigned directly here, so no change notification is raised for
            // these lists.
            _listeKennungenLabor = ImportFeldkennungListeListe.ladeKennungen(artKennungUebergeordnet.lab);
            _listeKennungenVerlauf = ImportFeldkennungListeListe.ladeKennungen(artKennungUebergeordnet.hl7);
            _listeKennungenPV1 = ImportFeldkennungListeListe.ladeKennungen(artKennungUebergeordnet.pv1);
            _listeImportArten = ImportArt.listeLaden();
            _listeZeitraeumeFilterungImport = ZeitraumImport.ladeListe();

            // für neuen Import
            _aktuelleBdtKennung = new BdtKennung();
            _bdtKennungenListeAktiviert = true;
            _listeBdtKennungArt = BdtKennungArt.ladeListe();
            _listeArtenVerarbeitungPost = ArtVerarbeitungPost.ladeListe();

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            // Goes through the property and notifies; uebergabePfadAuswaehlen later reads and
            // writes this record's properties by name.
            Datensatz = ImportEinstellungen.ladeDaten();

            // für neuen Import
            umlauteBdt = BdtUmlaute.ladeBdtUmlaute();
            listeBdtKennungen = BdtKennung.datenLaden();

            eigenesMenue = "MnImportEinstellungen";
            eigenerArbeitsbereich = "FrmImportEinstellungen";

        }// public VmImportEinstellungen()

        #endregion

        #region Methoden

        /// <summary>
        /// Methode, in der der Dateipfad ausgewählt und in die Eigenschaft eingetragen wird, der übergeben wird
        /// </summary>
        private void uebergabePfadAuswaehlen()
        {
            // The parameter must be a struktPfadAuswaehlen whose eigenschaft names a string
            // property of Datensatz. An unknown name makes GetProperty return null and the
            // GetValue call below throw; a non-string value fails the cast.
            struktPfadAuswaehlen uebergabeParameter = (struktPfadAuswaehlen)kommandoAuswahlUebergapePfad.uebergabeParameter;

            PropertyInfo eigneSchaftDatensatz = Datensatz.GetType().GetProperty(uebergabeParameter.eigenschaft);

            FnstrPfadAuswahl frm = new FnstrPfadAuswahl();
            VmPfadAuswahl pfadAuswahlViewModel = new VmPfadAuswahl((string)eigneSchaftDatensatz.GetValue(Datensatz));

            frm.DataContext = pfadAuswahlViewModel;

            // ShowDialog blocks until the path window closes; only a non-null selektierterPfad is
            // written back, so a null result leaves the property unchanged.
            frm.ShowDialog();

            if (pfadAuswahlViewModel.selektierterPfad != null)
                eigneSchaftDatensatz.SetValue(Datensatz, pfadAuswahlViewModel.selektierterPfad);
        }// private void uebergabePfadAuswaehlen

        private void aufbereiteteDateienLoeschen()
        {
            // The flag is set before saving and stays set even if validation stops the save.
            _importDateienLoeschen = true;

            datenSpeichern();
        }// private void aufbereiteteDateienLoeschen

        // für neuen Import

        private void uebernehmeBDTKennung()
        {
            // Works on a new list filled from the current one and assigns it at the end, so the
            // setter notifies with a new list instance.
            BdtKennungenListe tempListe = new BdtKennungenListe();

            tempListe.AddRange(listeBdtKennungen);

            if (_bdtKennungBearbeiten)
            {
                bdtKennungenListeAktiviert = true;
                // Finds the entry matching the current selection field by field. FindIndex returns
                // the first match, so of two equal entries the first is replaced; e.g. list [A, B]
                // with B selected and edited to B' becomes [A, B'].
                var index = listeBdtKennungen.FindIndex(findeBDTKennung());

                if (index >= 0)
                {
                    tempListe[index] = aktuelleBdtKennung;
                }

                else
                {
                    // No match: the edit is dropped and edit mode left without changing the list;
                    // the list was already re-enabled above.
                    aktuelleBdtKennung = new BdtKennung();
                    _bdtKennungBearbeiten = false;

                    return;
                }
            }
            else if (aktuelleBdtKennung.validierung(true))
            {
                // Only the add path calls validierung(true). On failure the else branch returns
                // with buffer and list untouched, so the input can be corrected.
                tempListe.Add(aktuelleBdtKennung);
            }
            else
            {
                return;
            }
            listeBdtKennungen = tempListe;

            // After a take-over the buffer is reset and edit mode ends.
            aktuelleBdtKennung = new BdtKennung();
            _bdtKennungBearbeiten = false;
        }// private void uebernehmeBDTKennung()

        private void bearbeiteBdtKennung()
        {
            _bdtKennungBearbeiten = true;
            // Disables the list while editing; the buffer receives what erstelleKopie returns for
            // the selection rather than the selection itself.
            bdtKennungenListeAktiviert = false;

            aktuelleBdtKennung = BasisDatenKopierer.erstelleKopie<BdtKennung>(selektierteBdtKennung);
        }// private void bearbeiteBdtKennung()

        private void loescheBdtKennung()
        {
            // Builds a new list, removes the selection with Remove and reassigns it; if no element
            // equals the selection the content stays the same but the list is still reassigned.
            BdtKennungenListe tempListe = new BdtKennungenListe();

            tempListe.AddRange(listeBdtKennungen);

            tempListe.Remove(selektierteBdtKennung);

            listeBdtKennungen = tempListe;
        }// private void loescheBdtKennung()
        /// <summary>
        /// Methode zur Auswahl einer XSLT-Datei
        /// </summary>
        private void xslTransformdateiAuswaehlen()
        {
            System.Windows.Forms.OpenFileDialog xsltDatei = new System.Windows.Forms.OpenFileDialog()
            {
                DefaultExt = ".xslt",
                Multiselect = false,
                Filter = SprachDateien.ladeZeichenKetten("wbFilterXsltDatei") + "|*.xslt"
            };

            // Only an OK result changes anything. The file name without its directory is written
            // to dateinameXsltDatei at once, independent of saving the form.
            if (xsltDatei.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Datensatz.dateinameXsltDatei = Path.GetFileName(xsltDatei.FileName);

                using (var zipToOpen = new FileStream(xsltDatei.FileName, FileMode.Open, FileAccess.Read))
                {
                    string signaturOrdnerName = ((Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung]).HoleOrdnerSignatur();

                    ServerStatisch.funktionenClient.speicherDatei("Datenbank\\Daten\\" + signaturOrdnerName + "\\system\\" + Path.GetFileName(xsltDatei.FileName), zipToOpen);
                }
            }
        }// private void xslTransformdateiAuswaehlen()

        /// <summary>
        ///     Validiert ob die Listen/Kennungen korrekt sind
        /// </summary>
        /// <returns>Wahrheitswert</returns>
        private bool ValidiereListeFeldkennungen()
        {
            // Checks the lab, hl7 and pv1 lists in that order and skips null ones; the first list
            // failing ValidiereFeldkennungen ends the check with false, and three null lists give
            // true.
            List<ImportFeldkennungListeListe> listen = new List<ImportFeldkennungListeListe>();
            listen.Add(listeKennungenLabor);
            listen.Add(listeKennungenVerlauf);
            listen.Add(listeKennungenPV1);

            foreach (ImportFeldkennungListeListe liste in listen)
            {
                if (liste != null)
                {
                    if (!liste.ValidiereFeldkennungen())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private bool istBdtKennungAusgewaehlt()
        {
            return selektierteBdtKennung != null && !_bdtKennungBearbeiten;
        }

        /// <summary>
        /// The predicate reads selektierteBdtKennung when FindIndex calls it, not when it is
        /// created, and compares five fields with ==; a null selection then throws.
        /// </summary>
        private Predicate<BdtKennung> findeBDTKennung()
        {
            return x =>
                x.dpvBezeichnung == selektierteBdtKennung.dpvBezeichnung
                && x.trennzeichen == selektierteBdtKennung.trennzeichen
                && x.parameter == selektierteBdtKennung.parameter
                && x.einheit == selektierteBdtKennung.einheit
                && x.kennung == selektierteBdtKennung.kennung;
        }

        /// <summary>
        /// Entfernt die EventHandler von der Validieruung-Methode
        /// </summary>
        private void EntferneEventHandlerValidierungFeldkennung()
        {
            // Same three lists as in validation; null lists are skipped.
            List<ImportFeldkennungListeListe> listen = new List<ImportFeldkennungListeListe>();
            listen.Add(listeKennungenLabor);
            listen.Add(listeKennungenVerlauf);
            listen.Add(listeKennungenPV1);

            foreach (ImportFeldkennungListeListe liste in listen)
            {
                if (liste != null)
                {
                    liste.EntferneEventHandlerValidierungFeldkennung();
                }
            }
        }

        #endregion

        #region PrismMethoden

        protected override void schliesseModul()
        {
            // Handlers are removed before the base class closes the module.
            EntferneEventHandlerValidierungFeldkennung();

            base.schliesseModul();
        }
        protected override void datenSpeichern()
        {
            verschiebeFokus();

            // On failed validation nothing is written and the form stays open.
            if (!ValidiereDaten())
                return;

            // Alt-Import-Dienst
            ImportEinstellungen.speichereDaten(Datensatz);
            // The old-import settings and the three identifier lists are written before the BDT
            // data, and all writes finish before the import service restart.
            ImportFeldkennung.speichereDaten(listeKennungenLabor);
            ImportFeldkennung.speichereDaten(listeKennungenVerlauf);
            ImportFeldkennung.speichereDaten(listeKennungenPV1);

            // neuer Import-Dienst
            BdtUmlaute.speichereDaten(umlauteBdt);
            BdtKennung.speichereDaten(listeBdtKennungen);

            // The signature is read from the application properties at save time; the module
            // closes after the restart call returns.
            ServerStatisch.funktionenClient.starteImportDienstNeu(_importDateienLoeschen, (Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung]);
            schliesseModul();
        }// protected override void datenSpeichern

        /// <summary>
        /// Only the field-identifier lists are checked; the settings record, umlaut table and BDT
        /// identifiers are saved without a check here.
        /// </summary>
        protected bool ValidiereDaten()
        {
            if (!ValidiereListeFeldkennungen())
                return false;

            return true;
        }

        protected override void eingabeAbbrechen()
        {
            // Closes only on a Yes answer; any other answer keeps the input.
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
                schliesseModul();
        }// protected override void eingabeAbbrechen

        protected override Daten.Allgemein.BasisKlassen.BasisDaten holeDatenobjekt()
        {
            // Hands the settings record to the base class.
            return Datensatz;
        }

        #endregion
    }// public class VmImportEinstellungen : VmDatenEingabeEinzeiligBasis
}
