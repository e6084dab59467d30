/*
 * Edits one photo documentation record. An incoming FotodokumentationBearbeitung request chooses
 * the path: in new mode a record with a fresh ID is built and a file dialog opens at once, and in
 * edit mode an existing record is loaded. Picking an image stores the local path, builds a server
 * file name from the image's extension, and places it under the "fotos" folder. Saving requires
 * that a photo is present and publishes the record as FotodokumentationAktualisierungUebersicht
 * instead of storing it here. Every way out resets the record's stream source before the module
 * closes.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Proxy;
using Microsoft.Win32;
using Prism.Events;
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Das ViewModel für <b>Fotodokumentation</b>.
    /// </summary>
    public class VmFotodokumentationBearbeiten : VmEingabeWeitereBasis
    {
        /// <summary>
        /// Backing field for Datensatz. It is null until ladeFotodoku has handled a request, or
        /// when creating a new record fails.
        /// </summary>
        private Fotodokumentation _datensatz;

        #region Eigenschaften

        /// <summary>
        /// Der Datensatz.
        /// </summary>
        public Fotodokumentation Datensatz
        {
            get { return _datensatz; }
            // Assigning a whole new record raises the change notification under the name
            // "Datensatz", so that bindings to the record's members are read again.
            set
            {
                _datensatz = value;
                HinweisEigenschaftGeaendert("Datensatz");
            }
        }
        #endregion

        #region Kommandos

        private RelayCommand _kommandoFotoAendern;

        /// <summary>
        /// Das Kommando <b>Foto ändern</b>.
        /// </summary>
        public RelayCommand KommandoFotoAendern
        {
            // The command is created on first access and the same instance is returned afterwards.
            get
            {
                if (_kommandoFotoAendern == null)
                {
                    _kommandoFotoAendern = new RelayCommand(aendereFoto);
                }
                return _kommandoFotoAendern;
            }
        }

        #endregion

        /// <summary>
        /// Initialisierung der Klasse, erstellt die Listen und lädt die entsprechenden Inhalte.
        /// </summary>
        public VmFotodokumentationBearbeiten()
        {
            // Only the first request published after construction is handled, because ladeFotodoku
            // removes this subscription straight away.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationBearbeitung>>().Subscribe(ladeFotodoku);

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            eigenesMenue = "MnFotodokumentationBearbeiten";
            eigenerArbeitsbereich = "FrmFotodokumentationBearbeiten";
        }

        #region Methoden

        /// <summary>
        /// Lädt den Datensatz für die zu bearbeitende Fotodokumentation.
        /// </summary>
        /// <param name="fotodokuAuswahl">Der <see cref="FotodokumentationBearbeitung" /> mit den Informationen für die Bearbeitung.</param>
        public void ladeFotodoku(FotodokumentationBearbeitung fotodokuAuswahl)
        {
            // Unsubscribing before doing any work keeps a later request for another record from
            // replacing the record of this open module.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationBearbeitung>>().Unsubscribe(ladeFotodoku);

            // A mode other than neu or bearbeiten matches no case and leaves Datensatz unset.
            switch (fotodokuAuswahl.ModusBearbeitung)
            {
                case AuflistungenEingabemasken.modusBearbeitung.neu:
                    fuegeFotoHinzu(fotodokuAuswahl.Patientennummer, fotodokuAuswahl.Untersuchungsdatum);
                    break;
                case AuflistungenEingabemasken.modusBearbeitung.bearbeiten:
                    ladeDatenBearbeitung(fotodokuAuswahl.Datensatz);
                    break;
            }
        }

        /// <summary>
        /// Changing the photo runs the same selection as adding one, except that FotoName keeps its
        /// current value because it is no longer null.
        /// </summary>
        private void aendereFoto()
        {
            waehleUndSetzeFoto();
        }

        /// <summary>
        /// The server builds the file name from the server photo folder and the extension, for
        /// example ".jpg", so the stored name does not depend on what the file was called locally.
        /// </summary>
        private string ladeDateiname(string dateiEndung)
        {
            return ServerStatisch.funktionenClient.ErstelleDateiname(Datensatz.holePfadFotosServer(true), dateiEndung);
        }

        private Tuple<string, string> waehleFotoAus()
        {
            string dateiname = string.Empty;
            string fotoPfad = string.Empty;

            // FileName preloads the dialog's name box with the list of accepted image patterns,
            // and Multiselect off limits the choice to a single file.
            OpenFileDialog dateiauswahlDialog = new OpenFileDialog
            {
                DefaultExt = ".jpg",
                Multiselect = false,
                FileName = "*.bmp;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff"
            };

            // ShowDialog returns a nullable bool, so the comparison with true treats both cancel
            // and null as no selection.
            if (dateiauswahlDialog.ShowDialog() == true)
            {
                dateiname = dateiauswahlDialog.SafeFileName;
                fotoPfad = dateiauswahlDialog.FileName;
            }

            // Item1 is the bare file name and Item2 is the full local path. Both stay empty when
            // the dialog is cancelled.
            return new Tuple<string, string>(dateiname, fotoPfad);
        }

        private void setzeStreamSourceZurueck()
        {
            // The guard covers cancel or close after a failed creation, where Datensatz is null.
            if (Datensatz != null)
            {
                Datensatz.setzeStreamSourceZurueck();
            }
        }

        private string ermittleDateiEndung(string dateiName)
        {
            string ergebnis = string.Empty;

            // The text after the last dot becomes the extension, so "bild.final.JPG" gives ".JPG"
            // with its case kept. An empty name gives just ".".
            if (!string.IsNullOrEmpty(dateiName))
            {
                string[] bestandteileDateiName = dateiName.Split(new char[] { '.' });
                ergebnis = bestandteileDateiName[bestandteileDateiName.Length - 1];
            }

            return '.' + ergebnis;
        }

        private string fuegeOrdnerFotosHinzu(string dateiName)
        {
            // Because the first part already ends in a separator, Path.Combine("fotos\\", "x.jpg")
            // gives "fotos\\x.jpg" with no doubled backslash.
            return Path.Combine("fotos\\", dateiName);
        }

        private void fuegeFotoHinzu(int patientennummer, DateTime untersuchungsdatum)
        {
            // erstelleObjektFotodokumentation returns null when no new ID can be obtained;
            // no photo is chosen in that case.
            Datensatz = erstelleObjektFotodokumentation(patientennummer, untersuchungsdatum);

            if (Datensatz != null)
            {
                waehleUndSetzeFoto();
            }
        }

        private void waehleUndSetzeFoto()
        {
            Tuple<string, string> fotoDatei = waehleFotoAus();
            string dateiName = fotoDatei.Item1;
            string fotoPfad = fotoDatei.Item2;

            // A cancelled dialog returns empty strings, so the record is left exactly as it was.
            if (!string.IsNullOrEmpty(dateiName) && !string.IsNullOrEmpty(fotoPfad))
            {
                Datensatz.GewaehltesBildPfad = fotoPfad;
                // The extension comes from the chosen file, for example ".png" from "scan.png".
                // The base name comes from the server.
                string dateiNameServer = ladeDateiname(ermittleDateiEndung(dateiName));

                // A name the record already has, for example from edit mode or an earlier choice,
                // is not overwritten by the file name.
                if (Datensatz.FotoName == null)
                {
                    Datensatz.FotoName = enferneDateiEndung(dateiName);
                }

                Datensatz.FotoPfad = fuegeOrdnerFotosHinzu(dateiNameServer);
                // PfadFotodateiServer is derived from the relative FotoPfad that was just set.
                // Reversing these two lines would derive it from the previous path.
                Datensatz.PfadFotodateiServer = Datensatz.ermittlePfadFotodateiServer(Datensatz.FotoPfad);
                Datensatz.LadeUndSetzeFotoClient();
            }
        }

        private string enferneDateiEndung(string dateiName)
        {
            string ergebnis = dateiName;
            if (!string.IsNullOrEmpty(dateiName))
            {
                // Only the last dot-separated part is dropped: "bild.final.jpg" gives "bild.final"
                // and "bild.jpg" gives "bild".
                string[] bestandteileDateiName = dateiName.Split(new char[] { '.' });
                if (bestandteileDateiName.Length == 2)
                {
                    ergebnis = bestandteileDateiName[0];
                }
                else
                {
                    ergebnis = string.Join(".", bestandteileDateiName, 0, bestandteileDateiName.Length - 1);
                }
            }
            return ergebnis;
        }

        private void ladeDatenBearbeitung(Fotodokumentation fotodokumentation)
        {
            // Datensatz is set from the result of BasisDatenKopierer.erstelleKopie, not from the
            // passed instance.
            Datensatz = BasisDatenKopierer.erstelleKopie<Fotodokumentation>(fotodokumentation);
            Datensatz.LadeUndSetzeFoto();
            // FotoPfadAlt holds the path as it was loaded, before waehleUndSetzeFoto can replace
            // FotoPfad.
            Datensatz.FotoPfadAlt = Datensatz.FotoPfad;
        }

        private Fotodokumentation erstelleObjektFotodokumentation(int patientennummer, DateTime untersuchungsdatum)
        {
            int idFotodokumentation = Fotodokumentation.HoleNeueFotoID();
            // HoleNeueFotoID reports failure as -1. The error message uses the feminine "new
            // record" text with the genitive of "Fotodokumentation".
            if (idFotodokumentation == -1)
            {
                BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegenFeminin", new object[] { ladeZeichenKetten("wbFotodokumentationGenitiv") }));
                return null;
            }

            // FotoName is not set here, so the first chosen file supplies it through
            // waehleUndSetzeFoto.
            Fotodokumentation neuesFoto = new Fotodokumentation(patientennummer, untersuchungsdatum)
            {
                datumOriginal = untersuchungsdatum,
                IDFoto = idFotodokumentation,
                signatur = (QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung],
                FotoArt = AuflistungenFotodokumentation.ArtFoto.Unbekannt,
                FotoBemerkung = string.Empty
            };

            return neuesFoto;
        }

        /// <summary>
        /// Aktion des Kommandos <b>Speichern</b>.
        /// </summary>
        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);
            try
            {
                verschiebeFokus();
                // Saving without an image only shows a missing-input warning and leaves the module
                // open.
                if (!Datensatz.IstFotoVorhanden())
                {
                    MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEingabeFehlend",
                        new object[] { ladeZeichenKetten("wbBilddatei") }),
                        ladeZeichenKetten("wbEingabeFehlend"));
                    return;
                }
                // The stream source is reset before the record is handed on in the event.
                setzeStreamSourceZurueck();

                PubSubEvent<FotodokumentationAktualisierungUebersicht> ereignis = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierungUebersicht>>();
                FotodokumentationAktualisierungUebersicht uebergabeObjekt = new FotodokumentationAktualisierungUebersicht(Datensatz);
                // Publishing is the only hand-over of the record. This method itself writes
                // nothing to a store.
                ereignis.Publish(uebergabeObjekt);

                schliesseModul();
            }
            catch (Exception ausnahme)
            {
                // Each exception is reported twice, once as a user notification and once through
                // Fehlermeldungen, and the module stays open.
                BenachrichtigungFehler.meldung(ausnahme);
                Fehlermeldungen.meldungNormal(ausnahme);
            }

            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// Aktion des Kommandos <b>Änderungshistorie aufrufen</b>.
        /// </summary>
        /// <param name="uiElement">Das aktuell aktive Objekt.</param>
        protected override void aufrufAenderungshistorie(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, UIElement uiElement)
        {
        }

        /// <summary>
        /// Aktion des Kommandos <b>Eingabe abbrechen</b>.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            // Cancelling only takes effect when the user answers Yes. Any other answer keeps the
            // editing session.
            MessageBoxResult abbruchFrage = MeldungFrage.frageAbbruchDateneingabe();
            if (abbruchFrage.Equals(MessageBoxResult.Yes))
            {
                setzeStreamSourceZurueck();
                schliesseModul();
            }
        }

        /// <summary>
        /// Aktion des Kommandos <b>Modul schließen</b>.
        /// </summary>
        protected override void schliesseModul()
        {
            // The reset runs on every close, including the one that datenSpeichern triggers.
            setzeStreamSourceZurueck();
            base.schliesseModul();
        }
        #endregion
    }
}
