/*
 * Tests the cleanup run of PruefungBasis through a subclass whose BereinigeDaten returns a preset
 * result for each patient number and records the order of calls. The helper builds the patient
 * list, stores one result per patient and selects all patients before FuehreBereinigungDurch runs.
 * The cases expect that successfully cleaned patients leave the list, that Abbruch stops the run
 * and is returned, and that deselected patients are neither cleaned nor removed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenintegritaet.Datenstrukturen;
using Xunit;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln aus 021 (QuaroVio.Daten.Datenintegritaet): Ablauf der Bereinigung in PruefungBasis.
    /// </summary>
    public class Teil021Tests
    {
        /// <summary>
        /// Prüfung, deren Bereinigung je Patientennummer ein vorgegebenes Ergebnis liefert und die
        /// bereinigten Patienten mitschreibt.
        /// </summary>
        private class PruefungVorgabe : PruefungBasis
        {
            /// <summary>
            /// Looked up by patient number in BereinigeDaten, so every patient added to
            /// ListePatient needs an entry here, or the lookup throws KeyNotFoundException.
            /// </summary>
            public readonly Dictionary<int, Erfolgsmeldung> Ergebnisse = new Dictionary<int, Erfolgsmeldung>();
            /// <summary>
            /// Patient numbers in the order BereinigeDaten was called, which lets the tests see
            /// which patients were reached and which were skipped.
            /// </summary>
            public readonly List<int> Bereinigt = new List<int>();

            /// <summary>
            /// Every other hook is stubbed out. ErstelleDatensatz throws, so any path that parses
            /// records would fail these tests instead of passing silently.
            /// </summary>
            public override bool SollProtokollErstelltWerden => false;
            protected override string WoerterbucheintragZwischenueberschrift => "wbTest";
            protected override string BezeichnungMethode => "test";
            protected override bool Pruefe() => true;
            protected override string LadeXML() => "<root/>";
            protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement) => throw new NotSupportedException();
            protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten) { }
            protected override void BehandleFehler(Exception ex) { }

            protected override Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
            {
                Bereinigt.Add(patient.Patientennummer);
                return Ergebnisse[patient.Patientennummer];
            }
        }

        private static PruefungVorgabe erstellePruefung(params (int patnum, Erfolgsmeldung ergebnis)[] patienten)
        {
            // ListePatient is assigned before the loop adds patients to it.
            var pruefung = new PruefungVorgabe { ListePatient = new DatenintegritaetPatientListe() };
            foreach (var (patnum, ergebnis) in patienten)
            {
                pruefung.ListePatient.Add(new DatenintegritaetPatient(patnum, null, new DatenintegritaetDatensatzListe()));
                pruefung.Ergebnisse[patnum] = ergebnis;
            }
            // Set after the patients are added; the last test deselects one patient afterwards,
            // which relies on each patient being selected at this point.
            pruefung.AllePatientenSelektiert = true;
            return pruefung;
        }

        [Fact]
        public void Bereinigung_EntferntNurErfolgreichBereinigtePatienten()
        {
            // Patient 2 returns Unbekannt and stays in the list, yet all three are called in order
            // and the overall result is still Erfolg.
            var pruefung = erstellePruefung((1, Erfolgsmeldung.Erfolg), (2, Erfolgsmeldung.Unbekannt), (3, Erfolgsmeldung.Erfolg));

            Assert.Equal(Erfolgsmeldung.Erfolg, pruefung.FuehreBereinigungDurch());
            Assert.Equal(new[] { 1, 2, 3 }, pruefung.Bereinigt);
            Assert.Equal(new List<int> { 2 }, pruefung.ListePatient.ErmittlePatientennummern());
        }

        [Fact]
        public void Bereinigung_AbbruchBeendetDieBereinigungDerFolgendenPatienten()
        {
            // Abbruch at patient 2 means patient 3 is never called; 2 and 3 remain and only
            // patient 1 is removed.
            var pruefung = erstellePruefung((1, Erfolgsmeldung.Erfolg), (2, Erfolgsmeldung.Abbruch), (3, Erfolgsmeldung.Erfolg));

            Assert.Equal(Erfolgsmeldung.Abbruch, pruefung.FuehreBereinigungDurch());
            Assert.Equal(new[] { 1, 2 }, pruefung.Bereinigt);
            Assert.Equal(new List<int> { 2, 3 }, pruefung.ListePatient.ErmittlePatientennummern());
        }

        [Fact]
        public void Bereinigung_AbbruchBleibtTrotzAltemFehlerEinesUebersprungenenPatienten()
        {
            var pruefung = erstellePruefung((1, Erfolgsmeldung.Abbruch), (2, Erfolgsmeldung.Erfolg), (3, Erfolgsmeldung.Erfolg));
            // Ergebnis eines früheren Laufs
            pruefung.ListePatient[1].BereinigungErfolgreich = Erfolgsmeldung.Fehler;

            // Abbruch from the first patient is returned even though patient 2 still holds Fehler
            // from an earlier run, and no further patient is called.
            Assert.Equal(Erfolgsmeldung.Abbruch, pruefung.FuehreBereinigungDurch());
            Assert.Equal(new[] { 1 }, pruefung.Bereinigt);
        }

        [Fact]
        public void Bereinigung_NurSelektiertePatientenWerdenBereinigt()
        {
            var pruefung = erstellePruefung((1, Erfolgsmeldung.Erfolg), (2, Erfolgsmeldung.Erfolg));
            // With the first patient deselected, SindPatientenSelektiert is still true because of
            // the second. Only patient 2 is cleaned and removed, and patient 1 stays.
            pruefung.ListePatient[0].IstSelektiert = false;

            Assert.True(pruefung.SindPatientenSelektiert());
            Assert.Equal(Erfolgsmeldung.Erfolg, pruefung.FuehreBereinigungDurch());
            Assert.Equal(new[] { 2 }, pruefung.Bereinigt);
            Assert.Equal(new List<int> { 1 }, pruefung.ListePatient.ErmittlePatientennummern());
        }
    }
}
