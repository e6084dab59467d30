/*
 * Builds request texts for a remote service from a set of settable properties, sends them
 * compressed, and turns the returned XML into typed lists, dynamic rows, a flag or a date.
 * Loading, saving, deleting and locking all start from erstelleFoxProAufgabenText, which snapshots
 * the current property values into a one-entry FoxProAustauschListe serialized as indented XML.
 * Saving also serializes a list into _xmlAustausch. Both strings are compressed with Komprimierung
 * before going through _funktionenClient, and loaded results are decompressed into xmlErgebnis.
 * Properties therefore have to be set before an operation is called, and _xmlAustausch keeps its
 * value between calls until it is replaced.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.FoxProZugriff;
using QuaroVio.Konstanten;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenzugriff
{
    public class DatenbehaelterDBF<T, U> : DatenbehaelterBasis<T, U>
                                           where T : System.Collections.Generic.List<U>
    {
        /// <summary>
        /// Service proxy behind every remote call, either passed in or taken from
        /// ServerStatisch.funktionenClient by the parameterless constructor.
        /// </summary>
        private QuaroVioServerDiensteClient _funktionenClient;
        /// <summary>
        /// Task XML from the last erstelleFoxProAufgabenText call; speichereDaten sends whatever is
        /// stored here.
        /// </summary>
        private string _xmlFoxProAufgabenText;
        private XmlDictionaryWriter _xmlSchreiber;

        /// <summary>
        /// Data payload sent along with the task text; it starts empty, is set by
        /// erstelleZuSpeicherndeZeichenkette and is cleared by loescheDatensatz or the xmlAustausch
        /// setter, so a load after a save still carries the saved list.
        /// </summary>
        private string _xmlAustausch = "";
        private string _vfpFunktion;
        private string _tabelle;
        private string _verzeichnis;
        private string _xmlDatenVertrag;
        private int _patient;
        private string _kriterium;
        private string _datenFilter;
        private DateTime? _termin;
        private int _filterJahr;
        private string _bezeichnungID;
        private string _bezeichnungDatum;
        private string _sortierFeld;
        private string _xmlErgebnis;
        private string _nameIndex = "";
        private string _sonstige1;
        private string _sonstige2;
        private string _sonstige3;
        private string _sonstige4;
        private string _sonstige5;
        private string _sonstige6;
        /// <summary>
        /// When true, termin is sent with the date-and-time pattern instead of the German date
        /// format.
        /// </summary>
        private bool _umwandlungDatumTerminInZeit;
        private bool _fehlermeldungenUnterdruecken;

        public string vfpFunktion { get => _vfpFunktion; set => _vfpFunktion = value; }
        public string tabelle { get => _tabelle; set => _tabelle = value; }
        public string verzeichnis { get => _verzeichnis; set => _verzeichnis = value; }
        public string xmlDatenVertrag { get => _xmlDatenVertrag; set => _xmlDatenVertrag = value; }
        public int patient { get => _patient; set => _patient = value; }
        public string kriterium { get => _kriterium; set => _kriterium = value; }
        public string datenFilter { get => _datenFilter; set => _datenFilter = value; }
        public DateTime? termin { get => _termin; set => _termin = value; }
        public int filterJahr { get => _filterJahr; set => _filterJahr = value; }
        public string bezeichnungID { get => _bezeichnungID; set => _bezeichnungID = value; }
        public string bezeichnungDatum { get => _bezeichnungDatum; set => _bezeichnungDatum = value; }
        public string sortierFeld { get => _sortierFeld; set => _sortierFeld = value; }
        public string xmlErgebnis { get => _xmlErgebnis; set => _xmlErgebnis = value; }
        public string xmlAustausch { get => _xmlAustausch; set => _xmlAustausch = value; }
        public string nameIndex { get => _nameIndex; set => _nameIndex = value; }
        public string sonstige1 { get => _sonstige1; set => _sonstige1 = value; }
        public string sonstige2 { get => _sonstige2; set => _sonstige2 = value; }
        public string sonstige3 { get => _sonstige3; set => _sonstige3 = value; }
        public string sonstige4 { get => _sonstige4; set => _sonstige4 = value; }
        public string sonstige5 { get => _sonstige5; set => _sonstige5 = value; }
        public string sonstige6 { get => _sonstige6; set => _sonstige6 = value; }
        public bool umwandlungDatumTerminInZeit { get => _umwandlungDatumTerminInZeit; set => _umwandlungDatumTerminInZeit = value; }
        public bool FehlermeldungenUnterdruecken { get => _fehlermeldungenUnterdruecken; set => _fehlermeldungenUnterdruecken = value; }

        /// <summary>
        /// Instances built this way all share the static client object.
        /// </summary>
        public DatenbehaelterDBF() : this(ServerStatisch.funktionenClient)
        {
        }

        public DatenbehaelterDBF(QuaroVioServerDiensteClient funktionenClient)
        {
            _funktionenClient = funktionenClient;
        }

        public void speichereDatensatz(T objekt)
        {            
            // Fills both _xmlFoxProAufgabenText and _xmlAustausch, which speichereDaten then sends
            // compressed.
            erstelleZuSpeicherndeZeichenkette(objekt);
            speichereDaten();
        }

        public void loescheDatensatz()
        {
            _xmlFoxProAufgabenText = erstelleFoxProAufgabenText();
            // Clearing the payload keeps a list serialized by an earlier save from going out with
            // the delete, so the request carries only the task text.
            _xmlAustausch = "";
            speichereDaten();
        }

        public void speichereDaten()
        {
            // Nothing is built here: it sends the strings left by the last build and payload
            // assignment, so call order matters.
            _funktionenClient.speichereDaten(
                Komprimierung.komprimiereZeichenkette(_xmlFoxProAufgabenText),
                Komprimierung.komprimiereZeichenkette(_xmlAustausch));
        }

        public void erstelleZuSpeicherndeZeichenkette(T objekt)
        {
            _xmlFoxProAufgabenText = erstelleFoxProAufgabenText();

            // konvertiereZeichenketten runs on objekt before serialization and
            // konvertiereZeichenkettenZurueck right after, so the caller's list instance goes
            // through both steps around the captured payload.
            konvertiereZeichenketten(objekt);
            _xmlAustausch = konvertiereListeZuXml(objekt);
            konvertiereZeichenkettenZurueck(objekt);
            // The XML is already copied into _xmlAustausch, so the stream opened in
            // konvertiereListeZuXml is no longer needed.
            _datenStrom.Close();
        }

        public string konvertiereListeZuXml(T objekt)
        {
            _datenStrom = new MemoryStream();

            _xmlSchreiber = System.Xml.XmlDictionaryWriter.CreateTextWriter(_datenStrom, Encoding.UTF8);
            Datenserialisierer<T, U>.serialisiere(_xmlSchreiber, objekt);

            _xmlSchreiber.Flush();
            // GetBuffer returns the whole internal array, which can be longer than the written
            // data, so only the first Length bytes are decoded; the cast holds because _datenStrom
            // was just created as a MemoryStream.
            string datenXml = System.Text.Encoding.UTF8.GetString(((MemoryStream)_datenStrom).GetBuffer(), 0, (int)_datenStrom.Length);

            //Steuerzeichen, die in der XML-Datei auftreten körnnen (besonders &#x3;) herausfiltern
            //entferne Steuerzeichen-ASCII im Bereich 00 - 08 und 11 und 12 und 14 - 1F in der XML-Datei
            List<string> ausschlussString = new List<string>();
            // Each excluded byte is added in two spellings: here zero-padded hex from
            // BitConverter, e.g. 0x03 becomes "&#x03;", and on the next line unpadded, "&#x3;".
            // The serializer may emit either form, so removing one line leaves the other spelling
            // in the XML.
            ausschlussString.AddRange(Sonstige.LISTEASCIIAUSSCHLUSS.Select(x => "&#x" + BitConverter.ToString(new byte[] { x }) + ";"));
            ausschlussString.AddRange(Sonstige.LISTEASCIIAUSSCHLUSS.Select(x => string.Format("&#x{0:X};", x)));

            // Only the escaped &#x..; forms are matched, so ordinary text characters stay
            // untouched while every occurrence of each listed reference is removed.
            foreach (string zuEntfernendeUnzulaessigeZeichen in ausschlussString)
            {
                datenXml = datenXml.Replace(zuEntfernendeUnzulaessigeZeichen, string.Empty);
            }

            return datenXml;
        }

        public string erstelleFoxProAufgabenText()
        {
            // Snapshot of the current properties: patient is sent as text (0 becomes "0"), and
            // termin is sent as formatted text, or as an empty string when it is null.
            FoxProAustausch eingabe = new FoxProAustausch()
            {
                datenvertrag = xmlDatenVertrag,
                kriterium = kriterium,
                vfpfunktion = vfpFunktion,
                patient = patient.ToString(),
                tabelle = tabelle,
                datenfilter = datenFilter,
                termin = erstelleDatumAlsTextFormatiert(),
                bezeichnungID = bezeichnungID,
                bezeichnungDatum = bezeichnungDatum,
                sortierFeld = sortierFeld,
                sonstige1 = sonstige1,
                sonstige2 = sonstige2,
                sonstige3 = sonstige3,
                sonstige4 = sonstige4,
                sonstige5 = sonstige5,
                sonstige6 = sonstige6,
                verzeichnis = verzeichnis,
                filterJahr = filterJahr,
                nameIndex = nameIndex
            };

            // Wrapped in a one-entry list, so the XML root is the list element with a single
            // FoxProAustausch child.
            FoxProAustauschListe austausch = new FoxProAustauschListe() { eingabe };

            return erstelleXmlAustauschDatei(austausch);
        }

        private string erstelleDatumAlsTextFormatiert()
        {
            // A null termin yields an empty string rather than a null value in the contract.
            if (termin != null)
            {
                if (umwandlungDatumTerminInZeit == true)
                {
                    // This sortable date-time pattern with seconds is chosen only when
                    // umwandlungDatumTerminInZeit is true.
                    return Umrechner.holeDatum(termin, "yyyy-MM-ddTHH:mm:ss");
                }

                return Umrechner.holeDatumFormatDeutsch(termin);
            }

            return string.Empty;
        }

        /// <summary>
        /// Erstellung eine XML-Datei
        /// </summary>
        private string erstelleXmlAustauschDatei(FoxProAustauschListe austausch)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(FoxProAustauschListe));
            StringWriter ausgabe = new StringWriter();

            XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, Encoding = Encoding.UTF8 };
            XmlWriter schreiber = XmlWriter.Create(ausgabe, settings);
            serializer.WriteObject(schreiber, austausch);
            // Closing the writer before ToString pushes all buffered output into the StringWriter.
            schreiber.Close();

            return ausgabe.ToString();
        }

        private void ladeDatenAusDBF()
        {
            // Cleared first so that a failing call leaves no result from a previous load behind.
            xmlErgebnis = "";
            _xmlFoxProAufgabenText = erstelleFoxProAufgabenText();

            // Sends the fresh task text together with whatever _xmlAustausch holds: empty, or the
            // list serialized by a preceding save or ladeListe call.
            string xmlErgebnisKomprimiert = _funktionenClient.ladeDaten(
                Komprimierung.komprimiereZeichenkette(_xmlFoxProAufgabenText),
                Komprimierung.komprimiereZeichenkette(_xmlAustausch));

            xmlErgebnis = Komprimierung.dekomprimiereZeichenkette(xmlErgebnisKomprimiert);
        }

        public bool sperreDatensatz()
        {
            _xmlFoxProAufgabenText = erstelleFoxProAufgabenText();

            // Locking sends only the task text with no payload, and the service's bool is returned
            // unchanged.
            return _funktionenClient.datenSatzSperren(
                Komprimierung.komprimiereZeichenkette(_xmlFoxProAufgabenText));
        }

        public List<IDictionary<string, object>> ladeDynamischeListe()
        {
            List<IDictionary<string, object>> ausgabe = new List<IDictionary<string, object>>();

            ladeDatenAusDBF();
            // The result is cleaned with bereinigeXmlErgebnis, as on the other load path, so
            // control-character references are removed here too.
            bereinigeXmlErgebnis();
            // XDocument.Load reads from the current position, so the cleaned stream is rewound
            // before erstelleExpando parses it.
            _datenStrom.Position = 0;

            foreach (dynamic x in erstelleExpando())
            {
                // ExpandoObject implements IDictionary<string, object>, so the cast exposes each
                // row's fields as key-value pairs.
                IDictionary<string, object> y = (IDictionary<string, object>)x;
                ausgabe.Add(y);
            }
            return ausgabe;
        }

        private IList<dynamic> erstelleExpando()
        {
            List<dynamic> ausgabe = new List<dynamic>();
            // An empty stream yields an empty list instead of reaching XDocument.Load.
            if (_datenStrom.Length > 0)
            {
                var daten = XDocument.Load(_datenStrom);

                // Rows are all elements anywhere below the root whose name equals xmlDatenVertrag.
                var tabellenZeilen = from knoten in daten.Root.Descendants(xmlDatenVertrag)
                                     select knoten;

                foreach (var tabellenZeile in tabellenZeilen)
                {
                    dynamic eintrag = new ExpandoObject();
                    // Every descendant becomes a key, nested ones included. A repeated element
                    // name overwrites the earlier value, and values are trimmed, so <Name>  Ab
                    // </Name> gives Name = "Ab".
                    foreach (var feld in tabellenZeile.Descendants())
                    {
                        (eintrag as IDictionary<string, object>)[feld.Name.ToString()] = feld.Value.Trim();
                    }

                    ausgabe.Add(eintrag);
                }
            }
            return ausgabe;
        }

        public T ladeListeDirekt()
        {
            // Unlike ladeListe, this does not call ladeDatenAusDBF first, so it works on whatever
            // xmlErgebnis an earlier load left.
            return serialisiere();
        }

        protected override void setzeDatenstrom()
        {
            // Replaces _datenStrom with xmlErgebnis stripped of special characters, the same
            // cleanup that ladeDynamischeListe applies.
            bereinigeXmlErgebnis();
        }

        private void bereinigeXmlErgebnis()
        {
            // Sonderzeichen & , #x3; , #x1e; , usw. usf.

            _datenStrom = new MemoryStream();

            // The result string is turned into UTF-8 bytes and copied, filtered, into the new
            // _datenStrom by entferneSonderzeichenAusStrom.
            using (MemoryStream _Strom = new MemoryStream(Encoding.UTF8.GetBytes(xmlErgebnis)))
            {
                Datenstrom strom = new Datenstrom();

                strom.entferneSonderzeichenAusStrom(_Strom, _datenStrom);
            }
        }

        protected override U ladeListenElement(T liste)
        {
            return Datenserialisierer<T, U>.holeErstesListenelement(liste);
        }

        public override T ladeListe(T wert)
        {
            T ausgabe = default(T);

            try
            {
                // For this reference type T, default is null; a null wert skips building a
                // payload, so the request reuses the previous _xmlAustausch.
                if (!EqualityComparer<T>.Default.Equals(wert, default(T)))
                {
                    erstelleZuSpeicherndeZeichenkette(wert);
                }
                ladeDatenAusDBF();
                ausgabe = serialisiere();
                // The loaded list goes through the same reverse conversion that saving applies
                // after serialization.
                konvertiereZeichenkettenZurueck(ausgabe);
            }
            catch (CommunicationObjectFaultedException ex)
            {
                // A faulted service channel gets the connection message, and any other error gets
                // the general message. In both cases ausgabe stays null, so callers get null even
                // when messages are suppressed.
                if (FehlermeldungenUnterdruecken == false)
                {
                    FehlermeldungenProxy.meldungFehlerVerbindungDatenbank(ex);
                }
            }
            catch (Exception ex)
            {
                if (FehlermeldungenUnterdruecken == false)
                {
                    Fehlermeldungen.meldungNormal<T>(ex);
                    BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerDatenLaden");
                }
            }
            return ausgabe;
        }

        public override bool istDatensatzVorhanden()
        {
            ladeDatenAusDBF();

            bool ausgabe = false;

            // bool.TryParse accepts only True or False, ignoring case and surrounding whitespace;
            // anything else, such as "1" or "", counts as false.
            if (bool.TryParse(xmlErgebnis, out bool result))
            {
                ausgabe = result;
            }

            return ausgabe;
        }

        public override DateTime? HoleDatum()
        {
            ladeDatenAusDBF();

            DateTime? ausgabe = null;

            // Parsed with the current culture; text that does not parse, including an empty
            // result, gives null.
            if (DateTime.TryParse(xmlErgebnis, out DateTime result))
            {
                ausgabe = result;
            }

            return ausgabe;
        }
    }
}
