using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Der Start auf einem neuen Datenordner, wie App ihn geht: die Einrichtung ist die Demo-Signatur der Datenwurzel
    /// (waehleSignatur ohne weitere Einrichtung), ihre Einstellungen lädt Diction.ladeDaten. Die Installation legt sie
    /// mit jeder Spalte an: die Standardterminart des Starts (setzeEigenschaftenEinrichtung) steht fest, und der Dialog
    /// der Postleitzahl aus den Systemeinstellungen öffnet mit dem Land der Einrichtung. Das Anmeldefenster (App.anmelden)
    /// bietet ohne Anwender nur "neuer Benutzer"; die Benutzerverwaltung, die es dazu öffnet, zeigt zu einem schwachen
    /// Passwort die verfehlte Regel und legt den ersten Anwender an, der sich danach im selben Anmeldefenster anmeldet,
    /// mit falschem Passwort nicht.
    /// </summary>
    public class AnmeldungBenutzerTests
    {
        [Fact]
        public void NeuerDatenordnerHaeltDieEinstellungenDerEinrichtung()
        {
            using (Testserver server = new Testserver())
            {
                entferneDatenwurzel(server);
                Assert.Equal(new[] { TerminArt.SPEICHERWERTAMBULANT, "", "" }, Testumgebung.erstelleClient<ClientAnmeldung>().ladeEinrichtungNachDerInstallation(server.adresse));
            }
        }

        [Fact]
        public void ErsterAnwenderMeldetSichAn()
        {
            using (Testserver server = new Testserver())
            {
                entferneDatenwurzel(server);
                Assert.Equal(new[] { "Visible|Collapsed", "True|Passwort Komplexität Sonderzeichen", "False|True", "False", "True|True|Erika|True" },
                             Testumgebung.erstelleClient<ClientAnmeldung>().legeErstenAnwenderAnUndMeldeAn(server.adresse));
            }
        }

        /// <summary>
        /// ein neuer Datenordner: die Datenwurzel (Datenbank\Daten) legt die Datenkomponente beim ersten Setzen der
        /// Signatur selbst an und installiert sie
        /// </summary>
        private static void entferneDatenwurzel(Testserver server)
        {
            Directory.Delete(Path.Combine(server.ordnerDaten, "Datenbank", "Daten"));
        }
    }

    public class ClientAnmeldung : MarshalByRefObject
    {
        public string[] ladeEinrichtungNachDerInstallation(string adresse)
        {
            starteNeueInstallation(adresse);
            try
            {
                Diction diction = Diction.ladeDaten();
                // Systemeinstellungen → Postleitzahl (AufrufPostleitzahlAendern)
                VmPostleitzahl postleitzahl = new VmPostleitzahl(diction.postleitzahlKlinik, diction.landEinrichtungFaul);
                return new[] { diction.standardTerminArt?.speicherWert, diction.druckerEtiketten, postleitzahl.PostleitzahlEingabe };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string[] legeErstenAnwenderAnUndMeldeAn(string adresse)
        {
            starteNeueInstallation(adresse);
            try
            {
                // App.anmelden
                Diction diction = Diction.ladeDaten();
                VmAnmeldung anmeldung = new VmAnmeldung(diction.AnzeigeListeVorhandeneAnwender);
                string angebotOhneAnwender = anmeldung.sichtbarkeitNeuAnlegen + "|" + anmeldung.sichtbarkeitEingaben;

                // "neuer Benutzer" (neuenAnwenderAnlegen): die Benutzerverwaltung auf einem neuen Anwender; zu einem Passwort
                // ohne Sonderzeichen zeigt sie die verfehlte Regel, dann speichert sie ihn mit einem ausreichenden
                VmBenutzerVerwaltung verwaltung = new VmBenutzerVerwaltung(false);
                ((Anwender)verwaltung.datensatzBearbeitung).benutzername = "Erika";
                verwaltung.passwortNeu1Sicher = sicher("Kl1nikNord");
                string schwach = verwaltung.IstNeuesPasswortNichtAusreichendKomplex + "|" + string.Join("|", verwaltung.PruefungenPasswort.Where(x => !x.Item1).Select(x => x.Item2));
                verwaltung.passwortNeu1Sicher = sicher("Kl1nik!Nord");
                verwaltung.passwortNeu2Sicher = sicher("Kl1nik!Nord");
                verwaltung.kommandoSpeichereDaten.Execute(null);
                string gespeichert = verwaltung.IstNeuesPasswortNichtAusreichendKomplex + "|" + verwaltung.dialogErgebnis;

                // nach dem Dialog lädt das Anmeldefenster die Anwender neu (neuenAnwenderAnlegen)
                anmeldung.listeAnwender = Anwender.ladeAnmeldeDaten();
                anmeldung.AnwenderEingabeManuell = "Erika";
                anmeldung.anmelden.Execute(new PasswordBox { Password = "Kl1nik!Sued" });
                string falschesPasswort = anmeldung.anmeldungErfolgreich.ToString();

                anmeldung.anmelden.Execute(new PasswordBox { Password = "Kl1nik!Nord" });
                return new[] { angebotOhneAnwender, schwach, gespeichert, falschesPasswort,
                               anmeldung.anmeldungErfolgreich + "|" + anmeldung.dialogErgebnis + "|" + anmeldung.aktuellerAnwender.benutzername + "|" + anmeldung.aktuellerAnwender.adminrechteVorhanden };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// ein Client wie App nach dem Start auf einem leeren Datenordner: ohne weitere Einrichtung die Demo-Signatur
        /// </summary>
        private static void starteNeueInstallation(string adresse)
        {
            Application anwendung = Testumgebung.starteAnwendung();
            Signatur demo = Signatur.ErstelleDemoSignatur();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = demo;
            Testumgebung.verbinde(adresse, demo);
        }

        private static SecureString sicher(string passwort)
        {
            SecureString sicher = new SecureString();
            foreach (char zeichen in passwort)
            {
                sicher.AppendChar(zeichen);
            }
            return sicher;
        }
    }
}
