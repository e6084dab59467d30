/*
 * Works out blood pressure SDS values and percentile texts for the reference method chosen in the
 * base class. ErmittlePerzentile calls the base's FuehrePruefungDurch, which switches on the
 * method letter and runs one override: kiggs, fourthreport, secondtaskforce or deMan. Each
 * override writes the systolic and diastolic SDS into shared fields. ErmittlePerzentile then turns
 * those fields into percentile texts. The kiggs and fourthreport paths read standard deviations or
 * height SDS from the inherited reference list.
 */
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using System;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Funktionen.Umrechner;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;


namespace QuaroVio.Daten.Funktionen.PruefungBlutdruck
{
    /// <summary>
    /// Zuständig für Berechnung der Perzentile und SDS für den Blutdruck
    /// </summary>
    public class BlutdruckPerzentile : PruefungBlutdruckBasis
    {
        #region Eigenschaften
        /// <summary>
        /// Only the overrides write these fields. null means no SDS could be found for that value,
        /// and the text properties format them with two decimals.
        /// </summary>
        private double? _systolischSDS;
        private double? _diastolischSDS;
        /// <summary>
        /// holt den Text für den SDS des systolischen Blutdrucks
        /// </summary>
        public string TextSDSSystolisch
        {
            get
            {
                return doubleNullableToString(_systolischSDS, 2);
            }
        }
        /// <summary>
        /// holt den Text für den SDS des diastolischen Blutdrucks
        /// </summary>
        public string TextSDSDiastolisch
        {
            get
            {
                return doubleNullableToString(_diastolischSDS, 2);
            }
        }
        /// <summary>
        /// Starts empty and gets its text only in ErmittlePerzentile.
        /// </summary>
        private string _systolischPerzentil = string.Empty;
        public string TextPerzentilSystolisch
        {
            get { return _systolischPerzentil; }
        }
        private string _diastolischPerzentil = string.Empty;
        public string TextPerzentilDiastolisch
        {
            get { return _diastolischPerzentil; }
        }

        /// <summary>
        /// Reads the base's current selection, so ReferenzwerteBlutdruck must be set before this is
        /// read.
        /// </summary>
        public string TextReferenzwerte
        {
            get { return ReferenzwerteBlutdruck.holeAuswahlOptionLang(); }
        }


        #endregion

        public BlutdruckPerzentile(bool sollReferenzgruppeGeladenWerden) : base(sollReferenzgruppeGeladenWerden)
        {
        }



        /// <summary>
        /// Berechnung der SDS für den systolischen Blutdruck nach Neuhauser et al. (KiGGS) 
        /// </summary>        
        private double? berechneSDSKiGGSSystolisch(double wert, string merkmal, string geschlecht, int alterTage, double alterJahre, double groesse)
        {
            // A height or value of 0 counts as missing, and the result is null.
            if (groesse == 0 || wert == 0)
            {
                return null;
            }
            double? systolischSDS = null;
            // Only "M" and "W" are handled; any other code returns null.
            if (geschlecht == "M")
            {
                double? sStandardabweichung = this.holeSBlutdruckKiGGS(wert, merkmal, geschlecht, alterTage, groesse);
                // The reference lookup gives 0 when it finds no row, and this check keeps the
                // division below from dividing by zero.
                if (sStandardabweichung != 0)
                {
                    // The expected value is a polynomial in age centred at 10 years and height.
                    // The SDS comes from a power transform of value over expected, scaled by s, so
                    // a value equal to the expected gives (1−1)/… = 0.
                    double? expectedDBPMale = 83.37 - (0.9057 * alterJahre) + (0.05795 * Math.Pow(alterJahre - 10, 2)) + (0.09447 * groesse) + (0.01101 * groesse * alterJahre) + (0.00006818 * groesse * Math.Pow(alterJahre - 10, 2));
                    systolischSDS = (Math.Pow(wert / expectedDBPMale.Value, -0.4685) - 1) / (-0.4685 * sStandardabweichung.Value);
                }
            }
            else if (geschlecht == "W")
            {
                // The female branch needs no reference lookup. Expected is exp of a polynomial,
                // and the SDS is a fixed factor times the log of value over expected, so equal
                // values give log 1 = 0.
                double? expectedDBPFemale = Math.Exp(4.163 + (0.01409 * alterJahre) + (0.003363 * Math.Pow(alterJahre - 10, 2)) + (0.003189 * groesse) - (0.00007603 * groesse * alterJahre) - (0.00001816 * groesse * Math.Pow(alterJahre - 10, 2)));
                systolischSDS = 13.104442405975625 * Math.Log(wert / expectedDBPFemale.Value);
            }
            return systolischSDS;
        }

        /// <summary>
        /// Berechnung der SDS für den diastolischen Blutdruck nach Neuhauser et al. (KiGGS)
        /// </summary>        
        private double? berechneSDSKiGGSDiastolisch(double wert, string merkmal, string geschlecht, int alterTage, double alterJahre, double groesse)
        {
            if (groesse == 0 || wert == 0)
            {
                return null;
            }
            double? diastolischSDS = null;
            double expectedSBPStd = 0.0;
            double dbpStd = 0.0;
            // The height SDS from the reference list feeds into both expected values below.
            double groesseSDS = QuaroVio.Allgemein.Funktionen.Umrechner.doubleNullableToDouble(_lstReferenzwerte.ladeSDS(MERKMALSDSGROESSE, geschlecht, alterTage, groesse));
            if (geschlecht == "M")
            {
                // The male scale comes from the reference row's s, and the female scale from a
                // closed formula. With any other sex code dbpStd stays 0, and the check below
                // leaves the result null.
                dbpStd = this.holeSBlutdruckKiGGS(wert, merkmal, geschlecht, alterTage, groesse);
                expectedSBPStd = 54.22924 + (0.9028 * alterJahre) + (0.02825 * Math.Pow(alterJahre - 10, 2)) + (0.52654 * groesseSDS);
            }
            else if (geschlecht == "W")
            {
                dbpStd = Math.Exp(-2.174031 - (0.011247 * alterJahre) + (0.001663 * Math.Pow(alterJahre - 10, 2)));
                expectedSBPStd = 55.67887 + (0.78751 * alterJahre) + (0.01964 * Math.Pow(alterJahre - 10, 2)) + (0.50944 * groesseSDS);
            }
            if (dbpStd != 0)
            {
                // Relative deviation divided by the scale, for example value 66, expected 60 and
                // scale 0.1 give (1.1 − 1) / 0.1 = 1.0.
                diastolischSDS = (wert / expectedSBPStd - 1) / dbpStd;
            }
            return diastolischSDS;
        }

        /// <summary>
        /// ermittelt die Standardabweichung nach Neuhauser für den medizinischen Parameter Blutdruck
        /// sStandardabweichung für RR_sys und dStandardabweichung für RR_dia
        /// </summary>        
        private double holeSBlutdruckKiGGS(double wert, string merkmal, string geschlecht, int alterTage, double groesse)
        {
            // Returns 0 when the value is not positive, when no list is loaded, or when no row is
            // found. A ReferenzListeAusnahme is reported and also gives 0, while other exceptions
            // pass through.
            double standardabweichung = 0.0;
            Referenzwert refjahr = null;
            try
            {
                if (wert > 0 && _lstReferenzwerte != null)
                {
                    refjahr = _lstReferenzwerte.LadeReferenzwertGroesseAlter(merkmal, geschlecht, alterTage, groesse);
                }
            }
            catch (QuaroVio.Allgemein.BasisKlassen.Ausnahmen.ReferenzListeAusnahme x)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(x);
            }

            if (refjahr != null)
            {
                standardabweichung = refjahr.s;
            }
            return standardabweichung;
        }

        /// <summary>
        /// Order matters: the SDS fields must be filled by FuehrePruefungDurch before the
        /// percentiles are read from them. Returns true when at least one of the two SDS values
        /// exists.
        /// </summary>
        public bool ErmittlePerzentile(DateTime geburtsdatum, GeschlechtFaul geschlechtFaul, DateTime untersuchungsDatum, double systole, double diastole, double groesse)
        {
            FuehrePruefungDurch(geburtsdatum, geschlechtFaul.holeGeschlechtBiologisch(), untersuchungsDatum, systole, diastole, groesse);
            _systolischPerzentil = bestimmePerzentil(systole, _systolischSDS);
            _diastolischPerzentil = bestimmePerzentil(diastole, _diastolischSDS);
            return (_systolischSDS.HasValue || _diastolischSDS.HasValue);
        }

        /// <summary>
        /// A value of 0 or less gives an empty percentile text, even when an SDS exists.
        /// </summary>
        private string bestimmePerzentil(double wert, double? sdsWert)
        {
            string sPerzentil = string.Empty;
            if (wert > 0)
            {
                sPerzentil = QuaroVio.Allgemein.Funktionen.Perzentile.bestimmePerzentil(sdsWert);
            }
            return sPerzentil;
        }

        /// <summary>
        /// Missing height SDS or a value of 0 gives null. Otherwise it is a plain z-score, so a
        /// male systolic value 10.7128 above the expected value gives 1.0.
        /// </summary>
        private double? ermittleSDSFourthReport(double wert, string merkmal, double alterJahre, double? grosSDS, string geschlecht)
        {
            if (grosSDS == null || wert == 0)
            {
                return null;
            }
            double dStandardabweichung = ermittleStandardabweichtungFourthReport(geschlecht, merkmal);
            double dErwarteterWert = ermittleErwarteterWertFourthReport(alterJahre, grosSDS, geschlecht, merkmal);
            return (wert - dErwarteterWert) / dStandardabweichung;
        }

        #region "Überschreibungen"
        protected override void kiggs(string geschlecht, double systole, double diastole, int alterTage, double alterJahre, double groesse)
        {
            _systolischSDS = berechneSDSKiGGSSystolisch(systole, MERKMALBLUTDRUCKSYSTOLISCH, geschlecht, alterTage, alterJahre, groesse);
            _diastolischSDS = berechneSDSKiGGSDiastolisch(diastole, MERKMALBLUTDRUCKDIASTOLISCH, geschlecht, alterTage, alterJahre, groesse);
        }

        protected override void fourthreport(DateTime datum, string geschlecht, int alterTage, double alterJahre, double systole, double diastole, double groesse)
        {
            // The height SDS is looked up once and used for both values. If it is null, both SDS
            // values are null.
            double? dSDSgroesse = ermittleGroesseSDS(geschlecht, alterTage, groesse);
            _systolischSDS = ermittleSDSFourthReport(systole, MERKMALBLUTDRUCKSYSTOLISCH, alterJahre, dSDSgroesse, geschlecht);
            _diastolischSDS = ermittleSDSFourthReport(diastole, MERKMALBLUTDRUCKDIASTOLISCH, alterJahre, dSDSgroesse, geschlecht);
        }

        /// <summary>
        /// This method has no calculation, so both SDS values are cleared and ErmittlePerzentile
        /// returns false.
        /// </summary>
        protected override void secondtaskforce(double alterJahre, double systole, double diastole)
        {
            _systolischSDS = null;
            _diastolischSDS = null;
        }

        protected override void deMan(string geschlecht, double alter, double systole, double diastole, double groesse)
        {
            // Whether to use height or age is decided once, from sex and height, and the same
            // choice is used for the systolic and the diastolic value.
            AuflistungenReferenzwerte.pruefungDemans artPruefungDeMan = ErmittlePruefungAlterDeMan(geschlecht, groesse);
            _systolischSDS = ErmittleSDSDeMan(MERKMALBLUTDRUCKSYSTOLISCH, geschlecht, alter, systole, groesse, artPruefungDeMan);
            _diastolischSDS = ErmittleSDSDeMan(MERKMALBLUTDRUCKDIASTOLISCH, geschlecht, alter, diastole, groesse, artPruefungDeMan);
        }
        #endregion


    }
}
