/*
 * Restores a data backup chosen by the user after a yes/no warning. The server reads the backup's
 * installation signature from the archive's system/diction.dbf entry, and it is compared with the
 * client's signature from the application properties; demo or external backup signatures, and
 * mismatches on a non-demo client, end with a stop message. When the checks pass, the whole zip is
 * read into memory and sent with its file name, both signatures and the language setting to the
 * transfer service, after which the server is stopped and the program restarted. Any exception is
 * shown to the user and logged.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Proxy;
using QuaroVio.Allgemein.Funktionen.Sicherung;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Windows.Input;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using Microsoft.Win32;

namespace QuaroVio.Mediator
{
    public class DatensicherungVerarbeitung
    {

        public void zurueckspielen()
        {

            // The warning defaults to No, so only an explicit Yes continues.
            if (erstelleNachfrageZurueckspielen() == MessageBoxResult.Yes)
            {
                try
                {
                    // The filter lists only files matching fdpv_*.zip.
                    OpenFileDialog ladeSicherung = new OpenFileDialog
                    {
                        DefaultExt = ".zip",
                        Multiselect = false,
                        Filter = SprachDateien.ladeZeichenKetten("wbFilterSicherungDPV") + "|fdpv_*.zip"
                    };

                    bool? result = ladeSicherung.ShowDialog();

                    if (result == true)
                    {
                        string pfadSicherung = ladeSicherung.FileName;

                        Datensicherung sicherung = new(ladeSicherung.FileName);

                        Signatur signaturSicherung = ServerStatisch.funktionenClient.sicherungZurueckspielenErmittleSignatur(sicherung.erstelleMemoryStreamDatei("system/diction.dbf"));
                        Signatur signaturClient = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

                        DictionListe kliniken = Diction.ladeKliniken();

                        // These checks come before the client comparison, so even a demo client
                        // refuses such backups.
                        if (signaturSicherung.IstDemo() || signaturSicherung.IstSignaturExtern())
                        {
                            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWarnungSignaturSicherung", signaturSicherung));

                            return;
                        }

                        // A demo client skips this comparison and accepts any backup that passed
                        // the check above.
                        if (!signaturClient.IstDemo() && signaturSicherung != signaturClient)
                        {
                            // The message depends on whether the backup's signature belongs to one
                            // of the clinics loaded from Diction: a known clinic gets the
                            // other-signature text, an unknown one the foreign-signature text
                            // naming both signatures.
                            Diction klinikSicherung = kliniken.Where(x => x.signatur == signaturSicherung).FirstOrDefault();

                            if (klinikSicherung != null)
                            {
                                MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatensicherungAndereSignatur", signaturSicherung.ToString()));

                                return;
                            }

                            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatensicherungFremdeSignatur", signaturClient.ToString(), signaturSicherung.ToString()));

                            return;
                        }

                        // The wait cursor spans the copy and the transfer and is reset once the
                        // transfer returns.
                        Application.Current.MainWindow.Cursor = Cursors.Wait;

                        using Stream sicherungStream = File.Open(ladeSicherung.FileName, FileMode.Open, FileAccess.Read);
                        using MemoryStream sicherungMemoryStream = new();

                        sicherungStream.Seek(0, SeekOrigin.Begin);

                        // The file is copied whole into memory, so memory use grows with the
                        // backup size.
                        sicherungStream.CopyTo(sicherungMemoryStream);

                        sicherungStream.Close();

                        // Transfer
                        QuaroVioDatensicherungTransferServerClient transferClient = new();

                        // Only the file name, without directory, is sent along with the stream.
                        transferClient.sicherungZurueckspielen(sicherungMemoryStream, Path.GetFileName(pfadSicherung), signaturSicherung, signaturClient,
                            BenutzerKonfiguration.LadeSpracheinstellung());

                        Application.Current.MainWindow.Cursor = Cursors.Arrow;

                        MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbDatensicherungZurueckspielenUpdate"));

                        sicherungMemoryStream.Close();

                        // Stopping the server and restarting happen only after the information
                        // message is closed.
                        ServerStatisch.beendeServer();
                        DPVEnde.starteDPVNeu();
                    }
                }
                catch (Exception ex)
                {
                    // The first call notifies the user, the second logs the exception.
                    BenachrichtigungFehler.meldung(ex);
                    Fehlermeldungen.meldungNormal(ex);
                }
            }
        }
        private MessageBoxResult erstelleNachfrageZurueckspielen()
        {
            return MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("WbDatensicherungWarnungZurueckspielen"),
                                             MessageBoxButton.YesNo,
                                                MessageBoxResult.No);
        }
    }
}
