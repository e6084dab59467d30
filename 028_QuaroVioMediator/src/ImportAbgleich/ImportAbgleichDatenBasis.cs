using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Protokollierung;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Daten.Funktionen;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Basisklasse zum Angleich von Datensätzen aus einem Import bzw. der Datenbank
    /// </summary>
    public abstract class ImportAbgleichDatenBasis : IImportAbgleichDaten
    {
        /// <summary>
        /// Labels for the two sides of a conflict line in the log; they are only set by the
        /// constructor that takes an import kind.
        /// </summary>
        private string _beschriftungProtokollImport, _beschriftungProtokollLokal;

        /// <summary>
        /// Import-Art
        /// </summary>
        protected artImport _importArt;

        /// <summary>
        /// Pfad für Pfad- und Dateinamen des entpackten Imports
        /// </summary>
        protected string _pfadMitDaten;

        //Führt dazu, dass Werte werden aller folgenden Nachfragen genau so abgeglichen werden.
        protected artAbgleichWerte _abgleichAllgemein;

        /// <summary>
        /// When false, FuehreDatenangleichDurch skips all per-property reconciliation and logging,
        /// even after asking the user.
        /// </summary>
        protected bool _sollAbgeglichenWerden = true;

        protected abstract bool SollProtokolliertWerden
        {
            get;
        }
        /// <summary>
        /// Zeigt an, wenn es nur um eine Gross-Klein-Schreibung geht, ob der Patient trotzdem angelegt werden soll.
        /// Zur Einstellung kann die Property grossKleinIgnorieren benutzt werden.
        /// </summary>
        private bool _grossKleinIgnorieren = ImportEinstellungen.ladeDaten().grossKleinIgnorieren;
        /// <summary>
        /// Dictionary key for the person label; setzeBeschriftungProtokoll reads it from the base
        /// constructor, so overrides must not depend on state of the derived class.
        /// </summary>
        protected abstract string WoerterbuchschluesselBezeichnungPerson
        {
            get;
        }

        public bool grossKleinIgnorieren
        {
            get
            {
                return _grossKleinIgnorieren;
            }
            set
            {
                _grossKleinIgnorieren = value;
            }
        }
        /// <summary>
        /// Protokoll für den Datenabgleich
        /// </summary>
        protected Protokoll _protokoll;

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public ImportAbgleichDatenBasis() { }

        /// <summary>
        /// Konstruktor; setzt die Import-Art und die Beschriftungen des Protokolls
        /// </summary>
        public ImportAbgleichDatenBasis(artImport artImport) 
        {
            _importArt = artImport;
            // This calls the abstract key property before the derived constructor body has run.
            setzeBeschriftungProtokoll();
        }

        protected void importAnpassungAerzte(int arztIDAlt, int arztIDNeu, bool verwendeImportverzeichnis)
        {
            // The stored procedure swaps the old physician ID for the new one; the data path tells
            // it where the unpacked import lies when the import directory is used.
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_anpassungaerzte", arztIDAlt, arztIDNeu, verwendeImportverzeichnis, _pfadMitDaten);
        }
        protected void importAnpassungBetreuendeAerzte(int betreuenderArztIDAlt, int betreuenderArztIDNeu, bool verwendeImportverzeichnis)
        {
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_anpassungbetreuendeaerzte", betreuenderArztIDAlt, betreuenderArztIDNeu, verwendeImportverzeichnis, _pfadMitDaten);
        }
        protected void importAnpassungKostentraeger(int kostentraegerIdAlt, int kostentraegerIdNeu, bool verwendeImportverzeichnis)
        {
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_anpassungkostentraeger", kostentraegerIdAlt, kostentraegerIdNeu, verwendeImportverzeichnis, _pfadMitDaten);
        }

        /// <summary>
        /// Gleicht die Daten an
        /// </summary>
        /// <param name="abgleich"></param>
        /// <param name="objektImport"></param>
        /// <param name="objektDatenbank"></param>
        /// <param name="artAbgleich"></param>
        protected void gleicheDatenAn(Datenabgleich abgleich, BasisEingabe objektImport, BasisEingabe objektDatenbank, artAbgleichWerte artAbgleich)
        {
            //bestehender Wert wird beibehalten, keine Benutzernachfrage gewünscht
            if (abgleich.artNachfrageAbgleich == artAbgleichNachfrageBenutzer.manuellEinzelwert)
            {
                try
                {
                    // A conflict that asked no question takes its resolution from the global
                    // choice; if none was made, it takes the value the user picked for this single
                    // item.
                    artAbgleichWert _artAbgleichWert = ErmittleArtAbgleichWert(abgleich, artAbgleich);

                    switch (_artAbgleichWert)
                    {
                        case artAbgleichWert.datenbank:
                            fuegeProtokollTextHinzu(SprachDateien.ladeZeichenKetten("wbMeldungImportBestehendBeibehalten"));

                            // Keeping the existing value means copying the database value onto the
                            // import object, which is the object saved later.
                            abgleich.eigenschaft.SetValue(objektImport, abgleich.eigenschaft.GetValue(objektDatenbank));
                            break;
                        case artAbgleichWert.import:
                            // To replace, nothing is copied; the imported value stays on the
                            // import object and is saved.
                            fuegeProtokollTextHinzu(SprachDateien.ladeZeichenKetten("wbMeldungImportBestehendErsetzen"));
                            break;
                        case artAbgleichWert.nichtGesetzt:
                            // nichtGesetzt means no decision was recorded; the exception is caught just
                            // below and only reported, so the property keeps its imported value.
                            throw (new Exception("artAbgleichWert ist nicht gesetzt! (Merkmal: " + abgleich.Merkmal + ", Abgleich-Art: " + _artAbgleichWert.ToString() + ")"));
                    }
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungTyp(ex, objektImport.GetType());
                }
            }
            else
            {
                // Any entry other than manuellEinzelwert always takes the database value, whatever the
                // global choice is.
                abgleich.eigenschaft.SetValue(objektImport, abgleich.eigenschaft.GetValue(objektDatenbank));
            }
        }

        /// <summary>
        /// Gibt zurück ob der Abgleich manuell erfolgt
        /// </summary>
        /// <param name="artAbgleich"></param>
        /// <returns></returns>
        private Boolean IstAbgleichManuell(artAbgleichWerte artAbgleich)
        {
            // unbekannt counts as manual, so until a global decision is made every conflict
            // can still raise a question.
            return artAbgleich == artAbgleichWerte.abgleichManuell || artAbgleich == artAbgleichWerte.unbekannt;
        }

        /// <summary>
        /// Gibt zurück ob der Abgleich zwischen importiertem Datensatz und dem vorhandenen erfolgen soll
        /// </summary>
        /// <param name="listeDatenabgleich"></param>
        /// <returns></returns>
        protected Boolean SollDatenabgleichErfolgen(DatenabgleichListe listeDatenabgleich)
        {
            //Wenn der Fall eingetreten ist ob der Datenabgleich gemacht werdensoll, überprüfen ob die zum Datenabgleich zu gebenden Felder existieren.
            if (IstAbgleichManuell(_abgleichAllgemein))
            {
                // A dialog is only worth showing when at least one entry is a real conflict
                // (manuellEinzelwert); otherwise the list is reconciled without asking.
                return listeDatenabgleich.Exists(x => x.artNachfrageAbgleich == artAbgleichNachfrageBenutzer.manuellEinzelwert);
            }
            return false;
        }

        /// <summary>
        /// Bestimmt artAbgleichWert anhand von Datenabgleich.artAbgleichWert und artAbgleich
        /// </summary>
        /// <param name="abgleich">Datenabgleich</param>
        /// <param name="artAbgleich">artAbgleichWert</param>
        protected artAbgleichWert ErmittleArtAbgleichWert(Datenabgleich abgleich, artAbgleichWerte artAbgleich)
        {
            // Any artAbgleich value not listed below leaves nichtGesetzt, which gleicheDatenAn treats as
            // an error.
            artAbgleichWert artAbgleichWert = artAbgleichWert.nichtGesetzt;
            switch (artAbgleich)
            {
                case artAbgleichWerte.unbekannt:
                case artAbgleichWerte.abgleichManuell:
                    artAbgleichWert = abgleich.ArtAbgleichWert;
                    break;
                case artAbgleichWerte.datenbankAlle:
                    artAbgleichWert = artAbgleichWert.datenbank;
                    break;
                case artAbgleichWerte.importAlle:
                    artAbgleichWert = artAbgleichWert.import;
                    break;
            }
            return artAbgleichWert;
        }

        protected void FuehreDatenangleichSonstigeDurch(BasisEingabe objektImport, BasisEingabe objektDatenbank, String bezName)
        {
            // Passes no Stamm, which is for data not tied to a patient.
            DatenabgleichListe listeDatenabgleich = objektImport.abgleichDaten(objektDatenbank, null, this._grossKleinIgnorieren);
            
            FuehreDatenangleichDurch(listeDatenabgleich, objektImport, objektDatenbank, bezName);
        }

        /// <summary>
        /// Führt den Datenabgleich grundsätzlich durch
        /// </summary>
        /// <param name="listeDatenabgleich">Liste der Datensätze, welche geprüft werden sollen</param>
        /// <param name="objektImport">Objekt des Imports</param>
        /// <param name="objektDatenbank">Objekt der lokalen Datenbank</param>
        protected void FuehreDatenangleichDurch(DatenabgleichListe listeDatenabgleich, BasisEingabe objektImport, BasisEingabe objektDatenbank, String bezName)
        {
            //übergebene Variable
            artAbgleichWerte artAbgleich = _abgleichAllgemein;

            // The user is asked at most once per list; after that, every entry is decided by the
            // answer recorded on it or by the global choice.
            if (SollDatenabgleichErfolgen(listeDatenabgleich))
            {
                //es wird immer nur eine Nachfrage gemacht, dafür ist die Methode ja gedacht
                artAbgleichWerte artAbgleichTemp = RufeDatenangleichAuf(listeDatenabgleich, bezName);
                // Only a definite keep-or-replace answer becomes the global rule for all later
                // lists; any other answer applies to this list only.
                if (artAbgleichTemp == artAbgleichWerte.datenbankAlle || artAbgleichTemp == artAbgleichWerte.importAlle)
                    _abgleichAllgemein = artAbgleichTemp;
                //nach der Abfrage wird definitiv alles hier abgeglichen
                artAbgleich = artAbgleichWerte.abgleichManuell;
            }

            if (_sollAbgeglichenWerden)
            {
                foreach (Datenabgleich abgleich in listeDatenabgleich)
                {
                    // The entry is logged before it is reconciled, so the log shows the import and
                    // database values as they were before copying.
                    if (SollProtokolliertWerden)
                    {
                        fuegeDatenabgleichProtokollHinzu(abgleich);
                    }

                    gleicheDatenAn(abgleich, objektImport, objektDatenbank, artAbgleich);
                }
            }
        }

        protected virtual artAbgleichWerte RufeDatenangleichAuf(DatenabgleichListe listeDatenabgleich, String bezName)
        {
            return AufrufDatenabgleich.RufeDatenabgleichListeAuf(listeDatenabgleich, bezName, _importArt, WoerterbuchschluesselBezeichnungPerson);
        }

        protected artAbgleichWert RufeDatenabgleichDatensatzAuf(Datenabgleich abgleich, Type typ, Stamm stamm, DateTime datum)
        {
            DatenabgleichListe abgleiche = new DatenabgleichListe(typ, datum);
            abgleiche.Add(abgleich);
            // Only the returned general answer is used; if it is not definite, the value the user
            // picked for this single entry decides.
            artAbgleichWerte ergebnisAbgleich = AufrufDatenabgleich.RufeDatenabgleichListeAuf(abgleiche, stamm.bezeichnungName, _importArt, WoerterbuchschluesselBezeichnungPerson);
            abgleich = abgleiche[0];
            return ErmittleArtAbgleichWert(abgleich, ergebnisAbgleich);
        }

        /// <summary>
        /// Einzelabfrage des Datenabgleichs
        /// </summary>
        protected void RufeDatenabgleichDatensatzAuf(DatenabgleichListe listeDatenabgleich, Stamm stamm, DateTime datum)
        {
            // The dialog only opens while no global decision is set and the list holds at least
            // one entry that needs a user question.
            if (IstAbgleichManuell(_abgleichAllgemein) && listeDatenabgleich.IstElementEnthalten(artAbgleichNachfrageBenutzer.manuellEinzelwert))
            {
                listeDatenabgleich.terminAbgleich = datum;
                AufrufDatenabgleich.RufeDatenabgleichListeAuf(listeDatenabgleich, stamm.bezeichnungName, _importArt, WoerterbuchschluesselBezeichnungPerson);
            }
        }

        /// <summary>
        /// Fordert das Import- oder Übernahmeprotokoll zur Weiterverarbeitung an
        /// </summary>
        /// <returns>Protokoll</returns>
        public string holeProtokoll()
        {
            // Throws NullReferenceException if no log has been assigned.
            return _protokoll.holeProtokoll();
        }

        /// <summary>
        /// Fügt Text zu Import-Übernahme-Protokoll hinzu
        /// </summary>
        /// <param name="text">Hinzufügender Text</param>
        protected void fuegeProtokollTextHinzu(string text)
        {
            try
            {
                // A missing log just means logging is off; errors while writing it are reported so
                // they do not stop the import.
                if(_protokoll != null) _protokoll.fuegeTextHinzu(text);
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
            }
        }

        /// <summary>
        /// Fügt Datenabgleich zu Import-Übernahme-Protokoll hinzu
        /// </summary>
        /// <param name="abgleich">Datenabgleich</param>
        protected void fuegeDatenabgleichProtokollHinzu(Datenabgleich abgleich)
        {
            if (_protokoll == null)
            {
                return;
            }
            switch (abgleich.artNachfrageAbgleich)
            {
                case artAbgleichNachfrageBenutzer.manuellEinzelwert:
                    string meldungWarnung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWarnungImportDatenKonflikt", abgleich.beschriftung);
                    string meldungWertImport = erstelleMeldungWert(abgleich.wertImport, _beschriftungProtokollImport);
                    string meldungWertDatenbank = erstelleMeldungWert(abgleich.wertDatenbank, _beschriftungProtokollLokal);
                    // Example line: "<conflict warning>: 5 (Import) <==> 7 (local database)", with
                    // the import value always on the left.
                    _protokoll.fuegeTextHinzu(ZeichenkettenErsetzung.ersetzeZeichenkette("{0}: {1} <==> {2}", meldungWarnung, meldungWertImport, meldungWertDatenbank));
                    break;
                case artAbgleichNachfrageBenutzer.automatisch:
                    string meldungAngeglichen = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungImportAngeglichen", abgleich.beschriftung);
                    _protokoll.fuegeTextHinzu(meldungAngeglichen);
                    break;
            }
        }
        private string erstelleMeldungWert(string wert, string beschriftung)
        {
            string meldung = "{0} ({1})";
            return ZeichenkettenErsetzung.ersetzeZeichenkette(meldung, wert, beschriftung);
        }
        private void setzeBeschriftungProtokoll()
        {
            switch(_importArt)
            {
                case artImport.zusammenspielen:
                    string bezeichnungPerson = SprachDateien.ladeZeichenKetten(WoerterbuchschluesselBezeichnungPerson);
                    // In a local bulk import both sides are records of the same kind, so they are
                    // told apart as A (local) and B (import).
                    _beschriftungProtokollLokal = bezeichnungPerson + " A";
                    _beschriftungProtokollImport = bezeichnungPerson + " B";
                    break;
                case artImport.zusammenfuehrenDatenintegritaet:
                    _beschriftungProtokollLokal = SprachDateien.ladeZeichenKetten("wbOriginal");
                    _beschriftungProtokollImport = SprachDateien.ladeZeichenKetten("wbDuplikat");
                    break;
                default:
                    _beschriftungProtokollLokal = SprachDateien.ladeZeichenKetten("wbLokalDatenbank");
                    _beschriftungProtokollImport = SprachDateien.ladeZeichenKetten("wbImport");
                    break;
            }
        }
    }
}
