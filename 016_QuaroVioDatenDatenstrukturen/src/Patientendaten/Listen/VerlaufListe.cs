using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Konverter;
using QuaroVio.Allgemein.Konstanten;
using QuaroVio.Daten.Funktionen.Kopierer;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Generische Liste vom Patienten <see cref="Verlauf"/>
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class VerlaufListe : List<Verlauf>
    {
        /// <summary>
        /// Largest distance in whole days between the onset date and an entry's date for
        /// holeVerlaufManifestation to still take that entry as a candidate.
        /// </summary>
        public const int TAGEMAXENTFERNUNGMANIFESTATION = 10;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VerlaufListe()
        {
        }


        /// <summary>
        /// Einfügen der ManifestationsDatum an alter Stelle
        /// </summary>
        public void sortiereFuerSpeicherung()
        {
            // Takes entries that were loaded, are already in the database and whose examination
            // date no longer equals their original date, so they were moved to another date.
            var lstVerlaufOhneStationaere = from verl in this where  (verl.datenGeladen && verl.datenInDatenbank && !verl.untersuchungsdatum.Equals(verl.datumOriginal)) select verl;
            var lstDaten = new List<Verlauf>();

            //nur Prüfen, falls tatsächlich noch Daten übrig bleiben. Ansonsten kann man sich prüfen ersparen
            if (lstVerlaufOhneStationaere.Count() >= 2)
            {
                // A moved entry goes to the front only if some entry now sits on its original
                // date. That is, its old date was taken by another entry.
                foreach (var verlauf in lstVerlaufOhneStationaere)
                {
                    //liegt ein Verlauf vor so wird er in die Liste aufgenommen, welche an den Anfang verschoben werden sollen
                    if(enthaeltUntersuchung(verlauf.datumOriginal)) lstDaten.Add(verlauf);
                }
            }
            // Entries already in the database sort before new ones, because true compares greater
            // than false and the comparison is reversed. List.Sort is unstable, so entries with
            // equal flags may change their relative order.
            Sort((a, b) => b.datenInDatenbank.CompareTo(a.datenInDatenbank));

            // This must run after the sort, or the sort would undo the moves. Each entry is put at
            // index 0 in turn, so the last entry in lstDaten ends up first.
            foreach (var verl in lstDaten)
            {
                // An entry is only moved to the front if at least two moved entries existed. With
                // fewer, lstDaten stays empty.
                setzeAnBeginn(verl);
            }
        }


        /// <summary>
        /// Holt die VerlaufsListe für die entsprechende Art
        /// </summary>
        /// <param name="art"></param>
        /// <returns></returns>
        public IEnumerable<Verlauf> holeVerlaufListe(AuflistungenVerlauf.artUntersuchung art)
        {
            return from verl in this where verl.art.Equals(art) select verl;
        }

        /// <summary>
        /// Holt die VerlaufsListe im Bereich von Tagen um das Datum
        /// </summary>
        /// <param name="datum"></param>
        /// <param name="anzahlTageEntfernung"></param>
        /// <returns></returns>
        public IEnumerable<Verlauf> holeVerlaufListe(DateTime datum, int anzahlTageEntfernung)
        {
            // TimeSpan.Days drops the part of a day, so 10 days and 23 hours counts as 10 and
            // stays inside a range of 10.
            return from verl in this where Math.Abs((verl.untersuchungsdatum - datum).Days) <= anzahlTageEntfernung select verl;
        }

        /// <summary>
        /// Liefert Laborwerte die während eines stationären Aufenthaltes erhoben worden sind
        /// </summary>
        /// <param name="aufnahmedatum">Aufnahmedatum</param>
        /// <param name="entlassdatum">Entlassdatum</param>
        /// <returns>Liste zu Laborwerten</returns>
        public VerlaufListe HoleLaborwerteWaehrendStationaeremAufenthalt(DateTime aufnahmedatum, DateTime entlassdatum)
        {
            // Both bounds are strict, so a value taken at exactly the admission or discharge time
            // is left out.
            return HoleListeeintraege(x => x.art == AuflistungenVerlauf.artUntersuchung.labor && x.untersuchungsdatum > aufnahmedatum && x.untersuchungsdatum < entlassdatum);
        }
        public VerlaufListe HoleEintraegeVorDatum(DateTime datum)
        {
            return HoleListeeintraege(x => x.untersuchungsdatum < datum);
        }
        public VerlaufListe HoleEintraegeNachDatum(DateTime datum)
        {
            return HoleListeeintraege(x => x.untersuchungsdatum > datum);
        }
        /// <summary>
        /// Hole die Listeinhalte anhand des Filterparameters in Form einer VerlaufListe
        /// </summary>
        /// <param name="funktion">Filterkriterien</param>
        /// <returns>VerlaufListe</returns>
        private VerlaufListe HoleListeeintraege(Func<Verlauf, bool> funktion)
        {
            // Returns a new VerlaufListe holding the same Verlauf objects, so changes to the
            // entries show in this list too.
            var lst = new VerlaufListe();
            lst.AddRange(from verl in this where funktion(verl) select verl);
            return lst;
        }
        /// <summary>
        /// Holt den Verlauf anhand des Datums
        /// </summary>
        /// <param name="untersuchungsdatum">Untersuchungsdatum</param>
        /// <returns>Verlaufslistenelement</returns>
        public Verlauf holeVerlauf(DateTime untersuchungsdatum)
        {
            // Equals on DateTime compares the time of day as well, so only an exact timestamp
            // matches. Returns null when nothing matches.
            var verl = (from verlauf in this where verlauf.untersuchungsdatum.Equals(untersuchungsdatum) select verlauf).FirstOrDefault();
            return verl;
        }

        /// <summary>
        /// Holt den Verlauf anhand des Datums und der Art
        /// </summary>
        /// <param name="untersuchungsdatum">Untersuchungsdatum</param>
        /// <param name="art">Untersuchungsart</param>
        /// <returns>Verlaufslistenelement</returns>
        public Verlauf holeVerlauf(DateTime untersuchungsdatum, AuflistungenVerlauf.artUntersuchung art)
        {
            var verl = (from verlauf in this where verlauf.untersuchungsdatum.Equals(untersuchungsdatum) && verlauf.art.Equals(art) select verlauf).FirstOrDefault();
            return verl;
        }

        /// <summary>
        /// Holt den Verlauf anhand des Datums des Originales
        /// </summary>
        /// <param name="untersuchungsdatum">Untersuchungsdatum</param>
        /// <returns>Verlaufslistenelement</returns>
        public Verlauf holeVerlaufOriginal(DateTime untersuchungsdatum)
        {
            // Searches by the date the entry had before it was moved, not by its current date.
            var verl = (from verlauf in this where verlauf.datumOriginal.Equals(untersuchungsdatum) select verlauf).FirstOrDefault();
            return verl;
        }

        /// <summary>
        /// Holt den ersten Eingag zu dem Parameter
        /// </summary>
        /// <param name="art">Untersuchungsart</param>
        /// <returns>Verlaufslistenelement</returns>
        public Verlauf holeVerlauf(AuflistungenVerlauf.artUntersuchung art)
        {
            var verl = (from verlauf in holeVerlaufListe(art) select verlauf).FirstOrDefault();
            return verl;
        }
        
        /// <summary>
        /// Holt Verlaufsobjekt der Art Manifestation
        /// </summary>
        /// <returns>Verlaufsobjekt der Art Manifestation.</returns>
        public Verlauf HoleVerlaufArtManifestation()
        {
            return holeVerlauf(AuflistungenVerlauf.artUntersuchung.manifestation);
        }
        /// <summary>
        /// Holt das erste als Manifestation gekennzeichnete Verlaufsobjekt
        /// </summary>
        /// <returns></returns>
        public Verlauf holeVerlaufIstManifestation()
        {
            return (from verl in this where verl.istManifestation select verl).FirstOrDefault();
        }

        /// <summary>
        /// Holt Verlaufsobjekt der Art Manifestation
        /// </summary>
        /// <returns>Verlaufsobjekt der Art Manifestation.</returns>
        public Verlauf holeVerlaufManifestation(DateTime datumManifestation)
        {
            var verlauf = holeVerlauf(AuflistungenVerlauf.artUntersuchung.manifestation);
            // Lookup order: first the entry of kind Manifestation, then an entry flagged
            // istManifestation, then the entry nearest the given date within
            // TAGEMAXENTFERNUNGMANIFESTATION days. A step is skipped when its entry is marked as
            // deleted.
            if (verlauf == null || verlauf.alsGeloeschtMarkiert)
            {
                verlauf = holeVerlaufIstManifestation();
                if (verlauf == null || verlauf.alsGeloeschtMarkiert)
                {
                    var enumVerlaufInBereichTageMaxEntfernung = holeVerlaufListe(datumManifestation, TAGEMAXENTFERNUNGMANIFESTATION);
                    //sofern der Enum größer 1 ist, gibt es potentiell mehreren mögliche Datensätze
                    if (enumVerlaufInBereichTageMaxEntfernung.Count() > 1)
                    {
                        //Herausfinden welche Kandidaten am nähesten sind
                        var enumVerlaufNaechster = from verl in enumVerlaufInBereichTageMaxEntfernung
                            where Math.Abs((verl.untersuchungsdatum - datumManifestation).Days) ==
                                  this.Min(verlMin => Math.Abs((verlMin.untersuchungsdatum - datumManifestation).Days))
                            select verl;

                        //wenn der Enum weiterhin größer 1 ist, gibt es zwei kandidaten, welche am gleichen Tage den vergleich durchgeführt haben, hier dann der neueste Eintrag
                        if (enumVerlaufNaechster.Count() >= 2)
                        {
                            // If two entries are equally near, the later one wins. Example: onset
                            // on the 10th with entries on the 8th and the 12th, both 2 days away,
                            // gives the 12th.
                            verlauf = (from verl in enumVerlaufNaechster
                                    where verl.untersuchungsdatum == enumVerlaufNaechster.Max(verlMax => verlMax.untersuchungsdatum)
                                    select verl).FirstOrDefault();
                        }
                        else
                        {
                            verlauf = enumVerlaufNaechster.FirstOrDefault();
                        }
                    }
                    else
                    {
                        // The range holds at most one entry here, so the result is that entry or
                        // null.
                        verlauf = enumVerlaufInBereichTageMaxEntfernung.FirstOrDefault();
                    }
                }
            }
            return verlauf;
        }

        /// <summary>
        /// Holt den letzten Groessewert
        /// </summary>
        /// <returns></returns>
        public Tuple<DateTime,double> holeVerlaufGroesseZuletztBefuellt(Stamm stamm, DateTime untersuchungsdatum)
        {
            // The text criterion goes to the database load and the lambda to the entries held in
            // memory. Both must describe the same condition: a height greater than 0 on a date
            // strictly before untersuchungsdatum.
            var verlauf = holeAktuellstenVerlaufKriterium(stamm, untersuchungsdatum ,"gros > 0" ,x => x.untersuchungsdatum < untersuchungsdatum && x.groesse > 0);
            if (verlauf != null)
            {
                return new Tuple<DateTime, double>(verlauf.untersuchungsdatum, verlauf.groesse);
            }
            {
                // No height found is signalled by DateTime.MinValue together with NaN. Test the
                // value with double.IsNaN, because NaN never equals itself.
                return new Tuple<DateTime, double>(DateTime.MinValue, Double.NaN);
            }
        }
        /// <summary>
        /// Holt den aktuellsten Verlauf zum Kriterium
        /// </summary>
        /// <returns></returns>
        private Verlauf holeAktuellstenVerlaufKriterium(Stamm stamm, DateTime untersuchungsdatum, string kriteriumFoxpro, Func<Verlauf, bool> filterLinq)
        {
            // The database result is used without a null check, so the loader must always return
            // an object.
            var verlaufFoxpro = Verlauf.ladeAktuellstenBefuelltenDatensatz(stamm, untersuchungsdatum, kriteriumFoxpro, Signatur.LeererWert);
            

            // Only loaded entries are looked at, newest first, so the filter yields the most
            // recent entry in memory that meets the criterion.
            var verlauf = ((from x in this where x.datenGeladen select x).OrderByDescending(x => x.untersuchungsdatum)).Where(filterLinq).FirstOrDefault();

            //sofern nicht aus der DB und noch nicht abgespeichert wurde
            if (verlauf != null && verlauf.untersuchungsdatum > verlaufFoxpro.untersuchungsdatum)
            {
                // The entry in memory wins only when it is strictly newer than the database entry.
                // On an equal date the database entry is used.
                return verlauf;
            }
            //ansonsten von der DB
            if (verlaufFoxpro.untersuchungsdatum != untersuchungsdatum)
            {
                // A database entry dated exactly on untersuchungsdatum is rejected, so the result
                // never falls on the date being asked about.
                return verlaufFoxpro;
            }
            return null;
        }
        ///<summary>Liefert das Datum des letzten Terminvereinbarung inkl. Telefonkontakt</summary>
        ///<remarks>Prüft ambulante, stationäre und telefonische Kontakte</remarks>
        public Verlauf holeAktuellstenVerlaufstermin(Stamm stamm, DateTime untersuchungsdatum)
        {
            Func<Verlauf, bool> f = (x) => x.untersuchungsdatum < untersuchungsdatum &&
                                           (x.art == AuflistungenVerlauf.artUntersuchung.ambulant ||
                                            x.art == AuflistungenVerlauf.artUntersuchung.stationaer ||
                                            x.art == AuflistungenVerlauf.artUntersuchung.telemedizin);
            // The three kinds in the lambda must match the letters in the text criterion for the
            // database.
            var verl = holeAktuellstenVerlaufKriterium(stamm, untersuchungsdatum, "inlist(Upper(art),'A','S','T')", f);
            if (verl!=null)
            {
                return verl;
            }
            return null;
        }
        
        /// <summary>
        /// Filtern der Datensätze, welche abgespeichert werden sollen
        /// </summary>
        /// <returns>Liste zu Verlauf</returns>
        public VerlaufListe filtereZumSpeichern()
        {
            VerlaufListe verlaufListe = null;

            try
            {
                // Keeps entries that are not null, are loaded, are not marked as deleted and are
                // not of kind Manifestation.
                verlaufListe = konvertiereListe(FindAll(verl =>
                {
                    if (verl == null)
                    {
                        return false;
                    }

                    if (verl.datenGeladen == false)
                    {
                        return false;
                    }

                    if (verl.alsGeloeschtMarkiert)
                    {
                        return false;
                    }

                    //Manifestation als Datenelement in der VerlaufsListe betrachtet dieser als eingetragen
                    //somit wird hierbei ausschluss bei markieren als gespeichert vorgenommen
                    if (verl.art.Equals(AuflistungenVerlauf.artUntersuchung.manifestation))
                    {
                        return false;
                    }
                    return true;
                }));
            }
            catch (Exception ex)
            {
                // After an error the method returns null, not an empty list, so callers must check
                // for null.
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
            return verlaufListe;
        }

        public VerlaufListe filtereZumLoeschen()
        {
            VerlaufListe verlaufListe = null;

            try
            {
                verlaufListe = konvertiereListe(FindAll(verl =>
                {
                    if (verl == null)
                    {
                        return false;
                    }

                    if (verl.alsGeloeschtMarkiert)
                    {
                        return true;
                    }

                    return false;
                }));
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
            return verlaufListe;
        }
        ///<summary>Liefert Liste von Verlauf</summary>
        ///<remarks>Prüft nur ambulante und stationäre Kontakte</remarks>
        public VerlaufListe filtereAmbulanteStationaereTermine()
        {
            // Telephone contacts are left out on purpose.
            return konvertiereListe(this.Where(x => x.art == AuflistungenVerlauf.artUntersuchung.ambulant || x.art == AuflistungenVerlauf.artUntersuchung.stationaer).ToList());
        }
        /// <summary>
        /// Filtert die Liste nach den Kriterien, welche dafür die Insulintherapie aus diesem Verlauf zu kopieren 
        /// </summary>
        /// <param name="kriterium">Kriterium</param>
        /// <param name="aktuellesDatum">Aktuelles Dateum</param>
        /// <returns>TerminListe</returns>
        public TerminListe filtereFuerUebernahmeFruehereInsulintherapie(AuflistungenInsulinTherapie.artInsulinTherapie kriterium, DateTime aktuellesDatum)
        {
            TerminListe lstResult = new TerminListe();
            // Only entries strictly before aktuellesDatum with the same recommended therapy count.
            // For mini_basal the entry must also have keineInsulintherapieEmpfohlen set.
            lstResult = (TerminListe)konvertiereListe(FindAll(v => v != null && kriterium.Equals(v.artInsulintherapieEmpfohlen) &&
                                                                                     aktuellesDatum > v.untersuchungsdatum &&
                                                                                     (!kriterium.Equals(AuflistungenInsulinTherapie.artInsulinTherapie.minimal) || v.keineInsulintherapieEmpfohlen)));

            return lstResult;
        }


        /// <summary>
        /// Fügt hier dazu
        /// </summary>
        /// <param name="verlauf"></param>
        public void fuegeHinzu(Verlauf verlauf)
        {
            for (int zaehler = 0; zaehler < Count; zaehler++)
            {
                // An entry is replaced only when both its original date and its examination date
                // match. Every match is replaced, and nothing is added when none matches.
                if (this[zaehler].datumOriginal.Equals(verlauf.datumOriginal))
                {
                    if (this[zaehler].untersuchungsdatum.Equals(verlauf.untersuchungsdatum))
                    {
                        this[zaehler] = verlauf;
                    }
                }
            }
        }

        private void setzeAnBeginn(Verlauf verlauf)
        {
            // Remove takes out the first entry equal to verlauf, then Insert puts it at index 0.
            Remove(verlauf);
            Insert(0, verlauf);
        }

        public void entferneTelefontermine()
        {
            // Removes only the first telephone contact, not all of them.
            Remove((from x in this where x.art.Equals(AuflistungenVerlauf.artUntersuchung.telemedizin) select x).FirstOrDefault());
        }
        public void entferneTelefontermine(DateTime datum)
        {
            // Removes the first entry on exactly this timestamp, whatever its kind.
            Remove((from x in this where x.untersuchungsdatum.Equals(datum) select x).FirstOrDefault());
        }
        /// <summary>
        /// enthält den gesuchten Termin<see cref="Verlauf.untersuchungsdatum"/>
        /// </summary>
        public bool enthaeltUntersuchung(DateTime zuVergleichendesDatum)
        {
            return (from v in this where v.untersuchungsdatum.Equals(zuVergleichendesDatum) select v).Count() > 0;
        }
        /// <summary>
        /// wurde stationär zugegeben
        /// </summary>
        public bool istWaehrendStationaer(DateTime zuVergleichendesDatum)
        {
            // Both comparisons are strict, so the admission and discharge moments themselves count
            // as not during the stay.
            return (from v in this where v.untersuchungsdatum < zuVergleichendesDatum && v.entlassDatum > zuVergleichendesDatum select v).Count() > 0;
        }

        /// <summary>
        /// Prüft das aktuellste Datum in der VerlaufListe
        /// </summary>
        /// <param name="datum">Datum welches gecheckt werden soll</param>
        public bool PruefeDatumAktuellerEintraege(DateTime datum)
        {
            if (Count == 0)
            {
                return true;
            }
            // Returns true for an empty list, or when no entry is dated after datum.
            if (this.Max(x => x.untersuchungsdatum) > datum)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prüft das älteste Datum in der VerlaufListe
        /// </summary>
        /// <param name="datum">Datum welches gecheckt werden soll</param>
        /// <remarks>größer egal und nicht gleich!!</remarks>
        public bool PruefeDatumAelterGleichEintraege(DateTime datum)
        {
            if (Count == 0)
            {
                return true;
            }
            // Returns true only when every entry is strictly later than datum. An entry on datum
            // itself gives false.
            if (this.Min(x => x.untersuchungsdatum) <= datum)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ermöglicht der VerlaufsListe diverses Attributmanupulation bei Manifestations-Art
        /// (hier Überschreiben der Art und des Indikators Manifestation für laufende Aufnahme)
        /// </summary>
        /// <param name="artNeu"></param>
        public void AendereArtManifestation(AuflistungenVerlauf.artUntersuchung artNeu)
        {
            Verlauf verl = HoleVerlaufArtManifestation();
            // Throws NullReferenceException if no entry of kind Manifestation exists.
            verl.art = artNeu;
            verl.istManifestation = false;
            fuegeHinzu(verl);
        }
        /// <summary>
        /// Ermöglicht der VerlaufsListe diverses Attributmanupulation bei Manifestations-Art
        /// (hier Markieren der Manifestation als gelöscht)
        /// </summary>
        public void SetzeManifestationAlsGeloescht()
        {
            Verlauf verl = HoleVerlaufArtManifestation();
            // Throws NullReferenceException if no entry of kind Manifestation exists. Once marked,
            // filtereZumLoeschen picks the entry up.
            verl.alsGeloeschtMarkiert = true;
            fuegeHinzu(verl);
        }
        /// <summary>
        /// Kopie der Liste Verlauf
        /// </summary>
        /// <returns></returns>
        public VerlaufListe kopiereListe()
        {
            // Shallow copy: the new list holds the same Verlauf objects.
            VerlaufListe vf = new VerlaufListe();
            foreach (var verlauf in this)
            {
                vf.Add(verlauf);
            }
            return vf;
        }

        /// <summary>
        /// Konvertierung einer TerminListe nach VerlaufListe
        /// </summary>
        /// <param name="liste">Liste zu Terminen</param>
        /// <returns>Liste zu Verlauf</returns>
        public static implicit operator VerlaufListe(TerminListe liste)
        {
            VerlaufListe lstVerlauf = new VerlaufListe();
            foreach (var x in liste)
            {
                // The fields taken from the appointment below overwrite those of the copy, so the
                // appointment's values win.
                Verlauf temp = BasisDatenKopierer.erstelleKopie<Verlauf>(x.verlauf);
                temp.untersuchungsdatum = x.untersuchungsDatum;
                temp.art = x.art;
                temp.artOriginal = x.artOriginal;
                temp.dauerAufenthalt = x.stationaereDauer;
                temp.aufnahmegrund = x.aufnahmeGrund;
                temp.datenInDatenbank = x.datenTerminInDatenbank;
                
                // An entry without an original date takes the appointment date as its original, so
                // later moves can be detected against it.
                if (temp.datumOriginal.Equals(DateTime.MinValue))
                {
                    temp.datumOriginal = x.untersuchungsDatum;
                }               
                
                lstVerlauf.Add(temp);
            }
            return lstVerlauf;
        }

        /// <summary>
        /// Konvertiert die Liste mit Verlauf zu VerlaufsListe
        /// </summary>
        /// <param name="lstVerlauf"></param>
        /// <returns></returns>
        public static VerlaufListe konvertiereListe(List<Verlauf> lstVerlauf)
        {
            VerlaufListe verlaufListe = new VerlaufListe();
            foreach (var evf in lstVerlauf)
            {
                verlaufListe.Add(evf);
            }
            return verlaufListe;
        }

        /// <summary>
        /// Konvertiert die VerlaufListe zu BasisUntersuchungsdatenPatientListe
        /// </summary>
        /// <param name="listeVerlauf"></param>
        /// <returns></returns>
        public static BasisUntersuchungsdatenPatientListe konvertiereListe(VerlaufListe listeVerlauf)
        {
            var patientenListe = new BasisUntersuchungsdatenPatientListe();
            // The entries are shared, not copied.
            patientenListe.AddRange(listeVerlauf);
            return patientenListe;
        }
    }
}
