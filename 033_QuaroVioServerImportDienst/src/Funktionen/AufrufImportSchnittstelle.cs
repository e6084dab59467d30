/*
 * Runs the import for one facility, identified by its signature. The settings are loaded once, at
 * construction, through a short-lived server session. Each rufeImportAuf call first refreshes the
 * date window. It then either hands the facility's XML files to XmlSchnittstelle or asks the
 * server to run its own import procedure. Both paths read the same settings object, so they send
 * the date range set at the start of that call.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Server.ImportDienst.Importschnittstellen.Xml;

namespace QuaroVio.Server.ImportDienst.Funktionen
{
    public class AufrufImportSchnittstelle : QuaroVioServerDiensteCallback
    {
        /// <summary>
        /// Loaded in the constructor and reused for every later call; this class never reloads it.
        /// </summary>
        private ImportEinstellungen _importEinstellungen;
        private readonly Signatur _signaturEinrichtung;
        public AufrufImportSchnittstelle(Signatur signaturEinrichtung)
        {
            _signaturEinrichtung = signaturEinrichtung;
            ladeImportEinstellungen();
        }

        public void rufeImportAuf()
        {
            // Has to run before either branch, because both branches read zeitpunktFilterVon and
            // zeitpunktFilterBis.
            _importEinstellungen.zeitraumImportFilter.setzeDatumZeitraum();
            if (_importEinstellungen.artImport.artImport == AuflistungenImport.artImport.xml)
            {
                starteAufbereitung();
                return;
            }
            starteAufbereitungFoxpro();
        }

        private void starteAufbereitungFoxpro()
        {
            using (AufrufKomponentendienst tmpAufruf = new AufrufKomponentendienst(_signaturEinrichtung))
            {
                // These arguments go to the six-parameter overload: the first string is the
                // procedure name, "starteimport" is parameter1 and parameter2 stays null, followed
                // by the signature text and the two dates as parameters three to five.
                tmpAufruf.rufeProzedurAuf(
                    "starteImport", "starteimport",null,
                    //Importinhalt, Dateisignatur des Exportes (pos 0)
                    _signaturEinrichtung.ToString(),
                    Umrechner.holeDatumFormatDeutsch(_importEinstellungen.zeitraumImportFilter.zeitpunktFilterVon),
                    Umrechner.holeDatumFormatDeutsch(_importEinstellungen.zeitraumImportFilter.zeitpunktFilterBis));
            }
        }

        private void starteAufbereitung()
        {
            // The database root is the configured DirectoryPath plus Datenbank\Daten, ending in a
            // backslash.
            XmlSchnittstelle tmpSchnittstelle = new XmlSchnittstelle(_signaturEinrichtung, _importEinstellungen,Konfiguration.ladeEinstellung("DirectoryPath")+"\\Datenbank\\Daten\\");
            tmpSchnittstelle.starteAufbereitung();
        }
        

        private void ladeImportEinstellungen()
        {
            using (AufrufKomponentendienst tmpDienstKlinik = new AufrufKomponentendienst(_signaturEinrichtung))
            {
                // The client is only used while the session is open, but the returned settings
                // stay in the field after it closes.
                _importEinstellungen = ImportEinstellungen.ladeDaten(tmpDienstKlinik.serverDienstClient);
            }
        }

        public void meldung(string benachrichtigung)
        {
        }
    }
}
