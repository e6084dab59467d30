using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Systemmenue.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Einheitendefinition im Systemmenü: die Grenzen, die der Benutzer in FrmEinheitendefinition je Wert einträgt
    /// (EinstellungEinheit an Datensatz.XParameter von VmEinheitendefinition), werden gespeichert und stehen als Referenzbereich
    /// im Arztbrief, wie ArztbriefAuswahl ihn liest. Die Editoren der Zusammenfassungs- und Grafikprofile laufen
    /// unter Mono nicht: ihre Konstruktoren gruppieren die möglichen Felder über CollectionViewSource und validiereDaten
    /// verschiebt den Fokus über Keyboard, beides WPF, das Mono fehlt.
    /// </summary>
    public class EinheitendefinitionTests
    {
        [Fact]
        public void GrenzenDerEinheitendefinitionStehenAlsReferenzbereichImArztbrief()
        {
            using (Testserver server = new Testserver())
            {
                string[] bereiche = Testumgebung.erstelleClient<ClientEinheitendefinition>().speichereGrenzenUndLeseReferenzbereiche(server.adresse);

                // HbA1c ([EinheitNurObergrenze]) nur mit der Obergrenze, Kalium mit Unter- und Obergrenze
                Assert.Equal(new[] { "[<6,5]", "[3,5-5,1]" }, bereiche);
            }
        }

        /// <summary>
        /// Die Antikörper IA2 und ZnT8 tragen je ihre eigene Beschriftung aus dem Wörterbuch (Woerterbucheintrag der
        /// Aufzählung, wie VmKontextmenueUmrechnen sie liest)
        /// </summary>
        [Fact]
        public void AntikoerperIA2UndZnT8HabenEigeneBeschriftungen()
        {
            Assert.Equal(new[] { "Tyrosin Phosphatase Antikörper", "Zinktransporter 8 Antikörper" },
                Testumgebung.erstelleClient<ClientEinheitendefinition>().beschriftungenAntikoerper());
        }
    }

    /// <summary>
    /// Client ohne Oberfläche in eigenem Bereich: Einrichtung KLINIK1 mit den Einheitendefinitionen wie nach dem Start
    /// </summary>
    public class ClientEinheitendefinition : MarshalByRefObject
    {
        public string[] beschriftungenAntikoerper()
        {
            Testumgebung.starteAnwendung();
            return new[] { AuflistungenEinheitendefinition.einheitendefinitionParameter.IA2, AuflistungenEinheitendefinition.einheitendefinitionParameter.ZnT8 }
                .Select(x => SprachDateien.ladeZeichenKetten(SprachDateien.ladeWoerterbuchEintragAusEnum(x))).ToArray();
        }

        public string[] speichereGrenzenUndLeseReferenzbereiche(string adresse)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Application anwendung = Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] = Einheitendefinition.ladeEinheitendefinitionen();
            PrismObjekte.eventAggregator = new EventAggregator();
            try
            {
                // wie VmAuswahlEinheitendefinition.DatensatzBearbeiten die Standarddefinition lädt und der Maske übergibt
                EinheitendefinitionListe liste = (EinheitendefinitionListe)anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
                Einheitendefinition standard = Einheitendefinition.ladeEinheitendefinition(liste.passendeEinheitendefinition(DateTime.Today).datumAuswahl, out bool _);
                VmEinheitendefinition maske = new VmEinheitendefinition();
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EingabeSonstigesDatumAuswahl>>()
                            .Publish(new EingabeSonstigesDatumAuswahl(standard, AuflistungenEingabemasken.modusBearbeitung.bearbeiten));

                // die Eingaben in EinstellungEinheit (ParameterEinheit="{Binding Datensatz.hba1cParameter}" …)
                maske.Datensatz.hba1cParameter.obergrenze = 6.5;
                maske.Datensatz.kaliumParameter.untergrenze = 3.5;
                maske.Datensatz.kaliumParameter.obergrenze = 5.1;

                // Speichern wie VmEinheitendefinition.datenSpeichern (dessen Mauszeiger und Fokus braucht WPF)
                maske.Datensatz.validierungErlaubt = false;
                Einheitendefinition.speichereEinheitendefinition(maske.Datensatz);
                Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] = Einheitendefinition.ladeEinheitendefinitionen();

                // wie ArztbriefAuswahl den Referenzbereich eines Felds zum Datum der Untersuchung liest
                EinheitendefinitionListe brief = (EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
                return new[] { brief.ladeReferenzbereich(DateTime.Today, "HbA1c"), brief.ladeReferenzbereich(DateTime.Today, "Kalium") };
            }
            finally
            {
                PrismObjekte.eventAggregator = null;
                Testumgebung.trenne();
            }
        }
    }
}
