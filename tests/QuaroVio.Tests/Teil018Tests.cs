/*
 * Tests reading choice lists from XML into AuswahlListe through the generic Datenserialisierer,
 * then looking options up by stored value and by key. Further cases check how the static
 * AuswahlOption helpers treat null, that two options count as equal when their keys match, and
 * when a value counts as entered. The remaining cases check values derived from choices: the
 * examination type of an appointment, the date range of the last import quarter, the passport age
 * group, alcohol amounts and the GAD-7 traffic-light colour.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Import;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Schwangerschaft;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln aus 018 (QuaroVio.Daten.AuswahlOptionen.Klassen): Auswahllisten und ihre Werte, so wie
    /// die Datenklassen sie lesen.
    /// </summary>
    public class Teil018Tests
    {
        /// <summary>
        /// Two options given out of key order (S is key 2, A is key 1), with A marked as not
        /// selectable, so lookups cannot depend on position in the XML.
        /// </summary>
        private const string XMLOPTIONEN =
            "<optionen>" +
            "<option><speicherwert>S</speicherwert><bezkurz>stat.</bezkurz><schluessel>2</schluessel><reihenfolge>2</reihenfolge></option>" +
            "<option><speicherwert>A</speicherwert><bezkurz>amb.</bezkurz><schluessel>1</schluessel><reihenfolge>1</reihenfolge><nichtauswaehlbar>true</nichtauswaehlbar></option>" +
            "</optionen>";

        /// <summary>
        /// Wraps the UTF-8 bytes of the string in a text XmlDictionaryReader with maximum quotas,
        /// so reader limits cannot cut the list short, and disposes the reader once the
        /// deserializer has returned.
        /// </summary>
        private static AuswahlListe leseListe(string xml)
        {
            using (XmlDictionaryReader leser = XmlDictionaryReader.CreateTextReader(
                new MemoryStream(Encoding.UTF8.GetBytes(xml)), XmlDictionaryReaderQuotas.Max))
            {
                return Datenserialisierer<AuswahlListe, AuswahlOption>.deserialisiere(leser);
            }
        }

        [Fact]
        public void XmlOptionenWerdenMitSpeicherwertUndSchluesselGelesen()
        {
            AuswahlListe liste = leseListe(XMLOPTIONEN);

            // Both options are read, including the one flagged not selectable.
            Assert.Equal(2, liste.Count);
            AuswahlOption ambulant = liste.ladeAuswahlOptionSpeicherwert("A");
            Assert.Equal(1, ambulant.schluessel);
            Assert.Equal("amb.", ambulant.bezeichnungKurz);
            Assert.True(ambulant.nichtAuswaehlbar);
            Assert.Equal("S", liste.ladeAuswahlOptionSchluessel(2).speicherWert);
        }

        [Fact]
        public void FehlendeOptionLiefertSchluesselMinusEinsUndLeerenSpeicherwert()
        {
            // A null option gives SCHLUESSELNICHTGEFUNDEN for the key and empty strings for the
            // stored value and the short label, rather than an exception.
            Assert.Equal(AuswahlOption.SCHLUESSELNICHTGEFUNDEN, AuswahlOption.holeAuswahlOptionSchluessel(null));
            Assert.Equal(string.Empty, AuswahlOption.holeAuswahlSpeicherWert(null));
            Assert.Equal(string.Empty, AuswahlOption.holeAuswahlOptionKurz(null));
        }

        [Fact]
        public void OptionenSindGleichWennIhreSchluesselGleichSind()
        {
            // Text and stored value differ while the keys match, and == is expected to report
            // equality; a different key or a null operand gives false.
            AuswahlOption a = new AuswahlOption("ja", "1") { schluessel = 1 };
            AuswahlOption b = new AuswahlOption("anders", "9") { schluessel = 1 };

            Assert.True(a == b);
            Assert.False(a == new AuswahlOption("ja", "1") { schluessel = 2 });
            Assert.False(a == null);
        }

        [Fact]
        public void FehlbildungslisteBehaeltNebenEinerFehlbildungKeinNichtEingetragen()
        {
            // One real malformation ("2") alongside two "not entered" defaults; after
            // aktualisiereListe only "2" is expected to remain.
            SchwangerschaftFehlbildungListe liste = new SchwangerschaftFehlbildungListe(SchwangerschaftFehlbildung.holeOption("2"),
                SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(null), SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(null));

            liste.aktualisiereListe();

            Assert.Equal("2", Assert.Single(liste).speicherWert);
        }

        [Fact]
        public void WertGiltNurAlsEingegebenWennErNichtDerLeereSpeicherwertIst()
        {
            // An option counts as entered only when its stored value differs from the given empty
            // value "0"; a null option never counts.
            Assert.True(AuswahlOption.pruefeObWertEingegeben(new AuswahlOption("ja", "1"), "0"));
            Assert.False(AuswahlOption.pruefeObWertEingegeben(new AuswahlOption("keine Angabe", "0"), "0"));
            Assert.False(AuswahlOption.pruefeObWertEingegeben(null, "0"));
        }

        [Fact]
        public void TerminArtBestimmtArtDerUntersuchungAusSpeicherwert()
        {
            TerminArt stationaer = new TerminArt { speicherWert = TerminArt.SPEICHERWERTSTATIONAER };
            TerminArt sonstige = new TerminArt { speicherWert = "X" };

            // Only the stationary stored value maps to stationaer; any other value, such as "X",
            // falls back to betreuung.
            Assert.Equal(AuflistungenVerlauf.artUntersuchung.stationaer, TerminArt.holeArt(stationaer));
            Assert.Equal(AuflistungenVerlauf.artUntersuchung.betreuung, TerminArt.holeArt(sonstige));
        }

        [Fact]
        public void ImportZeitraumLetztesQuartalReichtVomErstenBisLetztenTagDesVorquartals()
        {
            // Quarter index 0 to 3 from today's month. In May the index is 1, so the previous
            // quarter starts on January 1 (3*0+1). In February the index is 0, so it starts on
            // October 1 of the year before.
            DateTime heute = DateTime.Today;
            int quartalIndex = (heute.Month - 1) / 3;
            DateTime erwartetVon = quartalIndex == 0
                ? new DateTime(heute.Year - 1, 10, 1)
                : new DateTime(heute.Year, 3 * (quartalIndex - 1) + 1, 1);

            ZeitraumImport zeitraum = new ZeitraumImport { artZeitraum = AuflistungenImport.artFilterungZeitraum.quartalLetztes };

            Assert.Equal(erwartetVon, zeitraum.zeitpunktFilterVon);
            // The end is the start plus three months minus one day, for example January 1 gives
            // March 31.
            Assert.Equal(erwartetVon.AddMonths(3).AddDays(-1), zeitraum.zeitpunktFilterBis);
        }

        [Fact]
        public void DiabetespassAltersgruppeBis18JahreSonstErwachsene()
        {
            // The boundary is inclusive: exactly 18.0 years still counts as child or adolescent,
            // while 18.5 counts as adult.
            Assert.Equal(AuflistungenDiabetespass.AltersgruppePatient.KinderJugendliche, ArtPass.ErmittleAltersgruppe(18.0));
            Assert.Equal(AuflistungenDiabetespass.AltersgruppePatient.Erwachsene, ArtPass.ErmittleAltersgruppe(18.5));
        }

        [Fact]
        public void AlkoholikaRechnenLiterInMilliliterUndGrammProTag()
        {
            Alkoholika bier = new Alkoholika { volumenProzent = 0.05, anzahlTag = 1 };

            // Setting liter is expected to update ml (0.5 l gives 500 ml). The expected 19.725 g
            // equals 500 × 0.05 × 0.789 at one serving per day.
            bier.liter = 0.5;

            Assert.Equal(500, bier.ml, 6);
            Assert.Equal(19.725, bier.grammTag, 6);
        }

        [Fact]
        public void GAD7PunkteWerdenAlsAmpelBewertet()
        {
            // Six points is green and 14 is yellow, so red starts at 15.
            Assert.Equal(AuflistungenAllgemein.Ampelfarben.gruen, CopingGAD7.holeFarbe("6"));
            Assert.Equal(AuflistungenAllgemein.Ampelfarben.gelb, CopingGAD7.holeFarbe("14"));
            Assert.Equal(AuflistungenAllgemein.Ampelfarben.rot, CopingGAD7.holeFarbe("15"));
        }
    }
}
