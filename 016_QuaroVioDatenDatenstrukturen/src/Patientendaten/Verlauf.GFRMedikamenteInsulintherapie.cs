using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Medikamente;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Dictionarys;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Array;
using QuaroVio.Allgemein.Funktionen.Gui;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Text;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static QuaroVio.Allgemein.Funktionen.Berechnungen;
using Einheiten = QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using Klassen = QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// <para type="zusammenfassung">
    /// Klasse für die Verlaufsdaten, die bei einer Aktualisierung aufbewahrt werden bzw.
    /// bei einem regulären Termin zu einem KD45-Formular zusammengestellt werden
    /// </para>
    /// </summary>	
    /// <TestAbdeckung>Gering</TestAbdeckung>
    public partial class Verlauf : BasisUntersuchungsdatenPatient
    {
        #region Berechnungs-Funktionen

        /// <summary>
        /// <para type="zusammenfassung">
        /// Berechnung der GFR.
        /// Je nach der aktuell eingestellten der sieben verschiedenen GFR-Berechnungsarten wird die
        /// zugehörige Formel verwendet (ohne gültige Einstellung Cockcroft-Gault).
        /// Liegt das Kreatininwert nicht vor, wird keine Berechnung vorgenommen und eine "0" wird eingetragen.
        /// Ist alles gültig, wird der Wert auf eine Nachkommastelle gerundet eingetragen.
        /// </para>
        /// </summary>	
        private void berechneGFR()
        {
            // Reset first, so every early return below leaves 0 instead of a stale value from an
            // earlier calculation.
            eGFR = 0;

            // A creatinine of 0 means no value was entered. It must return here, because every
            // formula divides by it or takes a power of it.
            if (kreatinin == 0)
            {
                return;
            }

            if (einheitendefinition == null)
            {
                return;
            }

            // No calculation is done until bereiteBearbeitungVor has set validierungErlaubt.
            // setzeStandardwerte also switches it off for a short time.
            if (validierungErlaubt == false)
            {
                return;
            }

            // No formula here has a factor for diverse sex, so eGFR stays 0.
            if (strktStammdaten.geschlechtFaul.istGeschlechtDivers())
            {
                return;
            }

            string einheitKreatininBezeichnung = einheitendefinition.kreatinin.holeAuswahlSpeicherWert();
            // Only these two exact unit strings are supported by the formulas. Any other unit
            // shows a stop message and leaves eGFR at 0.
            if (einheitKreatininBezeichnung.Equals("mg/dl") == false && einheitKreatininBezeichnung.Equals("µmol/l") == false)
            {
                MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEinheitFalsch", new object[] { SprachDateien.ladeZeichenKetten("wbKreatininSerum") }));
                return;
            }

            double tmpKreatinin = kreatinin;
            bool istWeiblich = (strktStammdaten.geschlechtFaul.istBiologischesGeschlechtWeiblich());

            Diction dctDiction = Diction.ladeDaten(false);
            double tmpErgebnis = 0;
            // Cockcroft-Gault is preset, so a setting key outside 1 to 7 falls through the default
            // case and still gives a result.
            BerechnungGFRHandler vBerechnungGFR = new BerechnungGFRHandler(berechneGFRCockcroftGault);

            // The setting key selects the formula: 1 Cockcroft-Gault, 2 MDRD, 3 Schmechel, 4
            // Schwartz 1987, 5 Schwartz 2009, 6 CKD-EPI Silveiro, 7 CKD-EPI Inker.
            switch (AuswahlOption.holeAuswahlOptionSchluessel(dctDiction.formelGfr))
            {
                case 1:
                    vBerechnungGFR = new BerechnungGFRHandler(berechneGFRCockcroftGault);
                    break;
                case 2:
                    vBerechnungGFR = new BerechnungGFRHandler(berechneGFRMDRD);
                    break;
                case 3:
                    vBerechnungGFR = new BerechnungGFRHandler(berechneGFRSchmechel);
                    break;
                case 4:
                    vBerechnungGFR = new BerechnungGFRHandler(berechneGFRSchwartz1987);
                    break;
                case 5:
                    vBerechnungGFR = new BerechnungGFRHandler(berechneGFRSchwartz2009);
                    break;
                case 6:
                    vBerechnungGFR = new BerechnungGFRHandler(berechneGFRCKDEPISilveiro);
                    break;
                case 7:
                    vBerechnungGFR = new BerechnungGFRHandler(berechneGFRCKDEPIInker);
                    break;
                default:
                    break;
            }
            // Every formula receives creatinine in the unit chosen in the settings and converts it
            // itself. Cockcroft-Gault adults is the only path that works on the raw value in both
            // units.
            tmpErgebnis = vBerechnungGFR(tmpKreatinin, einheitKreatininBezeichnung, istWeiblich);
            // All formulas return ml/min. When the GFR unit setting is ml/sek, the result is
            // divided by 60 here. Example: 90 ml/min becomes 1.5 ml/sek.
            if (einheitendefinition.gGFR.holeAuswahlSpeicherWert().Equals("ml/sek")) tmpErgebnis /= 60;

            // Rounding happens after the unit conversion, so 1.4999 ml/sek is stored as 1.5.
            tmpErgebnis = Math.Round(tmpErgebnis, 1);
            eGFR = tmpErgebnis;
        }

        /// <summary>
        /// Shared Schwartz formula: factor × height / creatinine in mg/dl. Example: 0.55 × 140 /
        /// 0.7 = 110. It returns 0 when the age is 0 or less. A factor of 0 also gives 0.
        /// </summary>
        private double berechneGFRSchwartz(double tmpKreatinin, string einheitKreatininBezeichnung, double faktorSchwartz)
        {
            double result = 0;
            if (alter > 0)
            {
                if (einheitKreatininBezeichnung.Equals("µmol/l"))
                {
                    // µmol/l values are multiplied by FAKTORUMRECHNUNGKREATININ so the result is
                    // in mg/dl, the unit the Schwartz factors expect.
                    tmpKreatinin *= FAKTORUMRECHNUNGKREATININ;
                }
                result = faktorSchwartz * groesse / tmpKreatinin;           //bei M und W gleiche Formel!
            }
            return result;
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Berechnung des Entlassdatums  
        /// </para>
        /// </summary>	
        private void berechneEntlassdatum()
        {
            // Stays unchanged when there is no examination date or no length of stay. The existing
            // entlassDatum is not cleared.
            if (untersuchungsdatum != DateTime.MinValue && dauerAufenthalt > 0)
            {
                // The day of admission counts as the first day of the stay. Example: admission on
                // the 10th with a stay of 3 days gives discharge on the 12th.
                entlassDatum = untersuchungsdatum.AddDays(dauerAufenthalt - 1);
            }
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Berechnung der voraussichtlichen Dauer des Aufenthalts und Füllung des Feldes "dauerAufenthalt"  
        /// </para>
        /// </summary>	
        /// <param name="datumAufnahme">Aufnahmedatum</param>
        /// <param name="datumEntlassung">Entlassungsdatum</param>
        public void BerechneUndSetzeDauerAufenthalt(DateTime? datumAufnahme, DateTime? datumEntlassung = null)
        {
            dauerAufenthalt = BerechneDauerAufenthalt(datumAufnahme, datumEntlassung);
        }

        /// <summary>	
        /// <para type="zusammenfassung">
        /// Berechnung des Fib-4-Scores und Setzen des Wertes in die entsprechende Eigenschaft.
        /// Die Berechnung erfolgt anhand folgender Formel:
        /// <para>(Alter [Jahre] × AST [U/l]) / (Thrombozyten [Gpt/l] × Wurzel (ALT [U/l]))</para>
        /// Die Werte aus got, gpt und thrombozyten werden ggf. vor der Berechnung umgerechnet
        /// (Umrechnung ist nur erforder, wenn andere als die oben angegebenen Einheiten genutzt werden).
        /// Der Wert wird auf drei Nachkommastellen gerundet.
        /// Wenn got, gpt und thrombozyten nicht null sind, wird der Fib-4-Score in die Eigenschaft <see cref="Verlauf.Fib4Score"/>
        /// geschrieben. In allen anderen Fällen wird der Wert 0 in <see cref="Verlauf.Fib4Score"/> geschrieben.
        /// </para>
        /// </summary>	
        private void BerechneFib4ScoreUndSetzeWert()
        {
            // All three lab values must be positive. thrombozyten and gpt appear in the
            // denominator, so a 0 there would give infinity.
            if (got > 0 && gpt > 0 && thrombozyten > 0 && einheitendefinition != null)
            {
                // Values are converted to U/l and 10^9/l, the units the formula expects, whatever
                // unit is set in einheitendefinition.
                var einheitGot = Einheiten.Einheit.ladeEinheit("Einheiten.Einheit_got", "U/l");
                var gotUmgerechnet = Einheiten.Einheit.rechneWertInAndereEinheitUm(got, einheitendefinition.got, einheitGot);
                var einheitGpt = Einheiten.Einheit.ladeEinheit("Einheiten.Einheit_gpt", "U/l");
                var gptUmgerechnet = Einheiten.Einheit.rechneWertInAndereEinheitUm(gpt, einheitendefinition.gpt, einheitGpt);
                var einheitThrombo = Einheiten.Einheit.ladeEinheit("Einheiten.Einheit_thrombo", "10^9/l");
                var thrombozytenUmgerechnet = Einheiten.Einheit.rechneWertInAndereEinheitUm(thrombozyten, einheitendefinition.thrombozyten, einheitThrombo);

                // Example: age 50, AST 40, platelets 200, ALT 25 gives 50 × 40 / (200 × 5) = 2.0.
                Fib4Score = Math.Round(alter * gotUmgerechnet / (thrombozytenUmgerechnet * Math.Sqrt(gptUmgerechnet)), 3);
            }
            else
            {
                Fib4Score = 0;
            }
        }

        /// <summary>	
        /// <para type="zusammenfassung">
        /// Berechnung des HOMA-Index und Setzen des Wertes in die entsprechende Eigenschaft.
        /// Die Berechnung erfolgt anhand folgender Formel:
        /// <para>(Blutzucker nüchtern [mmol/l] x Insulin nüchtern [µU/ml]) / 22.5</para>
        /// Die Werte aus "blutzuckerNuechtern" und "InsulinNuechtern" werden ggf. vor der Berechnung umgerechnet
        /// (Umrechnung ist nur erforder, wenn andere als die oben angegebenen Einheiten genutzt werden).
        /// Der Wert wird auf zwei Nachkommastellen gerundet.
        /// Wenn "blutzuckerNuechtern" und "InsulinNuechtern" nicht null sind, wird der HOMA-Index in die Eigenschaft <see cref="Verlauf.HOMAIndex"/>
        /// geschrieben. In allen anderen Fällen wird der Wert 0 in <see cref="Verlauf.HOMAIndex"/> geschrieben.
        /// </para>
        /// </summary>	
        private void BerechneHOMAIndexUndSetzeWert()
        {
            HOMAIndex = BerechneHOMAIndex(blutzuckerNuechtern, InsulinNuechtern);
        }
        private double BerechneHOMAIndex(double blutzuckerNuechtern, double insulinNuechtern)
        {
            double result = 0;
            if (einheitendefinition != null && blutzuckerNuechtern > 0 && insulinNuechtern > 0)
            {
                var einheitBz = Einheiten.Einheit.ladeEinheit("Einheiten.Einheit_bz", "mmol/l");
                var einheitInsulin = Einheiten.Einheit.ladeEinheit("Einheiten.Einheit_insulin", "µU/ml");

                double bzUmgerechnet = Einheiten.Einheit.rechneWertInAndereEinheitUm(blutzuckerNuechtern, einheitendefinition.blutzucker, einheitBz);
                double insulinUmgerechnet = Einheiten.Einheit.rechneWertInAndereEinheitUm(insulinNuechtern, einheitendefinition.Insulin, einheitInsulin);

                // Example: 5.0 mmol/l × 9 µU/ml / 22.5 = 2.0. The glucose value must be in mmol/l
                // for the constant 22.5 to fit.
                result = bzUmgerechnet * insulinUmgerechnet / 22.5;
                result = Math.Round(result, 2);
            }
            return result;
        }
        #endregion

        #region Medikamente

        public void setzeMedikamenteDiabetesAufNein()
        {
            // Medication fields are found by reflection through GruppeMedikamentAttribute with the
            // Diabetes group. A new medication property needs this attribute to be reset here.
            var medikamenteDiabetes = (from eig in GetType().GetProperties()
                                       where Attribute.IsDefined(eig, typeof(GruppeMedikamentAttribute)) &&
                                       ((GruppeMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(GruppeMedikamentAttribute))).medikamentGruppe.Equals(AuflistungenMedikation.gruppeMedikament.Diabetes)
                                       select eig);

            foreach (var eigDiabetesMedikation in medikamenteDiabetes)
            {
                // Only JaNeinLeer properties are set to "No". Medication properties of other types
                // keep their values.
                if (eigDiabetesMedikation.PropertyType == typeof(JaNeinLeer))
                {
                    eigDiabetesMedikation.SetValue(this, JaNeinLeer.holeOptionNein());
                }
            }
        }

        /// <summary>
        /// Like setzeMedikamenteDiabetesAufNein, but covers every medication group.
        /// </summary>
        public void setzeMedikamenteAlleAufNein()
        {
            var medikamente = (from eig in GetType().GetProperties()
                               where Attribute.IsDefined(eig, typeof(GruppeMedikamentAttribute))
                               select eig);
            foreach (var eigDiabetesMedikation in medikamente)
            {
                if (eigDiabetesMedikation.PropertyType == typeof(JaNeinLeer))
                {
                    eigDiabetesMedikation.SetValue(this, JaNeinLeer.holeOptionNein());
                }
            }
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Übernahme Medikation des Patienten aus letzter bzw in übergebenem Parameter angebener Untersuchung
        /// (Ausnahme: Textfelder)
        /// </para>
        /// </summary>
        public void uebernehmeMedikationFruehereUntersuchung(Verlauf dsUebernahme)
        {
            // Copies every property that has GruppeMedikamentAttribute, whatever its type, from
            // the earlier examination. The three therapy and text fields below carry no such
            // attribute, so they are copied by hand.
            var medikamente = (from eig in dsUebernahme.GetType().GetProperties()
                               where Attribute.IsDefined(eig, typeof(GruppeMedikamentAttribute))
                               select eig);

            foreach (var eigMedikation in medikamente)
            {
                eigMedikation.SetValue(this, eigMedikation.GetValue(dsUebernahme));
            }
            diabetestherapieEiweissreduziert = dsUebernahme.diabetestherapieEiweissreduziert;
            diabetestherapieDiaetLifestyle = dsUebernahme.diabetestherapieDiaetLifestyle;
            medikamentePraeparateDosierung = dsUebernahme.medikamentePraeparateDosierung;
        }

        private IEnumerable<PropertyInfo> holeZugehoerigeMedikamente(BasisUntersuchungsdatenPatient daten, AuflistungenMedikation.artMedikament medikament)
        {
            // Properties marked as calculated are left out, so only directly entered fields of the
            // given medication type are returned.
            return (from eig in daten.GetType().GetProperties()
                    where Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) &&
                    ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtMedikamentAttribute))).medikamentArt.Equals(medikament) &&
                    !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))
                    select eig);
        }

        private string fuegeMedikamentHinzu(string text, AuflistungenMedikation.artMedikament medikament)
        {
            // A comma is added before the name only when text already holds something. The caller
            // must append the result to that text.
            return (string.IsNullOrEmpty(text) ? string.Empty : ", ") + SprachDateien.ladeWoerterbuchEintragAusEnum<AuflistungenMedikation.artMedikament>(medikament);
        }
        #endregion

        #region Insulintherapie

        /// <summary>
        /// The arrow is shown only for nutrition therapy that has values entered for the given
        /// previous or recommended state.
        /// </summary>
        public bool ermittleSichtbarkeitPfeilErnaehrung(AuflistungenInsulinTherapie.artInsulinTherapie art, BasisInsulinTherapie insulintherapie, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {

            if (art != AuflistungenInsulinTherapie.artInsulinTherapie.keine)
            {
                return false;
            }

            if (insulintherapie == null)
            {
                return false;
            }

            if (!(insulintherapie is Ernaehrung))
            {
                return false;
            }

            return insulintherapie.pruefeObWerteEingegeben(bisherEmpfohlen);
        }

        public void uebertrageInsulintherapie(BasisInsulinTherapie insulintherapie, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            if (insulintherapie != null)
            {
                // insulinStandard is passed through both transfers, so the recommended therapy is
                // applied after the previous one and can overwrite it.
                insulinStandard = insulintherapie.uebertrageNachCT(insulinStandard, bisherEmpfohlen);
            }
        }

        public void uebertrageInsulintherapie()
        {
            uebertrageInsulintherapie(insulintherapieBisher, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher);
            uebertrageInsulintherapie(insulintherapieEmpfohlen, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen);
        }

        public void speichereInsulintherapie()
        {
            if (lstDatenInsulintherapie == null)
            {
                return;
            }

            // Records whose type matches neither the previous nor the recommended therapy type are
            // deleted. Records that match are saved.
            foreach (var tmpInsulintherapie in lstDatenInsulintherapie)
            {
                var artInsulinTherapieVerlauf = (tmpInsulintherapie as BasisInsulinTherapie).artInsulintherapie;
                if (artInsulinTherapieVerlauf.Equals(artInsulintherapieBisher) || artInsulinTherapieVerlauf.Equals(artInsulintherapieEmpfohlen))
                {
                    // The save and delete methods are found by name and called as static methods,
                    // with a null target. Each therapy type must provide them.
                    var methodInfo = tmpInsulintherapie.GetType().GetMethod(BEZEICHNUNGMETHODESPEICHEREDATENSATZ);
                    methodInfo.Invoke(null, new object[] { tmpInsulintherapie, "" });
                }
                else
                {
                    var methodInfo = tmpInsulintherapie.GetType().GetMethod(BEZEICHNUNGMETHODELOESCHEDATENSATZ, new Type[] { typeof(BasisInsulinTherapie) });
                    methodInfo.Invoke(null, new object[] { tmpInsulintherapie });
                }
            }
        }

        public void AbgleichInsulintherapieBasalrate(Termin termin)
        {
            if (termin == null)
            {
                return;
            }

            if (termin.basalrate == null)
            {
                return;
            }

            termin.basalrate.PruefeTherapiePumpe(artInsulintherapieBisher, artInsulintherapieEmpfohlen);
        }

        public void aendereDatumInsulintherapie()
        {
            // The therapy dates are only moved along when at least one of the two therapy types is
            // an actual insulin scheme, meaning neither nutrition nor none.
            if ((!artInsulintherapieBisher.Equals(AuflistungenInsulinTherapie.artInsulinTherapie.keine)
                && !artInsulintherapieBisher.Equals(AuflistungenInsulinTherapie.artInsulinTherapie.keine))
                || (!artInsulintherapieEmpfohlen.Equals(AuflistungenInsulinTherapie.artInsulinTherapie.keine)
                && !artInsulintherapieEmpfohlen.Equals(AuflistungenInsulinTherapie.artInsulinTherapie.keine)))
            {
                if (insulintherapieBisher != null)
                {
                    insulintherapieBisher.untersuchungsdatum = untersuchungsdatum;
                }

                if (insulintherapieEmpfohlen != null)
                {
                    insulintherapieEmpfohlen.untersuchungsdatum = untersuchungsdatum;
                }
            }
        }


        #endregion

        #region Berechnung GFR

        private double berechneGFRCockcroftGault(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich)
        {
            double result = 0;
            // Cockcroft-Gault is only defined for adults. Under 18 the Schwartz formula with
            // factor 0.55 is used instead.
            if (alter >= 18)
            {
                double tmpGewicht = gewicht;

                // The admission weight takes priority over the current weight when it has been
                // entered.
                if (gewichtAufnahme > 0)
                {
                    tmpGewicht = gewichtAufnahme;
                }

                if (tmpGewicht <= 0)
                {
                    return result;
                }

                switch (einheitKreatininBezeichnung)
                {
                    case "µmol/l":
                        var fakt = (istWeiblich ? 1.04 : 1.23);
                        // In µmol/l the factors 1.04 for women and 1.23 for men already include
                        // the unit conversion. Example: (140 − 60) × 70 × 1.23 / 80 ≈ 86.1.
                        result = (140 - alter) * tmpGewicht * fakt / tmpKreatinin;
                        break;
                    case "mg/dl":
                        // Example: (140 − 60) × 70 / (72 × 1.0) ≈ 77.8 for a man. Multiplying by
                        // 0.85 gives about 66.1 for a woman.
                        result = (140 - alter) * tmpGewicht / (72 * tmpKreatinin);
                        if (istWeiblich)
                        {
                            result = result * 0.85;
                        }
                        break;
                }
            }
            else
            {
                result = berechneGFRSchwartz(tmpKreatinin, einheitKreatininBezeichnung, 0.55);
            }

            return result;
        }

        private double berechneGFRMDRD(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich)
        {
            double result = 0;

            if (alter > 0)
            {
                if (einheitKreatininBezeichnung.Equals("µmol/l"))
                {
                    tmpKreatinin *= FAKTORUMRECHNUNGKREATININ;
                }
                if (einheitKreatininBezeichnung.Equals("mg/dl") || einheitKreatininBezeichnung.Equals("µmol/l"))
                {
                    // Example: creatinine 1.0 mg/dl at age 60 gives 186 × 1 × 60^−0.203 ≈ 81.
                    result = 186 * Math.Pow(tmpKreatinin, (-1.154)) * Math.Pow(alter, -0.203);
                }
                if (istWeiblich)
                {
                    result = result * 0.742;        //bei W anders als bei allen anderen Formeln
                }
            }
            return result;
        }

        //Schmechel-Zoccali-Strippoli-Formel
        private double berechneGFRSchmechel(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich)
        {
            double result = 0;
            if (alter > 0)
            {
                if (einheitKreatininBezeichnung.Equals("mg/dl"))
                {
                    // This formula works in µmol/l, so mg/dl values are divided by the conversion
                    // factor here. The other formulas convert the opposite way.
                    tmpKreatinin /= FAKTORUMRECHNUNGKREATININ;
                }
                //bei M und W völlig anders als bei allen anderen Formeln!
                if (istWeiblich)
                {
                    result = (174 - alter) * 72 / tmpKreatinin;
                }
                else
                {
                    result = (218 - alter) * 61 / tmpKreatinin;
                }
            }
            return result;
        }

        private double berechneGFRSchwartz1987(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich)
        {
            double faktorSchwartz = 0;
            if (alter > 0)
            {
                // The factor depends on age: 0.45 under 1 year, 0.55 otherwise, and 0.7 for males
                // older than 12. At age 0 or below the factor stays 0.
                if (alter < 1)
                {
                    faktorSchwartz = 0.45;
                }
                else
                {
                    faktorSchwartz = 0.55;
                    if (alter > 12 && !istWeiblich)
                    {
                        faktorSchwartz = 0.7;
                    }
                }
            }

            return berechneGFRSchwartz(tmpKreatinin, einheitKreatininBezeichnung, faktorSchwartz);
        }
        private double berechneGFRSchwartz2009(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich)
        {
            // Schwartz 2009 uses the same factor for every age and sex.
            double faktorSchwartz = 0.413;

            return berechneGFRSchwartz(tmpKreatinin, einheitKreatininBezeichnung, faktorSchwartz);
        }

        private double berechneGFRCKDEPISilveiro(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich)
        {
            double result = 0;

            if (alter > 0)
            {
                if (einheitKreatininBezeichnung.Equals("µmol/l"))
                {
                    tmpKreatinin *= FAKTORUMRECHNUNGKREATININ;
                }
                double kreaZweiteltbasis;
                double potenz;
                if (istWeiblich)
                {
                    kreaZweiteltbasis = 0.7;
                    potenz = -0.329;
                }
                else
                {
                    kreaZweiteltbasis = 0.9;
                    potenz = -0.411;
                }

                // Creatinine is set against a sex-specific base (0.7 for women, 0.9 for men).
                // Below the base only the first power has any effect, and above it only the
                // second. Example: a man with 0.9 mg/dl at age 50 gets 141 × 0.993^50 ≈ 99.
                result = 141 * Math.Pow(Math.Min(tmpKreatinin / kreaZweiteltbasis, 1), potenz) * Math.Pow(Math.Max(tmpKreatinin / kreaZweiteltbasis, 1), -1.209) *
                Math.Pow(0.993, alter);
                if (istWeiblich)
                {
                    result = result * 1.018;
                }
            }

            return result;
        }

        private double berechneGFRCKDEPIInker(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich)
        {
            double result = 0;

            if (alter > 0)
            {
                if (einheitKreatininBezeichnung.Equals("µmol/l"))
                {
                    tmpKreatinin *= FAKTORUMRECHNUNGKREATININ;
                }
                double kreaZweiteltbasis;
                double potenz;
                if (istWeiblich)
                {
                    potenz = -0.241;
                    kreaZweiteltbasis = 0.7;
                }
                else
                {
                    potenz = -0.302;
                    kreaZweiteltbasis = 0.9;
                }
                // Same structure as CKD-EPI Silveiro, but with the other coefficients and no
                // ethnicity term.
                result = 142 * Math.Pow(Math.Min(tmpKreatinin / kreaZweiteltbasis, 1), potenz) * Math.Pow(Math.Max(tmpKreatinin / kreaZweiteltbasis, 1), -1.2)
                * Math.Pow(0.9938, alter);
                if (istWeiblich)
                {
                    result = result * 1.012;
                }
            }

            return result;
        }
        #endregion

        #region Aktualisierung und Übernahme vAl-Eigenschaften
        /// <summary>
        /// <para type="zusammenfassung">
        /// Aktualisierung des schon befüllten Verlaufs nach dem Öffnen (ordnungsgemäß nach Laden des Stammes!)
        /// </para>
        /// </summary>
        public void aktualisiereVerlauf()
        {
            berechneUntersuchungsdatumabhaengigeEigenschaften();

            // A missing hip circumference is rebuilt from waist and waist-to-hip ratio. Example:
            // 90 / 0.9 = 100 cm.
            if (hueftumfang.Equals(0) && whr > 0 && taillenumfang > 0)
            {
                hueftumfang = Math.Round(taillenumfang / whr, 0);
            }
        }
        #endregion

        #region Validierung

        /// <summary>
        /// <para type="zusammenfassung">
        /// Vorbereitung von Eigenschaften für Speicherung und Berechnung von Werten
        /// </para>
        /// </summary>
        /// <param name="stamm">aktueller Stamm</param>
        /// <param name="datum">Datum Verlauf</param>
        /// <param name="art">Art des Verlaufs</param>
        public void bereiteBearbeitungVor(Stamm stamm, DateTime datum, AuflistungenVerlauf.artUntersuchung art)
        {
            this.art = art;
            // The inpatient days and the reference values are loaded again each time editing is
            // prepared.
            lstStationaereTage = StationaereTage.ladeStationaereTage(stamm, datum, signatur, "stationaeretage");
            // This turns on the calculations such as berechneGFR, which return early until it is
            // set.
            validierungErlaubt = true;
            lstReferenzwerte = Referenzwert.ladeListe(Referenzwert.holeXMLDatei());
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Änderung des Untersuchungsdatums mit Berechnung der abhängigen Eigenschaften des Verlaufs
        /// </para>
        /// </summary>
        public void aendereUntersuchungsdatum(DateTime datumNeu)
        {
            untersuchungsdatum = datumNeu;
            berechneUntersuchungsdatumabhaengigeEigenschaften();
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Ändert das Untersuchungsdatum des zugehörigen Datensatzes der Insulintherapie.
        /// Sollte kein Datensatz für Insulintherapien hinterlegt sein, passiert nichts.
        /// </para>
        /// </summary>
        public void AendereUntersuchungsdatumInsulintherapie()
        {
            var typInsulintherapieBisher = HoleTypInsulinTherapieAenderungDatum(artInsulintherapieBisher);
            var typInsulintherapieEmpfohlen = HoleTypInsulinTherapieAenderungDatum(artInsulintherapieEmpfohlen);

            // A HashSet is used so that when the previous and the recommended therapy are of the
            // same type, the date change runs only once.
            var typInsulintherapie = new HashSet<Type>();
            typInsulintherapie.Add(typInsulintherapieBisher);
            typInsulintherapie.Add(typInsulintherapieEmpfohlen);

            foreach (var typ in typInsulintherapie)
            {
                if (typ != null)
                {
                    // A blank record that carries only the key data (patient number, new and
                    // original date, signature) is enough for the static
                    // aendereUntersuchungsdatum.
                    BasisUntersuchungsdatenPatient dsInsulintherapie = (BasisUntersuchungsdatenPatient)Activator.CreateInstance(typ);
                    dsInsulintherapie.setzeStandardWerteDatenGeladen(patnummer, untersuchungsdatum, signatur);
                    dsInsulintherapie.datumOriginal = datumOriginal;
                    typ.GetMethod("aendereUntersuchungsdatum").Invoke(null, new object[] { dsInsulintherapie });
                }
            }
        }

        /// <summary>
        /// Holt den Typ der Insulintherapie für die Änderung des Datums anhand des übergebenen Insulintherapie-Typs.
        /// </summary>
        /// <param name="insulintherapieArt">Insulintherapie-Auflistung</param>
        /// <returns>Typ der Insulintherapie</returns>
        private Type HoleTypInsulinTherapieAenderungDatum(AuflistungenInsulinTherapie.artInsulinTherapie insulintherapieArt)
        {
            Type typInsulintherapie = null;

            // Nutrition and no therapy have no record of their own, so they give null and are
            // skipped.
            switch (insulintherapieArt)
            {
                case AuflistungenInsulinTherapie.artInsulinTherapie.frei:
                    typInsulintherapie = typeof(FreiesSchema);
                    break;
                case AuflistungenInsulinTherapie.artInsulinTherapie.ict:
                    typInsulintherapie = typeof(ICT);
                    break;
                case AuflistungenInsulinTherapie.artInsulinTherapie.minimal:
                    typInsulintherapie = typeof(Minimaldokumentation);
                    break;
                case AuflistungenInsulinTherapie.artInsulinTherapie.mischinsulin:
                    typInsulintherapie = typeof(Mischinsulin);
                    break;
                case AuflistungenInsulinTherapie.artInsulinTherapie.pumpe:
                    typInsulintherapie = typeof(Pumpe);
                    break;
            }

            return typInsulintherapie;
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Übernahme der Terminliste und der Stammdaten des Patienten
        /// und anschließende Aktualisierung des Verlaufs
        /// </para>
        /// </summary>
        /// <param name="lstVerlauf">Liste der Verläufe</param>
        /// <param name="stamm">Stamm des Patienten</param>
        public void setzeEigenschaftenVerlauf(VerlaufListe lstVerlauf, Stamm stamm)
        {
            lstTermine = lstVerlauf;

            // The master data must be set before aktualisiereVerlauf, because the date-dependent
            // values use it.
            strktStammdaten = stamm.erstelleStrukturStammdaten();
            vorname = stamm.vorname;
            nachname = stamm.nachname;

            aktualisiereVerlauf();
        }

        private void aktualisiereCholesterinBerechnungen()
        {
            HinweisEigenschaftGeaendert(nameof(nonHdl));
            HinweisEigenschaftGeaendert(nameof(remnantCholesterin));

        }

        #endregion

        #region Aufruf

        /// <summary>
        /// <para type="zusammenfassung">
        /// Auslösen des Ereignisses für geänderte, für Laboruntersuchungen relevante Eigenschaften
        /// </para>
        /// </summary>
        private void AufrufEigenschaftFuerLaboruntersuchungGeaendert()
        {
            var eventArgs = new VerlaufEigenschaftLaboruntersuchungGeaendertEventArgs
            {
                Untersuchungsdatum = untersuchungsdatum,
                Gewicht = gewicht,
                GewichtAufnahme = gewichtAufnahme,
                Groesse = groesse
            };
            EigenschaftFuerLaboruntersuchungGeaendert?.Invoke(this, eventArgs);
        }

        #endregion

        #region Überschriebene Methoden
        public override bool pruefeObDatenEingetragen(BasisEingabe tmpBasisEingabe)
        {
            return true;
        }

        protected override void setzeStandardwerte()
        {
            #region Gefährdung

            // Validation is switched off while the defaults are set, so the setters do not trigger
            // calculations. The earlier state is restored afterwards.
            bool validierungErlaubteingabe = validierungErlaubt;
            validierungErlaubt = false;

            Vaping = Klassen.Verlaufsdaten.Konsum.SetzeStandardwertKeineAngabe(Vaping);
            THCKonsum = Klassen.Verlaufsdaten.Konsum.SetzeStandardwertKeineAngabe(THCKonsum);

            validierungErlaubt = validierungErlaubteingabe;
            #endregion
        }

        #endregion

        #region statische Methoden

        /// <summary>
        /// <para type="zusammenfassung">
        /// Lädt den KD45-Datensatz für die Patientennummer und des Datums aus den Terminen
        /// </para>
        /// </summary>	
        /// <param name="stamm">Stamm der Verlaufsuntersuchung</param>    
        /// <param name="datum">Datum der aufzurufenden Untersuchung</param>
        /// <param name="art">Art der Untersuchung</param>
        /// <param name="bezProzedur">Bezeichnung der Prozedur, mit der geladen werden soll</param>
        /// <param name="datumBis">optionaler Parameter, um einen Datumsbereich anzugeben, in dem die Termine liegen müssen</param>
        /// <returns>Verlauf</returns>
        public static Verlauf ladeDatensatzArztbriefInsulintherapie(Stamm stamm, DateTime datum, AuflistungenVerlauf.artUntersuchung art, string bezProzedur, DateTime datumBis)
        {
#pragma warning disable CS0618 // Typ oder Element ist veraltet
            return DatenbehaelterUntersuchungsdaten.ladeDatensatz<VerlaufListe, Verlauf>(stamm.patnummer, datum, string.Empty, bezProzedur, Klassen.TerminArt.holeSpeicherwert(art), datumBis);
#pragma warning restore CS0618 // Typ oder Element ist veraltet
        }

        public static Verlauf ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return ladeDatensatz(stamm, datum, AuflistungenVerlauf.artUntersuchung.ambulant, signatur);
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Lädt den KD45-Datensatz für die Patientennummer und des Datums aus den Terminen
        /// </para>
        /// </summary>	
        /// <param name="stamm">Stamm der Verlaufsuntersuchung</param>    
        /// <param name="datum">Datum der aufzurufenden Untersuchung</param>
        /// <param name="art">Art der Untersuchung</param>
        /// <returns>Verlauf</returns>	
        public static Verlauf ladeDatensatz(Stamm stamm, DateTime datum, AuflistungenVerlauf.artUntersuchung art)
        {
#pragma warning disable CS0618 // Typ oder Element ist veraltet
            return DatenbehaelterUntersuchungsdaten.ladeDatensatz<VerlaufListe, Verlauf>(stamm.patnummer, datum, string.Empty, "ladeverlauf", Klassen.TerminArt.holeSpeicherwert(art));
#pragma warning restore CS0618 // Typ oder Element ist veraltet
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Lädt den KD45-Datensatz für die Patientennummer und des Datums aus den Terminen und befüllt
        /// die zusätzlichen Objekte (Stamm, Eigenanamnese, Basalrate, Therapieoptimierung und Schulungssturkturen) und
        /// aktualisiert die Eigenschaften
        /// </para>
        /// </summary>	
        /// <param name="stamm">Stamm der Verlaufsuntersuchung</param>    
        /// <param name="datum">Datum der aufzurufenden Untersuchung</param>
        /// <param name="art">Art der Untersuchung</param>
        /// <param name="signatur">Signatur der bearbeitenden Person</param>
        /// <returns>Verlauf</returns>	
        public static Verlauf ladeDatensatz(Stamm stamm, DateTime datum, AuflistungenVerlauf.artUntersuchung art, Signatur signatur)
        {
            return ladeVerlaufFuerBearbeitung(ladeDatensatz(stamm, datum, art), stamm, datum, signatur);
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Lädt den KD45-Datensatz für die Patientennummer und des Datums aus den Terminen und befüllt
        /// die zusätzlichen Objekte (Stamm, Eigenanamnese, Basalrate, Therapieoptimierung und Schulungssturkturen)
        /// </para>
        /// </summary>	
        /// <param name="stamm">Stamm der Verlaufsuntersuchung</param>    
        /// <param name="datum">Datum der aufzurufenden Untersuchung</param>
        /// <param name="art">Art der Untersuchung</param>
        /// <param name="signatur">Signatur der bearbeitenden Person</param>
        /// <returns>Verlauf</returns>	
        public static Verlauf ladeDatensatzEingabe(Stamm stamm, DateTime datum, AuflistungenVerlauf.artUntersuchung art, Signatur signatur)
        {
            Verlauf tmpErgebnis = ladeDatensatz(stamm, datum, art, signatur);
            tmpErgebnis.bereiteBearbeitungVor(stamm, datum, art);
            return tmpErgebnis;
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Lädt den aktuellsten zusammen auswertbaren Verlauf in allen Einzelterminen anhand des Datums und des Bearbeitungskriteriums.
        /// Der Datensatz ist mit den ergänzenden Informationen nachgefüllt.
        /// </para>
        /// </summary>	
        /// <param name="stamm">Stamm der Verlaufsuntersuchung</param>    
        /// <param name="datum">Parametrisch in Datensatz genanntes Datum der aufzurufenden Untersuchung</param>
        /// <param name="kriterium">Bearbeitungskiterium für die letzte zusammen auswertbare Untersuchung für alle Einzelverläufe</param>        
        /// <param name="signatur">Signatur der bearbeitenden Person</param>
        /// <returns>Verlauf</returns>	
        public static Verlauf ladeAktuellstenBefuelltenDatensatz(Stamm stamm, DateTime datum, string kriterium, Signatur signatur)
        {
            return ladeVerlaufFuerBearbeitung(DatenbehaelterUntersuchungsdaten.ladeDatensatz<VerlaufListe, Verlauf>(stamm.patnummer, datum, "", "ladeverlauf_aktuellsterdatensatz", kriterium), stamm, datum, signatur);
        }

        public static Verlauf ladeDatensatzEingabe(Stamm stamm, DateTime datum, AuflistungenVerlauf.artUntersuchung art, Signatur signatur, Verlauf verl)
        {
            // The database flag is taken from the passed object, because the reloaded record would
            // overwrite it.
            bool datenIndatenbank = verl.datenInDatenbank;
            Verlauf tmpErgebnis = ladeDatensatzEingabe(stamm, datum, art, signatur);
            tmpErgebnis.datenInDatenbank = datenIndatenbank;
            tmpErgebnis.akuteDiagnosen = Diagnose.ladeDiagnosen(stamm, tmpErgebnis.untersuchungsdatum, "");
            return tmpErgebnis;
        }

        public static Verlauf ladeDatensatzBestehendEingabe(Stamm stamm, DateTime datum, AuflistungenVerlauf.artUntersuchung art, Verlauf verl)
        {
            bool datenIndatenbank = verl.datenInDatenbank;
            Signatur tmpSignatur = verl.signatur;
            Verlauf tmpErgebnis = ladeDatensatz(stamm, datum, art);
            tmpErgebnis.datenInDatenbank = datenIndatenbank;
            // When the data was copied from another record, the signature of the passed object is
            // kept.
            if (datenIndatenbank == false)     //falls Daten aus anderem Datensatz kopiert
            {
                tmpErgebnis.signatur = tmpSignatur;
            }
            tmpErgebnis.setzeEigenschaftenFuerBearbeitung(datum);
            // artOriginal is set before bereiteBearbeitungVor, so it holds the type that was
            // loaded and not the requested one.
            tmpErgebnis.artOriginal = tmpErgebnis.art;
            tmpErgebnis.bereiteBearbeitungVor(stamm, datum, art);
            tmpErgebnis.akuteDiagnosen = Diagnose.ladeDiagnosen(stamm, tmpErgebnis.untersuchungsdatum, "");
            return tmpErgebnis;
        }

        private static Verlauf ladeVerlaufFuerBearbeitung(Verlauf ergebnis, Stamm stamm, DateTime datum, Signatur signatur)
        {
            ergebnis = ladeDatensatzFuerBearbeitung<Verlauf>(ergebnis, stamm, datum, signatur);
            ergebnis.artOriginal = ergebnis.art;
            return ergebnis;
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Prüft, ob ein Terminsatz in der [Patientendaten]-Tabelle für die entsprechende Patientennummer und dem
        /// entsprechenden Datum vorhanden sind
        /// </para>
        /// </summary>	
        /// <remarks>
        /// Jetzt auch Prüfung des Wertes für die ht_5.dtaTermindatum nötig, um zu prüfen, ob ein Termin bereits vorliegt,
        /// ansonsten könnte der KD45-Datensatz vom letzten zuvor geladenen Termin geliefert werden
        /// </remarks>
        /// <param name="patNum">Patientennummer</param> 
        /// <param name="datum">Datum der aufzurufenden Untersuchung</param>
        /// <returns>Vorhandensein des Datensatzes</returns>	
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<VerlaufListe, Verlauf>(patNum, datum);
        }

        /// <summary>
        /// <para type="zusammenfassung">
        /// Lädt alle KD45-Termine des angegebenen Patienten
        /// </para>
        /// </summary>			
        /// <param name="patNum">Patientennummer</param> 
        /// <returns>Alle Terminsätze</returns>
        public static VerlaufListe ladeAlleTermine(int patNum)
        {
            return ladeAlleTermine(patNum, "");
        }
        #endregion
    }
}
