using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Augenbefund;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Konstanten;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using meldungWarnung = QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung;
using meldungInfo = QuaroVio.Allgemein.Funktionen.Meldungen.MeldungInformation;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class TerminListe : List<Termin>
    {
        /// <summary>
        /// Datentabelle für terminen
        /// Standardkonstruktor
        /// </summary>
        public TerminListe() { }

        #region SORTIEREN
        /// <summary>
        /// Liste der Df-Termine nach Datum sortieren
        /// </summary>
        /// <param name="sortierRichtung">Richtung der Sortierung Aufsteigend oder Absteigend</param>
        public void sortiereListeDatum
            (AuflistungenAllgemein.richtungSortierung sortierRichtung)
        {
            if (sortierRichtung == AuflistungenAllgemein.richtungSortierung.Absteigend)
            {
                this.Sort(this.vergleicheDatumAbsteigend);
            }
            else
            {
                this.Sort(this.vergleicheDatumAufsteigend);
            }
        }

        /// <summary>
        /// Liste der Df-Termine nach Anzeigedatum sortieren
        /// </summary>
        /// <param name="sortierRichtung">Richtung der Sortierung Aufsteigend oder Absteigend</param>
        public void sortiereListeDatumAnzeige
            (AuflistungenAllgemein.richtungSortierung sortierRichtung)
        {
            if (sortierRichtung == AuflistungenAllgemein.richtungSortierung.Absteigend)
            {
                this.Sort
                    ((a, b) =>
                    {
                        return b.untersuchungsDatumAnzeige.CompareTo(a.untersuchungsDatumAnzeige);
                    });
            }
            else
            {
                this.Sort
                    ((a, b) => { return a.untersuchungsDatumAnzeige.CompareTo(b.untersuchungsDatumAnzeige); });
            }
        }

        /// <summary>
        /// Datum für sortieren Aufsteigend vergleichen
        /// </summary>
        /// <param name="termin1">Datum 1</param>
        /// <param name="termin2">Datum 2</param>
        /// <returns></returns>
        private int vergleicheDatumAufsteigend(Termin termin1, Termin termin2)
        {
            // Never returns 0, so two appointments on the same date always compare as "greater";
            // List.Sort is not stable, so entries with equal dates can end up in any order.
            // Because the comparer is inconsistent for equal pairs, the order of equal dates is
            // not guaranteed to repeat across calls.
            return termin1.untersuchungsDatum >= termin2.untersuchungsDatum
                ? 1
                : -1;
        }

        /// <summary>
        /// Datum für sortieren Absteigend vergleichen
        /// </summary>
        /// <param name="termin1">Datum 1</param>
        /// <param name="termin2">Datum 2</param>
        /// <returns></returns>
        private int vergleicheDatumAbsteigend(Termin termin1, Termin termin2)
        {
            // Mirror of the ascending comparer with the same rule: equal dates give 1, never 0, so
            // their relative order after sorting is not fixed.
            return termin1.untersuchungsDatum <= termin2.untersuchungsDatum
                ? 1
                : -1;
        }
        #endregion SORTIEREN

        #region FILTERN
        /// <summary>
        /// Termintabelle nach Artwerten filtern
        /// </summary>
        /// <param name="kriterium">Filterkriterien mit / getrennt</param>
        /// <returns>TerminListe</returns>
        public TerminListe filtereNachAufnahmeart(string kriterium)
        {
            TerminListe lstGefiltert = new TerminListe();

            lstGefiltert = konvertiereListe(this.FindAll
                (t =>
                    {
                        // Exact match against the criterion values separated by "/", e.g. "A/B"
                        // matches entries stored as "A" or "B". An entry without a stored value
                        // matches no criterion.
                        if (!string.IsNullOrEmpty(t.terminArtSpeicherwert)
                            && kriterium.Split('/').Select(k => k.Trim()).Contains(t.terminArtSpeicherwert))
                        {
                            return true;
                        }
                        return false;
                    }));

            return lstGefiltert;
        }

        /// <summary>
        /// Termine einfach filtern - alle Termine die vor dem übergebenen Datum liegen
        /// </summary>
        /// <param name="aktuellesDatum">aktuelles Datum als Vergleichswert</param>
        /// <returns></returns>
        public TerminListe filtereFruehereTermine(System.DateTime aktuellesDatum)
        {
            TerminListe lstGefiltert = new TerminListe();

            lstGefiltert = konvertiereListe(this.FindAll(t =>
            {
                if (aktuellesDatum > t.untersuchungsDatum)
                {
                    return true;
                }
                return false;
            }));

            return lstGefiltert;
        }

        /// <summary>
        /// Termine einfach filtern - alle Termine die vor dem oder am übergebenen Datum liegen
        /// </summary>
        /// <param name="aktuellesDatum">aktuelles Datum als Vergleichswert</param>
        /// <returns></returns>
        public TerminListe filtereFruehereGleicheTermine(System.DateTime aktuellesDatum)
        {
            TerminListe lstGefiltert = new TerminListe();

            lstGefiltert = konvertiereListe(this.FindAll(t =>
            {
                if (aktuellesDatum >= t.untersuchungsDatum)
                {
                    return true;
                }
                return false;
            }));

            return lstGefiltert;
        }

        /// <summary>
        /// Alle Termine die nach der Jahreszahl, die von übergebene aktuellen Datum berechnet wird, und nicht vor dem übergebenen Datum liegen
        /// </summary>
        /// <param name="aktuellesDatum">aktuelles Datum als Vergleichswert</param>
        /// <returns></returns>
        public TerminListe filtereTermineEinJahrZurueck(System.DateTime aktuellesDatum)
        {
            TerminListe lstGefiltert = new TerminListe();

            lstGefiltert = konvertiereListe(this.FindAll(t =>
            {
                // The lower bound is exclusive and taken from midnight one year back, while the
                // upper bound keeps the time of day. For example, with 2020-03-10 14:00 the window
                // is from just after 2019-03-10 00:00 up to and including 2020-03-10 14:00.
                if (t.untersuchungsDatum <= aktuellesDatum &&
                    t.untersuchungsDatum > aktuellesDatum.Date.AddYears(-1))
                {
                    return true;
                }
                return false;
            }));

            return lstGefiltert;
        }

        /// <summary>
        /// Nur die Termine raus filtern bei denen die Augenuntersuchung durchgeführt wurde
        /// </summary>
        public TerminListe filtereAugenuntersuchungBefuellt()
        {
            TerminListe lstGefiltert = new TerminListe();

            lstGefiltert = konvertiereListe(this.FindAll(t =>
            {

                // Needs a set examination date and at least one filled eye value, left or right;
                // an entry with values but no date is left out. If augenbefund is null, this
                // throws.
                if (t.augenbefund.augenuntersuchungDatum != null)
                {
                    if (DiagnoseAugenuntersuchung.istWertBefuellt(t.augenbefund.augenuntersuchungLinks)
                        || DiagnoseAugenuntersuchung.istWertBefuellt(t.augenbefund.augenuntersuchungRechts))
                    {
                        return true;
                    }
                }
                return false;
            }));

            return lstGefiltert;
        }

        /// <summary>
        /// Die letzten Termine holen bis zur angegebenen übergebenen Anzahl
        /// </summary>
        /// <param name="anzahl">Anzahl der zu holenden Termine</param>
        /// <returns></returns>
        public TerminListe holeStartTermine(int anzahl)
        {
            TerminListe lstGefiltert = new TerminListe();

            // die zuletzt angeforderten Termine ermitteln
            IEnumerable<Termin> lstTermineLetztesMal =
                ((IEnumerable<Termin>)this.Select(t => t).
                OrderByDescending(t => t.untersuchungsDatum).Take(anzahl)).
                OrderBy(t => t.untersuchungsDatum);

            // und ab in die Sichtbaren
            if (lstTermineLetztesMal.Count() > 0)
            {
                foreach (Termin terminEintrag in lstTermineLetztesMal)
                {
                    lstGefiltert.Add(terminEintrag);
                }
            }

            return lstGefiltert;
        }

        /// <summary>
        /// Die Termine anhand des angegebenen Jahres zurückliefern
        /// </summary>
        /// <param name="jahr">Zu filterndes Jahr als Vergleichswert</param>
        /// <returns></returns>
        public TerminListe holeTermineJahr(int jahr)
        {
            TerminListe lstGefiltert = new TerminListe();

            // die Termine des anzuzeigenden Jahres holen
            IEnumerable<Termin> lstTermineLetztesMal =
                ((IEnumerable<Termin>)(this.Where(t => t.untersuchungsDatum.Year == jahr))).
                OrderBy(t => t.untersuchungsDatum);

            // und ab in die Sichtbaren
            if (lstTermineLetztesMal.Count() > 0)
            {
                foreach (Termin terminEintrag in lstTermineLetztesMal)
                {
                    lstGefiltert.Add(terminEintrag);
                }
            }

            return lstGefiltert;
        }

        /// <summary>
        /// Nur die Termine die innerhalb des angegebenen Zeitraums liegen
        /// </summary>
        /// <param name="datumVon">Startdatum als Vergleichswert</param>
        /// <param name="datumBis">Enddatum als Vergleichswert</param>
        /// <returns></returns>
        public TerminListe filtereZeitraum(System.DateTime datumVon, System.DateTime datumBis)
        {
            return konvertiereListe(
                this.Where(x=>  x.untersuchungsDatum >= datumVon && 
                    x.untersuchungsDatum <= datumBis).ToList());
        }

        /// <summary>
        /// Nur die Untersuchungen rausfiltern die ein Art-Eintrag haben
        /// </summary>
        /// <returns></returns>
        public TerminListe filtereFuerZeitstrahl()
        {
            TerminListe lstGefiltert = new TerminListe();

            lstGefiltert = konvertiereListe(this.FindAll(t =>
            {
                // Entries without a stored type value and relative entries are kept off the
                // timeline.
                if (string.IsNullOrEmpty(t.terminArtSpeicherwert))
                {
                    return false;
                }

                if (t.art == AuflistungenVerlauf.artUntersuchung.verwandte)
                {
                    return false;
                }

                return true;
            }));

            return lstGefiltert;
        }

        /// <summary>
        /// Den niedrigsten Datums-Wert der Termine zurückliefern
        /// </summary>
        /// <returns></returns>
        public System.DateTime holeMinimalesDatum()
        {
            Termin terminTemp = null;
            this.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Aufsteigend);
            if (this.Count > 0)
            {
                terminTemp = this[0];
            }
            // Sorts the list itself in place as a side effect, so any caller holding the list sees
            // it reordered ascending afterwards. An empty list yields Sonstige.AKTUELLESDATUM
            // rather than DateTime.MinValue.
            return (terminTemp == null) ? Sonstige.AKTUELLESDATUM : terminTemp.untersuchungsDatum;
        }

        /// <summary>
        /// Den höchsten Datums-Wert der Termine zurückliefern
        /// </summary>
        /// <returns></returns>
        public System.DateTime holeMaximalesDatum()
        {
            Termin terminTemp = null;
            this.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
            if (this.Count > 0)
            {
                terminTemp = this[0];
            }
            // Same as the minimum lookup but leaves the list sorted descending; an empty list also
            // falls back to Sonstige.AKTUELLESDATUM, so min and max are equal for an empty list.
            return (terminTemp == null) ? Sonstige.AKTUELLESDATUM : terminTemp.untersuchungsDatum;
        }
        #endregion FILTERN

        #region SUCHEN
        /// <summary>
        /// einen Termin anhand eines bestimmten Datums suchen
        /// </summary>
        /// <param name="datum">zu suchendes Datum</param>
        /// <returns></returns>
        public Termin holeTermin(System.DateTime datum)
        {
            // Exact DateTime equality including time and Kind; the first match in the current list
            // order wins when several share a date.
            return this.Where(t => t.untersuchungsDatum.Equals(datum)).FirstOrDefault();
        }

        /// <summary>
        /// einen Termin anhand eines bestimmten Datums und Art suchen
        /// </summary>
        /// <param name="datum">zu suchendes Datum</param>
        /// <param name="art">zu suchende Art</param>
        /// <returns></returns>
        public Termin holeTermin(System.DateTime datum, AuflistungenVerlauf.artUntersuchung art)
        {
            return this.Where(t => t.untersuchungsDatum.Equals(datum) && t.art.Equals(art)).FirstOrDefault();
        }

        /// <summary>
        /// alle stationären Aufenthalte holen, die die Datumswerte beinhaltet(Zeitraum vom Termin bis Entlassum)
        /// </summary>
        /// <param name="datumNeu"></param>
        /// <returns></returns>
        public List<Termin> holeStationaereTermine(System.DateTime? datumNeu)
        {
            if (datumNeu != null)
            {
                // Admission and discharge dates both count as inside the stay. A null date returns
                // null rather than an empty list, and callers have to handle both.
                List<Termin> lstGefiltert = this.Where(t => t.art.Equals(AuflistungenVerlauf.artUntersuchung.stationaer)
                                                            && datumNeu.Value >= t.untersuchungsDatum
                                                            && datumNeu.Value <= t.entlassdatum
                                                            ).ToList();
                return lstGefiltert;
            }
            return null;
        }
        #endregion

        #region METHODEN_LISTEN
        /// <summary>
        /// Element in Liste
        /// Sucht automatisch die Position im List-Array
        /// Aufnahmedatum wird als eindeutiger Wert angesehen und kann nur einmal angelegt werden
        /// </summary>
        /// <param name="termin"></param>
        public void fuegeHinzu(Termin termin)
        {
            // The examination date acts as the key: an existing entry with an equal date is
            // replaced at its position and the list order is kept. Only the first match is
            // replaced, so duplicates that are already in the list stay.
            for (int i = 0; i < this.Count(); i++)
            {
                if (this[i].untersuchungsDatum.Equals(termin.untersuchungsDatum))
                {
                    this[i] = termin;
                    return;
                }
            }

            // sonst anhängen
            this.Add(termin);
        }

        /// <summary>
        /// Element in Liste überschreiben oder neu anlegen - anhand des originalen Datums
        /// Sucht automatisch die Position im List-Array
        /// </summary>
        /// <param name="termin"></param>
        public void fuegeHinzuOriginal(Termin termin)
        {
            for (int i = 0; i < this.Count(); i++)
            {
                // Same replace-or-append rule, but keyed on datumOriginal, so an entry whose
                // examination date has been edited can still be found and replaced.
                if (this[i].datumOriginal.Equals(termin.datumOriginal))
                {
                    this[i] = termin;
                    return;
                }
            }

            // sonst anhängen
            this.Add(termin);
        }

        /// <summary>
        /// Ein Element löschen
        /// </summary>
        /// <param name="datum">Datum des zu löschenden Eintrags</param>
        public void entferneElement(System.DateTime datum)
        {
            // If no entry matches, Remove is called with null; since List.Remove compares with
            // Equals and no element is null, nothing is removed.
            this.Remove(this.Where(x => x.untersuchungsDatum.Equals(datum)).FirstOrDefault());
        }

        /// <summary>
        /// gibt zurück, ob das Datum in einen stationären Aufenthalt fällt
        /// </summary>
        /// <param name="datumNeu">Überprüfungsdatum</param>
        /// <param name="ausgabeMeldung">soll eine Fehlermeldung ausgegeben werden, wenn der Termin vorhanden ist</param>
        /// <returns></returns>
        public bool datumWaehrendStationaer(System.DateTime? datumNeu, bool ausgabeMeldung)
        {
            List<Termin> lstTermin = this.holeStationaereTermine(datumNeu);

            // Only the first overlapping stay is named in the warning, even when several stays
            // contain the date.
            if (lstTermin != null && lstTermin.Count() > 0)
            {
                if (ausgabeMeldung)
                {

                    meldungWarnung.meldung(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                            "wbMeldungWarnungTerminWaehrendStationaer", new object[] {
                                lstTermin[0].untersuchungsDatum.ToShortDateString(), lstTermin[0].entlassdatum.ToShortDateString()
                            }));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// gibt zurück, ob das Datum in einen stationären Aufenthalt fällt
        /// </summary>
        /// <param name="aufnahmeDatumBisher">der alte Aufnahmewert, für den Fall das ein bestehendes Datum geändert wird</param>
        /// <param name="aufnahmeDatumNeu">das neue Aufnahmedatum</param>
        /// <param name="art">Art des Termins</param>
        /// <returns></returns>
        public bool datumWaehrendStationaer(System.DateTime? aufnahmeDatumBisher, System.DateTime? aufnahmeDatumNeu, AuflistungenVerlauf.artUntersuchung art)
        {
            // Fehlermeldung kommt nur, wenn es ein neuer Termin ist
            if (art == AuflistungenVerlauf.artUntersuchung.stationaer && this.enthaeltUntersuchung(aufnahmeDatumBisher))
            {
                // When an existing inpatient entry is edited, it would find itself as the stay
                // that contains the date, so the check and its message are skipped.
                return false;
            }
            else
            {
                return this.datumWaehrendStationaer(aufnahmeDatumNeu, true);
            }
        }

        /// <summary>
        /// Gibt zurück, ob im stationären Eintrag ein anderer
        /// Termin schon befindet
        /// </summary>
        /// <param name="aufnahmedatumNeu">das neue Aufnahmedatum des stationären Eintrags</param>
        /// <param name="aufnahmedatumBisher">das Aufnahmedatum des stationären Eintrags</param>
        /// <param name="entlassdatum">das Entlassdatum des stationären Eintrags</param>
        /// <returns></returns>
        public bool stationaerBeinhaltetVorherigenTermin(System.DateTime? aufnahmedatumNeu, System.DateTime? aufnahmedatumBisher, System.DateTime? entlassdatum)
        {
            // Counts an entry as overlapping when its discharge date or its start date falls
            // within the new range. The entry being edited is left out by its previous admission
            // date, and lab-value entries never count. Comparisons with a null bound are false, so
            // a null range finds nothing.
            List<Termin> lstTermin = this.Where(t => ((t.entlassdatum >= aufnahmedatumNeu && t.entlassdatum <= entlassdatum)
                                                     || (t.untersuchungsDatum >= aufnahmedatumNeu && t.untersuchungsDatum <= entlassdatum))
                                                      &&
                                                    t.untersuchungsDatum != aufnahmedatumBisher 
                                                    && t.art != AuflistungenVerlauf.artUntersuchung.labor).ToList();
            return
                this.stationaerBeinhaltetTermin(lstTermin,
                Umrechner.datetimeNullableToDatetime(aufnahmedatumNeu),
                Umrechner.datetimeNullableToDatetime(entlassdatum),
                "wbAufnahmedatum");
        }

        /// <summary>
        /// Gibt zurück, ob im stationären Eintrag ein anderer
        /// Termin schon befindet
        /// </summary>
        /// <param name="aufnahmeDatum">das Aufnahmedatum des stationären Eintrags</param>
        /// <param name="entlassDatum">das Entlassdatum des stationären Eintrags</param>
        /// <returns></returns>
        public bool stationaerBeinhaltetSpaeterenTermin(System.DateTime? aufnahmeDatum, System.DateTime? entlassDatum)
        {
            // The start is exclusive, so the inpatient entry itself, dated on the admission day,
            // is not reported; lab-value entries are ignored.
            List<Termin> lstTermin = this.Where(t => ((t.untersuchungsDatum > aufnahmeDatum
                                                     && t.untersuchungsDatum <= entlassDatum)
                                                    && t.art != AuflistungenVerlauf.artUntersuchung.labor)).ToList();

            return this.stationaerBeinhaltetTermin(lstTermin,
                Umrechner.datetimeNullableToDatetime(aufnahmeDatum),
                Umrechner.datetimeNullableToDatetime(entlassDatum), "wbEntlassdatum");
        }

        /// <summary>
        /// Gibt zurück, ob im stationären Eintrag ein anderer
        /// Termin schon befindet
        /// </summary>
        /// <param name="tmpListe">Treffer der Liste</param>
        /// <param name="aufnahmeDatum">das Aufnahmedatum des stationären Eintrags</param>
        /// <param name="entlassDatum">das Entlassdatum des stationären Eintrags</param>
        /// <param name="schluesselEintragBezeichnungDatum">wer es ausgelöst hat, Aufnahmedatum oder Entlassdatum</param>
        /// <returns></returns>
        private bool stationaerBeinhaltetTermin(List<Termin> tmpListe, System.DateTime aufnahmeDatum, System.DateTime entlassDatum, string schluesselEintragBezeichnungDatum)
        {
            // Shows one warning and returns true when there is any hit. The inpatient-overlap text
            // wins over the outpatient text as soon as one hit is inpatient, and the date named is
            // that of the first hit in list order.
            if (tmpListe.Count() > 0)
            {
                string schluesselEintrag = "";

                if (tmpListe.Where(t => t.art == AuflistungenVerlauf.artUntersuchung.stationaer).Count() > 0)
                {
                    schluesselEintrag = "wbMeldungWarnungStationaerWaehrendStationaer";
                }
                else
                {
                    schluesselEintrag = "wbMeldungWarnungAmbulantWaehrendStationaer";
                }

                meldungWarnung.meldung(
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(schluesselEintrag, new object[] {
                                aufnahmeDatum.ToShortDateString(),
                                entlassDatum.ToShortDateString(),
                                tmpListe [0].untersuchungsDatum.ToShortDateString(),
                                SprachDateien.ladeZeichenKetten(schluesselEintragBezeichnungDatum)
                            }));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gibt zurück, ob im stationären Eintrag ein anderer Aufenthalt schon befindet
        /// </summary>
        /// <param name="aufnahmeDatum">das Aufnahmedatum des stationären Eintrags</param>
        /// <param name="entlassDatum">das Entlassdatum des stationären Eintrags</param>
        /// <returns></returns>
        public bool stationaerBeinhaltetStationaer(System.DateTime aufnahmeDatum, System.DateTime entlassDatum)
        {
            // Finds only entries lying strictly inside the range, so a partial overlap or shared
            // boundary days are not reported. Despite the message text, the type is not limited to
            // inpatient entries.
            List<Termin> tmpListe = this.Where(t => (t.untersuchungsDatum > aufnahmeDatum
                                             && t.entlassdatum < entlassDatum
                                             && t.art != AuflistungenVerlauf.artUntersuchung.labor)).ToList();

            if (tmpListe.Count() > 0)
            {
                meldungWarnung.meldung(
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWarnungStationaerWaehrendStationaer", new object[] {
                                aufnahmeDatum.ToShortDateString(),
                                entlassDatum.ToShortDateString(),
                                tmpListe [0].untersuchungsDatum.ToShortDateString()
                            }));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wandelt eine ambulante Untersuchung in Laboreintrag um,
        /// wenn der übergebene neue Wert in einer stationaeren Untersuchung liegt
        /// die Untersuchung wird als Terminart = Laborwert
        /// </summary>
        /// <param name="datumAufnahmeBisher">bisheriger Aufnahmetermin</param>
        /// <param name="datumAufnahmeNeu">neuer Aufnahmetermin</param>
        public void wandleAmbulantInLaborwertUmAufnahme(System.DateTime? datumAufnahmeBisher, System.DateTime? datumAufnahmeNeu)
        {
            // es werden nur Anpassungen an der Aufnahme vorgenommen
            if (datumAufnahmeNeu > datumAufnahmeBisher)
            {
                return;
            }

            // Änderung erfolgt
            foreach (Termin termin in this.Where(t => t.untersuchungsDatum > datumAufnahmeNeu && t.untersuchungsDatum < datumAufnahmeBisher))
            {
                termin.wandleVerlaufInLaborUm();
            }
        }

        /// <summary>
        /// Wandelt eine ambulante Untersuchung in Laboreintrag um,
        /// wenn der übergebene neue Wert in einer stationaeren Untersuchung liegt
        /// die Untersuchung wird als Terminart = Laborwert
        /// </summary>
        /// <param name="datumEntlassungBisher">bisheriger Entlassungstermin</param>
        /// <param name="datumEntlassungNeu">neuer Entlassungstermin</param>
        public void wandleAmbulantInLaborwertUmEntlassung(System.DateTime? datumEntlassungBisher, System.DateTime? datumEntlassungNeu)
        {
            // es werden nur Anpassungen an der Entlassung vorgenommen
            if (datumEntlassungNeu < datumEntlassungBisher)
            {
                return;
            }

            // Änderung erfolgt
            foreach (Termin termin in this.Where(t => t.untersuchungsDatum > datumEntlassungBisher && t.untersuchungsDatum < datumEntlassungNeu))
            {
                termin.wandleVerlaufInLaborUm();
            }
        }

        /// <summary>
        /// überprüft ob es einen Eintrag in der Tabelle mit diesem Datum gibt
        /// </summary>
        /// <param name="datumNullable">zu überprüfendes Datum</param>
        /// <returns></returns>
        public bool enthaeltUntersuchung(System.DateTime? datumNullable)
        {
            // A null argument never equals a date, so null returns false; a match needs exact time
            // and Kind.
            return (this.Where(t => t.untersuchungsDatum.Equals(datumNullable)).Count() > 0);
        }

        /// <summary>
        /// Eine Klonliste ist eine Abbildung der bestehenden Liste in eine neue Liste.
        /// </summary>
        /// <returns>Liste</returns>
        public TerminListe kopiereListe()
        {
            // klonliste die zurückgeliefert wird
            TerminListe lstKlone = new TerminListe();

            // Shallow copy: the new list holds the same Termin objects, so changing one changes it
            // in both lists.
            foreach (Termin terminTemp in this)
            {
                lstKlone.Add(terminTemp);
            }
            return lstKlone;
        }

        /// <summary>
        /// prüft ob Daten in der Liste vorhanden sind bzw. vorhanden sind NULL?
        /// </summary>
        /// <param name="schreibeFehlermeldung">Fehlermeldung ausgeben</param>
        /// <returns>Daten vorhanden</returns>
        public bool pruefeEnthaeltDaten(bool schreibeFehlermeldung)
        {
            // `this` is never null inside an instance method, so only the Count check has an
            // effect.
            if (this == null || this.Count == 0)
            {
                if (schreibeFehlermeldung)
                {
                    meldungInfo.meldung(
                            QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungUebernahmeKeineDaten"),
                            QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbDatenKeineVerfuegbar"));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// anhand des übergebene Datums die Termintabelle aktualisieren
        /// </summary>
        /// <param name="datumAlt"></param>
        /// <param name="datumNeu"></param>
        public void aktualisiereTerminliste(System.DateTime datumAlt, System.DateTime datumNeu)
        {
            Termin terminTemp = this.holeTermin(datumAlt);
            if (terminTemp != null)
            {
                // Only the first entry with the old date is changed; when no entry has it, nothing
                // happens, and no message is shown.
                terminTemp.passeDatumUntermaskeAn(datumNeu);
            }
        }
        #endregion METHODEN_LISTEN

        #region HILFSMETHODEN
        /// <summary>
        /// Suche nach Jahresdaten in der Datentabelle
        /// </summary>
        /// <param name="liste">Termintabelle</param>
        /// <returns>Jahreswerten</returns>
        public static JahresListe ladeJahre(TerminListe liste)
        {
            // tabelle für zurückzuliefernde jahreswerte
            JahresListe lstJahreswerte = new JahresListe();

            // One year value per distinct year, in the order each year first appears in the list,
            // not sorted.
            IEnumerable<Termin> lstGefiltert = liste.GroupBy(t => t.untersuchungsDatum.Year)
                            .Select(group => group.First());

            // nur ablegen wenn überhaupt jahreswerte vorhanden sind
            if (lstGefiltert.Count() > 0)
            {
                foreach (Termin terminTemp in lstGefiltert)
                {
                    lstJahreswerte.Add(new Jahr(terminTemp.untersuchungsDatum.Year));
                }
            }

            return lstJahreswerte;
        }
        #endregion HILFSMETHODEN

        #region CASTING

        /// <summary>
        /// Überladung des Default-Castings
        /// </summary>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static implicit operator TerminListe(VerlaufListe liste)
        {
            TerminListe lstTermine = new TerminListe();

            foreach (Verlauf verlaufDaten in liste)
            {
                Termin termin = new Termin(verlaufDaten) {
                    stationaereDauer = verlaufDaten.dauerAufenthalt,
                    aufnahmeGrund = verlaufDaten.aufnahmegrund,
                    teilstationaer = verlaufDaten.teilstationaer,
                    verlauf = BasisDatenKopierer.erstelleKopie<Verlauf>(verlaufDaten)
                };

                lstTermine.Add(termin);
            }

            return lstTermine;
        }

        /// <summary>
        /// Überladung des Default-Castings
        /// </summary>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static implicit operator TerminListe(VerwandterVerlaufListe liste)
        {
            TerminListe lstTermine = new TerminListe();

            foreach (VerwandteVerlauf verwandterVerlaufDaten in liste)
            {
                Termin termin = new Termin(verwandterVerlaufDaten);
                lstTermine.Add(termin);
            }

            return lstTermine;
        }

        /// <summary>
        /// Überladung des Default-Castings
        /// </summary>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static implicit operator TerminListe(BasisUntersuchungsdatenPatientListe liste)
        {
            TerminListe lstTermine = new TerminListe();

            foreach (BasisUntersuchungsdatenPatient basisUntersuchungsDatenPatientTemp in liste)
            {
                if (basisUntersuchungsDatenPatientTemp != null)
                {
                    Termin termin;

                    // Several examinations on the same date are merged into one appointment: the
                    // existing one is reused and the new examination is attached by its type.
                    if (lstTermine.enthaeltUntersuchung(basisUntersuchungsDatenPatientTemp.untersuchungsdatum))
                    {
                        termin = lstTermine.holeTermin(basisUntersuchungsDatenPatientTemp.untersuchungsdatum);
                    }
                    else
                    {
                        termin = new Termin(basisUntersuchungsDatenPatientTemp,
                            AuflistungenVerlauf.artUntersuchung.untermaske);
                    }

                    // Untersuchung anhängen
                    termin.setzeWert(basisUntersuchungsDatenPatientTemp.GetType(),
                        BasisDatenKopierer.erstelleKopie<BasisUntersuchungsdatenPatient>(basisUntersuchungsDatenPatientTemp));

                    // Replaces by date, so a reused appointment stays in its place and is not
                    // appended twice.
                    lstTermine.fuegeHinzu(termin);
                }
            }


            return lstTermine;
        }

        /// <summary>
        /// Default Castung für gefilterte Termine in Termine
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="typUntersuchung"></param>
        /// <remarks>
        /// Gibt die Schnittmenge der gefilterten Ergebnisliste als Termin zurück
        /// muss, wegen der Fehlkonvertierung Innerhalb eines Types zusätzlich noch mit dem Namensraum gefiltert werden
        /// </remarks>
        public static TerminListe FiltereUndKonvertiereListe(BasisUntersuchungsdatenPatientListe liste, System.Type typUntersuchung)
        {
            return konvertiereListe(liste.filtereDatentyp(typUntersuchung));
        }

        /// <summary>
        /// TerminListe der gefilterten Werte bilden
        /// </summary>
        /// <param name="lstGefiltert"></param>
        /// <returns></returns>
        public static TerminListe konvertiereListe(BasisUntersuchungsdatenPatientListe lstGefiltert)
        {
            TerminListe lstKonvertiert = new TerminListe();

            // Durchwandeln und die Savewerte befüllen
            foreach (BasisUntersuchungsdatenPatient basisUntersuchungsPatientTemp in lstGefiltert)
            {
                // Unlike the implicit conversion, this one does not merge by date, so examinations
                // sharing a date become separate appointments.
                Termin termin = new Termin(basisUntersuchungsPatientTemp,
                    AuflistungenVerlauf.artUntersuchung.untermaske)
                {
                    untersuchungsDatumZusatz = basisUntersuchungsPatientTemp.holeUntersuchungsdatum()
                };
                lstKonvertiert.Add(termin);
            }

            return lstKonvertiert;
        }

        /// <summary>
        /// TerminListe anhand von <c>System.Collections.Generic.List<Termin></c> bilden
        /// </summary>
        /// <param name="termine"></param>
        /// <returns></returns>
        public static TerminListe konvertiereListe(List<Termin> termine)
        {
            TerminListe lstKonvertiert = new TerminListe();

            // Durchwandeln und die Savewerte befüllen
            foreach (Termin terminTemp in termine)
            {
                lstKonvertiert.Add(terminTemp);
            }

            return lstKonvertiert;
        }

        #endregion CASTING
    }
}
