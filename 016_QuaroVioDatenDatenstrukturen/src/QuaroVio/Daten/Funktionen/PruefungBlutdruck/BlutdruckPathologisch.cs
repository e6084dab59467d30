/*
 * Checks whether a blood pressure reading counts as pathological. The public pruefePathologisch
 * overloads reduce the patient data to birth date, gender string, examination date, systolic and
 * diastolic values and height. They pass these to the inherited FuehrePruefungDurch and then
 * return _blutdruckIstPathologisch. Each of the four overrides (kiggs, fourthreport,
 * secondtaskforce, deMan) writes that field, so the returned value is the result of the override
 * that last ran. In every variant a single pathological value, systolic or diastolic, is enough.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using System;

namespace QuaroVio.Daten.Funktionen.PruefungBlutdruck
{
    public class BlutdruckPathologisch : PruefungBlutdruckBasis
    {
        /// <summary>
        /// Carries the result from the override back to pruefePathologisch; it is written as a side
        /// effect and read right after FuehrePruefungDurch returns.
        /// </summary>
        private bool _blutdruckIstPathologisch;

        /// <summary>
        /// Threshold on the SDS scale shared by the fourth-report and deMan checks; the comparison
        /// is inclusive, so an SDS of exactly 1.645 already counts as pathological.
        /// </summary>
        private const double GRENZWERTSDSHYPERTENSIONSTAGE1 = 1.645;

        public BlutdruckPathologisch(bool sollReferenzgruppeGeladenWerden)
            : base(sollReferenzgruppeGeladenWerden)
        {
        }

        public bool pruefePathologisch(DateTime geburtsdatum, GeschlechtFaul geschlechtFaul, DateTime untersuchungsDatum, double systole, double diastole, double groesse)
        {
            // The gender is converted to the string form the reference checks take before the
            // check runs; the field must be read only after this call, because the overrides set
            // it.
            FuehrePruefungDurch(geburtsdatum, geschlechtFaul.holeGeschlechtBiologischPruefungPathologischBlutdruck(), untersuchungsDatum, systole, diastole, groesse);
            return _blutdruckIstPathologisch;
        }

        public bool pruefePathologisch(Stamm stamm, DateTime untersuchungsDatum, double systole, double diastole, double groesse)
        {
            // Forwards birth date and gender from the master-data object; the measured values and
            // height pass through unchanged.
            return pruefePathologisch(stamm.geburtsdatum, stamm.geschlechtFaul, untersuchungsDatum, systole, diastole, groesse);
        }

        public bool pruefePathologisch(struktStammdaten stamm, DateTime untersuchungsDatum, double systole, double diastole, double groesse)
        {
            // Same forwarding as the Stamm overload, for the struct form of the master data.
            return pruefePathologisch(stamm.geburtsdatum, stamm.geschlechtFaul, untersuchungsDatum, systole, diastole, groesse);
        }

        private bool pruefeHypertensionStage1(double sdsWert)
        {
            if (sdsWert >= GRENZWERTSDSHYPERTENSIONSTAGE1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the value is strictly above the percentile looked up for this feature,
        /// gender, age in days and height; a value equal to the percentile is not pathological.
        /// </summary>
        private bool pruefeKiGGSPathologisch(double wert, string merkmal, int alterTage, string geschlecht, double groesse)
        {
            if (wert > _lstReferenzwerte.ladePercentilAlterGroesse(merkmal, geschlecht, alterTage, groesse))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns the value into an SDS from an expected value (age, height SDS, gender, feature)
        /// and a standard deviation per gender and feature. Example: value 130, expected 110,
        /// deviation 10 gives (130 - 110) / 10 = 2.0, which is at least 1.645, so the result is
        /// true.
        /// </summary>
        private bool pruefeFourthreportPathologisch(double wert, string merkmal, double alterJahre, double? grosSDS, string geschlecht)
        {
            // Without a height SDS no expected value can be computed, so the reading is reported
            // as not pathological.
            if (!grosSDS.HasValue)
            {
                return false;
            }
            // Values of zero or below are never counted as pathological.
            if (wert > 0.0)
            {
                double standardabweichung = ermittleStandardabweichtungFourthReport(geschlecht, merkmal);
                double erwarteterWert = ermittleErwarteterWertFourthReport(alterJahre, grosSDS, geschlecht, merkmal);
                double sdsWert = (wert - erwarteterWert) / standardabweichung;
                if (pruefeHypertensionStage1(sdsWert))
                {
                    return true;
                }
                if (wert > erwarteterWert + 2.33 * standardabweichung + 5.0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each age band pairs a systolic and a diastolic limit, and exceeding either limit in the
        /// matching band returns true. Example: age 8 with 120/80 stays under the systolic limit
        /// 121 but is above the diastolic limit 78, so the result is true.
        /// </summary>
        private bool pruefeSecondtaskforcePathologisch(double alter, double systole, double diastole)
        {
            // Age bands are in years. Age exactly 2 falls in the first band.
            if (alter <= 2.0 && systole > 111.0)
            {
                return true;
            }
            if (alter > 2.0 && alter < 6.0 && systole > 115.0)
            {
                return true;
            }
            if (alter >= 6.0 && alter < 10.0 && systole > 121.0)
            {
                return true;
            }
            if (alter >= 10.0 && alter < 13.0 && systole > 126.0)
            {
                return true;
            }
            if (alter >= 13.0 && alter < 16.0 && systole > 136.0)
            {
                return true;
            }
            if (alter >= 16.0 && systole > 140.0)
            {
                return true;
            }
            if (alter <= 2.0 && diastole > 74.0)
            {
                return true;
            }
            if (alter > 2.0 && alter < 6.0 && diastole > 76.0)
            {
                return true;
            }
            if (alter >= 6.0 && alter < 10.0 && diastole > 78.0)
            {
                return true;
            }
            if (alter >= 10.0 && alter < 13.0 && diastole > 82.0)
            {
                return true;
            }
            if (alter >= 13.0 && alter < 16.0 && diastole > 86.0)
            {
                return true;
            }
            if (alter >= 16.0 && diastole > 90.0)
            {
                return true;
            }
            return false;
        }

        private bool pruefeDeManPathologisch(double wert, string merkmal, string geschlecht, double alter, double groesse, AuflistungenReferenzwerte.pruefungDemans artPruefung)
        {
            double? sdsWert = ErmittleSDSDeMan(merkmal, geschlecht, alter, wert, groesse, artPruefung);
            // When ErmittleSDSDeMan yields no SDS, the reading is reported as not pathological.
            if (!sdsWert.HasValue)
            {
                return false;
            }
            return pruefeHypertensionStage1(sdsWert.Value);
        }

        protected override void kiggs(string geschlecht, double systole, double diastole, int alterTage, double alterJahre, double groesse)
        {
            // Because of the short-circuit, the diastolic percentile is looked up only when the
            // systolic value is not already above its own percentile.
            _blutdruckIstPathologisch = pruefeKiGGSPathologisch(systole, MERKMALBLUTDRUCKSYSTOLISCH, alterTage, geschlecht, groesse) || pruefeKiGGSPathologisch(diastole, MERKMALBLUTDRUCKDIASTOLISCH, alterTage, geschlecht, groesse);
        }

        protected override void fourthreport(DateTime datum, string geschlecht, int alterTage, double alterJahre, double systole, double diastole, double groesse)
        {
            // The height SDS is computed once and used for both the systolic and the diastolic
            // check.
            double? grosSDS = ermittleGroesseSDS(geschlecht, alterTage, groesse);
            _blutdruckIstPathologisch = pruefeFourthreportPathologisch(systole, MERKMALBLUTDRUCKSYSTOLISCH, alterJahre, grosSDS, geschlecht) || pruefeFourthreportPathologisch(diastole, MERKMALBLUTDRUCKDIASTOLISCH, alterJahre, grosSDS, geschlecht);
        }

        protected override void secondtaskforce(double alterJahre, double systole, double diastole)
        {
            _blutdruckIstPathologisch = pruefeSecondtaskforcePathologisch(alterJahre, systole, diastole);
        }

        protected override void deMan(string geschlecht, double alter, double systole, double diastole, double groesse)
        {
            // The deMan test variant is chosen from gender and height first; here the diastolic
            // value is checked before the systolic one, which is tested only when the diastolic
            // value is not pathological.
            AuflistungenReferenzwerte.pruefungDemans artPruefung = ErmittlePruefungAlterDeMan(geschlecht, groesse);
            _blutdruckIstPathologisch = pruefeDeManPathologisch(diastole, MERKMALBLUTDRUCKDIASTOLISCH, geschlecht, alter, groesse, artPruefung) || pruefeDeManPathologisch(systole, MERKMALBLUTDRUCKSYSTOLISCH, geschlecht, alter, groesse, artPruefung);
        }
    }
}
