/*
 * Keeps a patient's examination records of mixed record types in one list. It offers filtered
 * copies, lookups by exact runtime type plus examination or original date, replace-or-append
 * insertion, removal and saving. Filters return new lists built by konvertiereListe, so the
 * receiver is left unchanged while the records themselves are shared. Saving first writes the
 * Schulung and Notizen tables, each paired with the record of its companion type on the same
 * examination date, then saves the records kept by filtereZumSpeichern. The latest filled date for
 * a type is resolved from the loaded records through a property found by its data member name,
 * then merged with a date loaded from the database.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    public class BasisUntersuchungsdatenPatientListe : List<BasisUntersuchungsdatenPatient>
    {
        public BasisUntersuchungsdatenPatientListe() : base() { }

        #region Filterfunktionen

        /// <summary>
        /// Matches the exact runtime type, so records of subclasses of typ are not included.
        /// </summary>
        public BasisUntersuchungsdatenPatientListe filtereDatentyp(Type typ)
        {
            return konvertiereListe(this.Where(x => x.GetType().Equals(typ)).ToList());
        }

        /// <summary>
        /// Keeps records strictly later than datumVergleich; together with filtereAelterGleich this
        /// splits the list into two disjoint parts.
        /// </summary>
        public BasisUntersuchungsdatenPatientListe filtereAktueller(DateTime datumVergleich)
        {
            return konvertiereListe(this.Where(x => x.untersuchungsdatum > datumVergleich).ToList());
        }

        public BasisUntersuchungsdatenPatientListe filtereAelterGleich(DateTime datumVergleich)
        {
            return konvertiereListe(this.Where(x => x.untersuchungsdatum <= datumVergleich).ToList());
        }

        public BasisUntersuchungsdatenPatientListe filtereAelter(DateTime datumVergleich)
        {
            return konvertiereListe(this.Where(x => x.untersuchungsdatum < datumVergleich).ToList());
        }

        /// <summary>
        /// Drops null entries and records marked as deleted that were never in the database, while
        /// deleted records already stored are kept. If the filter throws, the error is reported and
        /// null is returned.
        /// </summary>
        public BasisUntersuchungsdatenPatientListe filtereZumSpeichern()
        {
            BasisUntersuchungsdatenPatientListe liste = null;

            try
            {
                liste = konvertiereListe(this.FindAll(bup =>
                {
                    if (bup == null)
                        return false;

                    if (!bup.datenInDatenbank && bup.alsGeloeschtMarkiert)
                        return false;

                    return true;
                }));
            }
            catch (Exception exc)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc);
            }

            return liste;
        }

        #endregion

        public void sortiereUntersuchungsdatumAbsteigend()
        {
            // Comparing b with a gives newest first. List.Sort is not stable, so records sharing a
            // date may change their relative order.
            this.Sort((a, b) => b.untersuchungsdatum.CompareTo(a.untersuchungsdatum));
        }

        public void sortiereUntersuchungsdatumAufsteigend()
        {
            this.Sort((a, b) => a.untersuchungsdatum.CompareTo(b.untersuchungsdatum));
        }

        public BasisUntersuchungsdatenPatient holeBasisUntersuchungsdaten(DateTime untersuchungsdatum, Type typ)
        {

            // Returns the first record with exactly this type and examination date, or null.
            return this.Where(bp => bp.GetType().Equals(typ) && bp.untersuchungsdatum.Equals(untersuchungsdatum)).FirstOrDefault();
        }

        public BasisUntersuchungsdatenPatient holeBasisUntersuchungsdatenOriginalDatum(DateTime datumSuche, Type typ)
        {
            // Same lookup as holeBasisUntersuchungsdaten, but keyed on datumOriginal instead of
            // untersuchungsdatum.
            return this.Where(bp => bp.GetType().Equals(typ) && bp.datumOriginal.Equals(datumSuche)).FirstOrDefault();
        }

        /// <summary>
        /// Liefert den aktuellsten Eintrag zum angegebenen Typen anhand des Untersuchungsdatums.
        /// </summary>
        /// <param name="datumVergleich">Datum, dessen untersuchungsdatum nicht 
        /// überschritten werden darf.
        /// </param>
        private BasisUntersuchungsdatenPatient holeAktuellstenBefuelltenDatensatz(DateTime datumVergleich, Type typ)
        {
            // Only loaded records are considered. After sorting newest first, the first record of
            // the exact type that is not later than datumVergleich and has entered data is the
            // most recent filled one.
            return this.Where(x => x.datenGeladen)
                    .OrderByDescending(x => x.untersuchungsdatum)
                    .Where(bp => bp.GetType().Equals(typ) &&
                                  bp.untersuchungsdatum <= datumVergleich &&
                                  bp.pruefeObDatenEingetragen())
                    .FirstOrDefault();
        }

        private DateTime? holeAktuellstesUntersuchungsdatumBefuellt(DateTime datumVergleich, Type typ)
        {
            DateTime? untersuchungsdatum = null;
            BasisUntersuchungsdatenPatient neustesDatum = holeAktuellstenBefuelltenDatensatz(datumVergleich, typ);

            if (neustesDatum != null)
            {
                // The reported date is not read from untersuchungsdatum. The type names a data
                // member, and reflection looks up the property whose DataMember attribute carries
                // that name.
                var bezDatum = BasisUntersuchungsdatenPatient.HoleDatumUntersuchungAnzeigeLetzteUntersuchung(typ);
                var propInfo = typ.GetProperties().Where(p => p.GetCustomAttributes(typeof(System.Runtime.Serialization.DataMemberAttribute),
                                                         false).OfType<System.Runtime.Serialization.DataMemberAttribute>()
                                   .Any(x => x.Name == bezDatum)).FirstOrDefault();

                if (propInfo != null)
                {
                    // String properties are converted through Umrechner.setzeDatum and DateTime
                    // properties are read directly; any other type is only logged and leaves the
                    // result null.
                    if (propInfo.PropertyType == typeof(string))
                    {
                        untersuchungsdatum = Umrechner.setzeDatum(propInfo.GetValue(neustesDatum, null) as string);
                    }
                    else if (propInfo.PropertyType == typeof(DateTime))
                    {
                        untersuchungsdatum = (DateTime)propInfo.GetValue(neustesDatum, null);
                    }
                    else
                    {
                        Testausgabe.schreibeZeile_rranz("unbekannter Datentyp in holeAktuellstesUntersuchungsdatumBefuellt()", propInfo.PropertyType);
                    }
                }
            }

            return untersuchungsdatum;
        }

        #region Verwaltung der Untersuchungsdaten

        /// <summary>
        /// Replaces the first record of the same exact type and examination date in place,
        /// otherwise appends. Adding a newer version of a record therefore does not create a second
        /// entry for that type and date.
        /// </summary>
        public void fuegeUntermaskeHinzu(BasisUntersuchungsdatenPatient bu)
        {
            for (int i = 0; i < this.Count(); i++)
            {
                if (this[i].GetType().Equals(bu.GetType()))
                {
                    if (this[i].untersuchungsdatum.Equals(bu.untersuchungsdatum))
                    {
                        this[i] = bu;
                        return;
                    }
                }
            }
            this.Add(bu);
        }

        /// <summary>
        /// Same replace-or-append rule, but matching on datumOriginal.
        /// </summary>
        public void fuegeUntermaskeHinzuOriginaldatum(BasisUntersuchungsdatenPatient bu)
        {
            for (int i = 0; i < this.Count(); i++)
            {
                if (this[i].GetType().Equals(bu.GetType()))
                {
                    if (this[i].datumOriginal.Equals(bu.datumOriginal))
                    {
                        this[i] = bu;
                        return;
                    }
                }
            }
            this.Add(bu);
        }

        /// <summary>
        /// Dient zum Entfernen der Datensätze nach erfolgter Löschung.
        /// Die Untermasken mit dem Untersuchungsdaten lösen nach dem Löschanstoß die Aktion im View aus
        /// </summary>
        public void entferneElement(DateTime? datumNullable, Type typ)
        {
            // Removes only the first match. A null datumNullable never equals a DateTime, so then
            // no record matches.
            this.Remove(this.Where(x => x.untersuchungsdatum.Equals(datumNullable) && x.GetType() == typ).FirstOrDefault());
        }

        public void entferneElement(Type typ)
        {
            // Removes only the first record of this exact type, not all of them.
            this.Remove(this.Where(x => x.GetType() == typ).FirstOrDefault());
        }

        public void entferneGeloeschte()
        {
            // Removes every record marked as deleted, whether or not it was stored in the
            // database.
            this.RemoveAll(x => x.alsGeloeschtMarkiert);
        }


        public bool enthaeltUntermaske(Type typ)
        {
            return (this.Where(x => x.GetType().Equals(typ)).Count() > 0);
        }

        public bool enthaeltUntersuchung(DateTime? datumNullable, Type typ)
        {
            return (this.Where(t => t.untersuchungsdatum.Equals(datumNullable) && t.GetType() == typ).Count() > 0);
        }




        #endregion

        /// <summary>
        /// True when the list is empty or no record is later than datum. Example: records on days 3
        /// and 7 with datum on day 5 give false, because day 7 is later.
        /// </summary>
        public bool pruefeDatumAktuellerEintraege(DateTime datum)
        {
            if (Count == 0)
            {
                return true;
            }
            else if (this.Max(x => x.untersuchungsdatum) > datum)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when the list is empty or every record is strictly later than datum; a single
        /// record on or before datum gives false.
        /// </summary>
        public bool pruefeDatumAelterGleichEintraege(DateTime datum)
        {
            if (Count == 0)
            {
                return true;
            }
            else if (this.Min(x => x.untersuchungsdatum) <= datum)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True as soon as one record reports entered data; an empty list gives false.
        /// </summary>
        public bool pruefeDatenEingetragen()
        {
            foreach (BasisUntersuchungsdatenPatient bud in this)
            {
                if (bud.pruefeObDatenEingetragen())
                {
                    return true;
                }
            }

            return false;
        }

        #region Speichern

        /// <summary>
        /// The Schulung and Notizen tables are written before the per-record saves. Every record is
        /// attempted even after a failure, and one error message is shown at the end if any save
        /// returned false.
        /// </summary>
        public void speichereDaten()
        {
            speichereSchulungstabelle();
            speichereNotizenTabelle();

            bool gespeichert = true;
            foreach (BasisUntersuchungsdatenPatient elemSpeichern in filtereZumSpeichern())
            {
                if (!elemSpeichern.speichereDatenUntermaske())
                {
                    gespeichert = false;
                }
            }

            if (!gespeichert)
            {
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerDatenSpeichernUntermaske"));
            }
        }

        private void speichereNotizenTabelle()
        {
            // Each loaded Notizen record is passed along with the Telemedizinkontakt record of the
            // same examination date, or with null if there is none. ToList takes a snapshot before
            // saving.
            foreach (Notizen notizen in this.Where(x => x.GetType().Equals(typeof(Notizen))).Cast<Notizen>().ToList())
            {
                if (notizen.datenGeladen)
                {
                    Notizen.speichereNotizen(notizen, (Telemedizinkontakt)holeBasisUntersuchungsdaten(notizen.untersuchungsdatum, typeof(Telemedizinkontakt)));
                }
            }
        }

        private void speichereSchulungstabelle()
        {
            foreach (var schulung in this.Where(x => x.GetType().Equals(typeof(Schulung))).ToList())
            {
                //Diese gesonderte (unterschiedliche) Speicherung ist wegen der Schulungsteabelle erforderlich. Diese ist eine andere als die Untersuchungsdaten.
                if (schulung.datenGeladen)
                {
                    // Pairs each loaded Schulung with the BlutzuckerMessgeraet record of the same
                    // examination date, or with null if none exists.
                    Schulung.speichereSchulung((Schulung)schulung, (BlutzuckerMessgeraet)holeBasisUntersuchungsdaten(schulung.untersuchungsdatum, typeof(BlutzuckerMessgeraet)));
                }
            }
        }

        #endregion

        /// <summary>
        /// Combines the date loaded from the database for type U with the latest filled date among
        /// the records in memory. It takes the later of the two, or whichever one exists, and
        /// returns null if the result lies after untersuchungsdatum. Example: database day 10 and
        /// memory day 20 with reference day 15 give day 20, which is after 15, so null.
        /// </summary>
        public DateTime? ErmittleAktuellstesUntersuchungsdatumBefuellt<T, U>(int patNum, DateTime untersuchungsdatum)
            where T : List<U>
            where U : BasisUntersuchungsdatenPatient
        {

            DateTime? datumDatabank = DatenbehaelterUntersuchungsdaten.ladeDatum<T, U>(patNum, untersuchungsdatum, "ladeaktuellstesdatum");
            DateTime? datumBereitsGeladen = holeAktuellstesUntersuchungsdatumBefuellt(untersuchungsdatum, typeof(U));

            DateTime? untersuchungsdatumFinal;

            //Gibt es beide Datumsangaben, dann im Vergleich das aktuellere
            if (datumDatabank != null && datumBereitsGeladen != null)
            {
                if (datumDatabank > datumBereitsGeladen)
                {
                    untersuchungsdatumFinal = datumDatabank;
                }
                else
                {
                    untersuchungsdatumFinal = datumBereitsGeladen;
                }
            }
            else
            {
                //Anderenfalls das vorhandene Datum verwenden
                untersuchungsdatumFinal = datumDatabank ?? datumBereitsGeladen;
            }

            // A null untersuchungsdatumFinal compares false here and is returned as null.
            if (untersuchungsdatumFinal > untersuchungsdatum)
            {
                return null;
            }

            return untersuchungsdatumFinal;
        }

        /// <summary>
        /// LINQ and FindAll produce a plain List, so the references are copied into a new instance
        /// of this list type to keep its methods available on filtered results.
        /// </summary>
        public static BasisUntersuchungsdatenPatientListe konvertiereListe(List<BasisUntersuchungsdatenPatient> lst)
        {
            BasisUntersuchungsdatenPatientListe bupl = new BasisUntersuchungsdatenPatientListe();
            foreach (BasisUntersuchungsdatenPatient bup in lst)
            {
                bupl.Add(bup);
            }

            return bupl;
        }
    }
}
