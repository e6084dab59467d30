/*
 * Builds a patient letter for on-screen pages or for a Word mail merge, one letter per appointment
 * letter and recipient. ladeDaten reloads the patient, the diagnoses and a fresh block list for
 * each appointment letter, and records a printed-letter entry. ladeVm maps an index to a letter
 * and a recipient, stores the view model in _aktvm and runs the block and label methods, which are
 * called by name through reflection. baueSeitenauf then stacks the letterhead, the salutation, the
 * data blocks, an optional phone line, the signature and the trailing blocks into _listeElemente
 * for pagination. Word output runs setzeUeberschriftenCSV, then erstelleCSV for each letter, then
 * erstelleWordSerienbrief. Because _aktvm is shared, ladeVm must run before baueSeitenauf,
 * erstelleCSV and every label or block method.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Funktionen.Word;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.Strukturen;
using QuaroVio.Client.Druck.TextFormatierung;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
using QuaroVio.Mediator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Print selection for letters, with its own page layout and a letterhead. Public methods whose
    /// names begin with beschriftung or erstelleBlock are looked up by name from block and field
    /// definitions, so renaming one or making it non-public breaks that lookup.
    /// </summary>
    public class ArztbriefAuswahl : DruckAuwahlEigenerSeitenaufbauBriefkopfBasis
    {

        /// <summary>
        /// Reference values loaded once in the constructor; erstellePercentil uses them for SDS
        /// lookups by field, sex, age in days and value.
        /// </summary>
        private ReferenzwertListe _lstReferenzwerte;
        /// <summary>
        /// The oberarzt from the settings, passed as the second person into every
        /// UnterschriftArztbrief created in ladeDaten.
        /// </summary>
        private string _verantwortlicherArzt;
        /// <summary>
        /// Every letterhead created by erstelleBriefkopfGrid is collected here so that
        /// aufraeumarbeiten can dispose all of them.
        /// </summary>
        private List<BriefKopfBasis> _listeBriefKoepfe;
        /// <summary>
        /// The view model of the letter being built, set by ladeVm. The label methods, the block
        /// methods, baueSeitenauf, erstelleCSV and the footer read patient, appointments,
        /// recipients and settings from it.
        /// </summary>
        private VmDruckArztbrief _aktvm;
        /// <summary>
        /// Short label of the address alignment from the settings, copied into each view model.
        /// </summary>
        private string _ausrichtungAdresse;
        /// <summary>
        /// Created by setzeUeberschriftenCSV, filled with one row per erstelleCSV call, and turned
        /// into the data file by erstelleWordSerienbrief.
        /// </summary>
        private CsvDatei _csvDatei;
        /// <summary>
        /// One record per appointment letter, added in ladeDaten and persisted by
        /// speichereGedruckteBriefe.
        /// </summary>
        private ArztbriefGedrucktListe _listeGedruckteBriefe;
        /// <summary>
        /// Layout from the settings. It decides whether labelled fields are merged into running
        /// text or shown as label/value rows, and it is also passed to the CSV builder.
        /// </summary>
        private ArztbriefLayout _arztbriefLayout;

        /// <summary>
        /// Dictionary key for the output name.
        /// </summary>
        private const string DRUCKAUSGABE = "wbArztbrief";
        /// <summary>
        /// Resource name of the report layout returned by ladeBerichte.
        /// </summary>
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.Arztbrief.xaml";

        /// <summary>
        /// Values of artBlock that select a layout handler in baueSeitenauf. A block with any other
        /// value gets no handler, so only the lab HLA-DR check can keep its heading.
        /// </summary>
        private const string BLOCKWERTE = "ArztbriefBlockWerte";
        private const string BLOCKINSULIN = "ArztbriefBlockInsulintherapie";

        /// <summary>
        /// Letter id for the printed-letter records. It starts at 1 and is incremented after each
        /// record, so ids are sequential within this instance.
        /// </summary>
        private int _zaehler = 1;

        /// <summary>
        /// The number of printouts is never offered in the print selection for letters.
        /// </summary>
        public override bool AnzahlAusdruckeAnzeigenUeberDruckauswahl { get => false; }

        /// <summary>
        /// The page size is given in WPF device-independent units of 1/96 inch, so 793 x 1122
        /// matches A4 portrait (210 mm / 25.4 x 96 ≈ 793.7, 297 mm / 25.4 x 96 ≈ 1122.5).
        /// </summary>
        public ArztbriefAuswahl():base()
        {
            // Reads the address alignment, header height, responsible doctor and layout before any
            // letter is built.
            ladeEinstellungen();

            patientenbezogen = true;

            _listeBriefKoepfe = new List<BriefKopfBasis>();
            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            _briefkopf.loescheBriefkopf();

            seitenBreite = 793;
            seitenHoehe = 1122;
            ausrichtung = PageOrientation.Portrait;

            // The reference value file is read once here rather than for each field.
            _lstReferenzwerte = Referenzwert.ladeListe(Referenzwert.holeXMLDatei());


            _listeGedruckteBriefe = new ArztbriefGedrucktListe();
        }
        
        /// <summary>
        /// Handler for value blocks. It returns true when at least one non-null element was added
        /// to the page list, which tells baueSeitenauf to keep the block heading.
        /// </summary>
        private bool fuegeArztbriefWerteHinzu(ArztbriefBlock block)
        {
            return fuegeArztbriefWerteHinzu(block.felder).Count > 0;
        }

        /// <summary>
        /// Handler for insulin therapy blocks. It adds three parts in a fixed order: the fields
        /// before, the therapy control, then the fields after. It returns true if any part added
        /// something. A block of any other type returns false, so its heading is removed.
        /// </summary>
        private bool fuegeArztbriefTherapieHinzu(ArztbriefBlock block)
        {
            bool hatTherapie = false;
            if (!(block is ArztbriefBlockInsulintherapie t))
            {
                return false;
            }

            if (fuegeArztbriefWerteHinzu(t.lstDefinitionenVor).Count > 0) hatTherapie = true;
            if (fuegeArztbriefInsulintherapieHinzu(block)) hatTherapie = true;
            if (fuegeArztbriefWerteHinzu(t.lstDefinitionenNach).Count > 0) hatTherapie = true;

            return hatTherapie;
        }

        /// <summary>
        /// Calls the public label method named by the field with (dictionary entry, date). An
        /// exception thrown by that method arrives wrapped in a TargetInvocationException. A name
        /// with no matching public method gives a null MethodInfo, whose Invoke throws inside the
        /// try. In both cases the error goes to both reporting channels and the label stays empty.
        /// </summary>
        private string erstelleBeschriftung(string methode, string woerterbuchEintrag, DateTime? datum)
        {
            MethodInfo methodInfo = ladeMethode(methode);
            object[] parameters = {woerterbuchEintrag, datum};
            string ergebnis = "";
            try
            {
                ergebnis = (string)methodInfo.Invoke(this, parameters);
            }
            catch (Exception ex)
            {
                string zusatz = methode + Environment.NewLine + woerterbuchEintrag;
                BenachrichtigungFehler.meldungZeichenkette(zusatz + Environment.NewLine + ex.ToString());
                Fehlermeldungen.meldungNormal(ex, zusatz);
            }
            return ergebnis;

        }

        /// <summary>
        /// Uses the appointment on the given date to refine the label. For an outpatient visit, "
        /// (" plus the text of wbAmbulant plus ")" is appended. For an inpatient stay, the label is
        /// replaced by the admission-date text. With no matching appointment, or any other kind,
        /// the plain text of the entry is returned.
        /// </summary>
        public string beschriftungDatum(string eintragWoerterbuch, DateTime? datum)
        {
            string ergebnis = SprachDateien.ladeZeichenKetten(eintragWoerterbuch);
            Termin termin = _aktvm.lstTermine.holeTermin(Umrechner.datetimeNullableToDatetime(datum));
            if (termin == null) return ergebnis;

            switch (termin.art)
            {
                case AuflistungenVerlauf.artUntersuchung.ambulant:
                    {
                        ergebnis += " (";
                        ergebnis += SprachDateien.ladeZeichenKetten("wbAmbulant");
                        ergebnis += ")";
                        break;
                    } 
                case AuflistungenVerlauf.artUntersuchung.stationaer:
                    {
                        ergebnis = SprachDateien.ladeZeichenKetten("wbAufnahmedatum");
                        break;
                    }
            }
            
            return ergebnis;
        }
        
        public string beschriftungBlutzuckerKeton(string eintragWoerterbuch, DateTime? datum)
        {
            // Passes the entry key, together with text built from the patient's diabetes type, to
            // the string replacement routine.
            return ZeichenkettenErsetzung
                .ersetzeZeichenketteBenachrichtigung(eintragWoerterbuch, _aktvm.patient.stamm.diabetestypFaul.erstelleBeschriftungBlutzuckerKeton());
        }

        /// <summary>
        /// The label depends on age at the given date. Under 21 years gives wbVereinssport, and 21
        /// or older gives the longer label that includes workplace health management. A null date
        /// keeps wbVereinssport.
        /// </summary>
        public string beschriftungSport(string eintragWoerterbuch, DateTime? datum)
        {
            string ergebnis = SprachDateien.ladeZeichenKetten("wbVereinssport");
            if (datum != null)
            {
                if (BasisEingabe.berechneAlter(datum, _aktvm.patient.stamm.geburtsdatum) < 21)
                {
                    ergebnis = SprachDateien.ladeZeichenKetten("wbVereinssport");
                }
                else
                {
                    ergebnis = SprachDateien.ladeZeichenKetten("wbVereinssportBetrieblichesGesundheitsmanagementKurz");
                }
            }

            return ergebnis;
        }

        /// <summary>
        /// For an inpatient appointment on that date, the discharge-weight label is used. Otherwise
        /// the plain weight label is used.
        /// </summary>
        public string beschriftungGewicht(string eintragWoerterbuch, DateTime? datum)
        {
            string woerterbuchEintrag = "wbGewicht";
            Termin termin = _aktvm.lstTermine.holeTermin(Umrechner.datetimeNullableToDatetime(datum));
            if (termin == null) return SprachDateien.ladeZeichenKetten(woerterbuchEintrag);
            if (termin.art == AuflistungenVerlauf.artUntersuchung.stationaer) woerterbuchEintrag = "wbGewichtEntlassung";

            return SprachDateien.ladeZeichenKetten(woerterbuchEintrag);
        }

        /// <summary>
        /// Same choice as the weight label: the inpatient variant refers to discharge.
        /// </summary>
        public string beschriftungBMI(string eintragWoerterbuch, DateTime? datum)
        {
            string woerterbuchEintrag = "wbBodyMassIndexKurz";
            Termin termin = _aktvm.lstTermine.holeTermin(Umrechner.datetimeNullableToDatetime(datum));
            if (termin == null) return SprachDateien.ladeZeichenKetten(woerterbuchEintrag);
            if (termin.art == AuflistungenVerlauf.artUntersuchung.stationaer) woerterbuchEintrag = "wbBodyMassIndexKurzEntlassung";

            return SprachDateien.ladeZeichenKetten(woerterbuchEintrag);
        }

        /// <summary>
        /// Patients whose biological sex is female or diverse get the breast-stage label. All
        /// others get the genital-stage label.
        /// </summary>
        public string beschriftungTanner(string eintragWoerterbuch, DateTime? datum)
        {
            string woerterbuchEintrag;
            if (_aktvm.patient.stamm.geschlechtFaul.istBiologischesGeschlechtWeiblichOderDivers())
            {
                woerterbuchEintrag = "wbTannerstadiumBrustLang";
            }
            else
            {
                woerterbuchEintrag = "wbTannerstadiumGenitalienLang";
            }

            return SprachDateien.ladeZeichenKetten(woerterbuchEintrag);
        }

        public string beschriftungNormalwerteGelten(string eintragWoerterbuch, DateTime? datum)
        {
            // Appends the note that normal values refer to weight and height, in parentheses,
            // after the translated entry.
            return (SprachDateien.ladeZeichenKetten(eintragWoerterbuch)) + " (" + SprachDateien.ladeZeichenKetten("wbNormalwerteBezueglichGewichtGroesse") + ")";
        }

        public string beschriftungRechtsLinks(string eintragWoerterbuch, DateTime? datum)
        {
            return (SprachDateien.ladeZeichenKetten(eintragWoerterbuch)) + " " + SprachDateien.ladeZeichenKetten("wbRechtsLinksKurz");
        }

        public string beschriftungSystolischDiastolisch(string eintragWoerterbuch, DateTime? datum)
        {
            return (SprachDateien.ladeZeichenKetten(eintragWoerterbuch)) + " " + SprachDateien.ladeZeichenKetten("wbSystolischDiastolisch");
        }

        /// <summary>
        /// The neuropathy score abbreviation comes first, followed by ": " and the translated
        /// entry.
        /// </summary>
        public string beschriftungNSS(string eintragWoerterbuch, DateTime? datum)
        {
            return SprachDateien.ladeZeichenKetten("wbNeuropathieSymptomScoreKurz") + ": " + SprachDateien.ladeZeichenKetten(eintragWoerterbuch);
        }

        /// <summary>
        /// Each of the seven public wrappers selects one glucose range. The label text itself comes
        /// from beschriftungGlukoseAnteil.
        /// </summary>
        public string beschriftungGlukoseAnteilSehrHoch(string eintragWoerterbuch, DateTime? datum)
        {
            return beschriftungGlukoseAnteil(datum, AuflistungenCGMS.ArtAnteilGlukose.SehrHoch);
        }

        public string beschriftungGlukoseAnteilHochZwischenbereich(string eintragWoerterbuch, DateTime? datum)
        {
            return beschriftungGlukoseAnteil(datum, AuflistungenCGMS.ArtAnteilGlukose.HochZwischenbereich);
        }

        public string beschriftungGlukoseAnteilHoch(string eintragWoerterbuch, DateTime? datum)
        {
            return beschriftungGlukoseAnteil(datum, AuflistungenCGMS.ArtAnteilGlukose.Hoch);
        }

        public string beschriftungGlukoseAnteilTimeInRange(string eintragWoerterbuch, DateTime? datum)
        {
            return beschriftungGlukoseAnteil(datum, AuflistungenCGMS.ArtAnteilGlukose.TimeInRange);
        }

        public string beschriftungGlukoseAnteilNiedrig(string eintragWoerterbuch, DateTime? datum)
        {
            return beschriftungGlukoseAnteil(datum, AuflistungenCGMS.ArtAnteilGlukose.Niedrig);
        }

        public string beschriftungGlukoseAnteilNiedrigZwischenbereich(string eintragWoerterbuch, DateTime? datum)
        {
            return beschriftungGlukoseAnteil(datum, AuflistungenCGMS.ArtAnteilGlukose.NiedrigZwischenbereich);
        }

        public string beschriftungGlukoseAnteilSehrNiedrig(string eintragWoerterbuch, DateTime? datum)
        {
            return beschriftungGlukoseAnteil(datum, AuflistungenCGMS.ArtAnteilGlukose.SehrNiedrig);
        }

        /// <summary>
        /// Finds the unit definition valid at the date in the application-wide properties, reads
        /// the CGMS label attribute of the range value, and chooses the mmol/l or mg/dl text by the
        /// stored blood glucose unit. The result is empty when there is no definition, no
        /// attribute, or a unit other than these two.
        /// </summary>
        private string beschriftungGlukoseAnteil(DateTime? datum, AuflistungenCGMS.ArtAnteilGlukose artAnteilGlukose)
        {
            string ergebnis = string.Empty;
            Einheitendefinition einheit =
                ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(Umrechner.datetimeNullableToDatetime(datum));
            if (einheit != null)
            {
                QuaroVio.Allgemein.AttributKlassen.CGMS.CGMSBeschriftungAttribute attribut = SprachDateien.ladeAttribut<AuflistungenCGMS.ArtAnteilGlukose, QuaroVio.Allgemein.AttributKlassen.CGMS.CGMSBeschriftungAttribute>(artAnteilGlukose);
                if (attribut != null)
                {
                    switch (AuswahlOption.holeAuswahlSpeicherWert(einheit.blutzucker))
                    {
                        case "mmol/l":
                            ergebnis = attribut.BeschriftungMmolL;
                            break;
                        case "mg/dl":
                            ergebnis = attribut.BeschriftungMgDl;
                            break;
                    }
                }
            }
            return ergebnis;
        }

        /// <summary>
        /// The grid has no row or column definitions, so every child occupies the same cell and is
        /// positioned by its own alignment. The letterhead object is remembered so it can be
        /// disposed after printing.
        /// </summary>
        private Grid erstelleBriefkopfGrid()
        {
            Grid grdBriefkopf = new Grid() { Name = "briefkopfGrid" };

            BriefKopfBasis briefkopf = _briefkopf.ladeBriefkopf();
            _listeBriefKoepfe.Add(briefkopf);
            ArztbriefBriefkopf ucBriefKopf = new ArztbriefBriefkopf() { kopf = briefkopf };
            // Forces the content binding to read the kopf that was just assigned, so the control
            // shows this letterhead at once.
            ucBriefKopf.cntBriefkopf.GetBindingExpression(ContentControl.ContentProperty).UpdateTarget();
            ucBriefKopf.VerticalAlignment = VerticalAlignment.Top;
            grdBriefkopf.Children.Add(ucBriefKopf);
            grdBriefkopf.Children.Add(new ArztbriefAdressBlock());
            grdBriefkopf.Children.Add(new ArztbriefBetreff());
            grdBriefkopf.Children.Add(new ArztbriefDatum());
            grdBriefkopf.Children.Add(new ArztbriefFalz());

            // Adds the copy marker on top of the letterhead only when the view model asks for a
            // copy.
            if (_aktvm.SollKopieDargestelltWerden)
            {
                grdBriefkopf.Children.Add(new Berichte.Styles.Vorlagen.AusgabeKopie());
            }

            return grdBriefkopf;
        }

        /// <summary>
        /// Runs the block's named public method with the block as its only argument. A failure is
        /// reported with the method and block names, and the block keeps the fields it already had.
        /// </summary>
        private void erstelleBlock(ArztbriefBlock block)
        {
            MethodInfo methodInfo = ladeMethode(block.methodeBlock);
            object[] parameters = { block };
            try
            {
                methodInfo.Invoke(this, parameters);
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldungZeichenkette(block.methodeBlock + Environment.NewLine + block.bezeichnungLang + Environment.NewLine + ex.ToString());
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void erstelleBlockDiagnosenChronisch(ArztbriefBlock block)
        {
            // Chronic diagnoses come from the patient master data and are inserted at position 0.
            erstelleBlockDiagnosen(block, _aktvm.patient.stamm.chronischeDiagnosen);
        }

        /// <summary>
        /// Adds a bold heading field (the text of wbDiagnosenAkut followed by a colon) at index 0
        /// when any appointment has acute diagnoses or any field has a value. The heading is
        /// skipped if a field already contains the heading text, so running the block again on the
        /// same list adds no second heading.
        /// </summary>
        public void erstelleBlockDiagnosenAkut(ArztbriefBlock block)
        {
            if (_aktvm.lstTermine.Any(x => x.akuteDiagnosen.Count > 0) ||
                block.felder.Any(x => x.wert != string.Empty))
            {
                string beschriftungDiagnosenAkut = SprachDateien.ladeZeichenKetten("wbDiagnosenAkut");
                if (!block.felder.Any(x => x.wert.Contains(beschriftungDiagnosenAkut)))
                {
                    block.felder.Insert(0, new FeldDefinition() {wert = beschriftungDiagnosenAkut + ":", darstellungFett = true});
                }
            }

            _aktvm.lstTermine.ForEach(x =>
            {
                // Each appointment's acute diagnoses are inserted from position 1, behind the
                // heading at index 0.
                erstelleBlockDiagnosen(block, x.akuteDiagnosen, 1);
            });
        }

        /// <summary>
        /// Diabetes diagnoses are left out. The rest are sorted newest documentation date first,
        /// turned into letter text, and inserted as plain fields at positionEinfuegen. A null
        /// dictionary adds nothing.
        /// </summary>
        private void erstelleBlockDiagnosen(ArztbriefBlock block, DictionaryDiagnosen diagnosen, int positionEinfuegen = 0)
        {
            if (diagnosen == null)
            {
                return;
            }

            List<FeldDefinition> werteDiagnosen = new List<FeldDefinition>();

            diagnosen.Where(x=>!x.Value.IstDiabetesDiagnose()).OrderByDescending(y => y.Value.datumDokumentation).ToList().ForEach(y =>
            {
                werteDiagnosen.Add(new FeldDefinition() { wert = y.Value.erstelleTextArztbrief() });
            });

            block.felder.fuegeDefinitionenHinzu(positionEinfuegen, werteDiagnosen);
        }

        public void erstelleBlockBlutzuckerMessungKontinuierlich(ArztbriefBlock block)
        {
            // Appends the sensor data lines for the range from the appointment's examination date
            // to datumTerminBis, aggregated or not as the appointment says.
            block.felder.fuegeDefinitionenHintenAn(new CGMMesswerte()
                .arztbriefSensordaten(string.Empty, _aktvm.termin.untersuchungsDatum, _aktvm.termin.datumTerminBis, _aktvm.termin.aggregiert, _aktvm.patient.stamm));
        }

        /// <summary>
        /// With more than one unique recipient, replaces the block fields with the names of every
        /// recipient except the one this letter is for, compared by recipient id. For example, with
        /// recipients A, B and C, the letter for B lists A and C. With one recipient the fields
        /// stay unchanged. A failed cast to ArztbriefBlockWerte is reported.
        /// </summary>
        public void erstelleBlockNachrichtlichAn(ArztbriefBlock block)
        {
            try
            {
                ArztbriefBlockWerte blockWerte = (ArztbriefBlockWerte)block;

                List<Empfaenger> lstEmpfaenger = _aktvm.listeEmpfaenger.erstelleListeEindeutigeEmpfaenger();
                if (lstEmpfaenger.Count > 1)
                {
                    blockWerte.felder = new FeldDefinitionenListe();
                    foreach (var empfaenger in lstEmpfaenger)
                    {
                        if (empfaenger.erstelleEmpfaengerId() != _aktvm.empfaenger.erstelleEmpfaengerId())
                        {
                            FeldDefinition feld = new FeldDefinition() { anzeigeWert = empfaenger.empfaengerAnschriftName, wert = empfaenger.empfaengerAnschriftName };
                            blockWerte.felder.Add(feld);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
            }
        }
        private void initialisiereWord()
        {
            // A new mail-merge object is created each time a template is loaded.
            wordArztbrief = new WordSerienbrief();
        }
        
        /// <summary>
        /// Adds the therapy user control supplied by the block. The method returns false when the
        /// block is not an insulin therapy block or supplies no control.
        /// </summary>
        private bool fuegeArztbriefInsulintherapieHinzu(ArztbriefBlock block)
        {
            if (!(block is ArztbriefBlockInsulintherapie arztbriefBlockInsulintherapie))
            {
                return false;
            }

            UserControl ucDateiTherapie = arztbriefBlockInsulintherapie.ladeArztbriefdatei();
            if (ucDateiTherapie == null) return false;
            _listeElemente.ElementDazu(ucDateiTherapie);

            return true;
        }

        /// <summary>
        /// Turns processed fields into page elements and returns the non-null ones that were added.
        /// In running layout, labelled fields are collected as "label: value". Each unlabelled
        /// field first flushes that collection, so order is kept, and its text is then split into
        /// lines. For example, (Gewicht, 70 kg), (BMI, 22), then free text gives "Gewicht: 70 kg;
        /// BMI: 22" followed by the text. In the other layout, each labelled field becomes a
        /// label/value row.
        /// </summary>
        private List<ArztbriefWerte> fuegeArztbriefWerteHinzu(FeldDefinitionenListe lstFelddefinitionen)
        {
            List<ArztbriefWerte> lstItems = new List<ArztbriefWerte>();
            List<string> lstWerteFortlaufend = new List<string>();
            foreach (var item in lstFelddefinitionen.bearbeiteFeldListe())
            {
                string textDatenbank = item.holeAnzeigeWert(" ");
                if (!string.IsNullOrEmpty(item.anzeigeBeschriftung))
                {
                    if (ArztbriefLayout.IstLayoutFortlaufend(_arztbriefLayout))
                    {
                        lstWerteFortlaufend.Add((item.anzeigeBeschriftung + ": " + textDatenbank));
                    }
                    else
                    {
                        ArztbriefWerte werte = new ArztbriefWerte
                        {
                            bez = item.anzeigeBeschriftung,
                            wert = textDatenbank,
                            darstellungFett = item.darstellungFett
                        };
                        
                        lstItems.Add(werte);
                    }
                    
                }
                else
                {
                    if (ArztbriefLayout.IstLayoutFortlaufend(_arztbriefLayout))
                    {
                        foreach (var arztbriefwerte in erstelleArztbriefwerteFortlaufend(lstWerteFortlaufend))
                        {
                            lstItems.Add(arztbriefwerte);
                        }

                        // Starts a new collection after the flush so the same strings are not
                        // emitted twice.
                        lstWerteFortlaufend = new List<string>();
                    }

                    ArztbriefWerte werte = new ArztbriefWerte { bez = item.anzeigeBeschriftung, wert = textDatenbank, darstellungFett = item.darstellungFett};

                    foreach (var arztbriefwerte in erstelleListeneintraegeMemo(werte, textDatenbank, item.anzeigeWert, item.darstellungFett))
                    {
                        lstItems.Add(arztbriefwerte);
                    }
                }
            }

            // Flushes labelled fields left over after the last unlabelled one.
            if (ArztbriefLayout.IstLayoutFortlaufend(_arztbriefLayout))
            {
                foreach (var arztbriefwerte in erstelleArztbriefwerteFortlaufend(lstWerteFortlaufend))
                {
                    lstItems.Add(arztbriefwerte);
                }
            }

            // Only non-null entries reach the page list and the count returned to the caller.
            List<ArztbriefWerte> lstImpl = new List<ArztbriefWerte>();
            foreach (ArztbriefWerte werte in lstItems)
            {
                if (werte != null)
                {
                    lstImpl.Add(werte);
                }
            }

            foreach (ArztbriefWerte werte in lstImpl)
            {
                _listeElemente.ElementDazu(werte);
            }

            return lstImpl;
        }

        /// <summary>
        /// Joins the collected strings with "; " into one unlabelled, non-bold entry and splits it
        /// like memo text. An empty collection yields an empty list, so nothing is added.
        /// </summary>
        private List<ArztbriefWerte> erstelleArztbriefwerteFortlaufend(List<string> lstWerteFortlaufend)
        {
            ArztbriefWerte werte = null;
            List<ArztbriefWerte> lstItems = new List<ArztbriefWerte> ();
            if (lstWerteFortlaufend.Count > 0)
            {
                werte = new ArztbriefWerte() { bez = string.Empty, wert = string.Join("; ", lstWerteFortlaufend), darstellungFett = false };
                lstItems = erstelleListeneintraegeMemo(werte, werte.wert, werte.wert, false);
            }

            return lstItems;
        }
        
        /// <summary>
        /// Measures the display text in the entry's text block and lets the formatter split it into
        /// pieces. With no pieces, the original entry is returned unchanged. Otherwise each trimmed
        /// piece becomes an unlabelled entry. HatZeilenumbruch is set when the piece, with or
        /// without "\n", equals a whole line of the source text split at its line breaks.
        /// </summary>
        private List<ArztbriefWerte> erstelleListeneintraegeMemo (ArztbriefWerte werte, string textDatenbank, string anzeigeWert, bool darstellungFett)
        {
            List<ArztbriefWerte> lstErgebnis = new List<ArztbriefWerte>();
            string[] strUmbrueche = ZeichenkettenFunktionen.SplitteTextZeilenumbruch(textDatenbank);
            werte.blockWert.Text = anzeigeWert;
            List<string> lstInhalte = Formatierung.teileTextAuf(werte.blockWert, werte);
            if (lstInhalte.Count == 0)
            {
                lstErgebnis.Add(werte);
            }
            else
            {
                lstInhalte.ForEach(x =>
                {
                    ArztbriefWerte eintrag = new ArztbriefWerte() { bez = string.Empty, wert = x.Trim(), darstellungFett =darstellungFett };
                    eintrag.HatZeilenumbruch = strUmbrueche.Contains(x) || strUmbrueche.Contains(x.Replace("\n", ""));
                    lstErgebnis.Add(eintrag);
                });
            }

            return lstErgebnis;
        }

        private MethodInfo ladeMethode(string methode)
        {
            // GetMethod(string) finds public members only. It returns null when none matches and
            // throws AmbiguousMatchException when several public overloads share the name.
            MethodInfo methodInfo = GetType().GetMethod(methode);
            return methodInfo;
        }

        /// <summary>
        /// A percentile is shown only up to age 21, measured as days since birth divided by 365.25.
        /// For example, 7670 days gives 20.9993 and is included, while 7671 days gives 21.0027 and
        /// returns empty. The value is parsed with the current culture. A reference list exception
        /// yields an empty string and a debug line; other exceptions, such as a FormatException
        /// from a non-numeric value, propagate to the caller.
        /// </summary>
        private string erstellePercentil(string feld, string geladenerWert)
        {
            string ergebnis = string.Empty;

            double tage = (_aktvm.termin.untersuchungsDatum - _aktvm.patient.stamm.geburtsdatum).TotalDays;

            if ((tage / 365.25) <= 21)
            {
                try
                {
                    double dblWert = Convert.ToDouble(geladenerWert);
                    ergebnis = Perzentile.bestimmePerzentil(_lstReferenzwerte.ladeSDS(feld, _aktvm.patient.stamm.geschlechtFaul.holeGeschlechtBiologisch(), tage, dblWert));
                    // Wraps the percentile as "(" + abbreviation + " " + value + ")".
                    ergebnis = "(" + SprachDateien.ladeZeichenKetten("wbPerzentilKurz") + " " + ergebnis + ")";
                }
                catch (ReferenzListeAusnahme ex)
                {
                    ergebnis = string.Empty;
                    Testausgabe.schreibeZeileDebug(ex.Message);
                }
            }

            return ergebnis;
        }

        /// <summary>
        /// Records one printed letter: patient identity, examination date, print time, preview
        /// flag, the running id, the number of copies, the signature text, aggregation, the end
        /// date and the recipients. The signature is read here, so arztbriefUnterschrift must
        /// already be set.
        /// </summary>
        private void legeEintragDruckListeAn(Stamm patient, TerminArztbrief terminArztbrief)
        {
            var datensatzGedruckt = new ArztbriefGedruckt
            {
                // Basis Patient
                patnummer = patient.patnummer,
                nachname = patient.nachname,
                vorname = patient.vorname,
                signatur = patient.signatur,

                // Basis Untersuchungsdatum
                untersuchungsdatum = terminArztbrief.termin.untersuchungsDatum,
                
                // Druck
                zeitpunktDruck = DateTime.Now,
                vorschau = vorschau,
                briefId = _zaehler,
                anzahl = terminArztbrief.anzahlKopien,
                unterschrift = terminArztbrief.arztbriefUnterschrift.unterschriftArztbrief,
                aggregiert = terminArztbrief.termin.aggregiert,
                untersuchungBis = terminArztbrief.termin.datumTerminBis
            };
            // Word output stores the Word option and the template file name, or an empty string
            // without a template. Internal output stores the internal option and no target
            // details.
            if (ausgabeUeberWord)
            {
                datensatzGedruckt.ziel = ArztbriefArt.holeOption("wrd");
                datensatzGedruckt.zielOptionen = wordVorlage==null?string.Empty:wordVorlage.Dateiname;
            }
            else
            {
                datensatzGedruckt.ziel = ArztbriefArt.holeOption("int");
                datensatzGedruckt.zielOptionen = "";
            }
            datensatzGedruckt.adressaten = terminArztbrief.listeEmpfaenger.holeListeDerEmpfaenger();

            _listeGedruckteBriefe.Add(datensatzGedruckt);

            _zaehler++;
        }

        /// <summary>
        /// Block methods run before field processing because they insert or replace fields that
        /// still need labels and units. An empty field list is created first so those methods and
        /// the loop below can rely on felder not being null.
        /// </summary>
        private void bearbeiteArztbriefBlockListe(ArztbriefBlockListe blockListe)
        {
            foreach (ArztbriefBlock arztbriefBlock in blockListe)
            {
                if (arztbriefBlock.felder == null)
                {
                    arztbriefBlock.felder = new FeldDefinitionenListe();
                }

                if (!string.IsNullOrWhiteSpace(arztbriefBlock.methodeBlock))
                {
                    erstelleBlock(arztbriefBlock);
                }
                if (arztbriefBlock.datenLadenNotwendig)
                {
                    bearbeiteFelddefinitionen(arztbriefBlock);
                }
            }
        }

        /// <summary>
        /// Prepares display values for each field. An empty value only marks the field as empty.
        /// Otherwise the label comes from a label method, or from bezeichnungLang plus " (" +
        /// bezeichnungKurz + ")" plus " " + bezeichnungLang2; for example, "Blutdruck", "RR" and
        /// "x" give "Blutdruck (RR) x". Unit, reference range and percentile are added after that.
        /// </summary>
        private void bearbeiteFelddefinitionen(ArztbriefBlock block)
        {
            foreach (FeldDefinition felddefinition in block.felder)
            {
                if (string.IsNullOrEmpty(felddefinition.wert))
                {
                    felddefinition.feldLeer = true;
                }
                else
                {
                    felddefinition.anzeigeBeschriftung = string.Empty;
                    if (!string.IsNullOrEmpty(felddefinition.methodeBeschriftung))
                    {
                        felddefinition.anzeigeBeschriftung = erstelleBeschriftung(felddefinition.methodeBeschriftung, felddefinition.woerterbuchLang, felddefinition.datum);
                    }
                    else if (felddefinition.bezeichnungLang != null)
                    {
                        felddefinition.anzeigeBeschriftung = felddefinition.bezeichnungLang;
                        if (!string.IsNullOrEmpty(felddefinition.bezeichnungKurz))
                        {
                            felddefinition.anzeigeBeschriftung += " (" + felddefinition.bezeichnungKurz + ")";
                        }
                        if (!string.IsNullOrEmpty(felddefinition.bezeichnungLang2))
                        {
                            felddefinition.anzeigeBeschriftung += " " + felddefinition.bezeichnungLang2;
                        }
                    }

                    // An intermediate heading moves its label into the value as "label:", shown
                    // bold. Clearing the label also skips the culture conversion below.
                    if (felddefinition.Zwischenueberschrift)
                    {
                        felddefinition.wert = felddefinition.anzeigeBeschriftung + ":";
                        felddefinition.anzeigeBeschriftung = string.Empty;
                        felddefinition.darstellungFett = true;
                    }

                    if (!string.IsNullOrEmpty(felddefinition.anzeigeBeschriftung))
                    {
                        // Only labelled values get the culture-specific number conversion.
                        felddefinition.wert = Umrechner.umwandlungKultur(felddefinition.wert, false);
                    }
                    
                    felddefinition.anzeigeWert = felddefinition.wert.Trim();

                    // When the value already contains the unit text, the unit is translated inside
                    // the value. Otherwise, unless the unit is suppressed, a separate unit is
                    // shown; a unit field overrides the fixed unit with the unit valid on the
                    // examination date.
                    if (!string.IsNullOrEmpty(felddefinition.einheit) && felddefinition.wert.Contains(felddefinition.einheit))
                    {
                        felddefinition.anzeigeWert = felddefinition.anzeigeWert.Replace(felddefinition.einheit, SprachDateien.ladeZeichenKetten(felddefinition.einheit));
                    }
                    else if (!felddefinition.EinheitNichtAnzeigen)
                    {
                        if (!string.IsNullOrEmpty(felddefinition.einheit))
                        {
                            felddefinition.anzeigeEinheit = SprachDateien.ladeZeichenKetten(felddefinition.einheit);
                        }
                        if (!string.IsNullOrEmpty(felddefinition.einheitFeld))
                        {
                            felddefinition.anzeigeEinheit =
                                ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).holeEinheitzuDatum(felddefinition.einheitFeld, _aktvm.termin.untersuchungsDatum);
                        }
                    }

                    if (!string.IsNullOrEmpty(felddefinition.referenzbereich))
                    {
                        felddefinition.anzeigeReferenzBereich =
                            ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).ladeReferenzbereich(_aktvm.termin.untersuchungsDatum, felddefinition.referenzbereich);
                    }

                    if (!string.IsNullOrEmpty(felddefinition.percentil))
                    {
                        felddefinition.anzeigePercentil = erstellePercentil(felddefinition.percentil, felddefinition.wert);
                    }
                }
            }
        }

        /// <summary>
        /// The first recipient gets the number of copies set for the appointment letter.
        /// </summary>
        private int ermittleAnzahlKopienErsterEmpfaenger(TerminArztbrief terminArztbrief)
        {
            return terminArztbrief.anzahlKopien;
        }

        /// <summary>
        /// Gibt an, ob für diese Formularart die Ausgabe über Word möglich ist
        /// </summary>
        protected override bool ausgabeUeberWordMoeglich()
        {
            return true;
        }

        /// <inheritdoc />
        public override int holeAnzahlAusdruck()
        {
            // Each letter is printed once.
            return 1;
        }

        /// <summary>
        /// Replaces the cached master data with a fresh load by patient number, then prepares every
        /// appointment letter of that patient. Each letter gets a newly loaded block list, with the
        /// master-detail block excluded unless requested, loaded with data for this patient and
        /// appointment, and a signature built from the attending and responsible doctors.
        /// </summary>
        public override void ladeDaten(int patientIndex)
        {
            Patient aktPatient = patienten[patientIndex];
            aktPatient.stamm = Stamm.ladePatient(aktPatient.stamm.patnummer);

            aktPatient.stamm.chronischeDiagnosen = Diagnose.ladeDiagnosen(aktPatient.stamm, "");
            
            foreach (TerminArztbrief terminArztbrief in aktPatient.listeTerminArztbrief)
            {
                terminArztbrief.listeEmpfaenger.setzeKopienErsterEmpfaenger(ermittleAnzahlKopienErsterEmpfaenger(terminArztbrief));

                terminArztbrief.listeArztbriefBloecke = ArztbriefBlock.ladeListe();
                if (!terminArztbrief.anzeigeStammdetail)
                {
                    terminArztbrief.listeArztbriefBloecke.setzeAusschluss(ArztbriefBlock.holeOptionStmDetail());
                }
                terminArztbrief.listeArztbriefBloecke.ladeArztbriefDaten(aktPatient.stamm, terminArztbrief.termin);
                terminArztbrief.arztbriefUnterschrift =
                    new QuaroVio.Daten.Allgemein.BasisKlassen.UnterschriftArztbrief(terminArztbrief.betreuenderArzt,
                        _verantwortlicherArzt);

                // This must stay after the signature is created, because the record reads it.
                // There is one record per appointment letter, not one per recipient.
                legeEintragDruckListeAn(aktPatient.stamm, terminArztbrief);

                terminArztbrief.lstTermine.ForEach(x =>
                {
                    // Acute diagnoses are loaded per appointment date; erstelleBlockDiagnosenAkut
                    // reads them later in ladeVm.
                    x.akuteDiagnosen = Diagnose.ladeDiagnosen(aktPatient.stamm, x.untersuchungsDatum, "");
                });
            }

            anzahlTermine = aktPatient.listeTerminArztbrief.anzahlDatensaetze();
        }

        /// <summary>
        /// The flat index is split into a letter index and a recipient index. The view model shares
        /// the letter's block list, so the block processing below changes the same blocks for every
        /// recipient of that letter. _aktvm must be set before that processing, because the invoked
        /// methods read it.
        /// </summary>
        public override VmDruckBasis ladeVm(int patient, int index)
        {
            Patient aktPatient = patienten[patient];
            (int indexPat, int indexDsb) indizes = aktPatient.listeTerminArztbrief.holeIndizes(index);
            TerminArztbrief terminArztbrief = aktPatient.listeTerminArztbrief[indizes.indexPat];

            VmDruckArztbrief vm = new VmDruckArztbrief()
            {
                patient = aktPatient,
                ausrichtungAdresse = _ausrichtungAdresse,
                termin = terminArztbrief.termin,
                lstTermine = terminArztbrief.lstTermine,
                unterschriftArztbrief = terminArztbrief.arztbriefUnterschrift,
                listeArztbriefBloecke = terminArztbrief.listeArztbriefBloecke,
                empfaenger = terminArztbrief.listeEmpfaenger[indizes.indexDsb],
                listeEmpfaenger = terminArztbrief.listeEmpfaenger,
                diction = Daten.Datenstrukturen.SystemDateien.Diction.ladeDaten(false)
            };
            _aktvm = vm;
            bearbeiteArztbriefBlockListe(vm.listeArztbriefBloecke);

            return vm;
        }

        /// <summary>
        /// Every letter uses the same single report layout.
        /// </summary>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return new List<string>() { BERICHT };
        }

        /// <summary>
        /// Lays out one letter. The page list is sized by the page height and the height of a
        /// sample footer. The letterhead and salutation come first. For each data block, a heading
        /// is added first and removed again if the block added nothing. The order is: phone line,
        /// signature, then blocks without data loading such as recipient lists.
        /// </summary>
        public override List<PageContent> baueSeitenauf()
        {
            // initialisieren
            _listeElemente = new AusgabeIndivduellGesamtListe(seitenHoehe, BerechneHoeheFusszeile(new ArztbriefFuss()));
            _listeElemente.ElementDazu(erstelleBriefkopfGrid());
            _listeElemente.ElementDazu(new ArztbriefAnrede());

            foreach (ArztbriefBlock arztbriefBlock in _aktvm.listeArztbriefBloecke)
            {
                if (arztbriefBlock.datenLadenNotwendig)
                {
                    arztbriefBlock.ausgabeUeberWord = ausgabeUeberWord;
                    ArztbriefKategorie kategorie = new ArztbriefKategorie();

                    if (arztbriefBlock.ueberschriftAnzeigen)
                    {
                        kategorie.text = arztbriefBlock.bezeichnungLang;
                        _listeElemente.ElementDazu(kategorie);
                    }

                    SeitenAufbauHandler methode = null;
                    switch (arztbriefBlock.artBlock)
                    {
                        // Overload resolution against the delegate signature selects
                        // fuegeArztbriefWerteHinzu(ArztbriefBlock), not the list overload.
                        case BLOCKWERTE:  methode = fuegeArztbriefWerteHinzu;   break;
                        case BLOCKINSULIN:  methode = fuegeArztbriefTherapieHinzu;   break;
                    }

                    bool bBlockDaten = false;
                    if (methode != null)
                    {
                        bBlockDaten = methode(arztbriefBlock);
                    }

                    // Lab blocks also show the HLA-DR element when either HLA value is present,
                    // which keeps the heading even without other lab values.
                    if (arztbriefBlock.istBlockLabor())
                    {
                        if (!string.IsNullOrEmpty(_aktvm.patient.stamm.hlaDR1) || !string.IsNullOrEmpty(_aktvm.patient.stamm.hlaDR2))
                        {
                            _listeElemente.ElementDazu(new ArztbriefHLADR());
                            bBlockDaten = true;
                        }
                    }

                    if (!bBlockDaten)
                    {
                        // Removes the heading of a block that produced no content, so no heading
                        // is left standing alone.
                        _listeElemente.ElementWeg(kategorie);
                    }
                }
            }

            // Telefonnummer anbieten
            if (!string.IsNullOrEmpty(_aktvm.diction.telefonnummer) && _aktvm.termin.art == AuflistungenVerlauf.artUntersuchung.stationaer)
            {
                string wert = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigungErsetzeUeberfluessigeLeerzeichen
                    ("wbTelefonArztbrief",
                        SprachDateien.ladeZeichenKetten(
                            _aktvm.patient.stamm.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientGenitiv()),
                        _aktvm.diction.telefonnummer);

                ArztbriefWerte werte = new ArztbriefWerte()
                {
                    bez = string.Empty,
                    wert = wert,
                    IstFliesstext = false,
                    Margin = new Thickness(0,15,0,0) // Abstand nach oben
                };
                _listeElemente.ElementDazu(werte);
            }

            ArztbriefUnterschrift unterschrift = new ArztbriefUnterschrift() { unterschrift = _aktvm.unterschriftArztbrief.unterschriftArztbrief};
            _listeElemente.ElementDazu(unterschrift);
            
            // Blocks that load no data, such as the list of further recipients, follow the
            // signature with their prepared display values. Recipient names are laid out as
            // separate lines rather than as running text.
            foreach (ArztbriefBlock arztbriefBlock in _aktvm.listeArztbriefBloecke)
            {
                if (!arztbriefBlock.datenLadenNotwendig)
                {
                    if (arztbriefBlock is ArztbriefBlockWerte blockArztbriefWerte)
                    {
                        if (blockArztbriefWerte.felder.Count > 0)
                        {
                            ArztbriefKategorie kategorie = new ArztbriefKategorie() {text = arztbriefBlock.bezeichnungLang};

                            _listeElemente.ElementDazu(kategorie);

                            foreach (FeldDefinition felddefinition in blockArztbriefWerte.felder)
                            {
                                ArztbriefWerte werte = new ArztbriefWerte { wert = felddefinition.anzeigeWert, darstellungFett = felddefinition.darstellungFett };
                                if (blockArztbriefWerte.istBlockNachrichtlichAn())
                                {
                                    werte.IstFliesstext = false;
                                }
                                _listeElemente.ElementDazu(werte);
                            }
                        }
                    }
                }
            }
            
            _listeElemente.pruefungen();
            _listeElemente.FuegeZeilenZusammen();

            return ErstelleListeSeiteninhalt(_aktvm);
        }

        public override void aufraeumarbeiten()
        {
            // Disposes every letterhead created during this print run.
            foreach (BriefKopfBasis briefKopfBasis in _listeBriefKoepfe)
            {
                briefKopfBasis.Dispose();
            }
        }

        /// <summary>
        /// Also called from the constructor. The header height is converted from its stored form
        /// with a unit.
        /// </summary>
        public override void ladeEinstellungen()
        {
            Diction diction = Daten.Datenstrukturen.SystemDateien.Diction.ladeDaten(false);
            _ausrichtungAdresse = Ausrichtung.holeBezeichnungKurzAusrichtungAdresse(diction.ausrichtungAdresse);
            _hoeheKopfzeile = wandleAbstandUm(diction.hoeheKopfzeileMitEinheit);
            _verantwortlicherArzt = diction.oberarzt;
            _arztbriefLayout = diction.ArztbriefLayout;
        }

        /// <summary>
        /// The name depends only on the patient and the letter's examination date, so every
        /// recipient of one letter gets the same name.
        /// </summary>
        public override string holeDateiName(int patient, int index)
        {
            Patient aktPatient = patienten[patient];
            (int indexPat, int indexDsb) indizes = aktPatient.listeTerminArztbrief.holeIndizes(index);
            TerminArztbrief terminArztbrief = aktPatient.listeTerminArztbrief[indizes.indexPat];
            return ErstelleDateinamePatient(aktPatient, terminArztbrief.termin.untersuchungsDatum);
        }

        // Methoden zur Word-Ausgabe
        public override void ladeWordVorlage()
        {
            initialisiereWord();

            wordArztbrief.ladeVorlage(wordVorlage);
        }

        public override void setzeUeberschriftenCSV()
        {
            // The layout flag and the listed types define the columns of the merge data file.
            _csvDatei = new CsvDatei(ArztbriefLayout.IstLayoutFortlaufend(_arztbriefLayout), typeof(Stamm), typeof(Empfaenger),
                typeof(ArztbriefBlockListe), typeof(Termin), typeof(Daten.Allgemein.BasisKlassen.UnterschriftArztbrief), typeof(Diction));
        }

        /// <summary>
        /// Adds the row for one letter and recipient. It reads the settings from _aktvm, so ladeVm
        /// must have run before.
        /// </summary>
        public override void erstelleCSV(int patient, int index)
        {
            Patient aktPatient = patienten[patient];
            (int indexPat, int indexDsb) indizes = aktPatient.listeTerminArztbrief.holeIndizes(index);
            TerminArztbrief terminArztbrief = aktPatient.listeTerminArztbrief[indizes.indexPat];

            terminArztbrief.listeArztbriefBloecke.setzeAusgabeWord(ausgabeUeberWord);
            _csvDatei.fuegeInhaltHinzu(aktPatient.stamm, terminArztbrief.listeEmpfaenger[indizes.indexDsb], terminArztbrief.listeArztbriefBloecke, terminArztbrief.termin, terminArztbrief.arztbriefUnterschrift, _aktvm.diction);
        }

        public override string erstelleWordSerienbrief()
        {
            return wordArztbrief.erstelleSerienbrief(_csvDatei.erstelleCSVDatei());
        }
        public override void speichereGedruckteBriefe()
        {
            ArztbriefGedruckt.SpeichereDaten(_listeGedruckteBriefe);
        }

        public override bool setzeWordDatei(object wordDatei)
        {
            return wordArztbrief.wordDokumentZuweisen(wordDatei);
        }

        /// <inheritdoc />
        public override void schliesseWord()
        {
            // The document is saved before Word is closed.
            wordArztbrief.speichereDokument();
            wordArztbrief.beendeWord(false);
        }

        protected override UserControl ErstelleKopfzeile()
        {
            // No separate page header is used; the letterhead is the first content element placed
            // by baueSeitenauf.
            return null;
        }

        /// <summary>
        /// zaehler is zero-based, so page 0 is shown as 1. The total is taken from the element list
        /// count, and the master data is passed for the footer text.
        /// </summary>
        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            ArztbriefFuss vorlage = new ArztbriefFuss()
            {
                seite = zaehler + 1, seiten = _listeElemente.Count,
                st = _aktvm.patient.stamm
            };

            return vorlage;
        }

        /// <summary>
        /// Signature shared by the block handlers chosen by artBlock. Each handler returns whether
        /// the block added any content.
        /// </summary>
        private delegate bool SeitenAufbauHandler(ArztbriefBlock block);
        
    }
}
