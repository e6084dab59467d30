/*
 * Turns a list of continuous glucose readings into summary figures and into labelled fields for a
 * doctor's letter. The constructor or the letter path fills the reading list, and rufeMethodenAuf
 * then runs a fixed sequence of setters: first the time span, day count and reading count, then
 * the mean, then shares and ratios that divide by those counts or use the mean. The public
 * arztbriefSensordaten path loads readings per date and finds every public property marked with
 * ArztbriefAttribute by reflection. It then calls the public arztbrief method named by that
 * attribute, and merges the result into a FeldDefinition. Instance state is shared, so each loaded
 * date overwrites the previous readings and figures.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.CGM;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public class CGMMesswerte : CGMWerteBasis
    {
        #region private Felder
        /// <summary>
        /// Earliest and latest reading timestamps, set by setzeDatumVonBis and read by
        /// arztbriefZeitraum.
        /// </summary>
        private DateTime _zeitpunktMin;
        private DateTime _zeitpunktMax;
        /// <summary>
        /// Readings that all figures are computed from; null until the constructor with a list is
        /// used or a letter method loads data, and replaced on every load in arztbriefSensordaten.
        /// </summary>
        private CGMEinzelmessungListe _cGMEinzelmessungen;
        private string _zeitraum;
        private int _anzahlTageMessungen;
        private int _anzahlMessungen;
        private int _anzahlScans;
        private double _GMI;
        #endregion
        #region Öffentliche Eigenschaften
        /// <summary>
        /// The ArztbriefAttribute arguments name one of the public arztbrief methods below and a
        /// sort position; arztbriefSensordaten finds these properties by reflection, so renaming a
        /// method without updating the attribute breaks the lookup. Each setter stores the value
        /// and then calls HinweisEigenschaftGeaendert with the property name.
        /// </summary>
        [Arztbrief("arztbriefZeitraum", 1), Woerterbucheintrag("wbZeitraum")]
        public string zeitraum { get => _zeitraum; set { _zeitraum = value; HinweisEigenschaftGeaendert("zeitraum"); } }

        [Arztbrief("arztbriefAnzahlTageSensor", 2), Woerterbucheintrag("wbSensorAnzahlTage")]
        public int anzahlTageMessungen { get => _anzahlTageMessungen; set { _anzahlTageMessungen = value; HinweisEigenschaftGeaendert("anzahlTageMessungen"); } }

        [Arztbrief("arztbriefAnzahlMessungen", 3), Woerterbucheintrag("wbMessungenAnzahl")]
        public int anzahlMessungen { get => _anzahlMessungen; set { _anzahlMessungen = value; HinweisEigenschaftGeaendert("anzahlMessungen"); } }

        [Arztbrief("arztbriefAnzahlScans", 14), Woerterbucheintrag("wbScansAnzahl")]
        public int anzahlScans { get => _anzahlScans; set { _anzahlScans = value; HinweisEigenschaftGeaendert("anzahlScans"); } }

        [Arztbrief("arztbriefGMI", 5), Woerterbucheintrag("wbGlucoseManagementIndicator")]
        public double GMI { get => _GMI; set { _GMI = value; HinweisEigenschaftGeaendert("GMI"); } }
        #endregion

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => false;

        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        /// <summary>
        /// Returns the static table name loaded below, so every instance shares one label.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        #region Bezeichnung Datenzugriff
        /// <summary>
        /// Loaded once when the type is first used, from the language files under the key
        /// "tblCGMSWerte".
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblCGMSWerte");

        public static string ProzedurDatenLaden = "datenzugriff";
        #endregion

        /// <summary>
        /// Leaves the reading list null, so the first arztbrief field method called loads readings
        /// for its date.
        /// </summary>
        public CGMMesswerte() { }

        /// <summary>
        /// Stores the given list (not a copy) and computes all figures at once; a null or empty
        /// list leaves every figure at its default.
        /// </summary>
        public CGMMesswerte(CGMEinzelmessungListe lstGMEinzelmessung)
        {
            _cGMEinzelmessungen = lstGMEinzelmessung;
            if (_cGMEinzelmessungen != null && _cGMEinzelmessungen.Count > 0)
            {
                // The examination date comes from the last element in list order, not from the
                // latest timestamp.
                untersuchungsdatum = _cGMEinzelmessungen[_cGMEinzelmessungen.Count - 1].untersuchungsdatum;
            }
            rufeMethodenAuf();
        }

        /// <summary>
        /// Recomputes every figure from _cGMEinzelmessungen; it returns early on a null or empty
        /// list, which also keeps Min and Max in setzeDatumVonBis from running on an empty
        /// sequence.
        /// </summary>
        private void rufeMethodenAuf()
        {
            if (this._cGMEinzelmessungen == null || this._cGMEinzelmessungen.Count == 0)
            {
                return;
            }
            untersuchungsdatum = _cGMEinzelmessungen[_cGMEinzelmessungen.Count - 1].untersuchungsdatum;
            // Order matters: the shares divide by anzahlMessungen, so setzeAnzahlMessungen must
            // run before them. setzeVariationskoeffizient and setzeGMI read sensorMittelwert, so
            // setzeMittelwertMessungen must run before both. setzeDatumVonBis runs first because
            // it passes the latest timestamp to setzeEinheitendefinition.
            List<Action> lstMethoden = new List<Action>
            {
                () => setzeDatumVonBis(),
                () => setzeAnzahlTageMessungen(),
                () => setzeAnzahlScans(),
                () => setzeAnzahlMessungen(),
                () => setzeMittelwertMessungen(),
                () => setzeAnzahlScansProTag(),
                () => setzeAnteilHoch(),
                () => setzeAnteilHochZwischenbereich(),
                () => setzeAnteilSehrHoch(),
                () => setzeTimeInRange(),
                () => setzeAnteilNiedrig(),
                () => setzeAnteilNiedrigZwischenbereich(),
                () => setzeAnteilSehrNiedrig(),
                () => setzeVariationskoeffizient(),
                () => setzeGMI()
            };
            lstMethoden.ForEach(x => x.Invoke());
            // Runs after all figures are set.
            setzeBeschriftungen();
        }

        private void setzeDatumVonBis()
        {
            this._zeitpunktMin = this._cGMEinzelmessungen.Min(x => x.zeitpunkt);
            this._zeitpunktMax = this._cGMEinzelmessungen.Max(x => x.zeitpunkt);
            setzeEinheitendefinition(_zeitpunktMax);
            // Uses the default DateTime format including time, unlike arztbriefZeitraum, which
            // writes short dates only.
            zeitraum = string.Format("{0} - {1}", this._zeitpunktMin, this._zeitpunktMax);
        }

        private void setzeAnzahlTageMessungen()
        {
            // Counts distinct calendar dates: readings at 23:55 and at 00:05 the next day count as
            // two days.
            this.anzahlTageMessungen = this._cGMEinzelmessungen.Select(x => x.zeitpunkt.Date).Distinct().ToList().Count;
        }

        private void setzeAnzahlScans()
        {
            // Counts entries with a positive scan value, not the sum of scan values: scan values
            // 0, 2, 1 give 2.
            this.anzahlScans = this._cGMEinzelmessungen.Where(x => x.scan > 0).ToList().Count;
        }

        private void setzeAnzahlMessungen()
        {
            this.anzahlMessungen = ermittleAnzahlMessungen(this._cGMEinzelmessungen);
        }

        private void setzeMittelwertMessungen()
        {
            this.sensorMittelwert = this._cGMEinzelmessungen.Sum(x => x.wert) / ermittleAnzahlMessungen(this._cGMEinzelmessungen);
        }

        private void setzeAnzahlScansProTag()
        {
            // Both counts are held in doubles so the division is not integer division: 10 scans
            // over 4 days give 2.5, not 2.
            double ganzeTage = this._cGMEinzelmessungen.Select(x => x.zeitpunkt.Date).Distinct().ToList().Count;
            double scans = this._cGMEinzelmessungen.Where(x => x.scan > 0).ToList().Count;
            this.sensorScansProTag = scans / ganzeTage;
        }

        private void setzeTimeInRange()
        {
            // Time in range counts readings from 70 to 180 inclusive against all positive
            // readings. With readings 60, 100, 200, 300 this gives 1 of 4, so 0.25. If there are
            // no positive readings, the previous value is left unchanged, as in the share methods
            // below.
            int tir = this._cGMEinzelmessungen.Where(x => x.wert >= 70 && x.wert <= 180).ToList().Count;
            if (this.anzahlMessungen > 0)
                this.sensorTimeInRange = (double)tir / this.anzahlMessungen;
        }

        private void setzeAnteilNiedrig()
        {
            // Readings of zero or below are excluded here, the same way as in the reading count:
            // 60 counts as low, while 0 counts neither as low nor as a reading.
            int niedrig = this._cGMEinzelmessungen.Where(x => x.wert < 70 && x.wert > 0).ToList().Count;
            if (this.anzahlMessungen > 0)
                this.sensorAnteilGlukoseNiedrig = (double)niedrig / this.anzahlMessungen;
        }

        private void setzeAnteilNiedrigZwischenbereich()
        {
            // Band from 54 inclusive up to 70 exclusive; it is a subset of the low share above, so
            // the two are not meant to be added.
            int niedrig = this._cGMEinzelmessungen.Where(x => x.wert >= 54 && x.wert < 70).ToList().Count;
            if (this.anzahlMessungen > 0)
                this.sensorAnteilGlukoseNiedrigZwischenbereich = (double)niedrig / this.anzahlMessungen;
        }

        private void setzeAnteilSehrNiedrig()
        {
            // Below 54 and above zero; together with the band above it makes up the low share.
            int niedrig = this._cGMEinzelmessungen.Where(x => x.wert < 54 && x.wert > 0).ToList().Count;
            if (this.anzahlMessungen > 0)
                this.sensorAnteilGlukoseSehrNiedrig = (double)niedrig / this.anzahlMessungen;
        }

        private void setzeAnteilHoch()
        {
            // Everything above 180, which includes the very high band: readings 200 and 300 out of
            // 4 give 0.5, while the two bands below give 0.25 each.
            int hoch = this._cGMEinzelmessungen.Where(x => x.wert > 180).ToList().Count;
            if (this.anzahlMessungen > 0)
                this.sensorAnteilGlukoseHoch = (double)hoch / this.anzahlMessungen;
        }

        private void setzeAnteilHochZwischenbereich()
        {
            // Above 180 up to 250 inclusive; a reading of exactly 250 falls here, not in the very
            // high band.
            int hoch = this._cGMEinzelmessungen.Where(x => x.wert > 180 && x.wert <= 250).ToList().Count;
            if (this.anzahlMessungen > 0)
                this.sensorAnteilGlukoseHochZwischenbereich = (double)hoch / this.anzahlMessungen;
        }

        private void setzeAnteilSehrHoch()
        {
            int hoch = this._cGMEinzelmessungen.Where(x => x.wert > 250).ToList().Count;
            if (this.anzahlMessungen > 0)
                this.sensorAnteilGlukoseSehrHoch = (double)hoch / this.anzahlMessungen;
        }

        private void setzeVariationskoeffizient()
        {
            // Sample standard deviation of the positive readings (divided by count minus one)
            // around sensorMittelwert, which must already be set. Readings 100 and 140 give mean
            // 120, squared deviations 400 + 400 = 800, divided by 1 and rooted ≈ 28.28.
            double zaehler = Math.Sqrt(this._cGMEinzelmessungen.Where(x => x.wert > 0).Sum(x => Math.Pow(x.wert - this.sensorMittelwert, 2)) / (this.ermittleAnzahlMessungen(this._cGMEinzelmessungen) - 1));
            // Coefficient of variation as a fraction: 28.28 / 120 ≈ 0.236, which the letter then
            // formats with "P".
            this.sensorVariationskoeffizient = zaehler / this.sensorMittelwert;
        }

        private double berechneGMIRohdaten()
        {
            // The mean is passed with the unit loaded for "mg/dl".
            Einheit einheit_bz = QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten.Einheit.ladeEinheit("Einheiten.Einheit_bz", "mg/dl");
            // Needs the unit definitions in the application properties and one matching the
            // examination date; the date is taken from the last reading of the current list.
            Einheitendefinition ed = ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(this.untersuchungsdatum);
            // The result is in the HbA1c unit of the unit definition that matches the examination
            // date.
            double ergebnis = CGMWerteBasis.berechneHbA1cFuerGmiMmol(this.sensorMittelwert, ed.hba1c, einheit_bz);

            return ergebnis;
        }

        private void setzeGMI()
        {
            this.GMI = berechneGMIRohdaten();
        }

        /// <summary>
        /// Only readings with a value above zero count as measurements; every divisor and the
        /// standard deviation sum use this same filter.
        /// </summary>
        private int ermittleAnzahlMessungen(CGMEinzelmessungListe listeMesswerte)
        {
            return listeMesswerte.Where(x => x.wert > 0).ToList().Count;
        }

        /// <summary>
        /// Without aggregation it returns the fields for datumVon alone and ignores datumBis. With
        /// aggregation it concatenates one field block per appointment date of the patient from
        /// datumVon to datumBis inclusive.
        /// </summary>
        public FeldDefinitionenListe arztbriefSensordaten(string parameter, DateTime datumVon, DateTime datumBis, bool aggregiert, Stamm stamm)
        {
            if (!aggregiert)
            {
                return arztbriefSensordaten(parameter, datumVon, stamm);
            }
            VerlaufListe lstVerlauf = Verlauf.ladeAlleTermine(stamm.patnummer);
            FeldDefinitionenListe rückgabe = new FeldDefinitionenListe();
            // Dates are taken as they come from the appointment list without Distinct, so a date
            // listed twice yields two blocks; after the loop the instance holds the figures of the
            // last date processed.
            foreach (DateTime dt in lstVerlauf.Where(x => x.untersuchungsdatum >= datumVon && x.untersuchungsdatum <= datumBis).Select(x => x.untersuchungsdatum))
            {
                rückgabe.AddRange(arztbriefSensordaten(parameter, dt, stamm));
            }
            return rückgabe;
        }

        private FeldDefinitionenListe arztbriefSensordaten(string parameter, DateTime datum, Stamm stamm)
        {
            FeldDefinitionenListe erg = new FeldDefinitionenListe();
            // Replaces the instance's readings, so the arztbrief methods called below find a
            // non-null list and reuse these figures instead of loading again.
            this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
            if (this._cGMEinzelmessungen == null || this._cGMEinzelmessungen.Count == 0)
            {
                // No readings for the date gives an empty list rather than fields with default
                // values.
                return erg;
            }
            rufeMethodenAuf();

            // GetProperties also returns inherited public properties, so attributed properties
            // declared in the base class are included; only those whose attribute reports
            // SollInArztbrief are used.
            foreach (PropertyInfo eigenschaft in this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArztbriefAttribute)) && ((ArztbriefAttribute)Attribute.GetCustomAttribute(eig, typeof(ArztbriefAttribute))).SollInArztbrief))
            {
                WoerterbucheintragAttribute wbeATTribut = SprachDateien.holeAttributWoerterbucheintrag(eigenschaft);
                FeldDefinition fd = new FeldDefinition
                {
                    woerterbuchLang = wbeATTribut?.bezeichnungSchluessel ?? string.Empty,
                    bezeichnungLang = wbeATTribut?.eintragWoerterbuch ?? string.Empty,
                };
                var eigeschaftsAttribut = eigenschaft.GetCustomAttribute<ArztbriefAttribute>(true);
                if (eigeschaftsAttribut != null)
                {
                    string bezMethode = eigeschaftsAttribut.BezMethode;
                    int reihenfolge = eigeschaftsAttribut.Reihenfolge;
                    string einheit = SprachDateien.ladeZeichenKetten(eigeschaftsAttribut.Einheit);
                    // The named method must be a public instance method taking (string, DateTime,
                    // Stamm) and returning a FeldDefinition, because it is invoked with that
                    // argument array and the result is cast.
                    MethodInfo m = GetType().GetMethod(bezMethode);
                    Object[] parameters = { parameter, datum, stamm };
                    FeldDefinition fldErg = (FeldDefinition)m.Invoke(this, parameters);
                    fd.wert = fldErg.wert;
                    // The attribute's unit is used only when the method supplied none, and only
                    // when the value is non-empty and does not already end with that unit; for
                    // example, a value ending in the unit text gets no extra unit. When the method
                    // supplies a unit, that unit wins.
                    if (string.IsNullOrEmpty(fldErg.anzeigeEinheit) && !string.IsNullOrEmpty(einheit))
                    {
                        if (!string.IsNullOrEmpty(fd.wert) && !fd.wert.EndsWith(einheit))
                        {
                            fd.anzeigeEinheit = einheit;
                        }
                    }
                    else
                    {
                        fd.anzeigeEinheit = fldErg.anzeigeEinheit;
                    }
                    // A label from the method, such as the share labels, overrides the dictionary
                    // label.
                    if (!string.IsNullOrEmpty(fldErg.bezeichnungLang))
                    {
                        fd.bezeichnungLang = fldErg.bezeichnungLang;
                    }
                    fd.anzeigeReferenzBereich = fldErg.anzeigeReferenzBereich;
                    // A position of -1 keeps the FeldDefinition's own default position.
                    if (reihenfolge != -1)
                    {
                        fd.reihenfolge = reihenfolge;
                    }
                }
                erg.Add(fd);
            }
            // Fields are collected in reflection order and only put in order here.
            erg.sortiereReihenfolge();
            return erg;
        }

        /// <summary>
        /// Each field method below loads and computes only when no readings have been set; an
        /// already loaded list, even from another date, is reused as is.
        /// </summary>
        public FeldDefinition arztbriefZeitraum(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }
            // Short dates only, so a span within one day shows the same date twice.
            string wert = this._zeitpunktMin.ToShortDateString() + " - " + this._zeitpunktMax.ToShortDateString();

            return new FeldDefinition { wert = wert };
        }

        public FeldDefinition arztbriefAnzahlTageSensor(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { wert = Umrechner.intToString(this.anzahlTageMessungen, false) };
        }

        public FeldDefinition arztbriefAnzahlMessungen(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { wert = Umrechner.intToString(this.anzahlMessungen, false) };
        }

        public FeldDefinition arztbriefSensorMittelwert(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            double wert = this.sensorMittelwert;
            // Readings are treated as mg/dl; they are converted only when the unit definition
            // stores "mmol/l" for blood glucose.
            if (this.einheitendefinition != null && AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(this.einheitendefinition.blutzucker) == "mmol/l")
            {
                Einheit e_neu = Einheit.ladeEinheit("Einheiten.Einheit_bz", "mg/dl");
                wert = Einheit.rechneWertInAndereEinheitUm(wert, e_neu, this.einheitendefinition.blutzucker);
            }
            return new FeldDefinition
            {
                wert = holeWertArztbrief(wert, this.einheitendefinition?.blutzuckerParameter.EingabeFormatNachkommastellen ?? FORMATNACHKOMMASTELLEN, false),
                anzeigeEinheit = this.einheitendefinition != null ? AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionKurz(this.einheitendefinition.blutzucker) : string.Empty
            };
        }

        public FeldDefinition arztbriefGMI(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition
            {
                wert = Math.Round(berechneGMIRohdaten(), 2).ToString(),
                anzeigeEinheit = AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionKurz(this.einheitendefinition.hba1c)
            };
        }

        public FeldDefinition arztbriefSensorVariationskoeffizient(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            // The stored fraction is passed with format "P"; the share methods below do the same
            // and also supply their own label, which arztbriefSensordaten prefers over the
            // dictionary label.
            return new FeldDefinition { wert = holeWertArztbrief(sensorVariationskoeffizient, "P", true) };
        }

        public FeldDefinition arztbriefSensorAnteilGlukoseHoch(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { bezeichnungLang = BeschriftungGlukoseAnteilHoch, wert = holeWertArztbrief(sensorAnteilGlukoseHoch, "P", true) };
        }

        public FeldDefinition arztbriefSensorAnteilGlukoseHochZwischenbereich(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { bezeichnungLang = BeschriftungGlukoseAnteilHochZwischenbereich, wert = holeWertArztbrief(sensorAnteilGlukoseHochZwischenbereich, "P", true) };
        }

        public FeldDefinition arztbriefSensorAnteilGlukoseSehrHoch(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { bezeichnungLang = BeschriftungGlukoseAnteilSehrHoch, wert = holeWertArztbrief(sensorAnteilGlukoseSehrHoch, "P", true) };
        }

        public FeldDefinition arztbriefSensorTimeInRange(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { bezeichnungLang = BeschriftungGlukoseAnteilTIR, wert = holeWertArztbrief(sensorTimeInRange, "P", true) };
        }

        public FeldDefinition arztbriefSensorAnteilGlukoseNiedrig(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { bezeichnungLang = BeschriftungGlukoseAnteilNiedrig, wert = holeWertArztbrief(sensorAnteilGlukoseNiedrig, "P", true) };
        }

        public FeldDefinition arztbriefSensorAnteilGlukoseNiedrigZwischenbereich(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { bezeichnungLang = BeschriftungGlukoseAnteilNiedrigZwischenbereich, wert = holeWertArztbrief(sensorAnteilGlukoseNiedrigZwischenbereich, "P", true) };
        }

        public FeldDefinition arztbriefSensorAnteilGlukoseSehrNiedrig(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { bezeichnungLang = BeschriftungGlukoseAnteilSehrNiedrig, wert = holeWertArztbrief(sensorAnteilGlukoseSehrNiedrig, "P", true) };
        }

        public FeldDefinition arztbriefAnzahlScans(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            return new FeldDefinition { wert = Umrechner.intToString(this.anzahlScans, false) };
        }

        public FeldDefinition arztbriefSensorScansProTag(string parameter, DateTime datum, Stamm stamm)
        {
            if (_cGMEinzelmessungen == null)
            {
                this._cGMEinzelmessungen = CGMEinzelmessung.ladeCGMEinzelmessungen(datum, stamm);
                rufeMethodenAuf();
            }

            // Scans per day is formatted as a decimal number with FORMATNACHKOMMASTELLEN, unlike
            // the integer counts above.
            return new FeldDefinition { wert = holeWertArztbrief(sensorScansProTag, FORMATNACHKOMMASTELLEN, false) };
        }
        /// <summary>
        /// Overrides the base hook with no action, so this type sets no default values there.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }
    }
}
