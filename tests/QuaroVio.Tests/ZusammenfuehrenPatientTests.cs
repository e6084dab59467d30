using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Zusammenfuehren;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Zusammenführen doppelter Patienten, wie die Suche zum Zusammenführen (VmPatientSucheZusammenspielen) es nach dem
    /// bestätigten Vergleich ruft: ZusammenfuehrenPatient (028) über die ServerDienste. Server und Client laufen je in
    /// einem eigenen Anwendungsbereich, der Client mit einer Anwendung wie nach App.beimStart (Wörterbuch, Eigenschaften).
    /// </summary>
    public class ZusammenfuehrenPatientTests
    {
        [Fact]
        public void ZusammenfuehrenLaesstPatientAMitDenBesuchenBeider()
        {
            using (Testserver server = new Testserver())
            {
                ZusammenfuehrenClient.Ergebnis ergebnis = Testumgebung.erstelleClient<ZusammenfuehrenClient>().fuehreDoppeltePatientenZusammen(server.adresse);

                Assert.True(ergebnis.patientAVorhanden);
                Assert.False(ergebnis.patientBVorhanden);
                Assert.Equal(new[] { ZusammenfuehrenClient.BesuchA, ZusammenfuehrenClient.BesuchB }, ergebnis.besucheA.OrderBy(x => x));
                Assert.Empty(ergebnis.besucheB);
            }
        }
    }

    /// <summary>
    /// der Client im eigenen Anwendungsbereich: Anwendung, Sitzung der ServerDienste, zwei gleiche Patienten mit je
    /// einem Besuch, dann ZusammenfuehrenPatient
    /// </summary>
    public class ZusammenfuehrenClient : MarshalByRefObject
    {
        public static readonly Signatur Klinik = new Signatur("KLINIK1");
        public static readonly DateTime BesuchA = new DateTime(2025, 3, 10), BesuchB = new DateTime(2025, 6, 2);

        [Serializable]
        public class Ergebnis
        {
            public bool patientAVorhanden, patientBVorhanden;
            public DateTime[] besucheA, besucheB;
        }

        public Ergebnis fuehreDoppeltePatientenZusammen(string adresse)
        {
            starteAnwendung();
            Testumgebung.verbinde(adresse, Klinik, (Guid)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung]);
            try
            {
                // der Abgleich liest die Importeinstellungen der Klinik; gespeichert wie in den Systemeinstellungen
                ImportEinstellungen.speichereDaten(new ImportEinstellungen { importArtSrl = "hl7", artVerarbeitungPostSrl = 1, zeitraumImportFilterSrl = 9, dateiEndung = "" });

                Stamm patientA = speicherePatient(BesuchA);
                Stamm patientB = speicherePatient(BesuchB);

                new ZusammenfuehrenPatient().patientenZusammenspielen(patientA, patientB);

                return new Ergebnis
                {
                    patientAVorhanden = Stamm.istDatensatzVorhanden(patientA.patnummer),
                    patientBVorhanden = Stamm.istDatensatzVorhanden(patientB.patnummer),
                    besucheA = Verlauf.ladeAlleTermine(patientA.patnummer).Select(x => x.untersuchungsdatum).ToArray(),
                    besucheB = Verlauf.ladeAlleTermine(patientB.patnummer).Select(x => x.untersuchungsdatum).ToArray()
                };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// die Anwendung mit dem Wörterbuch als Ressourcen und den Eigenschaften, die App.beimStart setzt
        /// </summary>
        private static void starteAnwendung()
        {
            Application anwendung = Testumgebung.starteAnwendung();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung] = Guid.NewGuid();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = Klinik;
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = Land.holeOption(Land.SPEICHERWERTDEUTSCHLAND);
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum] = false;
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender] = new Anwender { benutzername = "test" };
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen] = new SystemInformationen(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// ein Patient mit den Stammdaten des Duplikats und einem ambulanten Besuch; gleiche DMP-Nummer (sonst wäre sie
        /// der Vorgabewert aus der Patientennummer, und der Abgleich fragte im Dialog nach)
        /// </summary>
        private static Stamm speicherePatient(DateTime besuch)
        {
            Stamm stamm = new Stamm(Stamm.holeNeuePatientennummer())
            {
                nachname = "Muster", vorname = "Anna", geburtsdatum = new DateTime(1970, 5, 12), strasse = "Hauptstr. 1", plz = "10115", ort = "Berlin", signatur = Klinik,
                geschlechtFaul = new GeschlechtFaul { Wert = Geschlecht.holeOption("W") }, diabetestypFaul = new DiabetesTypFaul { Wert = DiabTyp.holeOption("II") },
                dmpNummer = "DMP4711"
            };
            Stamm.speicherePatient(stamm);
            Verlauf verlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, besuch, besuch, AuflistungenVerlauf.artUntersuchung.ambulant, Klinik);
            verlauf.gewicht = 80;
            Verlauf.speichereVerlauf(verlauf, null);
            return stamm;
        }
    }
}
