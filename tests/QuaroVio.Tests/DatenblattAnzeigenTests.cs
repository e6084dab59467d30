using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
using QuaroVio.Daten.Funktionen.PruefungBlutdruck;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Was die Anzeigen des Datenblatts aus den Daten eines Besuchs berechnen. Die Steuerelemente
    /// (003 CGMSUeberblick, AnzeigeBlutdruckPathologisch/-Perzentile, 011 InsulintherapieUebersicht, 003 GrafikBasalrate) laufen
    /// unter Mono nicht (WPF); die Tests gehen darum den Weg ihrer Daten so, wie Datenblatt und Steuerelement ihn gehen.
    /// </summary>
    public class DatenblattAnzeigenTests
    {
        /// <summary>
        /// Ein ambulanter Besuch (80 kg) mit bisheriger und empfohlener CT; VmDatenblatt.setzeViewModelInsulintherapie
        /// lädt die CT zum Verlauf, gibt ihr Gewicht und Art des Besuchs und berechnet die Übersicht beider Seiten.
        /// </summary>
        [Fact]
        public void InsulintherapieUebersichtZeigtTagesdosisJeKgUndAnteile()
        {
            using (Testserver server = new Testserver())
            {
                string[] uebersicht = Testumgebung.erstelleClient<ClientDatenblattAnzeigen>().berechneInsulintherapieUebersicht(server.adresse);

                // Gesamttagesdosis, je kg, prandiale und basale Einheiten, deren Anteile in %
                Assert.Equal("30 0.375 12 18 40 60", uebersicht[0]);   // bisher: kurz 6 + 6, verzögert 12 + 6
                Assert.Equal("42 0.525 18 24 43 57", uebersicht[1]);   // empfohlen: kurz 8 + 4 + 6, verzögert 14 + 10
            }
        }

        /// <summary>
        /// Die Blutdruckauswertung der Verlaufsmaske mit den Referenzwerten der Systemeinstellungen (KiGGS): ein
        /// Erwachsener mit 160/95 ist pathologisch, mit 125/78 nicht; ein zehnjähriger Junge (140 cm, 120/80) bekommt SDS und
        /// Perzentilen.
        /// </summary>
        [Fact]
        public void BlutdruckauswertungMeldetPathologischUndPerzentilenDesKindes()
        {
            using (Testserver server = new Testserver())
            {
                string[] ergebnis = Testumgebung.erstelleClient<ClientDatenblattAnzeigen>().werteBlutdruckAus(server.adresse);

                Assert.Equal(new[] { "True", "False" }, ergebnis.Take(2));
                // SDS und Perzentil systolisch, dann diastolisch, dann die Referenzwerte
                Assert.Equal(new[] { "True", "1,61", "95", "2,36", "99", "KiGGS (Robert Koch-Institut)" }, ergebnis.Skip(2));
            }
        }

        /// <summary>
        /// Die Perzentile nach Alter und Größe: im ersten Altersband einer nach Größe gestaffelten Tabelle gilt die Zeile
        /// des Größenbands des Kindes, nicht die erste Zeile der Tabelle.
        /// </summary>
        [Fact]
        public void PerzentilImErstenAltersbandFolgtDemGroessenband()
        {
            ReferenzwertListe tabelle = new ReferenzwertListe
            {
                new Referenzwert { merkmal = "RRS", geschlecht = "m", alterVon = 0, alterBis = 365, grosVon = 40, grosBis = 60, p95 = 100 },
                new Referenzwert { merkmal = "RRS", geschlecht = "m", alterVon = 0, alterBis = 365, grosVon = 60, grosBis = 80, p95 = 110 },
                new Referenzwert { merkmal = "RRS", geschlecht = "m", alterVon = 365, alterBis = 730, grosVon = 60, grosBis = 100, p95 = 120 }
            };

            Assert.Equal(110, tabelle.ladePercentilAlterGroesse("RRS", "m", 200, 70));
        }

        /// <summary>
        /// Die Tabelle des Excel-Exports der Basalrate nennt die Zeitpunkte mit den kurzen Uhrzeiten des
        /// Wörterbuchs (wbUhrzeitHHMMKurz), stündlich nur die vollen Stunden; die Beschriftung der Y-Achse ist die Einheit
        /// des Intervalls (wbEinheitBasalrateProStunde/-ProHalbeStunde).
        /// </summary>
        [Fact]
        public void BasalrateExportNenntKurzeUhrzeitenUndEinheit()
        {
            string[][] ergebnis = Testumgebung.erstelleClient<ClientDatenblattAnzeigen>().erstelleBasalrateExport();

            Assert.Equal(new[] { "IE/h", "IE/30 min" }, ergebnis[0]);
            Assert.Equal(Enumerable.Range(0, 24).Select(x => x.ToString("00") + ":00"), ergebnis[1]);
            Assert.Equal(new[] { "0,8", "1", "0" }, ergebnis[2]);
            Assert.Equal(Enumerable.Range(0, 48).Select(x => (x / 2).ToString("00") + (x % 2 == 0 ? ":00" : ":30")), ergebnis[3]);
        }

        /// <summary>
        /// Die Kennzahlen des CGM-Überblicks aus den Sensorwerten der 30 Tage vor dem Besuch (geladen wie
        /// VmDatenblatt.ladeCGMEinzelmessungen, berechnet wie CGMSUeberblick.bereiteWerteAuf mit CGMMesswerte).
        /// </summary>
        [Fact]
        public void CGMUeberblickBerechnetKennzahlenDer30TageVorDemBesuch()
        {
            using (Testserver server = new Testserver())
            {
                string ergebnis = Testumgebung.erstelleClient<ClientDatenblattAnzeigen>().berechneCGMKennzahlen(server.adresse);

                // Anzahl, Tage, Mittelwert, GMI, Time in Range, Anteil sehr niedrig, Anteil hoch (der Wert 300 vor 40 Tagen fehlt)
                Assert.Equal("5 3 120 6.18 0.6 0.2 0.2", ergebnis);
            }
        }

        /// <summary>
        /// Ein Besuch mit Pumpe als bisheriger und empfohlener Therapie (ohne gespeicherte Pumpendaten): das Datenblatt lädt die
        /// Insulintherapien wie vor dem Öffnen der Maske (VmDatenblatt.rufeInsulintherapieAuf, LadeUndUebertrageInsulintherapien)
        /// und bekommt eine Pumpe.
        /// </summary>
        [Fact]
        public void InsulintherapienEinesBesuchsMitPumpeWerdenGeladen()
        {
            using (Testserver server = new Testserver())
            {
                Assert.Equal("Pumpe pumpe 7", Testumgebung.erstelleClient<ClientDatenblattAnzeigen>().ladeInsulintherapienMitPumpe(server.adresse));
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche in eigenem Bereich (Wörterbuch, de-DE)
    /// </summary>
    public class ClientDatenblattAnzeigen : MarshalByRefObject
    {
        private static readonly Signatur Klinik = new Signatur("KLINIK1");

        private static void starteKlinik(string adresse)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Application anwendung = Testumgebung.starteKlinik(adresse, Klinik);
            // wie App beim Start
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] = Einheitendefinition.ladeEinheitendefinitionen();
        }

        /// <summary>
        /// ein Patient, wie Stamm ihn liest (Felder nach Namen)
        /// </summary>
        private static Stamm speicherePatient(int patient, string geburtsdatum, string geschlecht)
        {
            Testumgebung.speichere("diabetik", patient, null, "<stamm><dia_dat>2010-02-01</dia_dat><diab_typ>I</diab_typ><geb_dat>" + geburtsdatum + "</geb_dat><geschl>" + geschlecht
                                                           + "</geschl><name>Muster</name><pat_nr>" + patient + "</pat_nr><vorname>Jan</vorname></stamm>");
            return Stamm.ladePatient(patient);
        }

        /// <summary>
        /// ein ambulanter Besuch (art A); felder in der Reihenfolge der Datenverträge Verlauf und CT
        /// </summary>
        private static Verlauf speichereBesuch(Stamm stamm, DateTime datum, string felder)
        {
            Testumgebung.speichere("verlauf", stamm.patnummer, datum, "<verlauf><auf_dat>" + datum.ToString("yyyy-MM-ddTHH:mm:ss") + "</auf_dat><pat_nr>" + stamm.patnummer
                                                                      + "</pat_nr><art>A</art>" + felder + "</verlauf>");
            // wie VmDatenblatt.ladeDatenVerlaufAusDB und setzeVerlauf
            Verlauf verlauf = Verlauf.ladeDatensatzEingabe(stamm, datum, AuflistungenVerlauf.artUntersuchung.ambulant, Klinik);
            verlauf.strktStammdaten = stamm.erstelleStrukturStammdaten();
            return verlauf;
        }

        public string[] berechneInsulintherapieUebersicht(string adresse)
        {
            starteKlinik(adresse);
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                Stamm stamm = speicherePatient(41, "1980-07-09", "M");
                // bisher und empfohlen CT (1): k_a_s Normal-, k_a_l Verzögerungsinsulin bisher (2 morgens, 4 abends), emth_… empfohlen
                Verlauf verlauf = speichereBesuch(stamm, new DateTime(2024, 3, 4),
                    "<art_bis>1</art_bis><art_emp>1</art_emp><emth_l_ab>10</emth_l_ab><emth_l_mo>14</emth_l_mo><emth_s_ab>6</emth_s_ab><emth_s_mi>4</emth_s_mi>"
                    + "<emth_s_mo>8</emth_s_mo><gew>80</gew><k_a_l2>12</k_a_l2><k_a_l4>6</k_a_l4><k_a_s2>6</k_a_s2><k_a_s4>6</k_a_s4>");

                // VmInsulintherapie.LadeInsulintherapienUebersicht und VmDatenblatt.setzeViewModelInsulintherapie
                CT ct = CT.ladeDatensatz(verlauf, verlauf.untersuchungsdatum);
                ct.setzeWerteVerlauf(verlauf);
                ct.berechneUebersicht(ct, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, verlauf.artInsulintherapieBisher);
                ct.berechneUebersicht(ct, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, verlauf.artInsulintherapieEmpfohlen);

                string zeile(params double[] werte) => string.Join(" ", werte.Select(x => x.ToString(CultureInfo.InvariantCulture)));
                return new[]
                {
                    zeile(ct.gesamttagesdosisBisher, ct.gesamttagesdosisGewichtBisher, ct.prandialinsulinAnzahlEinheitenBisher,
                          ct.basalinsulinAnzahlEinheitenBisher, ct.prandialinsulinAnteilBisher, ct.basalinsulinAnteilBisher),
                    zeile(ct.gesamttagesdosisEmpfohlen, ct.gesamttagesdosisGewichtEmpfohlen, ct.prandialinsulinAnzahlEinheitenEmpfohlen,
                          ct.basalinsulinAnzahlEinheitenEmpfohlen, ct.prandialinsulinAnteilEmpfohlen, ct.basalinsulinAnteilEmpfohlen)
                };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string[] werteBlutdruckAus(string adresse)
        {
            starteKlinik(adresse);
            try
            {
                // die Einrichtung mit den Referenzwerten Blutdruck KiGGS (sdsbd k)
                Testumgebung.speichere(@"system\diction", 0, null, "<vfpdiction><land>D</land><sdsbd>k</sdsbd><signatur xmlns:a=\"http://schemas.datacontract.org/2004/07/"
                                                                   + "QuaroVio.Allgemein.BasisKlassen.Strukturen\"><a:_signatur>KLINIK1</a:_signatur></signatur></vfpdiction>");
                Stamm erwachsener = speicherePatient(51, "1970-01-01", "M");
                Verlauf hoch = speichereBesuch(erwachsener, new DateTime(2024, 6, 3), "<gros>180</gros><rrdia>95</rrdia><rrsys>160</rrsys>");
                Verlauf normal = speichereBesuch(erwachsener, new DateTime(2024, 6, 10), "<gros>180</gros><rrdia>78</rrdia><rrsys>125</rrsys>");
                Stamm kind = speicherePatient(52, "2014-03-01", "M");
                Verlauf besuchKind = speichereBesuch(kind, new DateTime(2024, 6, 3), "<gros>140</gros><rrdia>80</rrdia><rrsys>120</rrsys>");

                // wie AnzeigeBlutdruckPathologisch (stammdaten, datum, blutdruckSystolisch, blutdruckDiastolisch, groesse des Verlaufs)
                BlutdruckPathologisch pathologisch = new BlutdruckPathologisch(false) { ReferenzwerteBlutdruck = Diction.ladeDaten(false).sdsBlutdruck };
                bool istPathologisch(Verlauf v) => pathologisch.pruefePathologisch(v.strktStammdaten.geburtsdatum, v.strktStammdaten.geschlechtFaul, v.untersuchungsdatum,
                                                                                  v.blutdruckSystolisch, v.blutdruckDiastolisch, v.groesse);
                bool hochPathologisch = istPathologisch(hoch);
                bool normalPathologisch = istPathologisch(normal);

                // wie AnzeigeBlutdruckPerzentile.ermittlePerzentile
                BlutdruckPerzentile perzentile = new BlutdruckPerzentile(false) { ReferenzwerteBlutdruck = Diction.ladeDaten(false).sdsBlutdruck };
                bool ermittelt = perzentile.ErmittlePerzentile(besuchKind.strktStammdaten.geburtsdatum, besuchKind.strktStammdaten.geschlechtFaul, besuchKind.untersuchungsdatum,
                                                               besuchKind.blutdruckSystolisch, besuchKind.blutdruckDiastolisch, besuchKind.groesse);

                return new[]
                {
                    hochPathologisch.ToString(), normalPathologisch.ToString(), ermittelt.ToString(), perzentile.TextSDSSystolisch, perzentile.TextPerzentilSystolisch,
                    perzentile.TextSDSDiastolisch, perzentile.TextPerzentilDiastolisch, perzentile.TextReferenzwerte
                };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string[][] erstelleBasalrateExport()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Testumgebung.starteAnwendung();

            // stündlich eingegeben wie in FrmBasalrate: Intervall gewählt, dann die Raten
            Basalrate basalrate = new Basalrate { intervall = BasalrateIntervall.holeOption(BasalrateIntervall.SPEICHERWERTSTUENDLICH) };
            basalrate.basalrate0000 = 0.8;
            basalrate.basalrate0100 = 1.0;
            // VmBasalrate.exportBasalrate
            DataTable stuendlich = basalrate.erstelleDatenTabelle();
            string einheitStuendlich = basalrate.beschriftungEinheitYAchse;

            basalrate.intervall = BasalrateIntervall.holeOption(BasalrateIntervall.SPEICHERWERTHALBSTUENDLICH);
            DataTable halbstuendlich = basalrate.erstelleDatenTabelle();

            return new[]
            {
                new[] { einheitStuendlich, basalrate.beschriftungEinheitYAchse },
                stuendlich.Rows.Cast<DataRow>().Select(x => (string)x["spalte_0"]).ToArray(),
                stuendlich.Rows.Cast<DataRow>().Take(3).Select(x => (string)x["spalte_1"]).ToArray(),
                halbstuendlich.Rows.Cast<DataRow>().Select(x => (string)x["spalte_0"]).ToArray()
            };
        }

        public string berechneCGMKennzahlen(string adresse)
        {
            starteKlinik(adresse);
            try
            {
                Stamm stamm = speicherePatient(61, "1980-07-09", "W");
                DateTime besuch = new DateTime(2025, 4, 14);
                // Sensorwerte wie nach dem Import (CGMEinzelmessung.ladeDaten: Datum und Uhrzeit, setzeStandardwerte)
                CGMEinzelmessungListe messwerte = new CGMEinzelmessungListe();
                foreach (Tuple<string, string, double> x in new[]
                {
                    Tuple.Create("2025-03-05", "08:00", 300d), Tuple.Create("2025-04-12", "08:00", 50d), Tuple.Create("2025-04-12", "12:00", 100d),
                    Tuple.Create("2025-04-13", "08:00", 150d), Tuple.Create("2025-04-13", "12:00", 200d), Tuple.Create("2025-04-14", "08:00", 100d)
                })
                {
                    messwerte.Add(new CGMEinzelmessung { datum = x.Item1, uhrzeit = x.Item2, wert = x.Item3 });
                }
                messwerte.setzeStandardwerte(besuch);
                CGMEinzelmessung.speichereDatensatz(new CGMEinzelmessung(stamm.patnummer, besuch) { listeMesswerte = messwerte });

                // VmDatenblatt.ladeCGMEinzelmessungen (ohne Untermasken im Speicher), dann CGMSUeberblick.bereiteWerteAuf
                CGMEinzelmessungListe liste = CGMEinzelmessung.kombiniereMesswerte(besuch, 30, new[] { CGMEinzelmessung.ladeDatensatz(stamm, besuch, 30).listeMesswerte }.ToList());
                CGMMesswerte kennzahlen = new CGMMesswerte(liste);

                return string.Join(" ", kennzahlen.anzahlMessungen, kennzahlen.anzahlTageMessungen,
                                   Convert.ToString(kennzahlen.sensorMittelwert, CultureInfo.InvariantCulture), Math.Round(kennzahlen.GMI, 2).ToString(CultureInfo.InvariantCulture),
                                   Convert.ToString(kennzahlen.sensorTimeInRange, CultureInfo.InvariantCulture),
                                   Convert.ToString(kennzahlen.sensorAnteilGlukoseSehrNiedrig, CultureInfo.InvariantCulture),
                                   Convert.ToString(kennzahlen.sensorAnteilGlukoseHoch, CultureInfo.InvariantCulture));
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string ladeInsulintherapienMitPumpe(string adresse)
        {
            starteKlinik(adresse);
            PrismObjekte.eventAggregator = new EventAggregator();
            try
            {
                // die Einrichtung mit der Richtung der Berechnung Mahlzeiteninsulin (r_rech_gkh), wie die Systemeinstellungen sie speichern
                Testumgebung.speichere(@"system\diction", 0, null, "<vfpdiction><land>D</land><r_rech_gkh>1</r_rech_gkh><signatur xmlns:a=\"http://schemas.datacontract.org/2004/07/"
                                                                   + "QuaroVio.Allgemein.BasisKlassen.Strukturen\"><a:_signatur>KLINIK1</a:_signatur></signatur></vfpdiction>");
                Stamm stamm = speicherePatient(71, "1985-01-15", "W");
                DateTime datum = new DateTime(2024, 5, 6);
                // bisher und empfohlen Pumpe (4)
                Verlauf verlauf = speichereBesuch(stamm, datum, "<art_bis>4</art_bis><art_emp>4</art_emp>");

                // das Datenblatt nach der Wahl des Besuchs, dann VmDatenblatt.rufeInsulintherapieAuf
                VmDatenblatt datenblatt = new VmDatenblatt { stamm = stamm, signatur = Klinik, ausgewaehltesUntersuchungsdatum = datum, verlauf = verlauf };
                datenblatt.lstDatenVerlauf.Add(verlauf);
                datenblatt.vmInsulintherapie = new VmInsulintherapie(datenblatt);
                datenblatt.LadeUndUebertrageInsulintherapien(verlauf);

                VmInsulintherapie vm = datenblatt.vmInsulintherapie;
                return vm.pumpe.GetType().Name + " " + vm.pumpe.artInsulintherapie + " " + vm.lstDatenInsulintherapie.Count;
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }
}
