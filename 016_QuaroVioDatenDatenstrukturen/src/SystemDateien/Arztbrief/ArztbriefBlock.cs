/*
 * Defines the configurable blocks of a doctor's letter. Blocks are read from the XML setting
 * source Arztbrief.ArztbriefBloecke, filled with field values for one patient and appointment, and
 * turned into CSV text. ladeListe reads the block list and, where a block names a subclass in
 * artBlock, replaces it with an instance of that subclass holding a copy of its settings, then
 * sorts by reihenfolge. ladeArztbriefWerte must run before output: it fills felder, which
 * umwandlungCSV formats as label and value items. ArztbriefBlockInsulintherapie splits felder into
 * fields before and after an insulin therapy section, whose text comes from a report control
 * created by reflection.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Funktionen.Kopierer;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Controls;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief
{
    /// <summary>
    /// Klasse für jeden Arztbriefblock
    /// </summary>
    [DataContract(Name = "optionArztbriefBlock", Namespace = "")]
    public class ArztbriefBlock : AuswahlOption
    {
        /// <summary>
        /// überschrift im csv-smt file
        /// </summary>
        [DataMember(Name = "csvueberschrift", Order = 1)]
        public string csvUeberschrift
        {
            get { return _csvUeberschrift; }
            set
            {
                _csvUeberschrift = value;
                HinweisEigenschaftGeaendert("csvUeberschrift");
            }
        }
        private string _csvUeberschrift;

        /// <summary>
        /// Referenzbereich in CSV zusätzlich mit Tabulator trennen
        /// </summary>
        [DataMember(Name = "tabulatorreferenzbereich", Order = 2)]
        public bool tabulatorReferenzbereich
        {
            get { return _tabulatorReferenzbereich; }
            set
            {
                _tabulatorReferenzbereich = value;
                HinweisEigenschaftGeaendert("tabulatorReferenzbereich");
            }
        }
        private bool _tabulatorReferenzbereich;

        /// <summary>
        /// Überschrift in der Ausgabe anzeigen ja/nein
        /// </summary>
        [DataMember(Name = "ueberschriftanzeigen", Order = 3)]
        public bool ueberschriftAnzeigen
        {
            get { return _ueberschriftAnzeigen; }
            set
            {
                _ueberschriftAnzeigen = value;
                HinweisEigenschaftGeaendert("ueberschriftAnzeigen");
            }
        }
        private bool _ueberschriftAnzeigen;

        /// <summary>
        /// Arztbrief Inhalte muessen nachgeladen weden ja/nein
        /// </summary>
        [DataMember(Name = "datenladen", Order = 4)]
        public bool datenLadenNotwendig
        {
            get { return _datenLadenNotwendig; }
            set
            {
                _datenLadenNotwendig = value;
                HinweisEigenschaftGeaendert("datenLadenNotwendig");
            }
        }
        private bool _datenLadenNotwendig;

        /// <summary>
        /// Methode zum Ausfüllen der Werte im Block: Methode von Objekt stamm.
        /// </summary>
        [DataMember(Name = "methode", Order = 5)]
        public string methodeBlock
        {
            get { return _methodeBlock; }
            set
            {
                _methodeBlock = value;
                HinweisEigenschaftGeaendert("methodeBlock");
            }
        }
        private string _methodeBlock;

        /// <summary>
        /// specifische Klasse zur Behandlung, der Daten
        /// </summary>
        [DataMember(Name = "artblock", Order = 6)]
        public string artBlock
        {
            get { return _artBlock; }
            set
            {
                _artBlock = value;
                HinweisEigenschaftGeaendert("artBlock");
            }
        }
        private string _artBlock;

        /// <summary>
        /// specifische Methode zum Laden der Daten
        /// </summary>
        [DataMember(Name = "funktiondatenladen", Order = 7)]
        public string FunktionLadeDaten
        {
            get { return _funktionLadeDaten; }
            set
            {
                // Unlike the settings above, this setter raises no HinweisEigenschaftGeaendert
                // notification; the same holds for felder, ausgabeUeberWord and
                // arztbriefAggregiert.
                _funktionLadeDaten = value;
            }
        }
        private string _funktionLadeDaten;

        /// <summary>
        /// aktuell ausschluss vom Druck
        /// </summary>
        public bool ausschluss
        {
            // Has no DataMember attribute, so it is not read from or written to the XML data.
            // ArztbriefBlockListe.setzeAusschluss sets it, and ladeArztbriefDaten skips blocks
            // where it is true.
            get { return _ausschluss; }
            set
            {
                _ausschluss = value;
                HinweisEigenschaftGeaendert("ausschluss");
            }
        }
        private bool _ausschluss;

        /// <summary>
        /// Felder des Blocks
        /// </summary>
        public FeldDefinitionenListe felder
        {
            // Replaced as a whole by ladeArztbriefWerte and holeOptionStmDetail, and read by the
            // CSV methods; it stays null until one of these methods assigns it.
            get { return _felder; }
            set
            {
                _felder = value;
            }
        }
        private FeldDefinitionenListe _felder;

        /// <summary>
        /// Ausgabe über Word
        /// </summary>
        public bool ausgabeUeberWord
        {
            // ArztbriefBlockListe.setzeAusgabeWord sets this on every block; the insulin therapy
            // block passes it to the report control it creates.
            get { return _ausgabeUeberWord; }
            set
            {
                _ausgabeUeberWord = value;
            }
        }
        private bool _ausgabeUeberWord;

        /// <summary>
        /// Aggregierte Daten anzeigen
        /// </summary>
        public bool arztbriefAggregiert
        {
            // ArztbriefBlockInsulintherapie.ladeArztbriefWerte sets this from termin.aggregiert,
            // and the value is passed to its report control.
            get { return _arztbriefAggregiert; }
            set
            {
                _arztbriefAggregiert = value;
            }
        }
        private bool _arztbriefAggregiert;

        #region Blockdeklaration

        /// <summary>
        /// Keys compared with the inherited schluessel to recognise special blocks;
        /// holeOptionStmDetail looks up SCHLUESSELSTMDETAIL.
        /// </summary>
        const int SCHLUESSELSTMDETAIL = 2;
        const int SCHLUESSELLABOR = 5;
        const int SCHLUESSELKOMMENTAR = 17;        
        const int SCHLUESSELNACHRICHTLICHAN = 21;
        #endregion

        /// <summary>
        /// The base version yields an empty string, so a block whose artBlock names no subclass
        /// adds no CSV text. ArztbriefBlockWerte and ArztbriefBlockInsulintherapie override it.
        /// </summary>
        public virtual string umwandlungCSV(bool ausgabeFortlaufend)
        {
            return string.Empty;
        }

        /// <summary>
        /// mit Auflistung, falls mehrere vorhanden, z.B. Blutzucker
        /// </summary>
        /// <param name="lstFelder"></param>
        /// <param name="ausgabeFortlaufend"></param>
        /// <returns></returns>
        public string umwandlungCSV(FeldDefinitionenListe lstFelder, bool ausgabeFortlaufend)
        {
            // Tab layout by default: each field is a label, a tab and its value, with one field
            // per line.
            string zeichenBeschriftungWert = "\t";
            string zeichenNormalbereich = "\t";
            string zeichenZeilenwechsel = Environment.NewLine;

            // The continuous layout puts all fields on one line. For example, labels A and B with
            // values 1 and 2 give "A: 1; B: 2" instead of A, tab, 1, newline, B, tab, 2.
            if (ausgabeFortlaufend)
            {
                zeichenBeschriftungWert = ": ";
                zeichenNormalbereich = " ";
                zeichenZeilenwechsel = "; ";
            }


            // Each entry returned by bearbeiteFeldListe becomes one text item, and the items are
            // joined with the line separator. An empty list yields an empty string, and no
            // separator is added after the last item.
            return string.Join(zeichenZeilenwechsel, lstFelder.bearbeiteFeldListe().Select(x => ErstelleTextAusgabe(x, zeichenBeschriftungWert, zeichenNormalbereich)));
        }

        private string ErstelleTextAusgabe(FeldDefinition feldDefinition, string zeichenBeschriftungWert, string zeichenNormalbereich)
        {
            // A null or empty label drops both the label and its separator, leaving only the
            // value. holeAnzeigeWert gets the reference range separator only when
            // tabulatorReferenzbereich is set; otherwise it gets a single space in both layouts.
            return (string.IsNullOrEmpty(feldDefinition.anzeigeBeschriftung) ? "" : feldDefinition.anzeigeBeschriftung + zeichenBeschriftungWert)
                + feldDefinition.holeAnzeigeWert(tabulatorReferenzbereich? zeichenNormalbereich: " ");
        }

        /// <summary>
        /// Lädt die Werte für den aktuellen Termin. Dabei wird die Funktion bestimmt, 
        /// die dafür verwendet wird: startearztbrief oder 
        /// in den Einstellungen zum Arztbrief gesetzt wird
        /// </summary>
        /// <param name="stamm">aktueller Patient</param>
        /// <param name="termin">aktueller Termin</param>
        public virtual void ladeArztbriefWerte(Stamm stamm, Termin termin, FeldDefinitionenListe lstFelddefinitionen)
        {
            // startearztbrief is the default loading function; FunktionLadeDaten replaces it when
            // it is set.
            string funktion = "startearztbrief";

            if (!string.IsNullOrEmpty(FunktionLadeDaten))
            {
                funktion = FunktionLadeDaten;
            }
            
            // Only the definitions that belong to this block's schluessel are loaded, for the
            // patient number and the range from untersuchungsDatum to datumTerminBis. The result
            // replaces felder and discards the values from any earlier call.
            felder = FeldDefinition.ladeWerteArztbrief(funktion, lstFelddefinitionen.HoleFelddefinitionenZuBlock(schluessel), stamm.patnummer, termin.untersuchungsDatum, termin.datumTerminBis, termin.aggregiert);

            //Daten im Block, die aus dem Stamm kommen, können erst zugewiesen werden, wenn eine Ausgabe die Daten benötigt
            if (datenLadenNotwendig)
            {
                felder.wandleFeldDefinitionenUm(stamm, termin.aggregiert);
            }
        }


        /// <summary>
        /// These three tests only compare schluessel with the fixed keys declared above.
        /// </summary>
        public bool istBlockLabor()
        {
            return schluessel == SCHLUESSELLABOR;
        }

        public bool istBlockKommentar()
        {
            return schluessel == SCHLUESSELKOMMENTAR;
        }

        public bool istBlockNachrichtlichAn()
        {
            return schluessel == SCHLUESSELNACHRICHTLICHAN;
        }


        /// <summary>
        /// Ladet die Blockliste aus einer Datei
        /// </summary>
        /// <returns>geladene Liste</returns>
        public static ArztbriefBlockListe ladeListe()
        {
            // Loads the blocks together with their subclass instances; see the overload.
            return ladeListe(true);
        }

        /// <summary>
        /// Ladet die Blockliste aus einer Datei
        /// </summary>
        /// <param name="feldDefinitionenLaden">Felddefinitionen ja/nein</param>
        /// <returns></returns>
        public static ArztbriefBlockListe ladeListe(bool feldDefinitionenLaden)
        {
            ArztbriefBlockListe lstBloecke;
            // Reads the block list from the XML source Arztbrief.ArztbriefBloecke and hands the
            // loader _blockVergleich as the sort comparison.
            lstBloecke = new AuswahlOptionen.Datenzugriff.DatenbehaelterXml<ArztbriefBlockListe, ArztbriefBlock>()
            {
                xmlDatei = "Arztbrief.ArztbriefBloecke",
                predictorSortierung = _blockVergleich
            }.ladeListe();

            // Without field definitions, the blocks are returned as read, without the subclass
            // replacement below.
            if (feldDefinitionenLaden == false)
            {
                return lstBloecke;
            }

            ArztbriefBlockListe lstBloeckeFinal = new ArztbriefBlockListe();

            foreach (ArztbriefBlock block in lstBloecke)
            {
                try
                {
                    if (!string.IsNullOrEmpty(block.artBlock))
                    {
                        // artBlock names a class in the namespace
                        // QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief, matched ignoring
                        // case, such as ArztbriefBlockWerte. A new instance of that class is
                        // created, and BasisDatenKopierer copies the settings of the read block
                        // into it.
                        ArztbriefBlock instanceArztbrief = (ArztbriefBlock)Assembly.Load("QuaroVio.Daten.Datenstrukturen").CreateInstance("QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief." + block.artBlock, true);
                        ArztbriefBlock blockFinal = BasisDatenKopierer.erstelleKopie<ArztbriefBlock>(block, instanceArztbrief);
                        lstBloeckeFinal.Add(blockFinal);
                    }
                    else
                    {
                        // A block without artBlock is kept as read, as the base class.
                        lstBloeckeFinal.Add(block);
                    }
                }
                catch (Exception ex)
                {
                    // A block that fails here is reported and left out of the result, while the
                    // remaining blocks are still processed.
                    BenachrichtigungFehler.meldung(ex);
                    Fehlermeldungen.meldungNormal(ex);
                }
            }
            // The result is sorted by reihenfolge again before it is returned.
            lstBloeckeFinal.sortiereBloecke();

            return lstBloeckeFinal;
        }

        /// <summary>
        /// benuätgt für Arztbriefausgabe: Termin im Sonderfunktion starteArztbrief
        /// retourniert den Block der den Termin hält
        /// </summary>
        /// <returns></returns>
        public static ArztbriefBlock holeOptionStmDetail()
        {
            // Reads the block with key SCHLUESSELSTMDETAIL and gives it an empty field list
            // instead of null.
            ArztbriefBlock retVal = holeOption(SCHLUESSELSTMDETAIL);
            retVal.felder = new FeldDefinitionenListe();
            return retVal;
        }


        /// <summary>
        /// holt einen ArztbriefBlock nach Schlüssel aus der Blockliste
        /// </summary>
        /// <param name="wertSchluessel"></param>
        /// <returns></returns>
        public static ArztbriefBlock holeOption(int wertSchluessel)
        {
            // Reads the XML source on each call and returns the block whose schluessel equals
            // wertSchluessel, as chosen by predictorElement.
            return new AuswahlOptionen.Datenzugriff.DatenbehaelterXml<ArztbriefBlockListe, ArztbriefBlock>()
            {
                xmlDatei = "Arztbrief.ArztbriefBloecke",
                predictorElement = (x => x.schluessel == wertSchluessel)
            }.ladeDatensatz();

        }

        /// <summary>
        /// Orders blocks in ascending reihenfolge; ladeListe hands it to the XML loader.
        /// </summary>
        private static Comparison<ArztbriefBlock> _blockVergleich = new Comparison<ArztbriefBlock>((x, y) => { return x.reihenfolge.CompareTo(y.reihenfolge); });

    }

    [DataContract(Name = "option", Namespace = "")]
    public class ArztbriefBlockWerte : ArztbriefBlock
    {
        /// <summary>
        /// Formats the loaded felder directly, so this block's output is exactly its field list.
        /// </summary>
        public override string umwandlungCSV(bool ausgabeFortlaufend)
        {
            return umwandlungCSV(felder, ausgabeFortlaufend);
        }
    }




    /// <summary>
    /// Block for insulin therapy. After loading, it splits felder into fields shown before and
    /// after the therapy and loads the current recommended therapy. Its CSV is the fields before,
    /// then the therapy text, then the fields after.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class ArztbriefBlockInsulintherapie : ArztbriefBlock
    {
        /// <summary>
        /// Insulintherapie des Verlaufs
        /// </summary>
        public BasisInsulinTherapie insulintherapie
        {
            get { return _insulintherapie; }
            set
            {
                _insulintherapie = value;
            }
        }
        private BasisInsulinTherapie _insulintherapie;

        /// <summary>
        /// Insulin Standardwerte für die Ausgabe
        /// </summary>
        public CT insulinStandard
        {
            get { return _insulinStandard; }
            set
            {
                _insulinStandard = value;
            }
        }
        private CT _insulinStandard;

        /// <summary>
        /// setzeListen replaces both lists on each load, so references taken earlier from
        /// lstDefinitionenVor or lstDefinitionenNach keep the previous contents.
        /// </summary>
        private FeldDefinitionenListe _lstDefinitionenVor = new FeldDefinitionenListe();
        public FeldDefinitionenListe lstDefinitionenVor { get { return _lstDefinitionenVor; } }

        private FeldDefinitionenListe _lstDefinitionenNach = new FeldDefinitionenListe();
        public FeldDefinitionenListe lstDefinitionenNach { get { return _lstDefinitionenNach; } }

        /// <summary>
        /// Arztrief der Insulintherapie laden: wird in der BasisInsulintherapie für den aktuellen Bogen abgelegt.
        /// </summary>
        /// <returns>Control der Datei</returns>
        public UserControl ladeArztbriefdatei()
        {
            // Returns null when no therapy was loaded or the therapy names no file;
            // fuegeInsulintherapieHinzu then adds no therapy text.
            if (insulintherapie == null)
            {
                return null;
            }

            string pfadDatei = insulintherapie.holeArztbriefdatei();

            if (string.IsNullOrEmpty(pfadDatei))
            {
                return null;
            }

            //mögliche leichte Variationen auffangen
            pfadDatei = entferneEndung(pfadDatei, ".cs");
            // Removing .cs before .xaml turns a name such as Bogen.xaml.cs into Bogen.xaml and
            // then Bogen. A name with neither ending stays unchanged.
            pfadDatei = entferneEndung(pfadDatei, ".xaml");

            // The cleaned name is used as a class name in the namespace
            // QuaroVio.Client.Berichte.Styles.Vorlagen, matched with case.
            string dateiName = "QuaroVio.Client.Berichte.Styles.Vorlagen." + pfadDatei;

            // The report class needs a constructor that takes the therapy, the insulin standard,
            // the Word flag and the aggregation flag, in that order; the created object is cast to
            // UserControl.
            return (UserControl)Assembly.Load("QuaroVio.Client.Berichte").CreateInstance(dateiName, false, BindingFlags.Default, null, new object[] { insulintherapie, insulinStandard, ausgabeUeberWord, arztbriefAggregiert }, null, null);
        }

        private string entferneEndung(string datei, string endung)
        {
            // Removes the ending once, only at the very end, with case-sensitive matching.
            if (datei.EndsWith(endung))
            {
                datei = datei.Substring(0, datei.Length - endung.Length);
            }
            return datei;
        }

        private string fuegeInsulintherapieHinzu()
        {
            string insulintherapieCSV = string.Empty;

            try
            {
                // Builds the report control and reads its text through leseCodeAus. Any exception
                // is logged and an empty string is returned, so the CSV is still produced without
                // the therapy part.
                var control = ladeArztbriefdatei();
                if (control != null)
                {
                    insulintherapieCSV = ErweiterungenFrameworkElement.leseCodeAus(control);
                }
            }
            catch (Exception exc)
            {
                Fehlermeldungen.meldungNormal(exc);
            }

            return insulintherapieCSV;
        }

        public void setzeListen(bool aggregiert)
        {
            // Fields with reihenfolge below 2 come before the therapy text.
            _lstDefinitionenVor = new FeldDefinitionenListe();
            foreach (var item in felder.Where(x => x.reihenfolge < 2))
            {
                _lstDefinitionenVor.Add(item);
            }

            _lstDefinitionenNach = new FeldDefinitionenListe();
            // Aggregated output keeps at most two fields after the therapy: for key 186 and for
            // key 187, only the entry with the latest datum.
            if (aggregiert)
            {
                FeldDefinition datumBis = felder.Where(x => x.schluessel == 186).OrderByDescending(y => y.datum).FirstOrDefault();
                if(datumBis != null)
                {
                    _lstDefinitionenNach.Add(datumBis);
                }

                FeldDefinition insTage = felder.Where(x => x.schluessel == 187).OrderByDescending(y => y.datum).FirstOrDefault();
                if (insTage != null)
                {
                    _lstDefinitionenNach.Add(insTage);
                }

            }
            else
            {
                // Otherwise every field with reihenfolge above 2 follows the therapy text. A field
                // with reihenfolge exactly 2 is in neither list.
                foreach (var item in felder.Where(x => x.reihenfolge > 2))
                {
                    _lstDefinitionenNach.Add(item);
                }
            }
        }

        /// <summary>
        /// holt die Insulintherapie des Termins und die Insulinstandard, wenn diese eingetragen wurde - evtl. gibt es nur Bemerkungen.
        /// </summary>
        /// <param name="stamm">aktueller Patient</param>
        /// <param name="termin">aktueller Termin</param>
        private void ladeInsulintherapie(Stamm stamm, Termin termin)
        {
            // Both values are cleared first, so a therapy from an earlier appointment is not
            // output when none is found now.
            insulintherapie = null;
            insulinStandard = null;

            // Loads the newest therapy course for the appointment with the database function
            // ladeverlauf_aktuellsteinsulintherapie, then the therapies for output from that
            // course; only the first entry is used.
            Verlauf datenVerlauf = Verlauf.ladeDatensatzArztbriefInsulintherapie(stamm, termin.untersuchungsDatum, termin.art, "ladeverlauf_aktuellsteinsulintherapie", termin.datumTerminBis);
            BasisInsulinTherapieListe lstInsulintherapie = BasisInsulinTherapie.ladeDatenInsulintherapieFuerAusgabe(stamm, datenVerlauf, false);
            BasisInsulinTherapie insulinTherapieTermin = null;

            if ((lstInsulintherapie != null) && (lstInsulintherapie.Count >= 1))
            {
                insulinTherapieTermin = lstInsulintherapie[0];
            }

            // Therapy and standard values are set only when values are entered for the recommended
            // therapy. Otherwise both stay null, and ladeArztbriefdatei returns null.
            if ((insulinTherapieTermin != null) && insulinTherapieTermin.pruefeObWerteEingegeben(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen))
            {
                insulintherapie = insulinTherapieTermin;
                insulintherapie.artInsulintherapie = datenVerlauf.artInsulintherapieEmpfohlen;
                // The therapy is completed with the recommended therapy type and the nutrition
                // unit taken from the course record.
                insulintherapie.ernaehrungseinheit = Einheit.ladeEinheit("Einheiten.Einheit_be", datenVerlauf.einheitErnaehrungSrl);

                // Standard values are loaded for the patient and the course's examination date,
                // filled from the course, and their overview is computed for the recommended
                // therapy.
                insulinStandard = CT.ladeDatensatz(stamm.patnummer, datenVerlauf.untersuchungsdatum);
                insulinStandard.setzeWerteVerlauf(datenVerlauf);
                insulinStandard.berechneUebersicht(insulinStandard, AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, datenVerlauf.artInsulintherapieEmpfohlen);
            }
        }

        public override string umwandlungCSV(bool ausgabeFortlaufend)
        {
            string csvText = string.Empty;

            try
            {
                // The continuous layout is always switched off here, so this block uses tabs and
                // line breaks whatever the caller passes.
                ausgabeFortlaufend = false;

                // Parts are joined in the order fields before, therapy text, fields after, with
                // \r\n only between non-empty parts. For example, empty fields before, therapy X
                // and fields after Y give X\r\nY.
                csvText += this.umwandlungCSV(_lstDefinitionenVor, ausgabeFortlaufend);

                string inthe = fuegeInsulintherapieHinzu();
                if (!string.IsNullOrEmpty(inthe))
                {
                    csvText += string.IsNullOrEmpty(csvText) ? string.Empty : "\r\n";
                    csvText += inthe;
                }

                string csvTxt2 = this.umwandlungCSV(_lstDefinitionenNach, ausgabeFortlaufend);

                if (!string.IsNullOrEmpty(csvTxt2))
                {
                    csvText += string.IsNullOrEmpty(csvText) ? string.Empty : "\r\n";
                    csvText += csvTxt2;
                }
            }
            catch (Exception exc)
            {
                // An exception is logged, and the text built up to that point is returned.
                Fehlermeldungen.meldungNormal(exc);
            }
            return csvText;
        }

        /// <summary>
        /// Lädt die Werte für den aktuellen Termin. Dabei wird die Funktion bestimmt, 
        /// die dafür verwendet wird: startearztbrief oder 
        /// in den Einstellungen zum Arztbrief gesetzt wird
        /// </summary>
        /// <param name="stamm">aktueller Patient</param>
        /// <param name="termin">aktueller Termin</param>
        public override void ladeArztbriefWerte(Stamm stamm, Termin termin, FeldDefinitionenListe lstFelddefinitionen)
        {
            // Order matters: the base call fills felder, which setzeListen then splits.
            // arztbriefAggregiert is stored last and is read when the report control is created
            // during CSV output.
            base.ladeArztbriefWerte(stamm, termin, lstFelddefinitionen);

            setzeListen(termin.aggregiert);

            ladeInsulintherapie(stamm, termin);

            arztbriefAggregiert = termin.aggregiert;
        }

    }


}
