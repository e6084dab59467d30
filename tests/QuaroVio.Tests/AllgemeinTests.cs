/*
 * Tests helper functions of the general library: list membership, placeholder substitution, date
 * parsing and day-based ranges, timestamp formats, an encryption round trip, escape decoding in
 * paths and reading entries from a zip backup. The tests are independent of each other. Only the
 * backup test touches the file system: it writes a temporary archive and deletes it in a finally
 * block.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.Sicherung;
using QuaroVio.Allgemein.Funktionen.Verschluesselung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln aus 002 (QuaroVio.Allgemein), auf denen Server und Client aufbauen.
    /// </summary>
    public class AllgemeinTests
    {
        [Fact]
        public void InListeFindetNurEnthalteneWerte()
        {
            Assert.True(3.inListe(1, 2, 3));
            Assert.False(4.inListe(1, 2, 3));
        }

        [Fact]
        public void ErsetzeZeichenketteSetztWerteEinUndLeertFehlendePlatzhalter()
        {
            // {0} is filled twice and {1} once, and {2} has no argument, so it becomes empty
            // instead of throwing; that leaves the trailing ", ".
            Assert.Equal("A und A, B, ", ZeichenkettenErsetzung.ersetzeZeichenkette("{0} und {0}, {1}, {2}", "A", "B"));
        }

        [Fact]
        public void SetzeDatumLiestDeutschesUndIsoFormat()
        {
            // Day and month without leading zeros must parse just like the zero-padded ISO form on
            // the next line.
            Assert.Equal(new DateTime(2008, 7, 22), Umrechner.setzeDatum("22.7.2008"));
            Assert.Equal(new DateTime(2008, 7, 22), Umrechner.setzeDatum("2008-07-22"));
            // An empty string yields null rather than an exception, so the result type is
            // nullable.
            Assert.Null(Umrechner.setzeDatum(""));
        }

        [Fact]
        public void StringToDoubleEnGBLiestNegativeZahlen()
        {
            Assert.Equal(-1.5, Umrechner.StringToDoubleEnGB("-1.5"));
        }

        [Fact]
        public void InRangeVergleichtTageweiseEinschliesslich()
        {
            DateTime start = new DateTime(2020, 1, 1);
            DateTime ende = new DateTime(2020, 1, 31);
            // 23:59 on the end date still counts, so only the date part is compared and the end is
            // inclusive.
            Assert.True(DatumsFunktionen.InRange(new DateTime(2020, 1, 31, 23, 59, 0), start, ende));
            Assert.False(DatumsFunktionen.InRange(new DateTime(2020, 2, 1), start, ende));
        }

        [Fact]
        public void ZeitpunktSpeicherungIstDatumTrennzeichenUhrzeit()
        {
            // With true the result is eight digits, the given separator and six digits; with false
            // it is the eight digits alone.
            Assert.Matches(new Regex(@"^\d{8}_\d{6}$"), DatumsFunktionen.ZeitpunktSpeicherung(true, "_"));
            Assert.Matches(new Regex(@"^\d{8}$"), DatumsFunktionen.ZeitpunktSpeicherung(false, "_"));
        }

        [Fact]
        public void VerschluesselungsdienstEntschluesseltNurMitGleichemSchluessel()
        {
            IVerschluesselungsdienst dienst = new Verschluesselungsdienst();
            // The key is the Base64 of 32 bytes; the test only needs a second key that differs
            // from it in one byte.
            string schluessel = Convert.ToBase64String(new byte[32]);
            string verschluesselt = dienst.Verschluessele("Host=localhost;Port=5500", schluessel);

            Assert.NotEqual("Host=localhost;Port=5500", verschluesselt);
            Assert.Equal("Host=localhost;Port=5500", dienst.Entschluessele(verschluesselt, schluessel));
            byte[] andererSchluessel = new byte[32];
            andererSchluessel[0] = 1;
            // ThrowsAny accepts any exception type, since only failure matters here, not which
            // error decryption raises.
            Assert.ThrowsAny<Exception>(() => dienst.Entschluessele(verschluesselt, Convert.ToBase64String(andererSchluessel)));
        }

        [Fact]
        public void DekodierungLaesstBenutzerordnerImPfadStehen()
        {
            // The verbatim input holds a literal backslash-u escape; only a backslash-u followed
            // by hex digits is decoded, so the \Users segment of the path stays unchanged.
            Assert.Equal("C:\\Users\\username\\Stra\u00dfe", Kodierung.DecodeEncodedNonAsciiCharacters(@"C:\Users\username\Stra\u00dfe"));
        }

        [Fact]
        public void DatensicherungLiestEintragAusSicherungsarchiv()
        {
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            try
            {
                // Disposing the stream completes the archive before Datensicherung opens it.
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(pfad)))
                {
                    zip.PutNextEntry(new ZipEntry("diction.dbf"));
                    byte[] inhalt = Encoding.UTF8.GetBytes("signatur");
                    zip.Write(inhalt, 0, inhalt.Length);
                }

                Datensicherung sicherung = new Datensicherung(pfad);
                Assert.Equal("signatur", Encoding.UTF8.GetString(sicherung.erstelleMemoryStreamDatei("diction.dbf").ToArray()));
                // A missing entry yields an empty stream, not an exception.
                Assert.Equal(0, sicherung.erstelleMemoryStreamDatei("fehlt.dbf").Length);
            }
            finally
            {
                // Runs even when an assertion fails, so no temporary archive is left behind.
                File.Delete(pfad);
            }
        }
    }
}
