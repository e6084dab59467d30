using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Verlauf;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Enthält Daten eines Verlaufsuntersuchung des Patienten
    /// </summary>
    public partial class Verlauf : BasisUntersuchungsdatenPatient
    {
        //-----------------------------
        // Private Methoden
        //-----------------------------
        #region Private Methoden

        /// <summary>
        /// stellt Meldung zur Überpfrüfung der Körpergröße bereit, wenn Standardabweichungs-Score der Körpergröße unter -8 oder über 8 liegt
        /// </summary>
        /// <param name="wert">Größenangabe</param>
        private void ueberpruefeGroesse(double wert)
        {
            // No warning while validation is turned off.
            if (!this.validierungErlaubt)
            {
                return;
            }
            double groesseSDS;
            // A missing or non-numeric SDS leaves 0 and gives no warning. The range limit of -8 to
            // 8 applies to the SDS, not to the height.
            Double.TryParse(this.groesseSDS, out groesseSDS);
            if (groesseSDS < -8 || groesseSDS > 8)
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungGroesse", this.strktStammdaten.geschlechtFaul.holeArtikelGeschlecht(), Math.Round(this.alter, 0).ToString(), this.vorname + " " + this.nachname, wert.ToString()), SprachDateien.ladeZeichenKetten("wbWarnung"));
            }
        }
        #endregion //Private Methoden

        //-----------------------------
        // Öffentliche Methoden
        //-----------------------------
        #region Öffentliche Methoden

        /// <summary>
        /// prüft, ob es außerhalb der Laborwerte noch andere aussagekräftige Einträge gibt
        /// </summary>
        /// <returns>true, wenn dem so ist</returns>
        public bool pruefeWerteAusserLaborwerteEingetragen()
        {
            // Before the data are loaded, the answer is always false.
            if (!this.datenGeladen)
            {
                return false;
            }
            // Only properties the user can change and that are not lab values count; the first
            // filled one is enough.
            IEnumerable<PropertyInfo> propertys = this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(VomBenutzerAenderbarAttribute)) && !Attribute.IsDefined(eig, typeof(LaborwertAttribute)));
            foreach (PropertyInfo eigenschaft in propertys)
            {
                if (this.pruefeObEigenschaftBefuellt(eigenschaft))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// prüft den Aufnahmegrund auf eine belegte Wertignag und gibt bei Erfolg deren Bezeichnung zurück
        /// </summary>
        /// <param name="wert">Wert des AUfnahmegrundes</param>
        /// <returns>Bezeichnung des Aufnahmegrundes</returns>
        public FeldDefinition externerAufnahmegrund(string wert)
        {
            GrundAufnahme aufnahmegrund = GrundAufnahme.holeOption(wert);
            if (aufnahmegrund != null)
            {
                // The "not entered" option is treated like an unknown value and gives an empty
                // field.
                if (!aufnahmegrund.Equals(GrundAufnahme.holeOptionNichtEingetragen()))
                {
                    return new FeldDefinition() { wert = aufnahmegrund?.bezeichnungLang };
                }
            }
            return new FeldDefinition();
        }

        /// <summary>
        /// prüft, ob ein KOnsum eingetragen ist und gibt dann dessen Bezeichnung zurück
        /// </summary>
        /// <param name="wert">Als Wert übergebener Einagbekonsum</param>
        /// <returns>der aufbereitete KOnsum</returns>
        public FeldDefinition KonsumArztbrief(string wert)
        {
            if (String.IsNullOrWhiteSpace(wert))
            {
                return new FeldDefinition();
            }
            Konsum konsum = Konsum.holeOption(wert);
            if (konsum != null)
            {
                return new FeldDefinition() { wert = konsum?.bezeichnungLang };
            }
            return new FeldDefinition();
        }

        /// <summary>
        /// Erstellt Fußuntersuchungstext
        /// </summary>
        /// <param name="wert">Art des Eintrags</param>
        /// <returns></returns>
        public FeldDefinition fussuntersuchungArztbrief(string wert)
        {
            string sprachAusgabe = String.Empty;

            // Any value other than "j" or "n" leaves the resource key empty, and the empty key is
            // still passed to the language lookup.
            switch (wert)
            {
                case "j":
                    sprachAusgabe = "wbUntersucht";
                    break;

                case "n":
                    sprachAusgabe = "wbUntersuchtNicht";
                    break;
            }

            return new FeldDefinition() { wert = SprachDateien.ladeZeichenKetten(sprachAusgabe) };
        }

        /// <summary>
        /// Erstellt Spritzstelleninformationen für das Formular
        /// </summary>
        /// <param name="parameter">Dient nur zur Weitergabe</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition spritzstellenArztbrief(string parameter)
        {
            string ausgabe = string.Empty;
            if (!String.IsNullOrEmpty(parameter))
            {
                // The parameter is a '|'-separated list of flags; the position of each flag
                // selects the injection site, so the order must match the order in Spritzstellen.
                string[] spritzstellenListe = parameter.Split(new char[] { '|' });
                List<string> spritzstellen = new List<string>();
                for (int i = 0; i < spritzstellenListe.Length; i++)
                {
                    if (Umrechner.stringToBool(spritzstellenListe[i]))
                    {
                        spritzstellen.Add(Spritzstellen.HoleBezeichnungLang(i));
                    }
                }
                ausgabe = string.Join(", ", spritzstellen);
            }
            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// prüft aufzubereitenden Wert auf Befüllung, verwendet bei Hautproblemen durch den Sensor
        /// </summary>
        /// <param name="wert">Wert der Hautprobleme durch den Sensor</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition HautproblemeSensorArztbrief(string wert)
        {
            HautproblemeSensor sensor = HautproblemeSensor.holeOption(wert);
            if (sensor != null)
            {
                return new FeldDefinition() { wert = sensor?.bezeichnungLang };
            }
            return new FeldDefinition();
        }

        /// <summary>
        /// Liefert für das Bewusstsein die Bezeichnung der Auswahloption oder nichts falls die Auswahloption nicht bekannt ist bzw. nicht mit einer Auswahloption belegt ist.
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public FeldDefinition bewusstseinArztbrief(string wert)
        {
            Bewusstsein bewusstsein = Bewusstsein.holeOption(wert);
            if (bewusstsein != null)
            {
                return new FeldDefinition() { wert = bewusstsein?.bezeichnungLang };
            }
            return new FeldDefinition();
        }

        /// <summary>
        /// steuert die Ausgabe von eiweissreduzierter Diät
        /// </summary>
        /// <param name="wert">Wert des Eingabefeldes</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition eiweissreduziertArztbrief(string wert)
        {
            string sprachAusgabe = "";
            switch (wert)
            {
                case "j":
                    sprachAusgabe = "wbJa";
                    break;

                case "n":
                    sprachAusgabe = "wbNein";
                    break;

            }
            return new FeldDefinition() { wert = SprachDateien.ladeZeichenKetten(sprachAusgabe) };
        }

        /// <summary>
        /// steuert die Ausgabe für Lifestyle/ Medikamente
        /// </summary>
        /// <param name="wert">Wert des Eingabefeldes</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition nurLifestyleArztbrief(string wert)
        {
            string sprachAusgabe = "";
            switch (wert)
            {
                case "j":
                    sprachAusgabe = "wbJa";
                    break;

                case "n":
                    sprachAusgabe = "wbNein";
                    break;

            }
            return new FeldDefinition() { wert = SprachDateien.ladeZeichenKetten(sprachAusgabe) };
        }

        /// <summary>
        /// steuert die Ausgabe für Parameter der nüchternen Fettwerte
        /// </summary>
        /// <param name="wert">Wert des Eingabefeldes</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition fetteNuechternArztbrief(string wert)
        {
            string sprachAusgabe = "";
            if (!String.IsNullOrEmpty(wert))
            {
                sprachAusgabe = AuswahlOption.holeAuswahlOptionLang(JaNein.holeOption(wert));
            }
            return new FeldDefinition() { wert = sprachAusgabe };
        }

        /// <summary>
        /// steuert die Ausgabe für Parameter der folgenden nüchternen Fettwerte: Remnant-C
        /// </summary>
        /// <param name="wert">zu überprüfender Wert</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition arztbriefRemnantCholesterin(string wert)
        {
            string ausgabe = "";

            double value;
            //wenn Einheiten nicht stimmen oder kein Wert eingetragen wird ein leerer String zurüclgegeben
            if (Umrechner.testeUmrechnungZahlKulturEnglisch(wert, out value))
            {
                if (value > 0)
                {
                    ausgabe = value.ToString();
                }
            }

            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// steuert die Ausgabe für Parameter einer nüchternen Fettwerte: nonHDLcholesterin
        /// </summary>
        /// <param name="wert">zu überprüfender Wert</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition arztbriefNonHDL(string wert)
        {
            string ausgabe = "";

            double value;
            //wenn Einheiten nicht stimmen oder kein Wert eingetragen wird ein leerer String zurüclgegeben
            if (Umrechner.testeUmrechnungZahlKulturEnglisch(wert, out value))
            {
                if (value > 0)
                {
                    ausgabe = value.ToString();
                }
            }

            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// konvertiert HbA1c-Wert in die andere Einheit
        /// </summary>
        /// <param name="wert">zu überprüfender Wert</param>
        /// <returns>aufbereiteter Wert</returns>
        public FeldDefinition hba1cAndereEinheitArztbrief(string wert, DateTime datum)
        {
            if (String.IsNullOrEmpty(wert))
            {
                return new FeldDefinition();
            }

            // The value is parsed in en-GB culture, so it must use a dot as decimal separator;
            // text that is not a number throws FormatException, which is not caught here.
            double wertDouble = Convert.ToDouble(wert, new CultureInfo("en-GB"));

            //Einheitendefinition besorgen
            Einheitendefinition einheitendefinition = ((EinheitendefinitionListe)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(datum);

            //die Einheit des Ergebnisses wird festgelegt
            Einheit ergebnisEinheit = Einheit.ladeEinheit("Einheiten.Einheit_hba1c", Einheitendefinition.holeEinheitUmrechnungHbA1c(einheitendefinition.hba1c));

            //HbA1cWert in die andere Maßeinheit bringen
            double hba1cNachher = Einheit.rechneHbA1cUm(wertDouble, einheitendefinition.hba1c, ergebnisEinheit);

            // obere Grenze in die andere Maßeinheit bringen
            double oberGrenze = Einheit.rechneHbA1cUm(einheitendefinition.hba1cParameter.obergrenze, einheitendefinition.hba1c, ergebnisEinheit);

            return new FeldDefinition() { wert = hba1cNachher.ToString(), anzeigeReferenzBereich = "[<" + oberGrenze.ToString() + "]", anzeigeEinheit = AuswahlOption.holeAuswahlOptionKurz(ergebnisEinheit) };
        }

        /// <summary>
        /// wandelt die Medikationsliste in einen Text um
        /// </summary>
        /// <param name="wert">übergebener Parameter</param>
        /// <returns>die Medikationsliste</returns>
        public FeldDefinition arztbriefMedikationPraeparateDosierung(string wert)
        {
            //Erstellt einen leeren Text bei leerem Argument
            string ausgabe = "";
            if (!String.IsNullOrEmpty(wert))
            {
                // An empty argument gives empty text; otherwise a heading line is placed before
                // the list.
                ausgabe = SprachDateien.ladeZeichenKetten("wbMedikamenteEmpfohlen");
                ausgabe += " (" + SprachDateien.ladeZeichenKetten("wbPraeparateUndDosierung") + "):";
                ausgabe += "\r\n";
                ausgabe += wert;
            }
            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// erzeugt Arztbrief-Text für diverse Medikamente
        /// </summary>
        /// <param name="parameter">Schlüsselwert der Einträge</param>
        /// <param name="datum">betreffendes Datum</param>
        /// <returns></returns>
        public FeldDefinition arztbriefMedikamente(string parameter, DateTime datum, Stamm s)
        {
            string ausgabe = string.Empty;
            if (!string.IsNullOrEmpty(parameter))
            {
                string[] medikamentSRL = parameter.Split(new char[] { '|' });

                //Medikamente-Tab Service Routing Nummern holen. Zwei Ziffern für jedes Tab der MedikalListe in der Reihenfolge der Tabs.
                //Zwei Stellen deshalb, damit ein eventuell hinzukommendes Tab ganz ans Ende der SRLs gehängt werden kann.
                medikamentBiguanideSrl = medikamentSRL[0];
                medikamentOraleAntikonzeptivaSrl = medikamentSRL[1];
                medikamentHerzinsuffizienzSrl = medikamentSRL[2];

                Medikation medikation = Medikation.ladeDatensatz(s, datum, Signatur.LeererWert);
                // Medication kinds are processed in the order of their enum values, which fixes
                // the order in the letter.
                foreach (AuflistungenMedikation.artMedikament artWert in Enum.GetValues(typeof(AuflistungenMedikation.artMedikament)).Cast<AuflistungenMedikation.artMedikament>().OrderBy(x => (int)x))
                {
                    //Medikationseigenschaften holen, die aus den Medikamententabs kommen
                    IEnumerable<PropertyInfo> medikamente = this.holeZugehoerigeMedikamente(medikation, artWert);
                    // Kinds with detailed entries on the medication tabs use those entries; only
                    // when there are none are the yes/no flags of this record read instead.
                    if (medikamente.Count() > 0)
                    {
                        string eintrag = medikation.medikationArztbrief(medikamente);
                        if (!String.IsNullOrEmpty(eintrag))
                        {
                            ausgabe += fuegeMedikamentHinzu(ausgabe, artWert) + " (" + eintrag + ")";
                        }
                    }
                    else
                    {
                        //Medikationseigenschaften holen, die Ja/Nein sind, also von den Flags herrühren
                        IEnumerable<PropertyInfo> medikamente2 = this.holeZugehoerigeMedikamente(this, artWert);
                        foreach (PropertyInfo med in medikamente2)
                        {
                            // The cast assumes that every property returned for this record is of
                            // type JaNeinLeer.
                            JaNeinLeer value = (JaNeinLeer)med.GetValue(this);
                            if (JaNeinLeer.istWertJa(value))
                            {
                                ausgabe += fuegeMedikamentHinzu(ausgabe, artWert);
                            }
                        }
                    }
                }
                if (!String.IsNullOrEmpty(ausgabe))
                {
                    ausgabe = SprachDateien.ladeZeichenKetten("wbMedikamente") + ": " + Environment.NewLine + ausgabe;
                }
            }
            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// erzeugt Arztbrief-Text für FIB-4-Score
        /// </summary>
        /// <param name="parameter">die restlichen Parameter für die Berechnung</param>
        /// <returns></returns>
        public FeldDefinition arztbriefFIB4Score(string parameter, DateTime datum, Stamm s)
        {
            string ausgabe = "";
            // Missing parts or failed loads are reported through the error message and leave the
            // field empty.
            try
            {
                string[] fib4Werte = parameter.Split(new char[] { '|' });
                double result1, result2, result3;
                if (Umrechner.testeUmrechnungZahlKulturEnglisch(fib4Werte[0], out result1) && Umrechner.testeUmrechnungZahlKulturEnglisch(fib4Werte[1], out result2) && Umrechner.testeUmrechnungZahlKulturEnglisch(fib4Werte[2], out result3))
                {
                    this.setzeEinheitendefinition(datum);

                    //Alter des Patienten holen wegen Measurement Valide Age
                    this.alter = BasisEingabe.berechneAlter(datum, s.geburtsdatum);
                    if (this.alter >= 16)
                    {
                        // The three parts are GOT, GPT and platelets, in that order.
                        got = result1;
                        gpt = result2;
                        thrombozyten = result3;
                        // The score that is output is the one stored in Fib4Score; the setters of
                        // got, gpt and thrombozyten recompute it, the last one with all three values.
                        if (this.Fib4Score > 0)
                        {
                            ausgabe = this.Fib4Score.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// erzeugt Arztbrief-Text für HOMA-Index
        /// </summary>
        /// <param name="parameter">Schlüsselwert der Einträge</param>
        /// <returns></returns>
        public FeldDefinition arztbriefHOMAIndex(string parameter, DateTime datum, Stamm s)
        {
            string ausgabe = "";
            try
            {
                string[] homaWerte = parameter.Split(new char[] { '|' });
                double result1, result2;
                // The first two '|' parts must be numbers in English culture; a score of 0 or
                // below gives an empty field.
                if (Umrechner.testeUmrechnungZahlKulturEnglisch(homaWerte[0], out result1) && Umrechner.testeUmrechnungZahlKulturEnglisch(homaWerte[1], out result2))
                {
                    this.setzeEinheitendefinition(datum);

                    double homaIndex = BerechneHOMAIndex(result1, result2);
                    if (homaIndex > 0)
                    {
                        ausgabe = Umrechner.doubleToString(homaIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// baut den ärztlichen Bericht für eine eventuell bisher angefallene bariatrische Eingriffsart auf
        /// </summary>
        /// <param name="parameter">übergebener Parameter</param>
        /// <returns>den erstellten Text</returns>
        public FeldDefinition arztbriefEingriffBariatrisch(string parameter, System.DateTime datum, Stamm s)
        {
            string ausgabe = string.Empty;
            if (!String.IsNullOrEmpty(parameter))
            {
                string[] merkmalEingriffBariatrisch = parameter.Split(new char[] { '|' });

                // The routing numbers are stored before the check so that the date properties
                // point to the right fields.
                this.datumMetabolischeChirurgieSrl = merkmalEingriffBariatrisch[0];
                this.datumMetabolischeChirurgieFuzzySrl = merkmalEingriffBariatrisch[1];

                // Text appears only when a fuzzy date with an actual date is present; the kind of
                // intervention is added in brackets, and if it is missing only the surrounding
                // spaces are trimmed.
                if (this.metabolischeChirurgieFuzzyDatum != null)
                {
                    if (this.metabolischeChirurgieFuzzyDatum.datum != null)
                    {
                        MetabolischeChirurgie mc = MetabolischeChirurgie.ladeDatensatz(s, datum, Signatur.LeererWert);
                        string art = AuswahlOption.holeAuswahlOptionLang(mc.artIntervention);
                        if (!string.IsNullOrEmpty(art))
                        {
                            art = "(" + art + ")";
                        }
                        ausgabe = RegulaereAusdruecke.enferneUeberfluessigeLeerzeichen(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbEingriffBariatrischArztbrief", art, this.metabolischeChirurgieFuzzyDatum.textAusgabeAusfuehrlich));
                    }
                }
            }

            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// baut den ärztlichen Bericht für psychologische/psychiatrische Mitbetreuung e
        /// </summary>
        /// <param name="parameter">übergebener Parameter</param>
        /// <returns>den erstellten Text</returns>
        public FeldDefinition arztbriefPsychologischePsychiatrischeMitbetreuung(string parameter, System.DateTime datum, Stamm s)
        {
            // The routing number is stored before psyMitbetreuung is read, so the answer depends
            // on this assignment.
            this.psyMitbetreuungSrl = parameter;

            string ausgabe = string.Empty;
            // The linked record is loaded only when the answer is yes; any other value gives an
            // empty field.
            if (JaNein.istWertJa(this.psyMitbetreuung))
            {
                PsychologischPsychiatrischeMitbetreuung psyPsy = PsychologischPsychiatrischeMitbetreuung.ladeDatensatz(s, datum, Signatur.LeererWert);
                ausgabe = psyPsy.arztbriefPsychologischePsychiatrischeMitbetreuung();
            }

            return new FeldDefinition() { wert = ausgabe };
        }

        /// <summary>
        /// berechnet BMI
        /// </summary>
        private void berechneBMI()
        {
            this.bmi = this.berechneBMI(this.gewicht);
            this.bmiAufnahme = this.berechneBMI(this.gewichtAufnahme);
        }

        /// <summary>
        /// berechnet BMI
        /// </summary>
        /// <param name="gew">Gewicht des Patienten in kg</param>
        /// <returns>BMI des Patienten</returns>
        private double berechneBMI(double gew)
        {
            // BMI is rounded to two decimals before the SDS is looked up, so the score is based on
            // the rounded value.
            return Math.Round(this.berechneBMI(gew, this.groesse), 2);
        }

        /// <summary>
        /// berechnet Hüft-Taille-Quotient
        /// </summary>
        /// <param name="taille">Taillenumfang</param>
        /// <param name="huefte">Hüftumfang</param>
        private void berechneWHR(double taille, double huefte)
        {
            // The WHR input stays visible until both circumferences are positive; then whr is
            // computed and the input is collapsed. With a zero value whr keeps its old value.
            this.whrEnabled = Visibility.Visible;
            if ((taille > 0) && (huefte > 0))
            {
                // Example: waist 80 cm and hip 100 cm give a WHR of 0.8. The hip is checked to be
                // above 0, so there is no division by zero.
                this.whr = taille / huefte;
                this.whrEnabled = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// berechnet den Standardabweichungs-Score eines Wertes
        /// </summary>
        /// <param name="wert">Wert desein bestimmtes Merkmals</param>
        /// <param name="merkmal">das Merkmal, dessen Standardabweichungs-Scores bestimmt werden soll</param>
        /// <returns>Standardabweichungs-Scores des Merkmals</returns>
        private double? berechneSDS(double wert, string merkmal)
        {
            double? sdswert = null;
            try
            {
                // No lookup for values of 0 or below or without a reference list; the result then
                // stays null and gives empty SDS and percentile text.
                if ((wert > 0) && (this.lstReferenzwerte != null))
                {
                    // alter is in years; the reference list is searched by age in days, using
                    // 365.25 days per year. Example: 10 years gives 3652.5 days.
                    sdswert = this.lstReferenzwerte.ladeSDS(merkmal, this.strktStammdaten.geschlechtFaul.holeGeschlechtBiologisch(), this.alter * 365.25, wert);
                }
            }
            catch (QuaroVio.Allgemein.BasisKlassen.Ausnahmen.ReferenzListeAusnahme ex)
            {
                Testausgabe.schreibeZeileDebug(ex.Message);
            }

            return sdswert;
        }

        /// <summary>
        /// berechnet den Standardabweichungs-Score und die dazugehörenden Perzentile
        /// </summary>
        /// <param name="wert">Wert des Bestimmten Merkmals</param>
        /// <param name="merkmal">das Merkmal, dessen Standardabweichungs-Scores bestimmt werden soll</param>
        /// <returns>Standardabweichungs-Scores und dazugehörende Perzentile des Merkmals</returns>
        private Tuple<string, string> berechneSDSPerzentile(double wert, string merkmal)
        {
            double? sdsgewicht = this.berechneSDS(wert, merkmal);
            // The score is formatted to two decimals, while the percentile is taken from the
            // unrounded score.
            string sdsgewicht2 = Umrechner.doubleNullableToString(sdsgewicht, 2);
            string perzentil = Perzentile.bestimmePerzentil(sdsgewicht);
            return new Tuple<string, string>(sdsgewicht2, perzentil);
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores der Körpergröße
        /// </summary>
        private void berechneSDSPerzentileGroesse()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.groesse, MERKMALSDSGROESSE);
            this.groesseSDS = werte.Item1;
            this.groessePerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores des Body-Mass-Index
        /// </summary>
        private void berechneSDSPerzentileBMI()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.bmi, MERKMALSDSBMI);
            this.bmiSDS = werte.Item1;
            this.bmiPerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores des Body-Mass-Index bei Aufnahme
        /// </summary>
        private void berechneSDSPerzentileBMIAufnahme()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.bmiAufnahme, MERKMALSDSBMI);
            this.bmiAufnahmeSDS = werte.Item1;
            this.bmiAufnahmePerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores des Gewichts
        /// </summary>
        private void berechneSDSPerzentileGewicht()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.gewicht, MERKMALSDSGEWICHT);
            this.gewichtSDS = werte.Item1;
            this.gewichtPerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores des Gewichts bei Aufnahme
        /// </summary>
        private void berechneSDSPerzentileGewichtAufnahme()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.gewichtAufnahme, MERKMALSDSGEWICHT);
            this.gewichtAufnahmeSDS = werte.Item1;
            this.gewichtAufnahmePerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores der Taillenumfangs
        /// </summary>
        private void berechneSDSPerzentileTaille()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.taillenumfang, MERKMALSDSTAILLE);
            this.taillenumfangSDS = werte.Item1;
            this.taillenumfangPerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores des Hüftumfangs
        /// </summary>
        private void berechneSDSPerzentileHuefte()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.hueftumfang, MERKMALSDSHUEFTE);
            this.hueftumfangSDS = werte.Item1;
            this.hueftumfangPerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet Perzentile und Standardabweichungs-Scores der Hüfte-Taille-Ratio
        /// </summary>
        private void berechneSDSPerzentileWHR()
        {
            Tuple<string, string> werte = this.berechneSDSPerzentile(this.whr, MERKMALSDSWHR);
            this.whrSDS = werte.Item1;
            this.whrPerzentil = werte.Item2;
        }

        /// <summary>
        /// berechnet alle untersuchungsdatumabhängigen Daten aufgrund der Untersuchungsdaten neu
        /// </summary>
        public void berechneUntersuchungsdatumabhaengigeEigenschaften()
        {
            //Alter neubestimmen wg. Annahme Alter bis 25
            this.alter = BasisUntersuchungsdaten.berechneAlter(this.untersuchungsdatum, this.strktStammdaten);
            // BMI has to be computed before its SDS and percentile steps, because those read bmi
            // and bmiAufnahme.
            this.berechneBMI();
            this.berechneSDSPerzentileGroesse();
            this.berechneSDSPerzentileBMI();
            this.berechneSDSPerzentileBMIAufnahme();
            this.berechneSDSPerzentileGewicht();
            this.berechneSDSPerzentileGewichtAufnahme();
            this.berechneSDSPerzentileHuefte();
            this.berechneSDSPerzentileTaille();
            // This uses the whr value already stored. berechneWHR is not called here, so whr must
            // be set before this runs.
            this.berechneSDSPerzentileWHR();
            // The unit definition has to be set before the HbA1c steps, which return empty text
            // while einheitendefinition is null.
            this.setzeEinheitendefinition();
            // The SDS depends on the reference entry for the examination date, so it is recomputed
            // here; the HbA1c setter recomputes it only when the value changes.
            this.berechneSDSHb(this.hbA1c);
            // The argument is not used; the method and the steps it calls all read this.hbA1c.
            this.berechneHbA1cAbhaengigeEigenschaften(this.hbA1c);
            this.berechneGFR();
            this.BerechneFib4ScoreUndSetzeWert();
            this.BerechneHOMAIndexUndSetzeWert();
        }

        /// <summary>
        /// berechnet alle HbA1c-abhängigen Eigenschaften
        /// </summary>
        /// <param name="hbA1c"></param>
        private void berechneHbA1cAbhaengigeEigenschaften(double hbA1c)
        {
            //HbA1c in andere Maßeinheit bringen
            this.hbA1cUmgerechnet = this.rechneHbA1cUm(this.hbA1c);
            this.berechneHbA1cMOM(this.hbA1c);
            this.berechneADAG();
            // berechneSDSHb leaves 99 in hba1cSDS when no HbA1c or no reference entry exists; this
            // step turns that marker into 0, so consumers never see 99 but also cannot tell "no
            // score" from a score of exactly 0.
            if (this.hba1cSDS == 99)
            {
                this.hba1cSDS = 0;
            }
        }

        /// <summary>
        /// rechnet einen HbA1c-Wert in die andere Einheit 
        /// </summary>
        /// <param name="hbA1c"></param>
        public string rechneHbA1cUm(double hbA1c)
        {
            if (this.einheitendefinition == null)
            {
                return string.Empty;
            }
            if (hbA1c == 0)
            {
                return string.Empty;
            }

            Einheit einheitHbA1c = this.einheitendefinition.hba1c;
            Einheit einheitHbA1cUmgerechnet = Einheit.ladeEinheit("Einheiten.Einheit_hba1c", Einheitendefinition.holeEinheitUmrechnungHbA1c(einheitHbA1c));

            double hba1cUm = Einheit.rechneHbA1cUm(hbA1c, einheitHbA1c, einheitHbA1cUmgerechnet);

            if (hba1cUm == 0)
            {
                return string.Empty;
            }
            return "(≙" + hba1cUm.ToString() + " " + AuswahlOption.holeAuswahlOptionKurz(einheitHbA1cUmgerechnet) + ")";
        }

        /// <summary>
        /// berechnet die prozentuale Abweichung von HbA1c zu seinem Mittelwert
        /// </summary>
        /// <param name="tmpHbA1c"></param>
        private void berechneHbA1cMOM(double tmpHbA1c)
        {
            // Cleared first so that an earlier result never survives when the value is missing or
            // no unit definition is set.
            this.hbA1cMOM = "";

            if (tmpHbA1c <= 0)
            {
                return;
            }
            if (this.einheitendefinition == null)
            {
                return;
            }

            // Picks the normal range that applies on the examination date. The list is read from
            // the application properties, so it must be registered there before this runs.
            HbA1cNormalbereich referenzwert = ((HbA1cNormalbereichListe)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.normalbereichHbA1c]).holePassendenEintrag(this.untersuchungsdatum);
            Einheit einheitHbA1cAlt = this.einheitendefinition.hba1c;
            double mittelwert = referenzwert.mittelwert;

            // Both the value and the reference mean are converted to percent when the unit is
            // mmol/mol Hb, so the ratio below compares like with like; in any other unit the value
            // and the stored mean are used as they stand.
            if (AuswahlOption.holeAuswahlSpeicherWert(einheitHbA1cAlt).Equals("mmol/mol Hb"))
            {
                Einheit einheitHbA1cNeu = Einheit.ladeEinheit("Einheiten.Einheit_hba1c", "%");

                tmpHbA1c = Einheit.rechneWertInAndereEinheitUm(tmpHbA1c, einheitHbA1cAlt, einheitHbA1cNeu);
                mittelwert = Einheit.rechneWertInAndereEinheitUm(referenzwert.mittelwert, einheitHbA1cAlt, einheitHbA1cNeu);
            }
            // Deviation of HbA1c from the reference mean relative to that mean, in percent,
            // rounded to two decimals.
            this.hbA1cMOM = Math.Round(Berechnungen.berechneHbA1cMOMProzent(tmpHbA1c, mittelwert), 2).ToString();
        }

        /// <summary>
        /// berechnet den ADAG-Wert
        /// </summary>
        private void berechneADAG()
        {
            this.adag = "";
            if (this.hbA1c == 0)
            {
                return;
            }
            if (this.einheitendefinition == null)
            {
                return;
            }

            Einheit einheitBlutzucker = this.einheitendefinition.blutzucker;
            double faktor = 0;
            double konstante = 0;
            int genauigkeit = 0;
            // Only the stored values "mmol/l" and "mg/dl" set the coefficients; genauigkeit gives
            // one decimal for mmol/l and whole numbers for mg/dl.
            switch (AuswahlOption.holeAuswahlSpeicherWert(einheitBlutzucker))
            {
                case "mmol/l":
                    faktor = 1.59;
                    konstante = 2.59;
                    genauigkeit = 1;

                    break;
                case "mg/dl":
                    faktor = 28.7;
                    konstante = 46.7;
                    genauigkeit = 0;
                    break;
            }

            double hba1c = this.hbA1c;
            if (AuswahlOption.holeAuswahlSpeicherWert(this.einheitendefinition.hba1c).Equals("mmol/mol Hb"))
            {
                // An HbA1c stored in mmol/mol Hb is first brought to percent with 0.0915 * x +
                // 2.15, because faktor and konstante below expect a percent value. Example: 53
                // mmol/mol gives 53 * 0.0915 + 2.15 = 7.0 %.
                hba1c = hba1c * 0.0915 + 2.15;
            }

            // Estimated average glucose from HbA1c in percent. Example: 7.0 % gives 7.0 * 28.7 -
            // 46.7 = 154 mg/dl, or 7.0 * 1.59 - 2.59 = 8.5 mmol/l. For any other blood glucose
            // unit faktor, konstante and genauigkeit stay 0, so the result is "0".
            this.adag = Math.Round(hba1c * faktor - konstante, genauigkeit).ToString();
        }

        /// <summary>
        /// berechnet die Standardabweichung
        /// </summary>
        /// <param name="hbA1c"></param>
        private void berechneSDSHb(double hbA1c)
        {
            // 99 marks "no score"; it is kept whenever the HbA1c is 0 or the reference list is
            // empty.
            this.hba1cSDS = 99;

            if (hbA1c.Equals(0))
            {
                return;
            }

            HbA1cNormalbereichListe hba1c = (HbA1cNormalbereichListe)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.normalbereichHbA1c];
            if (hba1c.Count().Equals(0))
            {
                return;
            }

            HbA1cNormalbereich referenzwert = hba1c.holePassendenEintrag(this.untersuchungsdatum);
            // Standard deviation score: (value - mean) / standard deviation of the entry for the
            // examination date. Example: value 7.5, mean 5.5, SD 0.5 gives 4.0.
            this.hba1cSDS = (hbA1c - referenzwert.mittelwert) / referenzwert.standardabweichung;
        }

        /// <summary>
        /// berechnet die Nummer der HbA1c-Gruppe
        /// </summary>
        /// <returns>die Nummer der HbA1c-Gruppe</returns>
        /// <remarks>alle verwendeten Nummern sind Konstanten</remarks>
        public int berechneHbGruppe(DateTime diadat)
        {
            // 0 means no HbA1c was entered; this is checked before the date rules, so
            // KEINEINTRAGHBA1C takes priority over them.
            if (this.hbA1c == 0)
            {
                return KEINEINTRAGHBA1C;
            }
            // Any examination no more than five calendar years before the current year gets
            // KEINEGRUPPE. Only the year parts are compared, so the result changes on 1 January,
            // not on the anniversary.
            if (System.DateTime.Now.Year - this.untersuchungsdatum.Year <= 5)
            {
                return KEINEGRUPPE;
            }

            QuaroVio.Daten.Datenstrukturen.Strukturen.struktStammdaten tmpStammdaten = this.strktStammdaten;

            // DateTime.MinValue stands for an unset birth date or diagnosis date; without both, no
            // group can be derived.
            if (tmpStammdaten.geburtsdatum.Equals(DateTime.MinValue) || diadat.Equals(DateTime.MinValue))
            {
                return KEINEGRUPPE;
            }
            // Diabetes duration in years at the examination, using 365.25 days per year to allow
            // for leap years. Example: 730 days gives about 2.0.
            double diagjahre = (this.untersuchungsdatum - diadat).Days / 365.25;

            // A duration of up to one year, including a diagnosis date after the examination
            // (negative duration), returns REMISSION before age is checked.
            if ((diagjahre <= 1))
            {
                return REMISSION;
            }
            else
            {
                // The age bands come from this.alter, so alter must already match the examination
                // date: under 11 gives 11, 11 to under 16 gives 12, and 16 or more gives
                // POSTPUBERTAER (13).
                if (this.alter < 11)
                {
                    return 11;
                }
                else
                {
                    if (this.alter < 16)
                    {
                        return 12;
                    }
                    else
                    {
                        return POSTPUBERTAER;
                    }
                }
            }
        }

        #endregion //Öffentliche Methoden

    }
}
