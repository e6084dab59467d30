/*
 * Holds the entries of a free insulin schedule, keyed by their time-of-day string, and condenses
 * them into the fields of a CT object. uebertrageNachCT sorts the entries by time and walks them
 * once. Each entry goes to sum_ins_f for one of four insulin blocks and to
 * berechneDurchschnittlicheErnaehrung for one of seven meal slots. Both write into private lists
 * that the same call has just reset. The other members replace, look up, filter, copy or
 * bulk-update entries, and WandleListeUm turns filtered sequences back into this list type.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Funktionen.Kopierer;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

#nullable disable

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class FreiesSchemaListe : List<FreiesSchema>
    {
        /// <summary>
        /// Working buffers of uebertrageNachCT: the four-element lists hold one slot per insulin
        /// block (hours 5-9, 10-14, 15-19, night), the seven-element list one slot per meal slot.
        /// They are rebuilt at every call, so nothing carries over between calls.
        /// </summary>
        private List<double> _lstAnzahlEinheitenSchnell;
        private List<double> _lstAnzahlEinheitenVerzoegert;
        private List<double> _lstDurchschnittlicheErnaehrung;
        private List<string> _lstInsulinartSchnell;
        private List<string> _lstInsulinartVerzoegert;

        public FreiesSchemaListe()
        { }

        /// <summary>
        /// Orders entries in place by plain string comparison of uhrzeit. This matches clock order
        /// only for zero-padded times such as "07:30" before "12:00"; "9:00" would sort after
        /// "12:00".
        /// </summary>
        public void sortiereUhrzeit()
        {
            this.Sort((x, y) => x.uhrzeit.CompareTo(y.uhrzeit));
        }

        /// <summary>
        /// Sums durchschnittlicheErnaehrung over all entries; an empty list gives 0.
        /// </summary>
        public double berechneGesamtErnaehrung()
        {
            double gesamt = 0;
            foreach (FreiesSchema fs in this)
            {
                gesamt += fs.durchschnittlicheErnaehrung;
            }
            return gesamt;
        }

        /// <summary>
        /// Fills either the bisher or the empfohlen fields of ergebnis and returns the same object.
        /// It sorts this list in place first, so callers see the new order afterwards. A
        /// bisherEmpfohlen value other than the two handled cases leaves ergebnis unchanged, though
        /// the working lists are still recomputed.
        /// </summary>
        public CT uebertrageNachCT(CT ergebnis, bisherEmpfohlen bisherEmpfohlen)
        {
            // Four insulin blocks and seven meal slots; these sizes must match the indices used by
            // sum_ins_f, berechneDurchschnittlicheErnaehrung and the switch below.
            int lstAnzahlEinheitenAnzahl = 4;
            int lstDurchschnittlicheErnaehrungAnzahl = 7;
            //neue Variablen setzen
            _lstAnzahlEinheitenSchnell = new List<double>();
            for (int i = 0; i < lstAnzahlEinheitenAnzahl; i++)
            {
                _lstAnzahlEinheitenSchnell.Add(0);
            }

            _lstAnzahlEinheitenVerzoegert = new List<double>();
            for (int i = 0; i < lstAnzahlEinheitenAnzahl; i++)
            {
                _lstAnzahlEinheitenVerzoegert.Add(0);
            }

            _lstInsulinartSchnell = new List<string>();
            for (int i = 0; i < lstAnzahlEinheitenAnzahl; i++)
            {
                _lstInsulinartSchnell.Add("");
            }

            _lstInsulinartVerzoegert = new List<string>();
            for (int i = 0; i < lstAnzahlEinheitenAnzahl; i++)
            {
                _lstInsulinartVerzoegert.Add("");
            }
            _lstDurchschnittlicheErnaehrung = new List<double>();
            for (int i = 0; i < lstDurchschnittlicheErnaehrungAnzahl; i++)
            {
                _lstDurchschnittlicheErnaehrung.Add(0);
            }
            //Liste sortieren
            sortiereUhrzeit();
            // korrekturfaktor and anzahlKorrekturfaktoren accumulate the correction factor sum and count,
            // gesamtkalorien and gesamteinheiten hold the first non-zero value. insulinpraeparat,
            // abweichendeInsulindosis and smartPen keep the value of the last entry.
            double korrekturfaktor = 0;
            double anzahlKorrekturfaktoren = 0;
            int gesamtkalorien = 0;
            double gesamteinheiten = 0;
            string insulinpraeparat = "";
            double abweichendeInsulindosis = 0;
            var anzahlInjektionseintraege = 0;
            var smartPen = false;
            // Date of the previous entry in time order, passed to holeAnzahlInjektionen; the first
            // entry is compared against DateTime.MinValue.
            var dateOfValue = DateTime.MinValue;
            //und alle Elemente der Liste durchlaufen
            foreach (FreiesSchema fs in this)
            {
                //Hole Stunde
                int stunde = int.Parse(fs.uhrzeit.Substring(0, 2));
                // The hour comes from the first two characters of uhrzeit, and a shorter or
                // non-numeric string throws. For example, "07:30" gives 7, which goes to block 0
                // here and to meal slot 0 below. The four ranges do not overlap, so each entry
                // lands in exactly one block, and hours below 5 share block 3 with hours from 20
                // up.
                if (5 <= stunde && stunde < 10) sum_ins_f(0, fs);
                if (10 <= stunde && stunde < 15) sum_ins_f(1, fs);
                if (15 <= stunde && stunde < 20) sum_ins_f(2, fs);
                if (stunde < 5 || 20 <= stunde) sum_ins_f(3, fs);
                berechneDurchschnittlicheErnaehrung(stunde, fs);
                //Korrekturfaktor
                if (fs.korrekturfaktor > 0)
                {
                    korrekturfaktor += fs.korrekturfaktor;
                    anzahlKorrekturfaktoren++;
                }
                //Kalorien
                if (gesamtkalorien == 0)
                {
                    gesamtkalorien = fs.gesamtkalorien;
                }
                if (gesamteinheiten == 0.0)
                {
                    gesamteinheiten = fs.gesamteinheiten;
                }
                //Praeparat
                insulinpraeparat = fs.insulinpraeparat;
                abweichendeInsulindosis = fs.durchschnittlichAbweichendeInsulindosis;
                smartPen = fs.SmartPen;
                // Adds the injection count each entry reports for its combined meal and delayed
                // dose and its date relative to the previous one; the total is stored as text.
                anzahlInjektionseintraege += fs.holeAnzahlInjektionen(fs.mahlzeitendosis + fs.verzoegerungsinsulindosis, fs.untersuchungsdatum, dateOfValue);
                // Prepare for the next cmparison 
                dateOfValue = fs.untersuchungsdatum;
            }

            // Averages only the positive correction factors. For example, 40 and 50 give korrekturfaktor = 45.
            // If none were positive, korrekturfaktor stays 0 and anzahlKorrekturfaktoren is never divided by.
            if (korrekturfaktor > 0)
                korrekturfaktor /= anzahlKorrekturfaktoren;

            // Copy the data to Insulin Therapy data structure
            switch (bisherEmpfohlen)
            {
                // The bisher branch also copies the deviating dose and zeroes both ausgelesen
                // totals; the empfohlen branch sets none of these.
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    ergebnis.ernaehrungFruehBisher = _lstDurchschnittlicheErnaehrung[0];
                    ergebnis.ernaehrungZM1Bisher = _lstDurchschnittlicheErnaehrung[1];
                    ergebnis.ernaehrungZM2Bisher = _lstDurchschnittlicheErnaehrung[2];
                    ergebnis.ernaehrungMittagBisher = _lstDurchschnittlicheErnaehrung[3];
                    ergebnis.ernaehrungZM3Bisher = _lstDurchschnittlicheErnaehrung[4];
                    ergebnis.ernaehrungAbendBisher = _lstDurchschnittlicheErnaehrung[5];
                    ergebnis.ernaehrungSpaetBisher = _lstDurchschnittlicheErnaehrung[6];
                    ergebnis.gesamtErnaehrungBisher = gesamteinheiten;
                    ergebnis.altinsulinEinheitenMorgensBisher = _lstAnzahlEinheitenSchnell[0];
                    ergebnis.altinsulinEinheitenMittagsBisher = _lstAnzahlEinheitenSchnell[1];
                    ergebnis.altinsulinEinheitenAbendsBisher = _lstAnzahlEinheitenSchnell[2];
                    ergebnis.altinsulinEinheitenSpaetBisher = _lstAnzahlEinheitenSchnell[3];
                    ergebnis.verzoegerungsinsulinEinheitenMorgensBisher = _lstAnzahlEinheitenVerzoegert[0];
                    ergebnis.verzoegerungsinsulinEinheitenMittagsBisher = _lstAnzahlEinheitenVerzoegert[1];
                    ergebnis.verzoegerungsinsulinEinheitenAbendsBisher = _lstAnzahlEinheitenVerzoegert[2];
                    ergebnis.verzoegerungsinsulinEinheitenSpaetBisher = _lstAnzahlEinheitenVerzoegert[3];
                    ergebnis.altinsulinArtMorgensBisherSrl = _lstInsulinartSchnell[0];
                    ergebnis.altinsulinArtMittagsBisherSrl = _lstInsulinartSchnell[1];
                    ergebnis.altinsulinArtAbendsBisherSrl = _lstInsulinartSchnell[2];
                    ergebnis.altinsulinArtSpaetBisherSrl = _lstInsulinartSchnell[3];
                    ergebnis.verzoegerungsinsulinArtMorgensBisherSrl = _lstInsulinartVerzoegert[0];
                    ergebnis.verzoegerungsinsulinArtMittagsBisherSrl = _lstInsulinartVerzoegert[1];
                    ergebnis.verzoegerungsinsulinArtAbendsBisherSrl = _lstInsulinartVerzoegert[2];
                    ergebnis.verzoegerungsinsulinArtSpaetBisherSrl = _lstInsulinartVerzoegert[3];
                    ergebnis.gesamtkalorienBisher = gesamtkalorien;
                    ergebnis.insulinpraeparatBisher = insulinpraeparat;
                    // Math.Round defaults to banker's rounding, so an average of 42.5 (from 40 and
                    // 45) is stored as 42, while 42.6 becomes 43.
                    ergebnis.korrekturfaktorAltinsulinBisher = (int)Math.Round(korrekturfaktor, 0);
                    ergebnis.PenBisher = false;
                    ergebnis.SmartPenBisher = smartPen;
                    ergebnis.durchschnittlichAbweichendeInsulindosis = abweichendeInsulindosis;
                    ergebnis.anzahlInjektionszeitpunkteBisher = (Convert.ToString(anzahlInjektionseintraege));
                    ergebnis.gesamttagesdosisAusgelesen = 0;
                    ergebnis.gesamtErnaehrungAusgelesen = 0;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.ernaehrungFruehEmpfohlen = _lstDurchschnittlicheErnaehrung[0];
                    ergebnis.ernaehrungZM1Empfohlen = _lstDurchschnittlicheErnaehrung[1];
                    ergebnis.ernaehrungZM2Empfohlen = _lstDurchschnittlicheErnaehrung[2];
                    ergebnis.ernaehrungMittagEmpfohlen = _lstDurchschnittlicheErnaehrung[3];
                    ergebnis.ernaehrungZM3Empfohlen = _lstDurchschnittlicheErnaehrung[4];
                    ergebnis.ernaehrungAbendEmpfohlen = _lstDurchschnittlicheErnaehrung[5];
                    ergebnis.ernaehrungSpaetEmpfohlen = _lstDurchschnittlicheErnaehrung[6];
                    ergebnis.gesamtErnaehrungEmpfohlen = gesamteinheiten;
                    ergebnis.altinsulinEinheitenMorgensEmpfohlen = _lstAnzahlEinheitenSchnell[0];
                    ergebnis.altinsulinEinheitenMittagsEmpfohlen = _lstAnzahlEinheitenSchnell[1];
                    ergebnis.altinsulinEinheitenAbendsEmpfohlen = _lstAnzahlEinheitenSchnell[2];
                    ergebnis.altinsulinEinheitenSpaetEmpfohlen = _lstAnzahlEinheitenSchnell[3];
                    ergebnis.verzoegerungsinsulinEinheitenMorgensEmpfohlen = _lstAnzahlEinheitenVerzoegert[0];
                    ergebnis.verzoegerungsinsulinEinheitenMittagsEmpfohlen = _lstAnzahlEinheitenVerzoegert[1];
                    ergebnis.verzoegerungsinsulinEinheitenAbendsEmpfohlen = _lstAnzahlEinheitenVerzoegert[2];
                    ergebnis.verzoegerungsinsulinEinheitenSpaetEmpfohlen = _lstAnzahlEinheitenVerzoegert[3];
                    ergebnis.altinsulinArtMorgensEmpfohlenSrl = _lstInsulinartSchnell[0];
                    ergebnis.altinsulinArtMittagsEmpfohlenSrl = _lstInsulinartSchnell[1];
                    ergebnis.altinsulinArtAbendsEmpfohlenSrl = _lstInsulinartSchnell[2];
                    ergebnis.altinsulinArtSpaetEmpfohlenSrl = _lstInsulinartSchnell[3];
                    ergebnis.verzoegerungsinsulinArtMorgensEmpfohlenSrl = _lstInsulinartVerzoegert[0];
                    ergebnis.verzoegerungsinsulinArtAbendsEmpfohlenSrl = _lstInsulinartVerzoegert[2];
                    ergebnis.verzoegerungsinsulinArtMittagsEmpfohlenSrl = _lstInsulinartVerzoegert[1];
                    ergebnis.verzoegerungsinsulinArtSpaetEmpfohlenSrl = _lstInsulinartVerzoegert[3];
                    ergebnis.gesamtkalorienEmpfohlen = gesamtkalorien;
                    ergebnis.insulinpraeparatEmpfohlen = insulinpraeparat;
                    ergebnis.korrekturfaktorAltinsulinEmpfohlen = (int)Math.Round(korrekturfaktor, 0);
                    ergebnis.PenEmpfohlen = false;
                    ergebnis.SmartPenEmpfohlen = smartPen;
                    ergebnis.anzahlInjektionszeitpunkteEmpfohlen = Convert.ToString(anzahlInjektionseintraege);
                    break;
            }
            return ergebnis;
        }

        /// <summary>
        /// Adds one entry to insulin block i. Fast units are mahlzeiteninsulinEinheiten times
        /// durchschnittlicheErnaehrung, so 1.5 and 4 add 6. Only when mahlzeiteninsulinEinheiten is
        /// 0 is a positive mahlzeitendosis added instead, and the product then adds 0. Delayed
        /// doses are summed unconditionally.
        /// </summary>
        private void sum_ins_f(int i, FreiesSchema fs)
        {
            if (fs.mahlzeiteninsulinEinheiten == 0)
            {
                if (fs.mahlzeitendosis > 0)
                {
                    _lstAnzahlEinheitenSchnell[i] += fs.mahlzeitendosis;
                }
            }
            _lstAnzahlEinheitenSchnell[i] += fs.mahlzeiteninsulinEinheiten * fs.durchschnittlicheErnaehrung;
            _lstAnzahlEinheitenVerzoegert[i] += fs.verzoegerungsinsulindosis;
            // The insulin type of a block comes from the first entry in time order with a positive
            // dose; later entries never overwrite it.
            if (String.IsNullOrEmpty(_lstInsulinartSchnell[i]) && fs.mahlzeitendosis > 0)
            {
                _lstInsulinartSchnell[i] = fs.mahlzeiteninsulinartSrl;
            }
            if (String.IsNullOrEmpty(_lstInsulinartVerzoegert[i]) && fs.verzoegerungsinsulindosis > 0)
            {
                _lstInsulinartVerzoegert[i] = fs.verzoegerungsinsulinartSrl;
            }
        }

        /// <summary>
        /// Maps the hour to a meal slot: 6-8 gives 0, 9 gives 1, 10-11 gives 2, 12-14 gives 3,
        /// 15-17 gives 4, 18-19 gives 5, and 20 or later or 5 and below gives 6. These bounds
        /// differ from sum_ins_f, so hour 5 is block 0 there but slot 6 here.
        /// </summary>
        private void berechneDurchschnittlicheErnaehrung(int stunde, FreiesSchema fs)
        {
            int i = -1;
            if (stunde > 5 && stunde <= 8) i = 0;
            if (stunde > 8 && stunde <= 9) i = 1;
            if (stunde > 9 && stunde <= 11) i = 2;
            if (stunde > 11 && stunde <= 14) i = 3;
            if (stunde > 14 && stunde <= 17) i = 4;
            if (stunde > 17 && stunde <= 19) i = 5;
            if (stunde > 19 || stunde <= 5) i = 6;
            if (i > -1)
            {
                _lstDurchschnittlicheErnaehrung[i] += fs.durchschnittlicheErnaehrung;
            }
        }

        /// <summary>
        /// This and the following bulk setters write one value into every entry, overriding
        /// per-entry values.
        /// </summary>
        public void aktualisiereGesamternaehrung(double ernaehrung)
        {
            foreach (FreiesSchema fs in this)
            {
                fs.gesamteinheiten = ernaehrung;
            }
        }

        public void aktualisiereGesamtkalorien(int kalorien)
        {
            foreach (FreiesSchema fs in this)
            {
                fs.gesamtkalorien = kalorien;
            }
        }

        public void aktualisiereSmartPen(bool smartPen)
        {
            foreach (FreiesSchema fs in this)
            {
                fs.SmartPen = smartPen;
            }
        }

        public void aktualisiereDurchschnittlichAbweichendeInsulindosis(double abweichendeDosis)
        {
            foreach (FreiesSchema fs in this)
            {
                fs.durchschnittlichAbweichendeInsulindosis = abweichendeDosis;
            }
        }

        public void aktualisierePraeparat(string praeparat)
        {
            foreach (FreiesSchema fs in this)
            {
                fs.insulinpraeparat = praeparat;
            }
        }

        /// <summary>
        /// Returns a new list holding only the entries marked "b". They are the same objects as in
        /// this list, so edits to them show up in both lists.
        /// </summary>
        public FreiesSchemaListe FiltereBisher()
        {
            return FiltereBisherEmpfohlen("b");
        }

        public FreiesSchemaListe FiltereEmpfohlen()
        {
            return FiltereBisherEmpfohlen("e");
        }

        /// <summary>
        /// ToList yields List&lt;FreiesSchema&gt;, so the AddRange overload of WandleListeUm is
        /// chosen rather than the casting one.
        /// </summary>
        private FreiesSchemaListe FiltereBisherEmpfohlen(string bisherEmpfohlen)
        {
            return WandleListeUm(this.Where(x => x.bisherEmpfohlenFrei == bisherEmpfohlen).ToList());
        }

        /// <summary>
        /// Uses uhrzeit as the key. Every entry with an equal time string is replaced, because the
        /// loop does not stop at the first match, and freiesSchema is appended only if none
        /// matched.
        /// </summary>
        public void fuegeHinzu(FreiesSchema freiesSchema)
        {
            bool enthalten = false;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].uhrzeit.Equals(freiesSchema.uhrzeit))
                {
                    this[i] = freiesSchema;
                    enthalten = true;
                }
            }
            if (!enthalten)
            {
                Add(freiesSchema);
            }
        }

        /// <summary>
        /// Removes the first entry whose uhrzeitOriginal matches. If none matches, Remove receives
        /// null and the list stays unchanged.
        /// </summary>
        public void loescheEintrag(FreiesSchema zuLoeschendesSchema)
        {
            Remove(this.Where(x => x.uhrzeitOriginal.Equals(zuLoeschendesSchema.uhrzeitOriginal)).FirstOrDefault());
        }

        public bool enthaeltEintrag(string uhrzeit)
        {
            // Any positive match count converts to true, zero to false.
            var hereIsTheResult = this.Where(x => x.uhrzeit.Equals(uhrzeit)).Count();
            return Convert.ToBoolean(hereIsTheResult);
        }
        public FreiesSchema HoleEintrag(string uhrzeit)
        {
            return this.Where(x => x.uhrzeit.Equals(uhrzeit)).FirstOrDefault();
        }

        /// <summary>
        /// Spreads four shared settings across all entries; gesamteinheiten is not included and
        /// needs aktualisiereGesamternaehrung.
        /// </summary>
        public void aktualisiereEintraege(FreiesSchema freiesSchema)
        {
            aktualisiereDurchschnittlichAbweichendeInsulindosis(freiesSchema.durchschnittlichAbweichendeInsulindosis);
            aktualisiereGesamtkalorien(freiesSchema.gesamtkalorien);
            aktualisiereSmartPen(freiesSchema.SmartPen);
            aktualisierePraeparat(freiesSchema.insulinpraeparat);
        }

        /// <summary>
        /// Each entry goes through BasisDatenKopierer.erstelleKopie into a fresh
        /// FreiesSchema(false). Only the new list is sorted by time, and this list keeps its order.
        /// </summary>
        public FreiesSchemaListe kopiereListe()
        {
            FreiesSchemaListe ergebnis = new FreiesSchemaListe();
            foreach (FreiesSchema freiesSchema in this)
            {
                ergebnis.Add(BasisDatenKopierer.erstelleKopie<FreiesSchema>(freiesSchema, new FreiesSchema(false)));
            }
            ergebnis.sortiereUhrzeit();
            return ergebnis;
        }

        /// <summary>
        /// Hour, minute and second are never negative, so each sum below is 0 only at exactly
        /// 00:00:00. For entries timed away from midnight whose untersuchungsdatum has a zero time
        /// part, that date is passed to setzeUntersuchungsdatumFreiesSchema. DateTime.Parse throws
        /// on an unreadable time string.
        /// </summary>
        public void setzeUntersuchungsdatumUhrzeit()
        {
            DateTime Uhrzeit;
            foreach (FreiesSchema fs in this)
            {
                Uhrzeit = DateTime.Parse(fs.uhrzeit);
                if (Uhrzeit.Hour + Uhrzeit.Minute + Uhrzeit.Second > 0) // Freies Schema läuft oft um 0:00
                {
                    if (fs.untersuchungsdatum.Hour + fs.untersuchungsdatum.Minute + fs.untersuchungsdatum.Second
                        == 0)
                    {
                        fs.setzeUntersuchungsdatumFreiesSchema(fs.untersuchungsdatum);
                    }
                }
            }
        }

        /// <summary>
        /// Concatenates the field lists the entries report, skipping null lists. If an entry
        /// throws, the error goes to Fehlermeldungen.meldungNormal and the names collected up to
        /// that point are returned.
        /// </summary>
        public List<string> ermittleFelderMedikation()
        {
            var lstGeaenderteDaten = new List<string>();
            try
            {
                foreach (FreiesSchema item in this)
                {
                    var lstZusatz = item.ermittleFelderMedikationFreiesSchema();
                    if (lstZusatz != null)
                    {
                        foreach (var geaendert in lstZusatz)
                        {
                            lstGeaenderteDaten.Add(geaendert);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return lstGeaenderteDaten;
        }

        /// <summary>
        /// Each element is cast to FreiesSchema, so an element of another derived type throws
        /// InvalidCastException.
        /// </summary>
        public static FreiesSchemaListe WandleListeUm(List<BasisUntersuchungsdatenPatient> lstOrig)
        {
            FreiesSchemaListe lstNeu = new FreiesSchemaListe();
            foreach(var datensatz in lstOrig)
            {
                lstNeu.Add((FreiesSchema)datensatz);
            }
            return lstNeu;
        }

        /// <summary>
        /// Wraps the given entries in a new FreiesSchemaListe without reordering them.
        /// </summary>
        public static FreiesSchemaListe WandleListeUm(List<FreiesSchema> lstOrig)
        {
            FreiesSchemaListe lstNeu = new FreiesSchemaListe();
            lstNeu.AddRange(lstOrig);
            return lstNeu;
        }
    }
}
