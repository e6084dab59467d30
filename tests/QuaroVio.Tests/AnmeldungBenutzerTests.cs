using System;
using System.IO;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Verschluesselung;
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
    /// der Postleitzahl aus den Systemeinstellungen öffnet mit dem Land der Einrichtung. Das Anmeldefenster bietet ohne
    /// Anwender nur "neuer Benutzer"; der erste Anwender, wie die Benutzerverwaltung ihn anlegt und speichert, meldet sich
    /// danach an, ein falsches Passwort nicht.
    /// Die Benutzerverwaltung selbst (VmBenutzerVerwaltung) und ihre Passwortprüfung laufen unter Mono nicht: PruefungPasswort
    /// durchläuft die Typen aller geladenen Assemblies (AllgemeineFunktionen.ladeKlassen), und QuaroVio.Client.Allgemein
    /// hält eine Klasse aus System.Windows.Controls.Ribbon, die es hier nicht gibt.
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
                Assert.Equal(new[] { "Visible|Collapsed", "False", "Collapsed|Visible", "True|True|Erika|True" },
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
                Diction diction = Diction.ladeDaten();
                VmAnmeldung anmeldung = new VmAnmeldung(diction.AnzeigeListeVorhandeneAnwender);
                string angebotOhneAnwender = anmeldung.sichtbarkeitNeuAnlegen + "|" + anmeldung.sichtbarkeitEingaben;

                // "neuer Benutzer": die Benutzerverwaltung legt den ersten Anwender mit Nutzerrechten an
                // (erstelleNeuenDatensatz) und speichert ihn mit neuer ID und dem Passwort (speichereDaten)
                Anwender erster = new Anwender { benutzerWirdBearbeitet = true, nutzerRechte = true, benutzername = "Erika" };
                erster.id = AnwenderListe.neueAnwenderID();
                erster.passwort = HashFunktionen.SecureStringZuMD5Summe(sicher("Kl1nik!Nord"));
                Anwender.speichereAnwender(erster);

                // danach lädt das Anmeldefenster die Anwender neu (neuenAnwenderAnlegen)
                anmeldung = new VmAnmeldung(diction.AnzeigeListeVorhandeneAnwender) { AnwenderEingabeManuell = "Erika" };
                anmeldung.anmelden.Execute(new PasswordBox { Password = "Kl1nik!Sued" });
                string falschesPasswort = anmeldung.anmeldungErfolgreich.ToString();
                string angebotMitAnwender = anmeldung.sichtbarkeitNeuAnlegen + "|" + anmeldung.sichtbarkeitEingaben;

                anmeldung.anmelden.Execute(new PasswordBox { Password = "Kl1nik!Nord" });
                return new[] { angebotOhneAnwender, falschesPasswort, angebotMitAnwender,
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
