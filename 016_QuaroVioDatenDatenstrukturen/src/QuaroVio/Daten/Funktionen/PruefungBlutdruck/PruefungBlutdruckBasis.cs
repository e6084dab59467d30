/*
 * Base for blood pressure checks against a chosen reference method. Setting ReferenzwerteBlutdruck
 * stores the selection and loads the matching reference list into _lstReferenzwerte, which derived
 * classes read. FuehrePruefungDurch works out the age in days and years, then uses the selection
 * letter to call one abstract hook per method. The fourth-report tables, the age-or-height choice
 * and the height SDS lookup are helpers those hooks use.
 */
using System;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;

namespace QuaroVio.Daten.Funktionen.PruefungBlutdruck
{//NUR PRÜFUNG
    public abstract class PruefungBlutdruckBasis
    {
        #region Konstanten
        /// <summary>
        /// Merkmal keys passed to the reference list lookups and compared inside the fourth-report
        /// helpers.
        /// </summary>
        protected const string MERKMALBLUTDRUCKSYSTOLISCH = "RR_SYS";
        protected const string MERKMALBLUTDRUCKDIASTOLISCH = "RR_DIA";
        protected const string MERKMALSDSGROESSE = "GROESSE";
        #endregion

        #region Eigenschaften
        private DictionSDSBlutdruck _referenzwerteBlutdruck;
        /// <summary>
        /// holt oder setzt die Auswahl der Referenzwerte Blutdruck
        /// </summary>
        public DictionSDSBlutdruck ReferenzwerteBlutdruck
        {
            // Each assignment reloads the reference list for the new selection, so the list and
            // the selection change together.
            set { this._referenzwerteBlutdruck = value; ladeReferenzWerte(value); }
            get { return _referenzwerteBlutdruck; }
        }
        /// <summary>
        /// Stays null until a selection with letter k, f or e is assigned. Any other letter leaves
        /// the previous list in place.
        /// </summary>
        protected ReferenzwertListe _lstReferenzwerte = null;
        #endregion

        #region Methoden
        /// <summary>
        /// One hook per reference method. FuehrePruefungDurch calls exactly one of them, or none
        /// for an unknown letter.
        /// </summary>
        protected abstract void kiggs(string geschlecht, double systole, double diastole, int alterTage, double alterJahre, double groesse);
        protected abstract void fourthreport(DateTime datum, string geschlecht, int alterTage, double alterJahre, double systole, double diastole, double groesse);
        protected abstract void secondtaskforce(double alterJahre, double systole, double diastole);
        protected abstract void deMan(string geschlecht, double alter, double systole, double diastole, double groesse);
        #endregion
        /// <summary>
        /// With false, no selection is loaded, and ReferenzwerteBlutdruck must be assigned before
        /// FuehrePruefungDurch, which reads its letter.
        /// </summary>
        public PruefungBlutdruckBasis(bool sollReferenzgruppeGeladenWerden)
        {
            if(sollReferenzgruppeGeladenWerden)
            {
                ReferenzwerteBlutdruck = QuaroVio.Daten.Datenstrukturen.SystemDateien.Diction.ladeDaten(false).sdsBlutdruck;
            }
         
        }


        /// <summary>
        /// Any code other than "M" uses the 95–175 range. A height outside the range switches to
        /// the age-based lookup, so "W" at 180 uses age and "M" at 180 uses height.
        /// </summary>
        protected AuflistungenReferenzwerte.pruefungDemans ErmittlePruefungAlterDeMan(string geschlecht, double groesse)
        {
          AuflistungenReferenzwerte.pruefungDemans artpruefungAlter = AuflistungenReferenzwerte.pruefungDemans.groesse;
          double dGroesseMin, dGroesseMax;
          if (geschlecht == "M")
          {
            dGroesseMin = 100;
            dGroesseMax = 190;
          }
          else
          {
            dGroesseMin = 95;
            dGroesseMax = 175;
          }
          if (groesse < dGroesseMin || groesse > dGroesseMax)
          {
            artpruefungAlter = AuflistungenReferenzwerte.pruefungDemans.alter;
          }
          return artpruefungAlter;
        }

        /// <summary>
        /// A value of 0 gives null. Otherwise either age or height is passed as the lookup axis,
        /// depending on the choice made earlier.
        /// </summary>
        protected double? ErmittleSDSDeMan(string merkmal, string geschlecht, double alter, double wert, double groesse, AuflistungenReferenzwerte.pruefungDemans artPruefungDeMan)
        {
          if (wert == 0)
          {
            return null;
          }
          double wertAlterBzw;
          if (artPruefungDeMan == AuflistungenReferenzwerte.pruefungDemans.alter)
          {
            wertAlterBzw = alter;
          }
          else
          {
            wertAlterBzw = groesse;
          }
          return _lstReferenzwerte.LadeSDSDeMan(merkmal, geschlecht, wert, wertAlterBzw, artPruefungDeMan);
        }

        /// <summary>
        /// A height of 0 or less gives null. A ReferenzListeAusnahme is only written to the debug
        /// output and also gives null.
        /// </summary>
        protected double? ermittleGroesseSDS(string geschlecht, int alterTage, double groesse)
        {
            double? groesseSDS = null;
            try
            {
                if (groesse > 0)
                {
                    groesseSDS = _lstReferenzwerte.ladeSDS(MERKMALSDSGROESSE, geschlecht, alterTage, groesse);
                }
            }
            catch (ReferenzListeAusnahme x)
            {
                Testausgabe.schreibeZeileDebug(x.Message);
                return null;
            }
            return groesseSDS;
        }


        /// <summary>
        /// grosSDSNullable must have a value, or .Value throws; ermittleSDSFourthReport checks this
        /// first. Age is capped at 18 and centred at 10, and the result is a fourth-order
        /// polynomial in age and height SDS. At age 10 with height SDS 0 every term but bm1 is
        /// zero, so a male systolic value gives 102.19768; age 20 is treated as 18, so abzugAlter
        /// is 8.
        /// </summary>
        protected double ermittleErwarteterWertFourthReport(double alterJahre, double? grosSDSNullable, string geschlecht, string merkmal)
        {
            double grosSDS = grosSDSNullable.Value;
            if (alterJahre > 18)
            {
                alterJahre = 18;
            }
            double abzugAlter, bm1, bm2, bm3, bm4, hm1, hm2, hm3, hm4, bg1;

            // Any sex code other than "M" uses the female coefficients, and any merkmal other than
            // RR_SYS uses the diastolic ones.
            if (geschlecht == "M")
            {
                if (merkmal == MERKMALBLUTDRUCKSYSTOLISCH)
                {
                    bm1 = 102.19768;
                    bm2 = 1.82416;
                    bm3 = 0.12776;
                    bm4 = 0.00249;
                    hm1 = -0.00135;
                    hm2 = 2.73157;
                    hm3 = -0.19618;
                    hm4 = -0.04659;
                    bg1 = 0.00947;
                }
                else
                {
                    bm1 = 61.01217;
                    bm2 = 0.68314;
                    bm3 = -0.09835;
                    bm4 = 0.01711;
                    hm1 = 0.00045;
                    hm2 = 1.46993;
                    hm3 = -0.07849;
                    hm4 = -0.03144;
                    bg1 = 0.00967;
                }
            }
            else
            {
                if (merkmal == MERKMALBLUTDRUCKSYSTOLISCH)
                {
                    bm1 = 102.01027;
                    bm2 = 1.94397;
                    bm3 = 0.00598;
                    bm4 = -0.00789;
                    hm1 = -0.00059;
                    hm2 = 2.03526;
                    hm3 = 0.02534;
                    hm4 = -0.01884;
                    bg1 = 0.00121;
                }
                else
                {
                    bm1 = 60.5051;
                    bm2 = 1.01301;
                    bm3 = 0.01157;
                    bm4 = 0.00424;
                    hm1 = -0.00137;
                    hm2 = 1.16641;
                    hm3 = 0.12795;
                    hm4 = -0.03869;
                    bg1 = -0.00079;
                }
            }

            abzugAlter = alterJahre - 10;
            return bm1 + (bm2 * abzugAlter) + (bm3 * Math.Pow(abzugAlter, 2)) + (bm4 * Math.Pow(abzugAlter, 3)) + (hm1 * Math.Pow(abzugAlter, 4)) +
                   (hm2 * grosSDS) + (hm3 * Math.Pow(grosSDS, 2)) + (hm4 * Math.Pow(grosSDS, 3)) + (bg1 * Math.Pow(grosSDS, 4));
        }

        /// <summary>
        /// A fixed standard deviation for each sex and merkmal, with the same fallbacks as the
        /// coefficient tables.
        /// </summary>
        protected double ermittleStandardabweichtungFourthReport(string geschlecht, string merkmal)
        {
            double dStandardabweichung;
            if (geschlecht == "M")
            {
                if (merkmal == MERKMALBLUTDRUCKSYSTOLISCH)
                {
                    dStandardabweichung = 10.7128;
                }
                else
                {
                    dStandardabweichung = 11.6032;
                }
            }
            else
            {
                if (merkmal == MERKMALBLUTDRUCKSYSTOLISCH)
                {
                    dStandardabweichung = 10.4855;
                }
                else
                {
                    dStandardabweichung = 10.9573;
                }
            }
            return dStandardabweichung;
        }

        /// <summary>
        /// Maps the selection letter to a list source: k and e to fixed names, f to the XML file
        /// name from Referenzwert. Other letters, including u, load nothing.
        /// </summary>
        private void ladeReferenzWerte(DictionSDSBlutdruck sdsBlutdruck)
        {
            string joinSQL = string.Empty;
            switch (sdsBlutdruck.holeAuswahlSpeicherWert().ToLower())
            {
                case "k":
                    joinSQL = "Referenzwerte.kiggs";
                    break;
                case "f":
                    joinSQL = Referenzwert.holeXMLDatei();
                    break;
                case "e":
                    joinSQL = "Referenzwerte.demans";
                    break;
            }
            if (!string.IsNullOrEmpty(joinSQL))
            {
                _lstReferenzwerte = Referenzwert.ladeListe(joinSQL);
            }
        }


        /// <summary>
        /// Age in days is the whole number of days between the two dates, and years are days
        /// divided by 365.25, so 3652 days give about 9.9986 years. The letter is compared without
        /// regard to case, and an unknown letter calls no hook.
        /// </summary>
        protected void FuehrePruefungDurch(DateTime geburtsdatum, string geschlechtKurz, DateTime untersuchungsDatum, double systole, double diastole, double groesse)
        {
            int alterTage;
            double alterJahre;
            TimeSpan tSpan = untersuchungsDatum - geburtsdatum;
            alterTage = tSpan.Days;
            alterJahre = alterTage / 365.25;
          
            string referenzwerteBuchstabe = this.ReferenzwerteBlutdruck.holeAuswahlSpeicherWert();

            switch (referenzwerteBuchstabe.ToLower())
            {
                case "k": // kiGGS
                    kiggs(geschlechtKurz, systole, diastole, alterTage, alterJahre, groesse);
                    break;
                case "f": // fourth report
                    fourthreport(untersuchungsDatum, geschlechtKurz, alterTage, alterJahre, systole, diastole, groesse);
                    break;
                case "u": // secondtaskforce
                    secondtaskforce(alterJahre, systole, diastole);
                    break;
                case "e": // de man
                    deMan(geschlechtKurz, alterJahre, systole, diastole, groesse);
                    break;
            }
        }
    }
}
