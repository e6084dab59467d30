/*
 * Describes screen changes as WPF dependency objects. The values are a form name, a caption, a
 * table, a data structure name, a view-model name and a call kind, plus a tab number, a field name
 * and a bisherEmpfohlen value. Instances are defined in a XAML resource dictionary.
 * HoleListeAnsichtWechseln loads every entry of it, and the implicit conversion from object[]
 * looks one up by key and overlays call-specific values. AnsichtWechselnListe.ErmittleDatentyp
 * turns a table name into a Type. It uses the list entries first, then a fixed dictionary, then
 * hard-coded table names.
 */
#region Using-Anweisungen
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;


#endregion

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    #region AnsichtWechseln (Klasse):
    public class AnsichtWechseln : DependencyObject
    {
        #region Eigenschaften:
        /// <summary>
        /// Each dependency property is registered with "" as its default. The getters therefore
        /// return an empty string rather than null until a value is set.
        /// </summary>
        private static readonly DependencyProperty _formular =
                                  DependencyProperty.Register("formular"
                                                            , typeof(string)
                                                            , typeof(AnsichtWechseln)
                                                            , new FrameworkPropertyMetadata(""
                                                                                          , FrameworkPropertyMetadataOptions.None));

        private static readonly DependencyProperty _tabelle =
                                  DependencyProperty.Register("tabelle"
                                                            , typeof(string)
                                                            , typeof(AnsichtWechseln)
                                                            , new FrameworkPropertyMetadata(""
                                                                                          , FrameworkPropertyMetadataOptions.None));

        private static readonly DependencyProperty _datenstruktur =
                                  DependencyProperty.Register("datenstruktur"
                                                            , typeof(string)
                                                            , typeof(AnsichtWechseln)
                                                            , new FrameworkPropertyMetadata(""
                                                                                          , FrameworkPropertyMetadataOptions.None));

        private static readonly DependencyProperty _beschriftung =
                                  DependencyProperty.Register("beschriftung"
                                                            , typeof(string)
                                                            , typeof(AnsichtWechseln)
                                                            , new FrameworkPropertyMetadata(""
                                                                                          , FrameworkPropertyMetadataOptions.None));

        private static readonly DependencyProperty _viewModel =
                                  DependencyProperty.Register("viewModel"
                                                            , typeof(string)
                                                            , typeof(AnsichtWechseln)
                                                            , new FrameworkPropertyMetadata(""
                                                                                          , FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// An instance that never sets artAufruf reports keinEingabeformular.
        /// </summary>
        private static readonly DependencyProperty _artAufruf =
                                  DependencyProperty.Register("artAufruf"
                                                            , typeof(artAufruf)
                                                            , typeof(AnsichtWechseln)
                                                            , new FrameworkPropertyMetadata(artAufruf.keinEingabeformular
                                                                                          , FrameworkPropertyMetadataOptions.None));
        /// <summary>
        /// These three are plain fields, not dependency properties. They get no metadata defaults
        /// and start as C# field defaults (0, null), unless a constructor sets them.
        /// </summary>
        public int reiter;
        public string feld;
        public AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf;

        /// <summary>
        /// A relative pack URI to a dictionary compiled into another assembly.
        /// HoleListeAnsichtWechseln reads the list of view changes from it.
        /// </summary>
        private const string RESSOURCEANSICHTWECHSELN = "/QuaroVio.Client.Allgemein;component/Ressourcen/AnsichtWechseln.xaml";

        /// <summary>
        /// The wrappers only forward to GetValue and SetValue. WPF can set dependency properties
        /// without calling them, so extra logic added here would be skipped.
        /// </summary>
        public string formular
        {
            get
            {
                return (string)GetValue(_formular);
            }
            set
            {
                SetValue(_formular, value);
            }
        }

        public string tabelle
        {
            get
            {
                return (string)GetValue(_tabelle);
            }
            set
            {
                SetValue(_tabelle, value);
            }
        }

        public string datenstruktur
        {
            get
            {
                return (string)GetValue(_datenstruktur);
            }
            set
            {
                SetValue(_datenstruktur, value);
            }
        }

        public string beschriftung
        {
            get
            {
                return (string)GetValue(_beschriftung);
            }
            set
            {
                SetValue(_beschriftung, value);
            }
        }

        public string viewModel
        {
            get
            {
                return (string)GetValue(_viewModel);
            }
            set
            {
                SetValue(_viewModel, value);
            }
        }

        public artAufruf artAufruf
        {
            get
            {
                return (artAufruf)GetValue(_artAufruf);
            }
            set
            {
                SetValue(_artAufruf, value);
            }
        }
        #endregion


        #region Konstruktor(en)
        /// <summary>
        /// A public parameterless constructor lets XAML create the AnsichtWechseln entries of the
        /// resource dictionary.
        /// </summary>
        public AnsichtWechseln()
        {
        }

        /// <summary>
        /// AuswahlMaske is stored in formular and AnzeigeMaske in beschriftung. The implicit
        /// conversion passes its values in exactly this parameter order.
        /// </summary>
        public AnsichtWechseln(string AuswahlMaske
                             , string AnzeigeMaske
                             , string Tabelle
                             , string Datenstruktur
                             , string vm
                             , artAufruf Art
                             , int Reiter
                             , string Feld
                             , QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen BisEmpf
                              )
        {
            this.formular = AuswahlMaske;
            this.beschriftung = AnzeigeMaske;
            this.tabelle = Tabelle;
            this.datenstruktur = Datenstruktur;
            this.viewModel = vm;
            this.artAufruf = Art;
            this.reiter = Reiter;
            this.feld = Feld;
            this.bishEmpf = BisEmpf;
        }

        /// <summary>
        /// Ansicht zum Schlüssel der Ressource, wie die Umwandlung aus object[] mit nur dem Schlüssel.
        /// </summary>
        public AnsichtWechseln(string id)
        {
            // Runs the implicit conversion with only the key, so reiter is 0, feld is "" and
            // bishEmpf is keine. A constructor cannot replace this, so every value is copied over
            // one by one. An unknown key leaves all strings "" and artAufruf as
            // keinEingabeformular.
            AnsichtWechseln ansicht = new object[] { id };
            this.formular = ansicht.formular;
            this.beschriftung = ansicht.beschriftung;
            this.tabelle = ansicht.tabelle;
            this.datenstruktur = ansicht.datenstruktur;
            this.viewModel = ansicht.viewModel;
            this.artAufruf = ansicht.artAufruf;
            this.reiter = ansicht.reiter;
            this.feld = ansicht.feld;
            this.bishEmpf = ansicht.bishEmpf;
        }
        #endregion


        #region Funktionen:
        /// <summary>
        /// Reads the dictionary once for its keys, then loads each entry again by key through
        /// ladeRessource. Entries come back in the dictionary's enumeration order.
        /// </summary>
        public static AnsichtWechselnListe HoleListeAnsichtWechseln()
        {
            AnsichtWechselnListe harkunft = new AnsichtWechselnListe();

            System.Collections.IDictionary auflistungAnsichtWechseln;

            auflistungAnsichtWechseln = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeRessourceDictionary(new System.Uri(RESSOURCEANSICHTWECHSELN, System.UriKind.Relative));

            // Every key must be a string, since a key of another type makes the cast throw.
            foreach (System.Collections.DictionaryEntry item in auflistungAnsichtWechseln)
            {
                harkunft.Add(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeRessource<AnsichtWechseln>((string)item.Key));
            }
            return harkunft;
        }
        #endregion

        #region Implizite Umwandlungen:
        /// <summary>
        /// Expects werte as [0] resource key, [1] tab number as int or numeric string, [2] field
        /// name, [3] bisherEmpfohlen and [4] an EigeneMaske. All elements after the key are
        /// optional. Example: { "key", "3", "feldX" } gives reiter 3 and feld "feldX", with display
        /// values from the resource.
        /// </summary>
        static public implicit operator AnsichtWechseln(object[] werte)
        {
            string id = "";
            string frm = "";
            string bszng = "";
            string tab = "";
            string dstruktur = "";
            string vm = "";
            artAufruf art = artAufruf.keinEingabeformular;

            int rtr = 0;    // Reiternummer
            string fd = "";    // Feldname
            AuflistungenInsulinTherapie.bisherEmpfohlen bisempf = AuflistungenInsulinTherapie.bisherEmpfohlen.keine;    // bisherEmpfohlen

            try
            {
                // A null array yields all defaults. An empty array makes werte[0] throw
                // IndexOutOfRangeException, which the catch reports, and defaults are still
                // returned.
                if (werte != null)
                {
                    id = (string)werte[0];
                    // A null key skips the resource lookup and also the elements after it.
                    if (id != null)
                    {
                        var aw = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeRessource<AnsichtWechseln>(id);
                        // When the key names no resource, the texts stay "". Tab number, field and
                        // bisherEmpfohlen are still taken from the array.
                        if (aw != null)
                        {
                            frm = aw.formular;
                            bszng = aw.beschriftung;
                            tab = aw.tabelle;
                            dstruktur = aw.datenstruktur;
                            vm = aw.viewModel;
                            art = aw.artAufruf;
                            // For the EigeneMaske call kind, the table and structure come from the
                            // mask object in element 4. For example, nameTabelle "abc" gives
                            // tabelle "em\abc". That "em\" prefix is what ErmittleDatentyp checks
                            // to return null for such tables.
                            if ((art == artAufruf.EigeneMaske) && (werte.Length > 4)
                                && (werte[4] is EigeneMaske))
                            {
                                var eM = (werte[4] as EigeneMaske);
                                tab = "em\\" + eM.nameTabelle;
                                dstruktur = eM.NameKlasse;
                            }
                        }
                        // An int is used directly, and anything else is cast to string and parsed.
                        // A failed parse leaves rtr at 0. A value of another type, such as a long,
                        // throws. Elements 2 and 3 are then skipped and the values gathered so far
                        // are returned.
                        if ((werte.Length > 1) && (werte[1] != null))
                        {
                            if (werte[1] is int)
                            {
                                rtr = (int)werte[1];
                            }
                            else
                                Int32.TryParse((string)werte[1], out rtr);
                        }
                        if ((werte.Length > 2) && (werte[2] != null))
                            fd = (string)werte[2];

                        // An unboxing cast: the element must be a boxed bisherEmpfohlen or a boxed
                        // value of its underlying integral type, otherwise the catch is taken.
                        if ((werte.Length > 3) && (werte[3] != null))
                            bisempf = (AuflistungenInsulinTherapie.bisherEmpfohlen)werte[3];
                    }
                }
            }
            catch (Exception ex)
            {
                // The message holds frm, which is still "" if the failure came before the resource
                // was read, followed by the exception text. The exception is not rethrown.
                BenachrichtigungFehler.meldungZeichenkette(frm + Environment.NewLine + ex.ToString());
                Fehlermeldungen.meldungNormal(ex);
            }
            // A new instance is returned every time, even for null or failing input, so callers
            // never get null from the conversion.
            return new AnsichtWechseln(frm, bszng, tab, dstruktur, vm, art, rtr, fd, bisempf);
        }
        #endregion
    }
    #endregion

    #region AnsichtWechselnListe (Liste):
    /// <summary>
    /// A list of view changes that can resolve a table name to its data structure Type.
    /// </summary>
    public class AnsichtWechselnListe : List<AnsichtWechseln>
    {
        #region Ctor
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public AnsichtWechselnListe()
            : base() { }
        #endregion

        #region Funktionen
        /// <summary>
        /// Tries three sources in turn. First the list entries for the table: exactly one entry
        /// names a type by its simple name, which is looked up case-insensitively in the namespace
        /// QuaroVio.Daten.Datenstrukturen.Patientendaten of assembly
        /// QuaroVio.Daten.Datenstrukturen. Second, several entries are accepted only for "verlauf"
        /// and "schulung". Third, with no entries, a fixed dictionary, the "em\" prefix and a
        /// switch are used.
        /// </summary>
        public System.Type ErmittleDatentyp(string tabelle)
        {
            System.Type harkunft = null;

            try
            {
                // Table names are compared with ==, which is ordinal and case-sensitive.
                List<string> lstStrukturen = this.Where(x => (x.tabelle == tabelle))
                                                 .Select(x => x.datenstruktur)
                                                 .ToList();

                // Wenn es nur einen gibt dann diesen verwenden ansonsten die Auswahl weiter einengen
                if (lstStrukturen.Count == 1)
                {
                    // With a single entry but an empty structure name, null is returned without an
                    // error. GetType is called with throwOnError true, so an unknown name ends in
                    // the catch.
                    if (!string.IsNullOrEmpty(lstStrukturen[0]))
                        harkunft = System.Reflection.Assembly.Load("QuaroVio.Daten.Datenstrukturen").GetType("QuaroVio.Daten.Datenstrukturen.Patientendaten." + lstStrukturen[0], true, true);
                }
                else
                {
                    // Other tables with several entries throw, and the catch turns that into a
                    // reported error and null.
                    if (lstStrukturen.Count > 1)
                    {
                        if (tabelle == "verlauf")
                            harkunft = typeof(Datenstrukturen.Patientendaten.Verlauf);
                        else if (tabelle == "schulung")
                            harkunft = typeof(Datenstrukturen.Patientendaten.Schulung);
                        else
                            throw new System.Exception("Mehrere Datenstrukturen für die Tabelle '" + tabelle + "' gefunden!!!");
                    }
                    else
                    {
                        // Only reached when no entry has this table. A null tabelle makes
                        // ContainsKey throw ArgumentNullException, which the catch reports.
                        if (_dictInsulintherapie.ContainsKey(tabelle))
                            _dictInsulintherapie.TryGetValue(tabelle, out harkunft);

                        else if (tabelle.StartsWith(@"em\"))
                            harkunft = null;
                        else
                        {
                            // "basalb" and "basale" both map to Basalrate. Any table not listed
                            // throws, which is reported, and null is returned.
                            switch (tabelle)
                            {
                                case "basalb":
                                    harkunft = typeof(Datenstrukturen.Patientendaten.Basalrate);
                                    break;
                                case "basale":
                                    harkunft = typeof(Datenstrukturen.Patientendaten.Basalrate);
                                    break;
                                case "laborz1":
                                    harkunft = typeof(Datenstrukturen.Patientendaten.LaborZusatz);
                                    break;
                                default:
                                    throw new System.Exception("Keine Datenstruktur für die Tabelle '" + tabelle + "' gefunden!!!");
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // All failures are reported here and swallowed. A null result can therefore mean
                // "no type" (an "em\" table or an empty structure name) or an error.
                Fehlermeldungen.meldungNormal(error);
            }
            return harkunft;
        }
        #endregion

        #region Variablen
        /// <summary>
        /// Each list instance has its own copy of this dictionary, keyed case-sensitively. It is
        /// consulted only when no list entry has the table.
        /// </summary>
        private Dictionary<string
                         , System.Type> _dictInsulintherapie =
                                            new Dictionary<string, System.Type>()
                                            { 
                                                { "freiins", typeof(Datenstrukturen.Patientendaten.FreiesSchema) },
                                                { "ict", typeof(Datenstrukturen.Patientendaten.ICT) },
                                                { "minimalins", typeof(Datenstrukturen.Patientendaten.Minimaldokumentation) },
                                                { "mischins", typeof(Datenstrukturen.Patientendaten.Mischinsulin) },
                                                { "pumpe", typeof(Datenstrukturen.Patientendaten.Pumpe) }
                                            };
        #endregion
    }
    #endregion
}
