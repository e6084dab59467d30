/*
 * Drives the insulin-therapy part of a patient visit form. It keeps one record per therapy kind
 * (CT, Mischinsulin, ICT, Pumpe, FreiesSchema, Minimaldokumentation, Ernaehrung), each with a
 * bisher and an empfohlen side, plus a CT record, insulinStandard, into which the current therapy
 * of each side is merged through uebertrageNachCT. The constructor copies state from the parent
 * data-sheet view model, and LadeDatenInsulintherapien, ladeInsulintherapienAusListe or
 * setzeInsulintherapieBearbeitung fill the per-kind records. Each tab change and each validation
 * checks the shown therapy for completeness, then reconciles which kind is current on each side
 * and asks the user when two kinds both hold values. Commands take over earlier therapies, pick
 * preparations and import pump and basal-rate data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using System.Windows.Controls;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Daten.Allgemein.Interfaces;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Patient.Ansichten;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.UebernahmeBasalrate;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.Interfaces;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmInsulintherapie : VmEingabeUntermaskenBasis
        {
            #region Felder
            /// <summary>
            /// Tab number requested before the form finished loading. The formularGeladen setter
            /// applies it once the flag becomes true, because both tab setters ignore every
            /// assignment until then; -1 means no tab.
            /// </summary>
            private int _reiterNummerBeiAufruf;
            /// <summary>
            /// Result of the last completeness check made by the
            /// selektierteReiternummerInsulintherapie setter. The selektierterReiterInsulintherapie
            /// setter only reads this value and does not check again, so a refused number change
            /// also blocks the matching TabItem change.
            /// </summary>
            private bool _reiterWechselnErlaubt = true;
            /// <summary>
            /// Choice lists for the view, each loaded once by a field initializer when the view
            /// model is constructed and exposed read-only below.
            /// </summary>
            private readonly InsulinListe _insulinMischung = Insulin.ladeFesteMischungen();
            private readonly InsulinListe _insulinWochePraeparate = Insulin.ladeWocheninsuline();
            private readonly InsulinTypVerzoegertListe _insulinVerzoegert = InsulinTypVerzoegert.ladeListe();
            private readonly InsulinTypKlarListe _insulinKlar = InsulinTypKlar.ladeListe();
            private readonly InsulinTypWocheListe _insulinWoche = InsulinTypWoche.ladeListe();
            private readonly EinheitListe _lstEinheitenKohlenhydrate = Einheit.ladeEinheiten("Einheiten.Einheit_be");
            /// <summary>
            /// Visit list obtained from the parent through kopiereListe in the constructor;
            /// setzeAusgewaehlterDatensatzUebernahme, ladeListeTermineUebernahme and
            /// holeAktuellsteRichtungBerechnung look up earlier visits in it.
            /// </summary>
            private VerlaufListe _lstVerlauf;
            /// <summary>
            /// Grid view models for the free schema, one per side. Every assignment to freiesSchema
            /// replaces both with new instances.
            /// </summary>
            private VmFreiesSchema _vmFreiesSchemaBisher;
            private VmFreiesSchema _vmFreiesSchemaEmpfohlen;
            private Basalrate _basalrate;
            /// <summary>
            /// One record per therapy kind, each holding both sides. They stay null after
            /// construction until one of the loading methods fills them.
            /// </summary>
            private CT _ct;
            private FreiesSchema _freiesSchema;
            private ICT _ict;
            private Mischinsulin _mischinsulin;
            private Pumpe _pumpe;
            private Minimaldokumentation _minimaldokumentation;
            private Ernaehrung _ernaehrung;
            private List<TabItem> _lstTabItems;
            /// <summary>
            /// -1 means no tab is selected; 0 to 5 follow the order in which setzeListeTabItems
            /// creates the tabs.
            /// </summary>
            private int _selektierteReiternummerInsulintherapie = -1;
            private TabItem _selektierterReiterInsulintherapie;
            /// <summary>
            /// Record currently chosen for each side, or null when the side has no current therapy.
            /// </summary>
            private BasisInsulinTherapie _insulintherapieBisher;
            private BasisInsulinTherapie _insulintherapieEmpfohlen;
            /// <summary>
            /// All per-kind records. pruefeInsulintherapie walks them in this list's order, and
            /// ernaehrungseinheit pushes the unit into each of them.
            /// </summary>
            private BasisInsulinTherapieListe _lstDatenInsulintherapie;
            private artInsulinTherapie _artInsulintherapieBisher;
            private artInsulinTherapie _artInsulintherapieEmpfohlen;
            /// <summary>
            /// CT record holding the overview of the current therapies.
            /// setzeAktuelleInsulintherapie merges into it, and pruefeInsulintherapie clears one
            /// side of it when the current therapy of that side loses its values.
            /// </summary>
            private CT _insulinStandard;
            private bool _keineInsulintherapieBisher;
            private bool _keineInsulintherapieEmpfohlen;
            private Einheit _ernaehrungseinheit;
            private int _patientennummer;
            private DateTime _untersuchungsdatum;
            private bool _formularGeladen;
            private bool _wurdeImportDurchgefuehrt;
            private RelayCommand _kommandoFormularGeladen;
            private RelayCommand _kommandoUebernehmeTherapieLetzteUntersuchung;
            private RelayCommand _kommandoUebernehmeTherapieBisher;
            private RelayCommand _kommandoEingabeInsulinProErnaehrungPumpe;
            private RelayCommand _kommandoEingabeInsulinProErnaehrungICT;
            private RelayCommand _kommandoEingabeInsulinProGrammKohlenhydratPumpe;
            private RelayCommand _kommandoEingabeInsulinProGrammKohlenhydratICT;
            private RelayCommand _kommandoAuswahlInsulinpraeparat;
            private RelayCommand _kommandoPumpeEinlesen;
            #endregion Felder


            #region Eigenschaften

        #region Ladeliste
        public InsulinListe insulinMischung { get { return _insulinMischung; } }
            public InsulinListe insulinWochePraeparate { get { return _insulinWochePraeparate; } }
            public InsulinTypVerzoegertListe insulinVerzoegert { get { return _insulinVerzoegert; } }
            public InsulinTypKlarListe insulinKlar { get { return _insulinKlar; } }
            public InsulinTypWocheListe insulinWoche { get { return _insulinWoche; } }
            public EinheitListe lstEinheitenKohlenhydrate { get { return _lstEinheitenKohlenhydrate; } }
        #endregion Ladeliste

        public VmFreiesSchema vmFreiesSchemaBisher { get { return _vmFreiesSchemaBisher; } set { _vmFreiesSchemaBisher = value; } }
            public VmFreiesSchema vmFreiesSchemaEmpfohlen { get { return _vmFreiesSchemaEmpfohlen; } set { _vmFreiesSchemaEmpfohlen = value; } }
            /// <summary>
            /// Basal-rate record of the visit, loaded in the constructor. Pump takeovers and pump
            /// imports write into it alongside pumpe.
            /// </summary>
            public Basalrate basalrate { get { return _basalrate; } set { _basalrate = value; } }
            public CT ct { get { return _ct; } set { _ct = value; } }
            /// <summary>
            /// Assigning rebuilds both free-schema view models from the record's two lists, so the
            /// value must not be null: initialisiereFreiesSchema reads its lists and units right
            /// away. The previous view-model instances are replaced.
            /// </summary>
            public FreiesSchema freiesSchema { get { return _freiesSchema; } set { _freiesSchema = value; initialisiereFreiesSchema(); } }
            public ICT ict { get { return _ict; } set { _ict = value; } }
            public Mischinsulin mischinsulin { get { return _mischinsulin; } set { _mischinsulin = value; } }
            public Pumpe pumpe { get { return _pumpe; } set { _pumpe = value; } }
            public Minimaldokumentation minimaldokumentation { get { return _minimaldokumentation; } set { _minimaldokumentation = value; } }

            public Ernaehrung ernaehrung { get { return _ernaehrung; } set { _ernaehrung = value; } }
            public List<TabItem> lstTabItems
            {
                get { return _lstTabItems; }
                set
                {
                    _lstTabItems = value;
                    HinweisEigenschaftGeaendert("lstTabItems");
                }
            }

            /// <summary>
            /// Tab number bound to the form. Assignments are ignored until formularGeladen is true.
            /// After that the tab currently shown must pass its completeness check, otherwise the
            /// field and the notification stay unchanged. An accepted change reconciles the current
            /// therapies of both sides.
            /// </summary>
            public int selektierteReiternummerInsulintherapie
            {
                get { return _selektierteReiternummerInsulintherapie; }
                set
                {
                    if (formularGeladen)
                    {
                        _reiterWechselnErlaubt = reiterWechselnInsulintherapieErlaubt();

                        if (_reiterWechselnErlaubt)
                        {
                            _selektierteReiternummerInsulintherapie = value;
                            HinweisEigenschaftGeaendert("selektierteReiternummerInsulintherapie");

                            beimReiterWechselnInsulintherapie();

                            // Tab 3 is the Pumpe tab, so reaching it offers pending pump and
                            // basal-rate data for takeover; each import step checks on the parent
                            // whether data is available.
                            if (value == 3)
                            {
                                uebernehmePumpendatenImport();
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// TabItem counterpart of the tab number. It uses _reiterWechselnErlaubt as left by the
            /// last number change, then marks only the stored item as selected. A refused change
            /// therefore puts the selection back on the previous tab.
            /// </summary>
            public TabItem selektierterReiterInsulintherapie
            {
                get { return _selektierterReiterInsulintherapie; }
                set
                {
                    if (formularGeladen)
                    {
                        if (_reiterWechselnErlaubt)
                        {
                            _selektierterReiterInsulintherapie = value;
                            HinweisEigenschaftGeaendert("selektierterReiterInsulintherapie");

                            beimReiterWechselnInsulintherapie();
                        }

                        // Runs even when the change was refused and resets IsSelected on every
                        // item. lstTabItems must have been created by setzeListeTabItems before
                        // the form loads, since a null list cannot be enumerated.
                        foreach (TabItem t in lstTabItems)
                        {
                            t.IsSelected = false;

                            if (t.Equals(_selektierterReiterInsulintherapie))
                            {
                                t.IsSelected = true;
                            }
                        }
                    }
                }
            }
            public BasisInsulinTherapie insulintherapieBisher { get { return _insulintherapieBisher; } set { _insulintherapieBisher = value; } }
            public BasisInsulinTherapie insulintherapieEmpfohlen { get { return _insulintherapieEmpfohlen; } set { _insulintherapieEmpfohlen = value; } }
            public BasisInsulinTherapieListe lstDatenInsulintherapie { get { return _lstDatenInsulintherapie; } set { _lstDatenInsulintherapie = value; } }
            /// <summary>
            /// Kind chosen for the bisher side. leer means none, while keine stays in place even
            /// when its record is emptied. setzeAktuelleInsulintherapie, pruefeInsulintherapie and
            /// ladeInsulintherapie&lt;T&gt; change it.
            /// </summary>
            public artInsulinTherapie artInsulintherapieBisher { get { return _artInsulintherapieBisher; } set { _artInsulintherapieBisher = value; HinweisEigenschaftGeaendert("artInsulintherapieBisher"); } }

            public artInsulinTherapie artInsulintherapieEmpfohlen 
            { 
                get 
                { 
                    return _artInsulintherapieEmpfohlen; 
                } 
                set
                { 
                    _artInsulintherapieEmpfohlen = value;
                    HinweisEigenschaftGeaendert("artInsulintherapieEmpfohlen");
                } 
            }
            public CT insulinStandard { get { return _insulinStandard; } set { _insulinStandard = value; } }

            /// <summary>
            /// When set, uebernehmeTherapieBisher does nothing, and
            /// setzeAusgewaehlterDatensatzUebernahme falls back to reading an Ernaehrung record.
            /// </summary>
            public bool keineInsulintherapieBisher 
            { 
                get 
                { 
                    return _keineInsulintherapieBisher; 
                } 
                set 
                { 
                    _keineInsulintherapieBisher = value; 
                    HinweisEigenschaftGeaendert("keineInsulintherapieBisher"); 
                } 
            }

            /// <summary>
            /// Copied from and to the parent's verlauf. Apart from that, nothing in this class
            /// reads it.
            /// </summary>
            public bool keineInsulintherapieEmpfohlen
            {
                get
                {
                    return _keineInsulintherapieEmpfohlen;
                }
                set
                {
                    _keineInsulintherapieEmpfohlen = value;
                    HinweisEigenschaftGeaendert("keineInsulintherapieEmpfohlen");
                }
            }

            /// <summary>
            /// Pushes the new unit into every record of lstDatenInsulintherapie and into both
            /// free-schema view models. The list and both view models must therefore exist before
            /// this is set.
            /// </summary>
            public Einheit ernaehrungseinheit
            {
                get
                {
                    return _ernaehrungseinheit;
                }
                set
                {
                    _ernaehrungseinheit = value;

                    foreach (BasisInsulinTherapie tmpInsulintherapie in lstDatenInsulintherapie)
                    {
                        tmpInsulintherapie.ernaehrungseinheit = value;
                    }

                    vmFreiesSchemaBisher.ernaehrungseinheit = value;
                    vmFreiesSchemaEmpfohlen.ernaehrungseinheit = value;

                    HinweisEigenschaftGeaendert("ernaehrungseinheit");
                }
            }

            #region Kommandos

            /// <summary>
            /// Commands are created on first access and cached. Handlers that need input read the
            /// command's own uebergabeParameter, cast to the type they expect.
            /// </summary>
            public RelayCommand kommandoFormularGeladen
            {
                get
                {
                    return _kommandoFormularGeladen ??
                    (_kommandoFormularGeladen = new RelayCommand(setzeFormularGeladen));
                }
            }
            public RelayCommand kommandoUebernehmeTherapieLetzteUntersuchung
            {
                get
                {
                    return _kommandoUebernehmeTherapieLetzteUntersuchung ??
                    (_kommandoUebernehmeTherapieLetzteUntersuchung = new RelayCommand(uebernehmeTherapieLetzteUntersuchung));
                }
            }
            public RelayCommand kommandoUebernehmeTherapieBisher
            {
                get
                {
                    return _kommandoUebernehmeTherapieBisher ??
                    (_kommandoUebernehmeTherapieBisher = new RelayCommand(uebernehmeTherapieBisher));
                }
            }
            /// <summary>
            /// The ProErnaehrung and ProGrammKohlenhydrat commands switch berechnungGKH on Pumpe or
            /// ICT. Each can execute only when its action would change the flag, so exactly one
            /// command of each pair is enabled at a time.
            /// </summary>
            public RelayCommand kommandoEingabeInsulinProErnaehrungPumpe
            {
                get
                {
                    return _kommandoEingabeInsulinProErnaehrungPumpe ??
                    (_kommandoEingabeInsulinProErnaehrungPumpe = new RelayCommand(eingabeInsulinProErnaehrungPumpe, eingabeInsulinProErnaehrungErlaubtPumpe));
                }
            }
            public RelayCommand kommandoEingabeInsulinProErnaehrungICT
            {
                get
                {
                    return _kommandoEingabeInsulinProErnaehrungICT ??
                    (_kommandoEingabeInsulinProErnaehrungICT = new RelayCommand(eingabeInsulinProErnaehrungICT, eingabeInsulinProErnaehrungErlaubtICT));
                }
            }
            public RelayCommand kommandoEingabeInsulinProGrammKohlenhydratPumpe
            {
                get
                {
                    return _kommandoEingabeInsulinProGrammKohlenhydratPumpe ??
                    (_kommandoEingabeInsulinProGrammKohlenhydratPumpe = new RelayCommand(pumpeEingabeInsulinProGrammKohlenhydrat, eingabeInsulinProGrammKohlenhydratErlaubtPumpe));
                }
            }
            public RelayCommand kommandoEingabeInsulinProGrammKohlenhydratICT
            {
                get
                {
                    return _kommandoEingabeInsulinProGrammKohlenhydratICT ??
                    (_kommandoEingabeInsulinProGrammKohlenhydratICT = new RelayCommand(ictEingabeInsulinProGrammKohlenhydrat, eingabeInsulinProGrammKohlenhydratErlaubtICT));
                }
            }
            public RelayCommand kommandoAuswahlInsulinpraeparat
            {
                get
                {
                    return _kommandoAuswahlInsulinpraeparat ??
                    (_kommandoAuswahlInsulinpraeparat = new RelayCommand(wahleInsulinpraeparatAus));
                }
            }
            public RelayCommand kommandoPumpeEinlesen
            {
                get
                {
                    return _kommandoPumpeEinlesen ??
                    (_kommandoPumpeEinlesen = new RelayCommand(pumpeEinlesen));
                }
            }

            #endregion Kommandos

            #region Untermaskeneigenschaften

            public int patientennummer
            {
                get
                {
                    return _patientennummer;
                }
                set
                {
                    _patientennummer = value;
                }
            }

            public DateTime untersuchungsdatum
            {
                get
                {
                    return _untersuchungsdatum;
                }
                set
                {
                    _untersuchungsdatum = value;
                }
            }

            /// <summary>
            /// Set to true by kommandoFormularGeladen. Becoming true applies _reiterNummerBeiAufruf
            /// through setzeReiter, and from that moment on the tab setters accept values.
            /// </summary>
            public bool formularGeladen
            {
                get
                {
                    return _formularGeladen;
                }
                set
                {
                    _formularGeladen = value;
                    HinweisEigenschaftGeaendert("formularGeladen");
                    if (value)
                    {
                        setzeReiter(_reiterNummerBeiAufruf);
                    }
                }
            }
            /// <summary>
            /// Set to true after a pump-dose import with a positive basal total, and after any
            /// applied basal-rate import. This class never sets it back to false.
            /// </summary>
            public bool WurdeImportDurchgefuehrt
            {
                get
                {
                    return _wurdeImportDurchgefuehrt;
                }
                set
                {
                    _wurdeImportDurchgefuehrt = value;
                    HinweisEigenschaftGeaendert("WurdeImportDurchgefuehrt");
                }
            }
            #endregion Untermaskeneigenschaften

            #endregion Eigenschaften

            #region Konstruktoren

            /// <summary>
            /// Takes the patient number, visit date, current records, side kinds and the no-therapy
            /// flags from the parent's verlauf. The per-kind fields (ct, pumpe and the others) stay
            /// null here. The basal rate is loaded for the visit date.
            /// </summary>
            public VmInsulintherapie(VmDatenblatt vmDatenblattUebergeordnet)
            {
                _vmUebergeordnet = vmDatenblattUebergeordnet;
                _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

                patientennummer = _vmDatenblattUebergeordnet.patnum;
                untersuchungsdatum = _vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum;
                insulintherapieBisher = _vmDatenblattUebergeordnet.verlauf.insulintherapieBisher;
                insulintherapieEmpfohlen = _vmDatenblattUebergeordnet.verlauf.insulintherapieEmpfohlen;
                lstDatenInsulintherapie = _vmDatenblattUebergeordnet.verlauf.lstDatenInsulintherapie;
                artInsulintherapieBisher = _vmDatenblattUebergeordnet.verlauf.artInsulintherapieBisher;
                artInsulintherapieEmpfohlen = _vmDatenblattUebergeordnet.verlauf.artInsulintherapieEmpfohlen;
                insulinStandard = _vmDatenblattUebergeordnet.verlauf.insulinStandard;
                keineInsulintherapieBisher = _vmDatenblattUebergeordnet.verlauf.keineInsulintherapieBisher;
                keineInsulintherapieEmpfohlen = _vmDatenblattUebergeordnet.verlauf.keineInsulintherapieEmpfohlen;
                _lstVerlauf = _vmDatenblattUebergeordnet.lstDatenVerlauf.kopiereListe();
                basalrate = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Basalrate>();
            }

            #endregion Konstruktoren

            #region Methoden

            /// <summary>
            /// Builds the candidate list of earlier visits for the kind passed as parameter, then
            /// lets uebernehmeUntersuchung show the picker. Any exception is reported through both
            /// error channels and does not leave the handler.
            /// </summary>
            private void uebernehmeTherapieLetzteUntersuchung()
            {
                try
                {
                    ladeListeTermineUebernahme((artInsulinTherapie)kommandoUebernehmeTherapieLetzteUntersuchung.uebergabeParameter);

                    uebernehmeUntersuchung();
                }
                catch (Exception ex)
                {
                    BenachrichtigungFehler.meldung(ex);
                    Fehlermeldungen.meldungNormal(ex);
                }
            }

            /// <summary>
            /// Asks the record of the kind passed as parameter to take over its bisher therapy.
            /// Nothing happens when keineInsulintherapieBisher is set or when the shown tab's
            /// bisher side is incomplete.
            /// </summary>
            private void uebernehmeTherapieBisher()
            {
                if (keineInsulintherapieBisher)
                {
                    return;
                }

                // Only the bisher side of the shown tab must be complete here; the empfohlen side
                // is not checked.
                if (!reiterWechselnInsulintherapieErlaubt(bisherEmpfohlen.bisher))
                {
                    return;
                }

                switch ((artInsulinTherapie)kommandoUebernehmeTherapieBisher.uebergabeParameter)
                {
                    case artInsulinTherapie.ct:
                        ct.uebernehmeTherapieBisher();
                        break;
                    case artInsulinTherapie.mischinsulin:
                        mischinsulin.uebernehmeTherapieBisher();
                        break;
                    case artInsulinTherapie.ict:
                        ict.uebernehmeTherapieBisher();
                        break;
                    // The Pumpe record and the basal rate take over together.
                    case artInsulinTherapie.pumpe:
                        pumpe.uebernehmeTherapieBisher();
                        basalrate.uebernehmeTherapieBisher();
                        break;
                    // The free schema lives in its grid view models. The bisher grid is written
                    // into the record first, then the record takes over, and finally its empfohlen
                    // list is loaded into the empfohlen grid with the header values of the bisher
                    // grid's first row.
                    case artInsulinTherapie.frei:
                        freiesSchema.lstFreiesSchemaBisher = vmFreiesSchemaBisher.lstFreiesSchema.kopiereListe();
                        freiesSchema.uebernehmeTherapieBisher();
                        uebernehmeFreiesSchemaBisher(vmFreiesSchemaEmpfohlen, freiesSchema.lstFreiesSchemaEmpfohlen, vmFreiesSchemaBisher);
                        break;
                    case artInsulinTherapie.minimal:
                        minimaldokumentation.uebernehmeTherapieBisher();
                        break;
                    // The kind keine maps to the Ernaehrung record, as in
                    // LadeDatenInsulintherapien.
                    case artInsulinTherapie.keine:
                        ernaehrung.uebernehmeTherapieBisher();
                        break;
                }
            }

            /// <summary>
            /// These four handlers only set berechnungGKH. The can-execute methods below read the
            /// same flag, which disables the command that was just used.
            /// </summary>
            private void pumpeEingabeInsulinProGrammKohlenhydrat()
            {
                pumpe.berechnungGKH = false;
            }

            private void ictEingabeInsulinProGrammKohlenhydrat()
            {
                ict.berechnungGKH = false;
            }

            private void eingabeInsulinProErnaehrungPumpe()
            {
                pumpe.berechnungGKH = true;
            }

            private void eingabeInsulinProErnaehrungICT()
            {
                ict.berechnungGKH = true;
            }

            /// <summary>
            /// The parameter is a struktAufrufInsulinpraeparat naming kind and side. A null result
            /// from the preparation window changes nothing. Otherwise the selected preparations are
            /// joined into one text and stored on the matching record; for the free schema the text
            /// goes straight onto the bisher or empfohlen grid view model. The kind keine has no
            /// case and is ignored.
            /// </summary>
            private void wahleInsulinpraeparatAus()
            {
                try
                {
                    struktAufrufInsulinpraeparat strktAufruf = (struktAufrufInsulinpraeparat)kommandoAuswahlInsulinpraeparat.uebergabeParameter;
                    bisherEmpfohlen therapieBisherEmpfohlen = strktAufruf.bishEmpf;

                    artInsulinTherapie tmpArtInsulintherapie = strktAufruf.artInsulin;

                    InsulinpraeparatListe praeparate = AufrufInsulinpraeparat.rufeFensterInsulinpraeparatAuf(HoleArtDarstellungInsulinpraeparat(tmpArtInsulintherapie, therapieBisherEmpfohlen));

                    if (praeparate != null)
                    {
                        string praeparateText = praeparate.ErstelleTextSelektiertePraeparate();

                        switch (tmpArtInsulintherapie)
                        {
                            case artInsulinTherapie.ct:
                                ct.setzeInsulinpraeparat(therapieBisherEmpfohlen, praeparateText);
                                break;
                            case artInsulinTherapie.mischinsulin:
                                mischinsulin.setzeInsulinpraeparat(therapieBisherEmpfohlen, praeparateText);
                                break;
                            case artInsulinTherapie.ict:
                                ict.setzeInsulinpraeparat(therapieBisherEmpfohlen, praeparateText);
                                break;
                            case artInsulinTherapie.pumpe:
                                pumpe.setzeInsulinpraeparat(therapieBisherEmpfohlen, praeparateText);
                                break;
                            case artInsulinTherapie.frei:
                                switch (therapieBisherEmpfohlen)
                                {
                                    case bisherEmpfohlen.bisher:
                                        vmFreiesSchemaBisher.insulinpraeparat = praeparateText;
                                        break;
                                    case bisherEmpfohlen.empfohlen:
                                        vmFreiesSchemaEmpfohlen.insulinpraeparat = praeparateText;
                                        break;
                                }
                                break;
                            case artInsulinTherapie.minimal:
                                minimaldokumentation.setzeInsulinpraeparat(therapieBisherEmpfohlen, praeparateText);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungNormal(ex);
                    BenachrichtigungFehler.meldung(ex);
                }
            }

            /// <summary>
            /// Maps kind and side to the window's display mode. CT and Mischinsulin get
            /// anzeigeStandard and Pumpe gets anzeigePumpeTherapie. Minimaldokumentation gets the
            /// pump mode only when its pumpeBisher or pumpeEmpfohlen flag for that side is set.
            /// ICT, frei and kinds without a case keep Platzhalter.
            /// </summary>
            private artDarstellungInsulinpraeparat HoleArtDarstellungInsulinpraeparat(artInsulinTherapie artInsulin, bisherEmpfohlen bishEmpf)
            {
                artDarstellungInsulinpraeparat anzeigeModus = artDarstellungInsulinpraeparat.Platzhalter;

                switch (artInsulin)
                {
                    case artInsulinTherapie.ct:
                        anzeigeModus = artDarstellungInsulinpraeparat.anzeigeStandard;
                        break;
                    case artInsulinTherapie.mischinsulin:
                        anzeigeModus = artDarstellungInsulinpraeparat.anzeigeStandard;
                        break;
                    case artInsulinTherapie.ict:
                        anzeigeModus = artDarstellungInsulinpraeparat.Platzhalter;
                        break;
                    case artInsulinTherapie.frei:
                        anzeigeModus = artDarstellungInsulinpraeparat.Platzhalter;
                        break;
                    case artInsulinTherapie.pumpe:
                        anzeigeModus = artDarstellungInsulinpraeparat.anzeigePumpeTherapie;
                        break;
                    case artInsulinTherapie.minimal:
                        switch (bishEmpf)
                        {
                            case bisherEmpfohlen.bisher:
                                anzeigeModus = minimaldokumentation.pumpeBisher ? artDarstellungInsulinpraeparat.anzeigePumpeTherapie : artDarstellungInsulinpraeparat.Platzhalter;
                                break;
                            case bisherEmpfohlen.empfohlen:
                                anzeigeModus = minimaldokumentation.pumpeEmpfohlen ? artDarstellungInsulinpraeparat.anzeigePumpeTherapie : artDarstellungInsulinpraeparat.Platzhalter;
                                break;
                        }
                        break;
                }
                return anzeigeModus;
            }

            /// <summary>
            /// Starts the basal-rate sensor import on the parent's Verlauf view model. It then
            /// offers, right away, whatever pump and basal-rate data is pending for takeover.
            /// </summary>
            private void pumpeEinlesen()
            {
                _vmDatenblattUebergeordnet.vmVerlauf.aufrufImportCGM(ArtAufrufSensordatenImport.basalrate);

                uebernehmePumpendatenImport();
            }

            private bool eingabeInsulinProErnaehrungErlaubtPumpe()
            {
                return !pumpe.berechnungGKH;
            }

            private bool eingabeInsulinProErnaehrungErlaubtICT()
            {
                return !ict.berechnungGKH;
            }

            private bool eingabeInsulinProGrammKohlenhydratErlaubtPumpe()
            {
                return pumpe.berechnungGKH;
            }

            private bool eingabeInsulinProGrammKohlenhydratErlaubtICT()
            {
                return ict.berechnungGKH;
            }

            /// <summary>
            /// Reconciles the current therapies first, so the checks see the latest edits. A basal
            /// rate requested for a side is valid only when that side's current therapy is a Pumpe;
            /// a null therapy fails too, because ?. yields null, which differs from typeof(Pumpe).
            /// Example: aufrufBasalrateBisher true with an ICT as bisher therapy returns false.
            /// After that, each side's therapy must be complete.
            /// </summary>
            public bool validiereInsulintherapie()
            {
                beimReiterWechselnInsulintherapie();

                if (pumpe.aufrufBasalrateBisher
                    && insulintherapieBisher?.GetType() != typeof(Pumpe))
                {
                    return false;
                }

                if (pumpe.aufrufBasalrateEmpfohlen
                    && insulintherapieEmpfohlen?.GetType() != typeof(Pumpe))
                {
                    return false;
                }

                if (!pruefeVollstaendigkeit(insulintherapieBisher, bisherEmpfohlen.bisher))
                {
                    return false;
                }

                if (!pruefeVollstaendigkeit(insulintherapieEmpfohlen, bisherEmpfohlen.empfohlen))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Minimaldokumentation must be complete on both sides before the regular validation
            /// runs. A null Minimaldokumentation passes this first check.
            /// </summary>
            public bool validiereInsulintherapieSWEET()
            {
                if(!reiterWechselnInsulintherapieErlaubt(minimaldokumentation, true))
                {
                    return false;
                }
                return validiereInsulintherapie();
            }

            /// <summary>
            /// A null therapy counts as complete. An incomplete one returns false and, when its
            /// artInsulinTherapie value carries a ReiternummerAttribute, asks to switch to that
            /// tab. The switch goes through the tab-number setter, so it happens only while the
            /// form is loaded and the shown tab passes its own check.
            /// </summary>
            private bool pruefeVollstaendigkeit(BasisInsulinTherapie tmpBasisInsulintherapie, bisherEmpfohlen bishEmpf)
            {
                if (tmpBasisInsulintherapie != null
                    && !tmpBasisInsulintherapie.pruefeVollstaendigkeit(bishEmpf))
                {
                    ReiternummerAttribute reiternrAttr = SprachDateien.ladeAttribut<artInsulinTherapie, ReiternummerAttribute>(tmpBasisInsulintherapie.artInsulintherapie);
                    if (reiternrAttr != null)
                    {
                        setzeReiter((int)reiternrAttr.reiternummerInsulin);
                    }
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Decides which record is current for one side by walking lstDatenInsulintherapie in
            /// list order, and returns the result or null. Records without values on that side are
            /// skipped, but the current one is dropped if it is among them. When no record is
            /// current, the first one with values becomes current. A record of another kind that
            /// also has values leads to a question to the user.
            /// </summary>
            private BasisInsulinTherapie pruefeInsulintherapie(BasisInsulinTherapie aktuelleInsulintherapie, bisherEmpfohlen therapieBisherEmpfohlen)
            {
                if (lstDatenInsulintherapie == null)
                {
                    return null;
                }

                foreach (BasisInsulinTherapie tmpDatensatzInsulintherapie in lstDatenInsulintherapie)
                {
                    if (!pruefeWerteEingegebenTherapie(tmpDatensatzInsulintherapie, therapieBisherEmpfohlen))
                    {
                        if (aktuelleInsulintherapie != null
                            && tmpDatensatzInsulintherapie.GetType() == aktuelleInsulintherapie.GetType())
                        {
                            // The current therapy has lost its values. Its part of the overview is
                            // cleared, and the side's kind becomes leer unless it is keine.
                            aktuelleInsulintherapie = null;
                            insulinStandard.LeereInsulintherapieUebersicht(therapieBisherEmpfohlen);
                            switch (therapieBisherEmpfohlen)
                            {
                                case bisherEmpfohlen.bisher:
                                    if (artInsulintherapieBisher != artInsulinTherapie.keine)
                                    {
                                        artInsulintherapieBisher = artInsulinTherapie.leer;
                                        insulintherapieBisher = null;
                                    }
                                    break;
                                case bisherEmpfohlen.empfohlen:
                                    if (artInsulintherapieEmpfohlen != artInsulinTherapie.keine)
                                    {
                                        artInsulintherapieEmpfohlen = artInsulinTherapie.leer;
                                        insulintherapieEmpfohlen = null;
                                    }
                                    break;
                            }
                        }
                        continue;
                    }

                    // it exists another insulintherapie and it has values
                    if (aktuelleInsulintherapie == null)
                    {
                        aktuelleInsulintherapie = setzeAktuelleInsulintherapie(tmpDatensatzInsulintherapie, therapieBisherEmpfohlen);
                    }
                    else if (!tmpDatensatzInsulintherapie.GetType().Equals(aktuelleInsulintherapie.GetType()))
                    {
                        // Display texts for the question. If loading them fails, the error is
                        // reported and the empty strings are used, so the question is still asked.
                        string strAnzeigenamenTherapie = string.Empty;
                        string strTherapieAktuell = string.Empty;

                        try
                        {
                            strAnzeigenamenTherapie = SprachDateien.ladeWoerterbuchEintragAusEnum(therapieBisherEmpfohlen);
                            strTherapieAktuell = SprachDateien.ladeZeichenketteAlternativAttribut<artInsulinTherapie>(aktuelleInsulintherapie.artInsulintherapie);
                        }
                        catch (Exception ex)
                        {
                            Fehlermeldungen.meldungNormal(ex);
                        }

                        // Yes keeps the record just found and wipes that side's values of the
                        // previous current one. No wipes the values of the record just found. Any
                        // other answer changes nothing. Example: bisher current is ICT and the
                        // Pumpe record also has bisher values; Yes empties ICT's bisher side and
                        // makes Pumpe current.
                        switch (MeldungFrage.meldungFrage(
                            ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEintraegeKonkurrierend", strAnzeigenamenTherapie, strTherapieAktuell), 
                            SprachDateien.ladeZeichenKetten("wbEintraegeKonkurrierend"), 
                            MessageBoxResult.Yes))
                        {
                            case MessageBoxResult.Yes:
                                loescheWerteTherapie(aktuelleInsulintherapie, therapieBisherEmpfohlen);
                                aktuelleInsulintherapie = setzeAktuelleInsulintherapie(tmpDatensatzInsulintherapie, therapieBisherEmpfohlen);
                                break;
                            case MessageBoxResult.No:
                                loescheWerteTherapie(tmpDatensatzInsulintherapie, therapieBisherEmpfohlen);
                                break;
                        }
                    }
                }

                return aktuelleInsulintherapie;
            }


            /// <summary>
            /// The grid is written back only while tab 4 (free schema) is selected. The view
            /// model's list is updated from its edit record, and a kopiereListe result of it is
            /// returned for the record. Otherwise, or with a null view model, the given list comes
            /// back unchanged.
            /// </summary>
            private FreiesSchemaListe pruefeFreiesSchema(VmFreiesSchema vmFreiesSchema, FreiesSchemaListe lstFreiesSchema)
            {
                if (vmFreiesSchema != null
                    && selektierteReiternummerInsulintherapie == 4)
                {
                    vmFreiesSchema.lstFreiesSchema.aktualisiereEintraege(vmFreiesSchema.freiesSchema);
                    lstFreiesSchema = vmFreiesSchema.lstFreiesSchema.kopiereListe();
                }
                return lstFreiesSchema;
            }

            /// <summary>
            /// Null counts as no values. For FreiesSchema, values typed into the grid's edit record
            /// outside the list also count, so pruefeInsulintherapie does not drop a schema that
            /// has no list rows yet.
            /// </summary>
            private bool pruefeWerteEingegebenTherapie(BasisInsulinTherapie insulintherapie, bisherEmpfohlen therapieBisherEmpfohlen)
            {
                if (insulintherapie == null)
                {
                    return false;
                }

                bool istWerteEingegeben = insulintherapie.pruefeObWerteEingegeben(therapieBisherEmpfohlen);

                if (insulintherapie.GetType() == typeof(FreiesSchema)
                    && !istWerteEingegeben)
                {
                    switch (therapieBisherEmpfohlen)
                    {
                        case bisherEmpfohlen.bisher:
                            if (vmFreiesSchemaBisher != null
                                && vmFreiesSchemaBisher.freiesSchema.pruefeObWerteOhneListeEingegeben())
                            {
                                istWerteEingegeben = true;
                            }
                            break;
                        case bisherEmpfohlen.empfohlen:
                            if (vmFreiesSchemaEmpfohlen != null
                                && vmFreiesSchemaEmpfohlen.freiesSchema.pruefeObWerteOhneListeEingegeben())
                            {
                                istWerteEingegeben = true;
                            }
                            break;
                    }
                }

                return istWerteEingegeben;
            }

            /// <summary>
            /// Clears one side of a record. For FreiesSchema the matching grid view model is
            /// reinitialised as well, so the grid is reset along with the record.
            /// </summary>
            private void loescheWerteTherapie(BasisInsulinTherapie insulintherapie, bisherEmpfohlen therapieBisherEmpfohlen)
            {
                if (insulintherapie == null)
                {
                    return;
                }

                insulintherapie.loescheWerte(therapieBisherEmpfohlen, insulintherapie.GetType());

                if (insulintherapie.GetType() == typeof(FreiesSchema))
                {
                    switch (therapieBisherEmpfohlen)
                    {
                        case bisherEmpfohlen.bisher:
                            vmFreiesSchemaBisher.initialisiereVM();
                            break;
                        case bisherEmpfohlen.empfohlen:
                            vmFreiesSchemaEmpfohlen.initialisiereVM();
                            break;
                    }
                }
            }

            #region ladeInsulintherapie

            /// <summary>
            /// Loads the overview first, then the per-kind records. ladeInsulintherapie&lt;T&gt;
            /// merges the current record of each side into insulinStandard, and
            /// LadeInsulintherapienUebersicht replaces insulinStandard, so the order matters.
            /// </summary>
            public void ladeInsulintherapienNeu(Verlauf verl, Stamm stamm)
            {
                LadeInsulintherapienUebersicht(verl);
                LadeDatenInsulintherapien(verl, stamm);
            }

            /// <summary>
            /// Loads the CT overview for the visit date, then writes the side kinds held here back
            /// into verl.
            /// </summary>
            public void LadeInsulintherapienUebersicht(Verlauf verl)
            {
                insulinStandard = CT.ladeDatensatz(verl, untersuchungsdatum);
                insulinStandard.setzeWerteVerlauf(verl);
                verl.artInsulintherapieBisher = artInsulintherapieBisher;
                verl.artInsulintherapieEmpfohlen = artInsulintherapieEmpfohlen;
            }

            /// <summary>
            /// Loads all seven kinds. Each call may turn artInsulintherapieBisher or
            /// artInsulintherapieEmpfohlen into leer when a stored record has no values, and later
            /// calls see that change. The list built at the end sets the order
            /// pruefeInsulintherapie walks: ICT, Pumpe, Mischinsulin, CT, FreiesSchema,
            /// Minimaldokumentation, Ernaehrung.
            /// </summary>
            public void LadeDatenInsulintherapien(Verlauf verl, Stamm stamm)
            {
                ct = ladeInsulintherapie<CT>(artInsulinTherapie.ct, verl);
                mischinsulin = ladeInsulintherapie<Mischinsulin>(artInsulinTherapie.mischinsulin, verl);
                ict = ladeInsulintherapie<ICT>(artInsulinTherapie.ict, verl);
                pumpe = ladeInsulintherapie<Pumpe>(artInsulinTherapie.pumpe, verl);
                freiesSchema = ladeInsulintherapie<FreiesSchema>(artInsulinTherapie.frei, verl);
                minimaldokumentation = ladeInsulintherapie<Minimaldokumentation>(artInsulinTherapie.minimal, verl);
                ernaehrung = ladeInsulintherapie<Ernaehrung>(artInsulinTherapie.keine, verl);
                
                // wenn Patient im Stamm bereits existiert, Namen setzen, da "verl" zu Beginn einer Hauptuntersuchung verwendet wird 
                // und noch leer ist 
                freiesSchema.nachname = stamm.nachname;
                freiesSchema.vorname = stamm.vorname;

                BasisInsulinTherapieListe listeDatensaetze = new BasisInsulinTherapieListe
                                                                    {
                                                                        ict,
                                                                        pumpe,
                                                                        mischinsulin,
                                                                        ct,
                                                                        freiesSchema,
                                                                        minimaldokumentation,
                                                                        ernaehrung
                                                                    };
                lstDatenInsulintherapie = listeDatensaetze;
            }

            /// <summary>
            /// Points the per-kind fields at the records in lstDatenInsulintherapie, looked up by
            /// kind. Does nothing when the list is null. The freiesSchema assignment also rebuilds
            /// both grid view models.
            /// </summary>
            public void ladeInsulintherapienAusListe()
            {
                if(lstDatenInsulintherapie != null)
                {
                    ct = (CT)lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.ct);
                    mischinsulin = (Mischinsulin)lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.mischinsulin);
                    ict = (ICT)lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.ict);
                    pumpe = (Pumpe)lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.pumpe);
                    freiesSchema = (FreiesSchema)lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.frei);
                    minimaldokumentation = (Minimaldokumentation)lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.minimal);
                    ernaehrung = (Ernaehrung)lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.keine);
                }
            }

            /// <summary>
            /// Returns the record of kind T for editing. A stored record is read only when the kind
            /// is chosen on at least one side. A side whose stored record has no values falls back
            /// to leer, keine excepted. For CT and keine, the side that uses another kind is
            /// cleared. ladeDatensatzFuerBearbeitung then gets the stored record or null.
            /// </summary>
            private T ladeInsulintherapie<T>(artInsulinTherapie artInsulintherapie, Verlauf verl) where T : BasisInsulinTherapie
            {
                BasisInsulinTherapie tmpInsulintherapie = null;

                if (artInsulintherapieBisher.Equals(artInsulintherapie)
                    || artInsulintherapieEmpfohlen.Equals(artInsulintherapie))
                {
                    tmpInsulintherapie = ladeInsulintherapie(artInsulintherapie, typeof(T), untersuchungsdatum, verl);

                    if (artInsulintherapieBisher.Equals(artInsulintherapie))
                    {
                        // A record with values becomes current for that side and is merged into
                        // insulinStandard.
                        if (tmpInsulintherapie.pruefeObWerteEingegeben(bisherEmpfohlen.bisher))
                        {
                            insulintherapieBisher = setzeAktuelleInsulintherapie(tmpInsulintherapie, bisherEmpfohlen.bisher);
                        }
                        else if (artInsulintherapie != artInsulinTherapie.keine)
                        {
                            artInsulintherapieBisher = artInsulinTherapie.leer;
                        }
                    }
                    if (artInsulintherapieEmpfohlen.Equals(artInsulintherapie))
                    {
                        if (tmpInsulintherapie.pruefeObWerteEingegeben(bisherEmpfohlen.empfohlen))
                        {
                            insulintherapieEmpfohlen = setzeAktuelleInsulintherapie(tmpInsulintherapie, bisherEmpfohlen.empfohlen);
                        }
                        else if (artInsulintherapie != artInsulinTherapie.keine)
                        {
                            artInsulintherapieEmpfohlen = artInsulinTherapie.leer;
                        }
                    }

                    switch (artInsulintherapie)
                    {
                        case artInsulinTherapie.ct:
                            loescheNichtVerwendetBisherEmpfohlen(artInsulintherapie, tmpInsulintherapie);
                            break;
                        case artInsulinTherapie.keine:
                            loescheNichtVerwendetBisherEmpfohlen(artInsulintherapie, tmpInsulintherapie);
                            break;
                    }
                }

                // Kept before the next line replaces tmpInsulintherapie.
                // holeAktuellsteRichtungBerechnung looks in the history only when nothing was
                // stored.
                bool blnDatensatzVorhanden = tmpInsulintherapie != null;
                tmpInsulintherapie = (BasisInsulinTherapie)BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<T>(tmpInsulintherapie, patientennummer, verl.nachname, verl.vorname, untersuchungsdatum, verl.signatur);
                tmpInsulintherapie.artInsulintherapie = artInsulintherapie;

                holeAktuellsteRichtungBerechnung(tmpInsulintherapie, blnDatensatzVorhanden);

                return (T)tmpInsulintherapie;
            }

            /// <summary>
            /// Every therapy type must declare a public static ladeDatensatz(Verlauf, DateTime, string).
            /// GetMethod returns null otherwise, and Invoke then throws. A loaded record without a
            /// signature takes the signature of the visit.
            /// </summary>
            private BasisInsulinTherapie ladeInsulintherapie(artInsulinTherapie artInsulintherapie, Type typInsulintherapie, DateTime datum, Verlauf verl)
            {
                MethodInfo methodInfo = typInsulintherapie.GetMethod("ladeDatensatz", new[] { typeof(Verlauf), typeof(DateTime), typeof(string) });
                BasisInsulinTherapie insulinTherapie = (BasisInsulinTherapie)methodInfo.Invoke(null, new object[] { verl, datum, string.Empty });

                if (insulinTherapie != null)
                {
                    insulinTherapie.artInsulintherapie = artInsulintherapie;

                    if(Signatur.IsNullOrEmpty(insulinTherapie.signatur))
                    {
                        insulinTherapie.signatur = verl.signatur;
                    }
                }

                return insulinTherapie;
            }

            #endregion ladeInsulintherapie

            /// <summary>
            /// Resolves the therapy record for the visit picked in the takeover window. It tries
            /// the visit's own therapy, then the empfohlen therapy for that date in _lstVerlauf,
            /// then a record read from storage: Ernaehrung when keineInsulintherapieBisher is set,
            /// otherwise the kind of the selected tab. Tabs -1 and 5 both read
            /// Minimaldokumentation, and other numbers leave null. When the visit had no therapy of
            /// its own, the result is stored on it and the visit is added through
            /// fuegeHinzuOriginal.
            /// </summary>
            private void setzeAusgewaehlterDatensatzUebernahme(Termin terminUebernahme)
            {
                if (terminUebernahme != null)
                {
                    _ausgewaehlterDatensatzUebernahme = terminUebernahme.insulinTherapie;

                    if (_ausgewaehlterDatensatzUebernahme == null)
                    {
                        _ausgewaehlterDatensatzUebernahme = _lstVerlauf.holeVerlauf(terminUebernahme.untersuchungsDatum).insulintherapieEmpfohlen;

                        if (_ausgewaehlterDatensatzUebernahme == null)
                        {
                            if (keineInsulintherapieBisher)
                            {
                                _ausgewaehlterDatensatzUebernahme = (Ernaehrung)ladeInsulintherapie(artInsulinTherapie.keine, typeof(Ernaehrung), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                            }
                            else
                            {
                                switch (selektierteReiternummerInsulintherapie)
                                {
                                    case 0:
                                        _ausgewaehlterDatensatzUebernahme = (CT)ladeInsulintherapie(artInsulinTherapie.ct, typeof(CT), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                                        break;
                                    case 1:
                                        _ausgewaehlterDatensatzUebernahme = (Mischinsulin)ladeInsulintherapie(artInsulinTherapie.mischinsulin, typeof(Mischinsulin), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                                        break;
                                    case 2:
                                        _ausgewaehlterDatensatzUebernahme = (ICT)ladeInsulintherapie(artInsulinTherapie.ict, typeof(ICT), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                                        break;
                                    case 3:
                                        _ausgewaehlterDatensatzUebernahme = (Pumpe)ladeInsulintherapie(artInsulinTherapie.pumpe, typeof(Pumpe), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                                        break;
                                    case 4:
                                        _ausgewaehlterDatensatzUebernahme = (FreiesSchema)ladeInsulintherapie(artInsulinTherapie.frei, typeof(FreiesSchema), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                                        break;
                                    case 5:
                                        _ausgewaehlterDatensatzUebernahme = (Minimaldokumentation)ladeInsulintherapie(artInsulinTherapie.minimal, typeof(Minimaldokumentation), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                                        break;
                                    case -1:
                                        _ausgewaehlterDatensatzUebernahme = (Minimaldokumentation)ladeInsulintherapie(artInsulinTherapie.minimal, typeof(Minimaldokumentation), terminUebernahme.untersuchungsDatum, terminUebernahme.verlauf);
                                        break;
                                }
                            }
                        }
                        terminUebernahme.insulinTherapie = (BasisInsulinTherapie)_ausgewaehlterDatensatzUebernahme;
                        lstDatenUebernahme.fuegeHinzuOriginal(terminUebernahme);
                    }
                }
                else
                {
                    _ausgewaehlterDatensatzUebernahme = null;
                }
            }

            /// <summary>
            /// Fills the empfohlen grid view model from the given list. It copies insulinpraeparat,
            /// gesamtkalorien, gesamteinheiten and SmartPen from the first row of the bisher grid;
            /// with a null or empty bisher list those values stay as they were. Nothing happens
            /// when the empfohlen view model is null.
            /// </summary>
            public void uebernehmeFreiesSchemaBisher(VmFreiesSchema vmFreiesSchemaEmpfohlen, FreiesSchemaListe zuUebernehmendeListe, VmFreiesSchema vmFreiesSchemaBisher)
            {
                if (vmFreiesSchemaEmpfohlen != null)
                {
                    vmFreiesSchemaEmpfohlen.lstFreiesSchema = zuUebernehmendeListe.kopiereListe();
                    if (vmFreiesSchemaBisher.lstFreiesSchema != null
                        && vmFreiesSchemaBisher.lstFreiesSchema.Count > 0)
                    {
                        vmFreiesSchemaEmpfohlen.insulinpraeparat = vmFreiesSchemaBisher.lstFreiesSchema[0].insulinpraeparat;
                        vmFreiesSchemaEmpfohlen.gesamtkalorien = vmFreiesSchemaBisher.lstFreiesSchema[0].gesamtkalorien;
                        vmFreiesSchemaEmpfohlen.gesamteinheiten = vmFreiesSchemaBisher.lstFreiesSchema[0].gesamteinheiten;
                        vmFreiesSchemaEmpfohlen.SmartPen = vmFreiesSchemaBisher.lstFreiesSchema[0].SmartPen;
                    }
                    vmFreiesSchemaEmpfohlen.aktualisiereVM();
                    vmFreiesSchemaEmpfohlen.initialisiereVM();
                }
            }

            /// <summary>
            /// Same pattern for an earlier visit. The bisher grid is filled from the list and takes
            /// its header values from the first row of the source record's empfohlen list. A
            /// non-null source of a type other than FreiesSchema makes the cast throw
            /// InvalidCastException, even when the view model is null.
            /// </summary>
            public void uebernehmeFreiesSchemaFruehereTherapie(VmFreiesSchema vmFreiesSchemaBisher, FreiesSchemaListe zuUebernehmendeListe, BasisInsulinTherapie zuUebernehmenderDatensatz)
            {
                FreiesSchema fssUntersuchung = (FreiesSchema)zuUebernehmenderDatensatz;

                if (vmFreiesSchemaBisher != null)
                {
                    vmFreiesSchemaBisher.lstFreiesSchema = zuUebernehmendeListe.kopiereListe();
                    if (fssUntersuchung.lstFreiesSchemaEmpfohlen != null
                        && fssUntersuchung.lstFreiesSchemaEmpfohlen.Count > 0)
                    {
                        vmFreiesSchemaBisher.insulinpraeparat = fssUntersuchung.lstFreiesSchemaEmpfohlen[0].insulinpraeparat;
                        vmFreiesSchemaBisher.gesamtkalorien = fssUntersuchung.lstFreiesSchemaEmpfohlen[0].gesamtkalorien;
                        vmFreiesSchemaBisher.gesamteinheiten = fssUntersuchung.lstFreiesSchemaEmpfohlen[0].gesamteinheiten;
                        vmFreiesSchemaBisher.SmartPen = fssUntersuchung.lstFreiesSchemaEmpfohlen[0].SmartPen;
                    }
                    vmFreiesSchemaBisher.aktualisiereVM();
                    vmFreiesSchemaBisher.initialisiereVM();
                }
            }

            /// <summary>
            /// Replaces lstDatenUebernahme with the earlier visits that
            /// filtereFuerUebernahmeFruehereInsulintherapie returns for the kind and visit date,
            /// sorted newest first. A null result stays null and is not sorted.
            /// </summary>
            private void ladeListeTermineUebernahme(artInsulinTherapie artTherapie)
            {
                lstDatenUebernahme = _lstVerlauf.filtereFuerUebernahmeFruehereInsulintherapie(artTherapie, untersuchungsdatum);

                if (lstDatenUebernahme == null)
                {
                    return;
                }

                lstDatenUebernahme.sortiereListeDatum(richtungSortierung.Absteigend);
            }

            /// <summary>
            /// Creates the six tab items only once; later calls keep the existing list. Their order
            /// defines the tab numbers used everywhere else: 0 CT, 1 Misch, 2 ICT, 3 Pumpe, 4 Frei,
            /// 5 Minimal.
            /// </summary>
            public void setzeListeTabItems()
            {
                if(lstTabItems != null)
                {
                    return;
                }

                //Auflistung der Tabitems, die entsprechend der Reiternummern nutzbar sind.

                List<TabItem> tmpReiter = new List<TabItem>
                {
                    new TabInsulinStandard(),
                    new TabInsulinMisch(),
                    new TabInsulinICT(),
                    new TabInsulinPumpe(),
                    new TabInsulinFrei(),
                    new TabInsulinMinimal(),
                };

                lstTabItems = tmpReiter;
            }

            /// <summary>
            /// Checks both sides of the tab shown. Used by the tab-number setter and by
            /// validiereDaten.
            /// </summary>
            public bool reiterWechselnInsulintherapieErlaubt()
            {
                BasisInsulinTherapie tmpSelektierteTherapie = holeTherapieSelektierterTab(out bool weiter);

                return reiterWechselnInsulintherapieErlaubt(tmpSelektierteTherapie, weiter);
            }

            /// <summary>
            /// Same check, limited to one side.
            /// </summary>
            public bool reiterWechselnInsulintherapieErlaubt(bisherEmpfohlen bishEmpf)
            {
                BasisInsulinTherapie tmpSelektierteTherapie = holeTherapieSelektierterTab(out bool weiter);

                return reiterWechselnInsulintherapieErlaubt(tmpSelektierteTherapie, weiter, bishEmpf);
            }

            /// <summary>
            /// A false flag from holeTherapieSelektierterTab (an incomplete free-schema edit
            /// record) refuses the change at once. A null therapy, meaning no tab or the
            /// free-schema tab, allows it. Otherwise both sides must be complete.
            /// </summary>
            public bool reiterWechselnInsulintherapieErlaubt(BasisInsulinTherapie selektierteTherapie, bool selektierteTherapieOK)
            {
                if (!selektierteTherapieOK)
                {
                    return false;
                }

                if (selektierteTherapie == null)
                {
                    return true; //wechseln zu Vergleich ist gestattet
                }

                if (!selektierteTherapie.pruefeVollstaendigkeit(bisherEmpfohlen.bisher))
                {
                    return false;
                }

                if (!selektierteTherapie.pruefeVollstaendigkeit(bisherEmpfohlen.empfohlen))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// As the overload above, but only the given side must be complete.
            /// </summary>
            public bool reiterWechselnInsulintherapieErlaubt(BasisInsulinTherapie selektierteTherapie, bool selektierteTherapieOK, bisherEmpfohlen bishEmpf)
            {
                if (!selektierteTherapieOK)
                {
                    return false;
                }

                if (selektierteTherapie == null)
                {
                    return true; //wechseln zu Vergleich ist gestattet
                }

                if (!selektierteTherapie.pruefeVollstaendigkeit(bishEmpf))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Maps the selected TabItem to its record through its index in lstTabItems. Without
            /// tab items it returns Minimaldokumentation, and with no selection it returns null.
            /// Tab 4 returns null as well, but sets ergebnisOK to false when either free-schema
            /// edit record exists and is incomplete for its side. verschiebeFokus runs before the
            /// lookup.
            /// </summary>
            private BasisInsulinTherapie holeTherapieSelektierterTab(out bool ergebnisOK)
            {
                ergebnisOK = true;

                verschiebeFokus();

                if (lstTabItems == null)
                {
                    return minimaldokumentation;
                }

                // FindIndex compares references, so a TabItem that is not in the list, or null,
                // gives -1.
                int selektierteReiternr = lstTabItems.FindIndex(x => x == selektierterReiterInsulintherapie);

                BasisInsulinTherapie selektierteTherapie = null;

                if (selektierteReiternr == -1)
                {
                    return selektierteTherapie;
                }

                switch (selektierteReiternr)
                {
                    case 0:
                        selektierteTherapie = ct;
                        break;
                    case 1:
                        selektierteTherapie = mischinsulin;
                        break;
                    case 2:
                        selektierteTherapie = ict;
                        break;
                    case 3:
                        selektierteTherapie = pumpe;
                        break;
                    case 4:
                        if (vmFreiesSchemaBisher != null
                            && vmFreiesSchemaBisher.freiesSchemaEingabe != null
                            && !vmFreiesSchemaBisher.freiesSchemaEingabe.pruefeVollstaendigkeit(bisherEmpfohlen.bisher))
                        {
                            ergebnisOK = false;
                        }
                        if (vmFreiesSchemaEmpfohlen != null
                            && vmFreiesSchemaEmpfohlen.freiesSchemaEingabe != null
                            && !vmFreiesSchemaEmpfohlen.freiesSchemaEingabe.pruefeVollstaendigkeit(bisherEmpfohlen.empfohlen))
                        {
                            ergebnisOK = false;
                        }
                        break;
                    case 5:
                        selektierteTherapie = minimaldokumentation;
                        break;
                }
                return selektierteTherapie;
            }

            /// <summary>
            /// Writes the bisher grid back, reconciles bisher, then does the same for empfohlen.
            /// Each pruefeInsulintherapie therefore sees the free-schema rows just written.
            /// </summary>
            public void beimReiterWechselnInsulintherapie()
            {
                freiesSchema.lstFreiesSchemaBisher = pruefeFreiesSchema(vmFreiesSchemaBisher, freiesSchema.lstFreiesSchemaBisher);

                insulintherapieBisher = pruefeInsulintherapie(insulintherapieBisher, bisherEmpfohlen.bisher);

                freiesSchema.lstFreiesSchemaEmpfohlen = pruefeFreiesSchema(vmFreiesSchemaEmpfohlen, freiesSchema.lstFreiesSchemaEmpfohlen);

                insulintherapieEmpfohlen = pruefeInsulintherapie(insulintherapieEmpfohlen, bisherEmpfohlen.empfohlen);
            }

            /// <summary>
            /// Both assignments go through the guarded setters, so they take effect only while the
            /// form is loaded and the shown tab passes its check. _reiterNummerBeiAufruf is reset
            /// in every case, so the next load starts without a tab.
            /// </summary>
            public void setzeReiterZurueck()
            {
                selektierterReiterInsulintherapie = null;
                selektierteReiternummerInsulintherapie = -1;
                _reiterNummerBeiAufruf = -1;
            }

            private void setzeReiter(int reiterNummer)
            {
                selektierteReiternummerInsulintherapie = reiterNummer;
            }

            /// <summary>
            /// Opens the form on a given tab. The number is stored for the formularGeladen setter
            /// and also applied at once, which works only if the form is already loaded.
            /// </summary>
            public void setzeReiterBeiAufruf(int reiterNummer)
            {
                _reiterNummerBeiAufruf = reiterNummer;
                setzeReiter(reiterNummer);
            }

            #region InitialisierungFreiesSchema

            /// <summary>
            /// Builds a fresh view model for each of the record's two lists. Both get the visit
            /// date and the record's units before aktualisiereVM runs.
            /// </summary>
            private void initialisiereFreiesSchema()
            {
                vmFreiesSchemaBisher = initialisiereFreiesSchema(new VmFreiesSchema(freiesSchema.lstFreiesSchemaBisher, this._vmDatenblattUebergeordnet));
                vmFreiesSchemaEmpfohlen = initialisiereFreiesSchema(new VmFreiesSchema(freiesSchema.lstFreiesSchemaEmpfohlen, this._vmDatenblattUebergeordnet));
            }

            private VmFreiesSchema initialisiereFreiesSchema(VmFreiesSchema vmFreiesSchema)
            {
                vmFreiesSchema.untersuchungsdatum = untersuchungsdatum;
                vmFreiesSchema.ernaehrungseinheit = freiesSchema.ernaehrungseinheit;
                vmFreiesSchema.einheitendefinition = freiesSchema.einheitendefinition;
                vmFreiesSchema.aktualisiereVM();

                return vmFreiesSchema;
            }

            #endregion InitialisierungFreiesSchema

            /// <summary>
            /// Clears the sides of a loaded record whose chosen kind is a different one. Example:
            /// with CT chosen only for bisher, its empfohlen values are wiped.
            /// </summary>
            private void loescheNichtVerwendetBisherEmpfohlen(artInsulinTherapie artInsulintherapie, BasisInsulinTherapie ergebnis)
            {
                if (!artInsulintherapieBisher.Equals(artInsulintherapie))
                {
                    loescheWerteTherapie(ergebnis, bisherEmpfohlen.bisher);
                }
                if (!artInsulintherapieEmpfohlen.Equals(artInsulintherapie))
                {
                    loescheWerteTherapie(ergebnis, bisherEmpfohlen.empfohlen);
                }
            }

            /// <summary>
            /// Switches this view model to the state held in verl. The unit updates (setter and
            /// loop) act on the records of the list held until lstDatenInsulintherapie is replaced
            /// by verl's list further down. ladeInsulintherapienAusListe then points the per-kind
            /// fields at that list's records.
            /// </summary>
            public void setzeInsulintherapieBearbeitung(Verlauf verl)
            {
                ernaehrungseinheit = verl.einheitErnaehrung;

                foreach (BasisInsulinTherapie tmpInsulinTherapie in lstDatenInsulintherapie)
                {
                    tmpInsulinTherapie.einheitendefinition = verl.einheitendefinition;
                    tmpInsulinTherapie.ernaehrungseinheit = verl.einheitErnaehrung;
                }

                insulintherapieBisher = verl.insulintherapieBisher;
                insulintherapieEmpfohlen = verl.insulintherapieEmpfohlen;
                lstDatenInsulintherapie = verl.lstDatenInsulintherapie;
                artInsulintherapieBisher = verl.artInsulintherapieBisher;
                artInsulintherapieEmpfohlen = verl.artInsulintherapieEmpfohlen;
                insulinStandard = verl.insulinStandard;
                keineInsulintherapieBisher = verl.keineInsulintherapieBisher;
                keineInsulintherapieEmpfohlen = verl.keineInsulintherapieEmpfohlen;

                ladeInsulintherapienAusListe();
            }

            /// <summary>
            /// Marks the record with its side and stores its kind as the side's kind. It then
            /// merges the record into insulinStandard through uebertrageNachCT. The same object is
            /// returned, so callers keep a reference to the record itself.
            /// </summary>
            private BasisInsulinTherapie setzeAktuelleInsulintherapie(BasisInsulinTherapie insulinTherapie, bisherEmpfohlen bisherEmpfohlen)
            {
                BasisInsulinTherapie tmpInsulinTherapie = insulinTherapie;

                tmpInsulinTherapie.artInsulintherapie = insulinTherapie.artInsulintherapie;
                tmpInsulinTherapie.bisherEmpfohlen = bisherEmpfohlen;

                switch (bisherEmpfohlen)
                {
                    case bisherEmpfohlen.bisher:
                        artInsulintherapieBisher = insulinTherapie.artInsulintherapie;
                        break;
                    case bisherEmpfohlen.empfohlen:
                        artInsulintherapieEmpfohlen = insulinTherapie.artInsulintherapie;
                        break;
                }

                insulinStandard = tmpInsulinTherapie.uebertrageNachCT(insulinStandard, bisherEmpfohlen);

                return tmpInsulinTherapie;
            }

            private void setzeFormularGeladen()
            {
                formularGeladen = true;
            }

            /// <summary>
            /// Only a BasisInsulintherapieInsulinmengeVerhaeltnis carries a calculation direction.
            /// A stored record keeps its own. Otherwise the direction comes from the newest earlier
            /// visit of the same kind, read from storage; with no such visit, or a record of
            /// another type, the pumpeBerechnungRichtung value loaded through Diction.ladeDaten is
            /// used. This also replaces lstDatenUebernahme.
            /// </summary>
            private void holeAktuellsteRichtungBerechnung(BasisInsulinTherapie basisInsulinTherapie, bool therapieIstVorhanden)
            {
                if (basisInsulinTherapie is BasisInsulintherapieInsulinmengeVerhaeltnis tmpBasisInsulinVerhaeltnis)
                {
                    if(therapieIstVorhanden)
                    {
                        return;
                    }

                    ladeListeTermineUebernahme(basisInsulinTherapie.artInsulintherapie);

                    if(lstDatenUebernahme != null && lstDatenUebernahme.Count > 0)
                    {
                        DateTime datumTherapie = lstDatenUebernahme[0].untersuchungsDatum;
                        // lstDatenUebernahme[0] is the newest earlier visit because
                        // ladeListeTermineUebernahme sorted the list newest first. Its record is
                        // read for that date, with that visit's Verlauf from _lstVerlauf.
                        if (ladeInsulintherapie(basisInsulinTherapie.artInsulintherapie, basisInsulinTherapie.GetType(), datumTherapie, _lstVerlauf.holeVerlauf(datumTherapie)) 
                            is BasisInsulintherapieInsulinmengeVerhaeltnis insulintherapie)
                        {
                            tmpBasisInsulinVerhaeltnis.setzeRichtungBerechnung(insulintherapie.holeRichtungBerechnung());
                        }
                        else
                        {
                            tmpBasisInsulinVerhaeltnis.setzeRichtungBerechnung(Diction.ladeDaten(false).pumpeBerechnungRichtung.SollenGKHBerechnetWerden());
                        }
                    }
                    else
                    {
                        tmpBasisInsulinVerhaeltnis.setzeRichtungBerechnung(Diction.ladeDaten(false).pumpeBerechnungRichtung.SollenGKHBerechnetWerden());
                    }
                }
            }



            #region UebernahmePumpendaten

            /// <summary>
            /// Insulin totals first, then the basal rate. Each step checks on its own whether the
            /// parent has data pending.
            /// </summary>
            private void uebernehmePumpendatenImport()
            {
                uebernehmeInsulindatenImport();
                uebernehmeBasalratendatenImport();
            }

            /// <summary>
            /// Wraps each pending Pumpe record from the parent in a Termin, sorts them newest first
            /// and shows the takeover window. The window returns the chosen record, a recalculate
            /// flag and a dilution factor. With the recalculate flag, the choice is replaced by a
            /// 14-day average. A non-null result gets the dilution applied and its read-out totals
            /// copied onto pumpe.
            /// </summary>
            private void uebernehmeInsulindatenImport()
            {
                if (_vmDatenblattUebergeordnet.UebernahmeInsulindaten.IstDatenuebernahmeMoeglich(_vmDatenblattUebergeordnet))
                {
                    TerminListe lstDatenPumpe = new TerminListe();
                    foreach (Pumpe dataPumpe in _vmDatenblattUebergeordnet.datenPumpeUebernahme)
                    {
                        Termin tmpDatenTermin = new Termin
                        {
                            untersuchungsDatum = dataPumpe.untersuchungsdatum,
                            insulinTherapie = dataPumpe
                        };

                        lstDatenPumpe.Add(tmpDatenTermin);
                    }

                    lstDatenPumpe.sortiereListeDatum(richtungSortierung.Absteigend);

                    var (pumpeUebernahme, neuBerechnen, faktorVerduennung) = AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmePumpeAuf(lstDatenPumpe);

                    if(neuBerechnen)
                    {
                        pumpeUebernahme = LadeWerteDurchschnittUebernahmeInsulindosen(lstDatenPumpe);
                    }

                    if (pumpeUebernahme != null)
                    {
                        // BerechneVerduennteInsulinwerte muss aufgerufen werden, auch wenn faktorVerduennung == 0, da der Faktor auf gültig gesetzt werden muss, um falsche Berechnung zu vermeiden
                        pumpeUebernahme.BerechneVerduennteInsulinwerte(faktorVerduennung);

                        pumpe.gesamttagesdosisAusgelesen = pumpeUebernahme.gesamttagesdosisAusgelesen;
                        pumpe.gesamtErnaehrungAusgelesen = pumpeUebernahme.gesamtErnaehrungAusgelesen;

                        // A positive basal total clears the entries of the bisher basal rate, and
                        // only the total is kept on pumpe. Zero or less leaves the basal rate and
                        // WurdeImportDurchgefuehrt unchanged.
                        if(pumpeUebernahme.gesamtBasalrateBisher > 0.0d)
                        {
                            basalrate.basalrateBisher.loescheEintraege();
                            pumpe.gesamtBasalrateBisher = pumpeUebernahme.gesamtBasalrateBisher;

                            // damit Medikamentenfelder bei Übernahme von VM Datenblatt übernommen werden und nicht doppelt nachtragen werden müssen
                            WurdeImportDurchgefuehrt = true;
                        }
                    }
                }
            }

            /// <summary>
            /// Averages the Pumpe records within 14 days of the first entry. The list must be
            /// sorted newest first and hold at least one entry, since element 0 is read. Example:
            /// with the newest at day 0, an entry 13 days older is used and one 14 days older is
            /// not.
            /// </summary>
            private Pumpe LadeWerteDurchschnittUebernahmeInsulindosen(TerminListe listeTermine)
            {
                DateTime datumMaximum = listeTermine[0].untersuchungsDatum;

                IEnumerable<Pumpe> liste = listeTermine.Where(x => (datumMaximum - x.untersuchungsDatum).TotalDays < 14).Select(x => x.insulinTherapie).OfType<Pumpe>();

                return new Pumpe
                {
                    gesamttagesdosisAusgelesen = BerechneDurchschnittWertAusgelesen(liste, x => x.gesamttagesdosisAusgelesen),
                    gesamtErnaehrungAusgelesen = BerechneDurchschnittWertAusgelesen(liste, x => x.gesamtErnaehrungAusgelesen),
                    gesamtBasalrateBisher = BerechneDurchschnittWertAusgelesen(liste, x => x.gesamtBasalrateBisher)
                };
            }

            /// <summary>
            /// Averages only the records whose value is above zero, so zeros do not pull the result
            /// down. Returns 0 when no value is positive. Example: values 10, 0 and 14 give 12.
            /// </summary>
            private double BerechneDurchschnittWertAusgelesen(IEnumerable<Pumpe> listePumpe, Func<Pumpe, double> wertAusgelesen)
            {
                if (listePumpe.Where(x => wertAusgelesen(x) > 0.0d).Count() > 0)
                {
                    return listePumpe.Where(x => wertAusgelesen(x) > 0.0d).Average(x => wertAusgelesen(x));
                }
                return 0.0d;
            }

            /// <summary>
            /// Same flow for the basal rate. The type of the parent's ArtVerarbeitung picks the
            /// target. For the bisher kind, the import goes into the pending transfer record,
            /// basalrate takes that record over, and pumpe gets the resulting bisher total and the
            /// boli. For the empfohlen kind, it goes straight into the empfohlen basal rate, and
            /// that total goes onto pumpe.
            /// </summary>
            private void uebernehmeBasalratendatenImport()
            {
                if (_vmDatenblattUebergeordnet.BasalrateUebernahme.IstDatenuebernahmeMoeglich(_vmDatenblattUebergeordnet))
                {
                    TerminListe lstDatenBasalrate = new TerminListe();
                    foreach (Basalrate dataBasalrate in _vmDatenblattUebergeordnet.basalratendatenUebernahme.Value.listeBasalrate)
                    {
                        Termin tmpDatenTermin = new Termin
                        {
                            untersuchungsDatum = dataBasalrate.untersuchungsdatum,
                            basalrate = dataBasalrate
                        };

                        lstDatenBasalrate.Add(tmpDatenTermin);
                    }

        

                    lstDatenBasalrate.sortiereListeDatum(richtungSortierung.Absteigend);

                    var (basalrateUebernahmeImport, neuBerechnenImport, faktorVerduennungImport) = AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeBasalrateAuf(lstDatenBasalrate);

                    if (neuBerechnenImport)
                    {
                        basalrateUebernahmeImport = LadeWerteDurchschnittUebernahmeBasalrate(lstDatenBasalrate);
                    }

                    if (basalrateUebernahmeImport != null)
                    {
                        // BerechneVerduennteInsulinwerte muss aufgerufen werden, auch wenn faktorVerduennung == 0, da der Faktor auf gültig gesetzt werden muss, um falsche Berechnung zu vermeiden
                        basalrateUebernahmeImport.BerechneVerduennteInsulinwerte(faktorVerduennungImport);

                        IArtRueckgabeBasalrate artVerarbeitung = _vmDatenblattUebergeordnet.BasalrateUebernahme.ArtVerarbeitung;
                        if (artVerarbeitung is VerarbeitungImportBasalrateImportBisherigeTherapie)
                        {
                            _vmDatenblattUebergeordnet.basalratendatenUebernahme.Value.basalrate.basalrateEmpfohlen = basalrateUebernahmeImport;
                            basalrate.uebernehmeTherapieFruehereUntersuchung(_vmDatenblattUebergeordnet.basalratendatenUebernahme.Value.basalrate);
                            pumpe.gesamtBasalrateBisher = basalrate.basalrateBisher.gesamtBasalrate;
                            pumpe.boli = _vmDatenblattUebergeordnet.basalratendatenUebernahme.Value.boli;
                        }
                        else if (artVerarbeitung is VerarbeitungImportBasalrateImportEmpfohleneTherapie)
                        {
                            _vmDatenblattUebergeordnet.basalratendatenUebernahme.Value.basalrate.basalrateEmpfohlen = basalrateUebernahmeImport;
                            basalrate.UebernehmeBasalrateImportInEmpfohleneTherapie(basalrateUebernahmeImport);
                            pumpe.gesamtBasalrateEmpfohlen = basalrate.basalrateEmpfohlen.gesamtBasalrate;
                        }

                        // Reached for any processing type once a result exists, even when neither
                        // branch above applied.
                        WurdeImportDurchgefuehrt = true;
                    }

                    // The pending import is cleared whether or not anything was taken over, so it
                    // is offered only once.
                    _vmDatenblattUebergeordnet.basalratendatenUebernahme = null;
                }
            }

            /// <summary>
            /// Same 14-day window as for insulin doses;
            /// Basalrate.ErstelleBasalrateDurchschnittswerte builds the average.
            /// </summary>
            private Basalrate LadeWerteDurchschnittUebernahmeBasalrate(TerminListe listeTermine)
            {
                DateTime datumMaximum = listeTermine[0].untersuchungsDatum;

                return Basalrate.ErstelleBasalrateDurchschnittswerte(listeTermine.Where(x => (datumMaximum - x.untersuchungsDatum).TotalDays < 14).Select(x => x.basalrate));
            }

            #endregion UebernahmePumpendaten

            #region Medikamentenplan

            /// <summary>
            /// Collects medication field names from the current bisher and empfohlen therapies,
            /// bisher first. An empfohlen name is added only when not already present: bisher [A,
            /// B] and empfohlen [B, C] give [A, B, C]. The parent's Verlauf view model is called
            /// only when at least one name was found.
            /// </summary>
            public void setzeMedikationsfelderAusInsulinen()
            {
                List<string> lstFelderMedikationBisher = ermittleFelderMedikation(insulintherapieBisher, bisherEmpfohlen.bisher);
                List<string> lstFelderMedikationEmpfohlen = ermittleFelderMedikation(insulintherapieEmpfohlen, bisherEmpfohlen.empfohlen);

                List<string> lstFelderMedikation = new List<string>();

                if (lstFelderMedikationBisher != null)
                {
                    foreach (string felBisher in lstFelderMedikationBisher)
                    {
                        lstFelderMedikation.Add(felBisher);
                    }
                }

                if (lstFelderMedikationEmpfohlen != null)
                {
                    foreach (string felEmpfohlen in lstFelderMedikationEmpfohlen)
                    {
                        if (!lstFelderMedikation.Contains(felEmpfohlen))
                        {
                            lstFelderMedikation.Add(felEmpfohlen);
                        }
                    }
                }

                if (lstFelderMedikation.Count > 0)
                {
                    _vmDatenblattUebergeordnet.vmVerlauf.SetzeMedikamenteInsulintherapie(lstFelderMedikation);
                }
            }

            /// <summary>
            /// A null therapy gives null, which the caller skips.
            /// </summary>
            private List<string> ermittleFelderMedikation(BasisInsulinTherapie basisInsulinTherapie, bisherEmpfohlen bisherEmpfohlen)
            {
                List<string> lstFelderMedikation = null;

                if (basisInsulinTherapie != null)
                {
                    lstFelderMedikation = basisInsulinTherapie.ermittleFelderMedikation(bisherEmpfohlen);
                }

                return lstFelderMedikation;
            }

            #endregion Medikamentenplan

            /// <summary>
            /// Expects lstDatenUebernahme to be loaded already. With no candidates, an information
            /// message names the kind (the Ernaehrung text for keine) and stops. Otherwise the
            /// picked visit is resolved; a null result stops, and the record of the kind passed as
            /// parameter takes over from it.
            /// </summary>
            protected override void uebernehmeUntersuchung()
            {
                artInsulinTherapie tmpArtInsulintherapie = (artInsulinTherapie)kommandoUebernehmeTherapieLetzteUntersuchung.uebergabeParameter;

                if (lstDatenUebernahme == null
                    || lstDatenUebernahme.Count == 0)
                {
                    string zeitbasis = (tmpArtInsulintherapie == artInsulinTherapie.keine) ? SprachDateien.ladeZeichenKetten("wbErnaehrung") : SprachDateien.ladeWoerterbuchEintragAusEnum(tmpArtInsulintherapie);

                    MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbUebernahme") + " " + zeitbasis + ":\r\n" + SprachDateien.ladeZeichenKetten("wbMeldungUebernahmeKeineDaten"), SprachDateien.ladeZeichenKetten("wbUebernahmeFruehereUntersuchung"));
                    return;
                }

                setzeAusgewaehlterDatensatzUebernahme(AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeUntersuchungAuf(lstDatenUebernahme));

                if (_ausgewaehlterDatensatzUebernahme == null)
                {
                    return;
                }

                BasisInsulinTherapie tmpInsulintherapieQuelle = (BasisInsulinTherapie)_ausgewaehlterDatensatzUebernahme;

                switch (tmpArtInsulintherapie)
                {
                    case artInsulinTherapie.ct:
                        ct.uebernehmeTherapieFruehereUntersuchung(tmpInsulintherapieQuelle);
                        break;
                    case artInsulinTherapie.mischinsulin:
                        mischinsulin.uebernehmeTherapieFruehereUntersuchung(tmpInsulintherapieQuelle);
                        break;
                    case artInsulinTherapie.ict:
                        ict.uebernehmeTherapieFruehereUntersuchung(tmpInsulintherapieQuelle);
                        break;
                    case artInsulinTherapie.pumpe:
                        pumpe.uebernehmeTherapieFruehereUntersuchung(tmpInsulintherapieQuelle);
                        // For Pumpe, the basal rate of the source visit's date is loaded through
                        // the parent and taken over too.
                        basalrate.uebernehmeTherapieFruehereUntersuchung((Basalrate)_vmDatenblattUebergeordnet.ladeDatenUntermaske<Basalrate>(tmpInsulintherapieQuelle.untersuchungsdatum, tmpInsulintherapieQuelle.untersuchungsdatum, _vmDatenblattUebergeordnet.signatur, false));
                        break;
                    case artInsulinTherapie.frei:
                        freiesSchema.uebernehmeTherapieFruehereUntersuchung(tmpInsulintherapieQuelle);
                        // The free-schema record takes over first; its bisher list then fills the
                        // bisher grid view model.
                        uebernehmeFreiesSchemaFruehereTherapie(vmFreiesSchemaBisher, freiesSchema.lstFreiesSchemaBisher, tmpInsulintherapieQuelle);
                        break;
                    case artInsulinTherapie.minimal:
                        minimaldokumentation.uebernehmeTherapieFruehereUntersuchung(tmpInsulintherapieQuelle);
                        break;
                    case artInsulinTherapie.keine:
                        ernaehrung.uebernehmeTherapieFruehereUntersuchung(tmpInsulintherapieQuelle);
                        break;
                }
            }

            /// <summary>
            /// The tab shown must pass its check on both sides before the full validation runs.
            /// </summary>
            public override bool validiereDaten()
            {
                if (!reiterWechselnInsulintherapieErlaubt())
                {
                    return false;
                }

                return validiereInsulintherapie();
            }
            #endregion Methoden
        }
}
