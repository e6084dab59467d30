/*
 * Drives the imports for all facilities. At start it loads the facility list through a session
 * with the empty signature. It then creates an AufrufImportSchnittstelle for each facility whose
 * import_einstell.dbf already exists, and puts a FileSystemWatcher on the system folder of the
 * others so an interface is added once that file appears. A timer calls rufeImportAuf on every
 * registered interface, first immediately and then every five minutes. The watcher handler and the
 * timer share _listeSchnittstellen, and the timer works on a copy of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Server.ImportDienst.Funktionen
{
    public class SystemUeberwachung :QuaroVioServerDiensteCallback
    {
        /// <summary>
        /// Filled once in starteUeberwachung; if it is null, no facility is registered and only the
        /// timer starts.
        /// </summary>
        private DictionListe _listeKliniken;
        /// <summary>
        /// Kept in a field so the timer stays referenced for the lifetime of this object.
        /// </summary>
        private Timer _importTimer;
        /// <summary>
        /// Guards importTimerTick, so a tick that arrives while the previous run is still busy is
        /// skipped rather than queued.
        /// </summary>
        private readonly object _importSperre = new object();
        /// <summary>
        /// Keyed by facility signature; a facility has an entry only while its settings file is
        /// missing.
        /// </summary>
        private Dictionary<Signatur, FileSystemWatcher> _listeDateiUeberwacher = new Dictionary<Signatur, FileSystemWatcher>();
        private Dictionary<Signatur, ImportEinstellungen> _listeEinstellungen =new Dictionary<Signatur, ImportEinstellungen>();
        private List<AufrufImportSchnittstelle> _listeSchnittstellen = new List<AufrufImportSchnittstelle>();

        public SystemUeberwachung()
        {
            starteUeberwachung();
        }

        private void starteUeberwachung()
        {
            using (AufrufKomponentendienst tmpDienstKlinik = new AufrufKomponentendienst(Signatur.LeererWert))
            {
                _listeKliniken = Diction.ladeKliniken(tmpDienstKlinik.serverDienstClient);
            }

            try
            {
                if ((_listeKliniken)!=null)
                {
                    
                foreach (var tmpEinrichtung in _listeKliniken)
                {
                    string tmpPfadEinstellungsdatei;
                    string tmpOrdner;

                    // Demo facilities use the system folder directly under Daten, while others use
                    // a subfolder named after the signature, giving
                    // <signature>\system\import_einstell.dbf.
                    if (tmpEinrichtung.signatur.IstDemo())
                    {
                        tmpPfadEinstellungsdatei = "system\\import_einstell.dbf";
                        tmpOrdner = "system";
                    }
                    else
                    {
                        tmpPfadEinstellungsdatei = tmpEinrichtung.signatur + "\\system\\import_einstell.dbf";
                        tmpOrdner = tmpEinrichtung.signatur + "\\system";
                    }

                    if (!File.Exists(Konfiguration.ladeEinstellung("DirectoryPath") + "\\Datenbank\\Daten\\" + tmpPfadEinstellungsdatei))
                    {
                        // The watcher reports only the creation of a file named
                        // import_einstell.dbf in that folder, not changes to an existing one.
                        FileSystemWatcher tmpUeberwacher = new FileSystemWatcher{Path = Konfiguration.ladeEinstellung("DirectoryPath") + "\\Datenbank\\Daten\\" + tmpOrdner, Filter = "import_einstell.dbf"};
                        tmpUeberwacher.Created += dateiUeberwacher_DateiErstellt;
                        tmpUeberwacher.EnableRaisingEvents = true;
                        // Assigning through the indexer replaces an earlier watcher for the same
                        // signature instead of throwing.
                        _listeDateiUeberwacher[tmpEinrichtung.signatur] = tmpUeberwacher;

                    }
                    else
                    {
                        // Constructing the interface already loads its settings from the server,
                        // so an exception here jumps to the catch below and ends the loop for the
                        // remaining facilities.
                        _listeSchnittstellen.Add(new AufrufImportSchnittstelle(tmpEinrichtung.signatur));

                    }
                }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            
            // Created whether or not loading succeeded; TimeSpan.Zero runs the first import at
            // once, and later runs follow every five minutes.
            _importTimer = new Timer(importTimerTick, null, TimeSpan.Zero, TimeSpan.FromMinutes(5));
        }

        
        

        private void dateiUeberwacher_DateiErstellt(object sender, FileSystemEventArgs e)
        {
            System.IO.FileSystemWatcher tmpUeberwacher = sender as System.IO.FileSystemWatcher;
            if (tmpUeberwacher != null)
            {
                // The event carries only the watcher, so the facility is found by comparing the
                // watched folder path with each stored watcher's path.
                Signatur tmpSignaturEinrichtung = _listeDateiUeberwacher.FirstOrDefault(x => x.Value.Path == tmpUeberwacher.Path).Key;
                // Disabling the watcher means it fires only once, and removing the dictionary
                // entry marks the facility as registered.
                tmpUeberwacher.EnableRaisingEvents = false;
                _listeDateiUeberwacher.Remove(tmpSignaturEinrichtung);
                tmpUeberwacher = null;

                
                _listeSchnittstellen.Add(new AufrufImportSchnittstelle(tmpSignaturEinrichtung));
            }
        }

        private void importTimerTick(object state)
        {
            if (!Monitor.TryEnter(_importSperre))
                return;
            try
            {
                List<AufrufImportSchnittstelle> tmpListeSchnittstellen = new List<AufrufImportSchnittstelle>();
                // Iterating over a copy means that interfaces added by the watcher handler during
                // a run do not disturb this loop; they are picked up on the next tick.
                tmpListeSchnittstellen.AddRange(_listeSchnittstellen);
                foreach (var tmpSchnittstelle in tmpListeSchnittstellen)
                {
                    // A failing facility is reported, and the loop goes on with the next one.
                    try
                    {
                        tmpSchnittstelle.rufeImportAuf();
                    }
                    catch (Exception ex)
                    {
                        Fehlermeldungen.meldungNormal(ex);
                    }

                }
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
            }
            finally
            {
                // Exit is reached only after TryEnter has succeeded, because the early return sits
                // before the try.
                Monitor.Exit(_importSperre);
            }
        }

        public void beendeUeberwachung()
        {
        }

        public void meldung(string benachrichtigung)
        {
        }
    }
}   
