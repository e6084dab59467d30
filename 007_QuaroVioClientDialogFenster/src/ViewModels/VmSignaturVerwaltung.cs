/*
 * Lets the user register further signatures and create desktop shortcuts for them. listeSignaturen
 * is loaded through Diction.ladeKliniken when the object is created, and again after a successful
 * registration so the bound list refreshes. neueSignaturAnmelden reads a chosen file into memory
 * and asks the server which signature it holds. It rejects demo signatures and signatures already
 * listed, and registers any other. erstelleDesktopIcon writes a shortcut to the running executable
 * that passes the chosen signature on the command line.
 */
using QuaroVio.Allgemein.Funktionen.Diverses;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Verwaltung der Signaturen
    /// </summary>
    public class VmSignaturVerwaltung : VmDialogFensterBasis
    {
        #region öffentliche Eigenschaften

        public DictionListe listeSignaturen
        {
            get => _listeSignaturen;
            set
            {
                _listeSignaturen = value;
                HinweisEigenschaftGeaendert("listeSignaturen");
            }
        }

        #endregion öffentliche Eigenschaften

        #region private Felder

        /// <summary>
        /// The field initialiser runs before the empty constructor, so the list is filled as soon
        /// as the view model exists.
        /// </summary>
        private DictionListe _listeSignaturen = Diction.ladeKliniken();

        #endregion private Felder

        #region Kommandos

        public RelayCommand kommandoSignaturAnmelden
        {
            // Each command is created on the first get and the same instance is returned
            // afterwards.
            get { return _kommandoSignaturAnmelden ?? (_kommandoSignaturAnmelden = new RelayCommand(neueSignaturAnmelden)); }
        }

        public RelayCommand kommandoDesktopIconErstellen
        {
            get
            { return _kommandoDesktopIconErstellen ?? (_kommandoDesktopIconErstellen = new RelayCommand(erstelleDesktopIcon)); }
        }

        private RelayCommand _kommandoSignaturAnmelden;

        private RelayCommand _kommandoDesktopIconErstellen;

        #endregion // Kommandos

        #region Konstruktoren

        public VmSignaturVerwaltung()
        {
        }

        #endregion // Konstruktoren

        #region private Methoden

        private void neueSignaturAnmelden()
        {
            // The filter pairs a localised description with the fixed pattern diction.dbf, so the
            // dialog offers only files of exactly that name.
            OpenFileDialog dlgOpenSignatur = new OpenFileDialog
            {
                DefaultExt = ".dbf",
                Multiselect = false,
                Filter = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbSignaturDatei") +
                         "|" +
                         "diction.dbf"
            };

            bool? ergebnis = dlgOpenSignatur.ShowDialog();

            // ShowDialog returns a nullable bool; only an explicit true, meaning the user
            // confirmed a file, continues.
            if (ergebnis.HasValue && ergebnis.Value)
            {
                // open document 
                FileStream fileStream = System.IO.File.Open(dlgOpenSignatur.FileName, FileMode.Open);
                MemoryStream objDateien = new MemoryStream();
                fileStream.Seek(0, SeekOrigin.Begin);
                fileStream.CopyTo(objDateien);
                fileStream.Close();

                // The whole file content, now held in objDateien, is sent to the server to find
                // out which signature it belongs to.
                QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signaturSicherung = ServerStatisch.funktionenClient.sicherungZurueckspielenErmittleSignatur(objDateien);
                QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signaturArbeitsplatz = (QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication
                    .signaturEinrichtung];

                // Three outcomes: a demo signature is refused, a signature already in
                // listeSignaturen is refused with its name in the message, and anything else is
                // registered. objDateien is closed on each of these paths.
                if (signaturSicherung.IstDemo())
                {
                    objDateien.Close();
                    QuaroVio.Allgemein.Funktionen.Meldungen.MeldungStop.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(
                        "wbMeldungSignaturHinzufuegenDemo"));
                }
                else if (listeSignaturen.Where(x => x.signatur == signaturSicherung).FirstOrDefault() != null)
                {
                    QuaroVio.Allgemein.Funktionen.Meldungen.MeldungStop.meldung(
                        QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                            "wbMeldungSignaturHinzufuegenSchonDa", signaturSicherung.ToString()));
                    objDateien.Close();
                }
                else
                {
                    // The value stored under evmBekannt in the application properties is sent
                    // along with the file content.
                    string evmBekannt = (string)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.evmBekannt];
                    ServerStatisch.funktionenClient.signaturAnmelden(objDateien, evmBekannt);
                    objDateien.Close();
                    // Reloading goes through the setter, which raises the change notification for
                    // the bound list.
                    listeSignaturen = Diction.ladeKliniken();
                }
            }
        }

        private void erstelleDesktopIcon()
        {
            try
            {
                // The signature comes from the command's uebergabeParameter. Any exception in this
                // block, including one from a missing parameter, is caught below and reported
                // instead of reaching the UI.
                QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur gewaehlt = (QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)kommandoDesktopIconErstellen.uebergabeParameter;

                var filePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;

                WshShell shell = new WshShell();
                // The shortcut file name combines the desktop folder, the fixed prefix DPV- and
                // the signature text. The same text is passed again after --DPVSignatur in
                // Arguments.
                string shortcutAddress = (string)shell.SpecialFolders.Item("Desktop") + @"\DPV-" + gewaehlt.ToString() + ".lnk";
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutAddress);
                shortcut.Arguments = "--DPVSignatur " + gewaehlt.ToString();
                shortcut.TargetPath = filePath;
                // The working directory is set to the executable's own folder.
                shortcut.WorkingDirectory = System.IO.Path.GetDirectoryName(filePath);
                shortcut.Description =
                    QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                        "wbMeldungVerknüpfungDPVSignatur", gewaehlt.ToString());
                shortcut.Save();
            }
            catch (Exception feh)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(feh);
            }
        }

        #endregion // private Methoden
    }
}
