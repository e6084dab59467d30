/*
 * Groups the sub-mask records of one patient examination date into a single Termin object,
 * serialized under the "termin" data contract, and builds display and letter texts from its date,
 * art and stay length. Most operations find the sub-masks by reflection over the properties marked
 * IstUntermaske, while dynamically configured own masks live in a separate list that is searched
 * by runtime type. A typical flow loads the Termin list and fills the sub-masks with
 * holeZugehoerigeUntermasken. It then splits them with setzeListenUntermasken into an independent
 * list and a marked list, and finally deletes them or moves them to a new date. The marked list is
 * state shared across these steps and must be prepared before loescheTermin or the date-change
 * methods run. The implicit conversions from a sub-mask need the static _handlerTerminUntermaske
 * to be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenFotodokumentation;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenTermin;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenzugriff;
using IstUntermaskeAttribute = QuaroVio.Allgemein.AttributKlassen.Termin.IstUntermaskeAttribute;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    ///     Alle Untermasken zu einer Verlaufsuntersuchung
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class Termin : BasisDaten
    {
        /// <summary>
        ///     Delegate zum nachladen der Untermasken
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public delegate BasisUntersuchungsdatenPatient HolenUntermaskeHandler(Termin t);
        /// <summary>
        ///     Delegate zum setzen der Untermasken
        /// </summary>
        /// <param name="t"></param>
        /// <param name="bd"></param>
        /// <returns></returns>
        public delegate Termin SetzenUntermaskeHandler(Termin t, BasisUntersuchungsdatenPatient bd);

        /// <summary>
        /// Own masks of this Termin. setzeZugehoerigeEigeneMaske replaces an entry of the same
        /// runtime type instead of adding a second one. passeDatumUntermaskeAn with a marked list
        /// can overwrite entries with null, so every reader here skips null slots.
        /// </summary>
        private readonly List<BasisEigeneMaske> _listeEigeneMasken = new List<BasisEigeneMaske>();
        private DateTime _untersuchungsDatum;
        private DateTime? _untersuchungsDatumZusatz;
        private DateTime _datumTerminBis;
        /// <summary>
        /// Date the Termin had when loaded or created. bereiteAnpassungDatumUntermaskenVor and the
        /// list overload of passeDatumUntermaskeAn compare against it to tell whether the date was
        /// really changed.
        /// </summary>
        private DateTime _datumOriginal;
        private Verlauf _verlauf;
        private StationaereTage _stationaereTage;
        private Medikation _medikation;
        private LaborZusatz _laborZusatz;
        private Telemedizinkontakt _telemedizinkontakt;
        private BasisInsulinTherapie _insulinTherapie;
        private Basalrate _basalrate;
        private BlutdruckLangzeitmessung _blutdruckLangzeitmessung;
        private BlutdruckSelbstmessung _blutdruckSelbstmessung;
        private CGMS _cgms;
        private CGMEinzelmessung _cgmsmesswert;
        private Coping _coping;
        private Funktionsteste _funktionsteste;
        private Leber _leber;
        private PsychosozialesUmfeld _psychosozialesUmfeld;
        private Schwangerschaft _schwangerschaft;
        private SonographieSchilddruese _sonographieSchilddruese;
        private Augenbefund _augenbefund;
        private Impfung _impfung;
        private Fussdoku _fussdoku;
        private Gehirn _gehirn;
        private GesundheitsApps _gesundheitsApps;
        private Herz _khk;
        private Makroangiopathie _makroangiopathie;
        private Nephropathie _nephropathie;
        private Neuropathie _neuropathie;
        private MetabolischeChirurgie _metabolischeChirurgie;
        private Inklusion _inklusion;
        private PsychologischPsychiatrischeMitbetreuung _psychologischPsychiatrischeMitbetreuung;
        private Schulung _schulung;
        private Ueberweisung _ueberweisung;
        private BlutzuckerMessgeraet _blutzuckerMessgeraet;
        private Mukoviszidose _mukoviszidose;
        private Notizen _notizen;
        private Fotodokumentation _fotodokumentation;
        private FotodokumentationListe _lstFotodokumentation;
        private BasisUntersuchungsdatenPatientListe _lstUntersuchungen;
        private BasisUntersuchungsdatenPatientListe _lstUntersuchungenUnabhaengig;
        /// <summary>
        /// Sub-masks chosen for deletion or for a date change. It is filled by
        /// setzeListenUntermasken, bereiteLoeschenVor and loescheTermin, and it is replaced
        /// wholesale by leereListeDatenMarkiert and by the loescheTermin overload that takes a
        /// list.
        /// </summary>
        private BasisUntersuchungsdatenPatientListe _lstDatenMarkiert = new BasisUntersuchungsdatenPatientListe();
        private artUntersuchung _art;
        private artUntersuchung _artOriginal;
        private GrundAufnahme _aufnahmeGrund;
        private JaNeinLeer _teilstationaer;
        private int _stationaereDauer;
        private Signatur _signatur;
        private TerminArt _terminArt;
        private Termin _terminVorher;
        private bool _aggregiert;
        private DictionaryDiagnosen _akuteDiagnosen;

        /// <summary>
        ///     Text für die Tagesanzeige einzeln
        /// </summary>
        private static string _tagEinzahl = SprachDateien.ladeZeichenKetten("wbTag");
        /// <summary>
        ///     Text für Tagesanzeige mehrere
        /// </summary>
        private static string _tagMehrzahl = SprachDateien.ladeZeichenKetten("wbTage");
        private bool _datenTerminInDatenbank;

        #region Konstanten

        /// <summary>
        ///     XMLAlias der Klasse
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "termin";
        
        private const string BEZEICHNUNGPROZEDURINSULINTHERAPIE = "ladetermineinsulin";
        
        /// <summary>
        /// Key column passed together with the patient number to the record lock check in
        /// pruefeLoeschenGesperrt.
        /// </summary>
        private const string BEZEICHNUNGPATNR = "pat_nr";
        
        /// <summary>
        /// Stays of 0 and 1 day are both printed by textZeitraumArztbrief as a single date instead
        /// of a from–to range.
        /// </summary>
        private const int DAUERAUFENTHALT0TAGE = 0;
        private const int DAUERAUFENTHALT1TAG = 1;

        #endregion

        #region öffentliche Eigenschaften

        /// <summary>
        ///     Handler für Delegate beim Setzen des Untermaskentyps
        /// </summary>
        public static SetzenUntermaskeHandler _handlerTerminUntermaske;

        /// <summary>
        ///     Handler für Delegate beim Holen des Untermaskentyps
        /// </summary>
        public static HolenUntermaskeHandler _handlerHolenUntermaske;

        /// <summary>
        ///     Datum der Untersuchung
        /// </summary>
        [DataMember(Name = "auf_dat")]
        public DateTime untersuchungsDatum
        {
            get => _untersuchungsDatum;
            set
            {
                // Two notifications are raised because untersuchungsDatumAnzeige is derived from
                // this value. Bindings on the display date would otherwise keep showing the old
                // date.
                _untersuchungsDatum = value;
                HinweisEigenschaftGeaendert(nameof(untersuchungsDatum));
                HinweisEigenschaftGeaendert(nameof(untersuchungsDatumAnzeige));
            }
        }

        [DataMember(Name = "datum_zusatz")]
        public DateTime? untersuchungsDatumZusatz
        {
            get => _untersuchungsDatumZusatz;
            set
            {
                // The display date is notified as well, because setting or clearing this extra
                // date switches which date untersuchungsDatumAnzeige returns.
                _untersuchungsDatumZusatz = value;
                HinweisEigenschaftGeaendert(nameof(untersuchungsDatumZusatz));
                HinweisEigenschaftGeaendert(nameof(untersuchungsDatumAnzeige));
            }
        }

        public DateTime untersuchungsDatumAnzeige
        {
            get
            {
                // When set, the extra date takes precedence for display and is used by the tooltip
                // and the letter selection text. When it is null, the main examination date is
                // shown.
                if (untersuchungsDatumZusatz.HasValue)
                {
                    return Umrechner.datetimeNullableToDatetime(untersuchungsDatumZusatz);
                }

                return untersuchungsDatum;
            }
        }

        /// <summary>
        /// Entlassdatum für Datenverteilung im Arztbrief (nutzt diese nur)
        /// </summary>
        public DateTime datumTerminBis
        {
            get => _datumTerminBis;
            // Used only by textZeitraumArztbrief, and only when aggregiert is true, as the end of
            // the printed range.
            set => _datumTerminBis = value;
        }

        /// <summary>
        ///     Originaldatum, da eine Änderung der Untersuchung an allen Untermasken erfolgen soll
        /// </summary>
        public DateTime datumOriginal
        {
            get => _datumOriginal;
            set => _datumOriginal = value;
        }

        /// <summary>
        ///     Untermaske Verlauf
        /// </summary>
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbVerlaufsdaten")]
        public Verlauf verlauf
        {
            get => _verlauf;
            set => _verlauf = value;
        }

        /// <summary>
        ///     Untermaske stationaereTage
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbStationaereTage")]
        public StationaereTage stationaereTage
        {
            get => _stationaereTage;
            set => _stationaereTage = value;
        }

        /// <summary>
        ///     Untermaske medikation
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbMedikation")]
        public Medikation medikation
        {
            get => _medikation;
            set => _medikation = value;
        }

        /// <summary>
        ///     Untermaske laborwerte
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbLaborwerteWeitere")]
        public LaborZusatz laborZusatz
        {
            get => _laborZusatz;
            set => _laborZusatz = value;
        }

        /// <summary>
        ///     Untermaske Telemedizinkontakt
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbTelemedizinKontakt")]
        public Telemedizinkontakt telemedizinkontakt
        {
            get => _telemedizinkontakt;
            set => _telemedizinkontakt = value;
        }

        /// <summary>
        ///     Untermaske Insulintherapie
        /// </summary>
        public BasisInsulinTherapie insulinTherapie
        {
            get => _insulinTherapie;
            set => _insulinTherapie = value;
        }

        /// <summary>
        ///     Untermaske basalrate
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbBasalrate")]
        public Basalrate basalrate
        {
            get => _basalrate;
            set => _basalrate = value;
        }

        /// <summary>
        ///     Untermaske BlutdruckLangzeitmessung
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbBlutdruckLangzeitmessung")]
        public BlutdruckLangzeitmessung blutdruckLangzeitmessung
        {
            get => _blutdruckLangzeitmessung;
            set => _blutdruckLangzeitmessung = value;
        }

        /// <summary>
        ///     Untermaske BlutdruckSelbstmessung
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbBlutdruckSelbstmessung")]
        public BlutdruckSelbstmessung blutdruckSelbstmessung
        {
            get => _blutdruckSelbstmessung;
            set => _blutdruckSelbstmessung = value;
        }

        /// <summary>
        ///     Untermaske CGMSDaten
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbCGMS")]
        public CGMS cgms
        {
            get => _cgms;
            set => _cgms = value;
        }

        /// <summary>
        ///     Untermaske CGMSMesswert
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbCGMSMesswert")]
        public CGMEinzelmessung cgmsmesswert
        {
            get => _cgmsmesswert;
            set => _cgmsmesswert = value;
        }

        /// <summary>
        ///     Untermaske Coping
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbPatientReportedOutcomes")]
        public Coping coping
        {
            get => _coping;
            set => _coping = value;
        }

        /// <summary>
        ///     Untermaske Funktionsteste
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbFunktionsteste")]
        public Funktionsteste funktionsteste
        {
            get => _funktionsteste;
            set => _funktionsteste = value;
        }

        /// <summary>
        ///     Untermaske Leber
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbSonographieFettleber")]
        public Leber leber
        {
            get => _leber;
            set => _leber = value;
        }

        /// <summary>
        ///     Untermaske psychosozialesUmfeld
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbPsychosozialesUmfeld")]
        public PsychosozialesUmfeld psychosozialesUmfeld
        {
            get => _psychosozialesUmfeld;
            set => _psychosozialesUmfeld = value;
        }

        /// <summary>
        ///     Untermaske Schwangerschaft
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbSchwangerschaft")]
        public Schwangerschaft schwangerschaft
        {
            get => _schwangerschaft;
            set => _schwangerschaft = value;
        }

        /// <summary>
        ///     Untermaske sonographieSchilddruese
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbSonographieSchilddruese")]
        public SonographieSchilddruese sonographieSchilddruese
        {
            get => _sonographieSchilddruese;
            set => _sonographieSchilddruese = value;
        }

        /// <summary>
        ///     Untermaske augenbefund
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbAugenbefundeDetail")]
        public Augenbefund augenbefund
        {
            get => _augenbefund;
            set => _augenbefund = value;
        }

        /// <summary>
        ///     Untermaske impfung
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbImpfung")]
        public Impfung impfung
        {
            get => _impfung;
            set => _impfung = value;
        }

        /// <summary>
        ///     Untermaske fussdoku
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbFussdokumentationNachDDG")]
        public Fussdoku fussdoku
        {
            get => _fussdoku;
            set => _fussdoku = value;
        }

        /// <summary>
        ///     Untermaske gehirn
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbGehirn")]
        public Gehirn gehirn
        {
            get => _gehirn;
            set => _gehirn = value;
        }

        /// <summary>
        ///     Untermaske gesundheitsApps
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbGesundheitsAppsDigital")]
        public GesundheitsApps GesundheitsApps
        {
            get => _gesundheitsApps;
            set => _gesundheitsApps = value;
        }

        /// <summary>
        ///     Untermaske khk
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbHerz")]
        public Herz khk
        {
            get => _khk;
            set => _khk = value;
        }

        /// <summary>
        ///     Untermaske makroangiopathie
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbMakroangiopathie")]
        public Makroangiopathie makroangiopathie
        {
            get => _makroangiopathie;
            set => _makroangiopathie = value;
        }

        /// <summary>
        ///     Untermaske nephropathie
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbNephropathie")]
        public Nephropathie nephropathie
        {
            get => _nephropathie;
            set => _nephropathie = value;
        }

        /// <summary>
        ///     Untermaske neuropathie
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbNeuropathie")]
        public Neuropathie neuropathie
        {
            get => _neuropathie;
            set => _neuropathie = value;
        }

        /// <summary>
        ///     Untermaske metabolischeChirurgie
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbChirurgieMetabolisch")]
        public MetabolischeChirurgie metabolischeChirurgie
        {
            get => _metabolischeChirurgie;
            set => _metabolischeChirurgie = value;
        }

        /// <summary>
        ///     Untermaske inklusion
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbInklusion")]
        public Inklusion inklusion
        {
            get => _inklusion;
            set => _inklusion = value;
        }

        /// <summary>
        ///     Untermaske psychologischPsychiatrischeMitbetreuung
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbPsychologischePsychiatrischeMitbetreuung")]
        public PsychologischPsychiatrischeMitbetreuung psychologischPsychiatrischeMitbetreuung
        {
            get => _psychologischPsychiatrischeMitbetreuung;
            set => _psychologischPsychiatrischeMitbetreuung = value;
        }

        /// <summary>
        ///     Untermaske Schulung
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbSchulung")]
        public Schulung schulung
        {
            get => _schulung;
            set => _schulung = value;
        }

        /// <summary>
        ///     Untermaske ueberweisung
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbUeberweisung")]
        public Ueberweisung ueberweisung
        {
            get => _ueberweisung;
            set => _ueberweisung = value;
        }

        /// <summary>
        ///     Untermaske blutzuckerMessgeraet
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbBlutzuckerMessgeraet")]
        public BlutzuckerMessgeraet blutzuckerMessgeraet
        {
            get => _blutzuckerMessgeraet;
            set => _blutzuckerMessgeraet = value;
        }

        /// <summary>
        ///     Untermaske Mukoviszidose
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbMukoviszidose")]
        public Mukoviszidose mukoviszidose
        {
            get => _mukoviszidose;
            set => _mukoviszidose = value;
        }

        /// <summary>
        ///     Untermaske notizen
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbNotiz")]
        public Notizen notizen
        {
            get => _notizen;
            set => _notizen = value;
        }
        
        /// <summary>
        ///     VFP Untermaske fotodokumentation
        /// </summary>
        [IstUntermaske]
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbFotodokumentation")]
        public Fotodokumentation fotodokumentation
        {
            get => _fotodokumentation;
            set => _fotodokumentation = value;
        }

        public FotodokumentationListe lstFotodokumentation
        {
            get => _lstFotodokumentation;
            set => _lstFotodokumentation = value;
        }

        /// <summary>
        ///     VFP Liste der Untermasken
        /// </summary>
        public BasisUntersuchungsdatenPatientListe lstUntersuchungen
        {
            get => _lstUntersuchungen;
            set
            {
                _lstUntersuchungen = value;
                HinweisEigenschaftGeaendert(nameof(lstUntersuchungen));
            } 
        }

        /// <summary>
        ///     VFP Liste der Untermasken die unabheängig von der Untersuchung angelegt werden k?nnen
        /// </summary>
        public BasisUntersuchungsdatenPatientListe lstUntersuchungenUnabhaengig
        {
            get => _lstUntersuchungenUnabhaengig;
            set
            {
                _lstUntersuchungenUnabhaengig = value;
                HinweisEigenschaftGeaendert(nameof(lstUntersuchungenUnabhaengig));
            }
        }

        public BasisUntersuchungsdatenPatientListe lstDatenMarkiert => _lstDatenMarkiert;

        /// <summary>
        ///     VFP Art der Untersuchung
        /// </summary>
        [DataMember(Name = "art")]
        public artUntersuchung art
        {
            get
            {
                // The effective art is recomputed from terminArt whenever terminArt yields a
                // non-empty stored value. _art is returned only when that stored value is null or
                // empty.
                if (!string.IsNullOrEmpty(terminArtSpeicherwert))
                {
                    return
                        SprachDateien.ladeEnumMemberFeld<artUntersuchung>(terminArtSpeicherwert);
                }
                // Laden aus CSV
                return _art;
            }
            set
            {
                // Keeps both representations in step. _art keeps the raw value, and terminArt is
                // rebuilt from it so that the getter reads the same art back.
                _art = value;
                terminArt = TerminArt.setzeArt(value);
            }
        }

        /// <summary>
        /// VFP Originaltermin-Art
        /// </summary>
        public artUntersuchung artOriginal
        {
            get => _artOriginal;
            set => _artOriginal = value;
        }

        /// <summary>
        ///     VFP AufGrund für Verlaufsuntersuchung
        /// </summary>
        [DataMember(Name = "auf_grund")]
        public int aufGrund
        {
            // Round trip between the numeric serialized value and the option object. The getter
            // turns the option's stored value into an int, and the setter looks the option up by
            // the number's text, for example 2 becomes "2".
            get => AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(aufnahmeGrund);
            set => aufnahmeGrund = GrundAufnahme.holeOption(value.ToString());
        }

        /// <summary>
        ///     VFP AufnahmeGrund als Objektform
        /// </summary>
        public GrundAufnahme aufnahmeGrund
        {
            get => _aufnahmeGrund;
            set => _aufnahmeGrund = value;
        }

        /// <summary>
        ///     VFP Teilstationärer Aufenthalt als String
        /// </summary>
        [DataMember(Name = "teilstat")]
        public string teilstationaerSrl
        {
            // Serialized string form of teilstationaer. It stores the option's stored value and,
            // when read back, resolves the string to the matching JaNeinLeer option.
            get => AuswahlOption.holeAuswahlSpeicherWert(teilstationaer);
            set => teilstationaer = JaNeinLeer.holeOption(value);
        }

        /// <summary>
        ///     VFP Teilstationärer Aufenthalt als Objektform
        /// </summary>
        [QuaroVio.Allgemein.AttributKlassen.WoerterbucheintragAttribute("wbTeilstationaer")]
        public JaNeinLeer teilstationaer
        {
            get => _teilstationaer;
            set => _teilstationaer = value;
        }

        /// <summary>
        ///     VFP Dauer des Stationären Aufenthaltes
        /// </summary>
        [DataMember(Name = "dauer")]
        public int stationaereDauer
        {
            get => _stationaereDauer;
            set => _stationaereDauer = value;
        }

        /// <summary>
        ///     VFP Signatur (Personalnummer, Name, Profession)
        /// </summary>
        [DataMember(Name = "signatur")]
        public Signatur signatur
        {
            get => _signatur;
            set => _signatur = value;
        }

        /// <summary>
        ///     Terminart (Formular, Eingabe, Fremdleistung)
        /// </summary>
        public TerminArt terminArt
        {
            get => _terminArt;
            set => _terminArt = value;
        }

        /// <summary>
        ///     Speicherwert für Termindatenstruktur
        ///     (z.B. E für Eingabe)
        /// </summary>
        public string terminArtSpeicherwert => AuswahlOption.holeAuswahlSpeicherWert(terminArt);

        /// <summary>
        ///     langer Text für Termin (für Verlaufsedit)
        /// </summary>
        public string terminArtLang => AuswahlOption.holeAuswahlOptionLang(terminArt);

        /// <summary>
        ///     Text für Auswahlliste im Arztbrief
        /// </summary>
        public string textAuswahlListeArztbrief =>
            untersuchungsDatumAnzeige.ToShortDateString() + " " + terminArtLang;
        
        /// <summary>
        ///     Text im Arztbrief für den Zeitraum der Leistungserbringung
        /// </summary>
        [CsvUeberschrift("zeitraum", 1)]
        public string textZeitraumArztbrief
        {
            get
            {
                string text = string.Empty;
                // Without aggregation, a stay of 0 or 1 day gives a single "am" date, and longer
                // stays give a range up to entlassdatum. For example, a stationary stay starting
                // on day 10 with dauer 3 prints the range from day 10 to day 12. Aggregated
                // Termine use datumTerminBis as the end of the range.
                if (!aggregiert)
                {
                    if (stationaereDauer.inListe(DAUERAUFENTHALT0TAGE, DAUERAUFENTHALT1TAG))
                    {
                        text += SprachDateien.ladeZeichenKetten("wbAmZeit") + " "
                                                                       + untersuchungsDatum.ToShortDateString();
                    }
                    else
                    {
                        text += erstelleTextFuerZeitraum(untersuchungsDatum, entlassdatum);
                    }
                }
                else
                {
                    text += erstelleTextFuerZeitraum(untersuchungsDatum, datumTerminBis);
                }

                return text;
            }
        }

        /// <summary>
        ///     Text im Arztbrief für den Grund und den Ort der Leistungserbringung
        /// </summary>
        [CsvUeberschrift("grund", 2)]
        public string textAufnahmeGrundArztbrief
        {
            get
            {
                string text = string.Empty;
                // The reason is printed only when an option is set and its stored value, compared
                // as a string, is neither "0" nor "4". Both the short and the long label are then
                // appended.
                if (aufnahmeGrund != null && AuswahlOption.holeAuswahlSpeicherWert(aufnahmeGrund) != "0" &&
                    AuswahlOption.holeAuswahlSpeicherWert(aufnahmeGrund) != "4")
                {
                    text = text + aufnahmeGrund.bezeichnungKurz + " " + aufnahmeGrund.bezeichnungLang;
                }
                // The teilstationaer suffix is added in lower case, and only for stationary
                // Termine whose option holds the Ja value.
                if (art == artUntersuchung.stationaer && JaNeinLeer.istWertJa(teilstationaer))
                {
                    text = text + " " + SprachDateien.ladeZeichenKetten("wbTeilstationaer").ToLower();
                }
                return text;
            }
        }
        
        /// <summary>
        ///     Text im Arztbrief für die Einordnung der Leistungserbringung als Ort
        /// </summary>
        public string textArtEinrichtungArztbrief
        {
            get
            {
                // Telemedicine Termine use their own resource text. Every other art falls back to
                // the facility text.
                if (art == artUntersuchung.telemedizin)
                {
                    return SprachDateien.ladeZeichenKetten("wbArztbriefBetreffTelemedizin");
                }

                return SprachDateien.ladeZeichenKetten("wbArztbriefBetreffEinrichtung");
            }
        }

        /// <summary>
        ///     Text im Arztbrief für den Zeitraum der Leistungserbringung und Grund der Leistung
        /// </summary>
        public string textZeitraumGrundArztbrief
        {
            get
            {
                string text = textZeitraumArztbrief;
                // The reason text is joined with a space only when it is non-empty, so a Termin
                // without a printable reason ends without a trailing blank.
                if (!string.IsNullOrEmpty(textAufnahmeGrundArztbrief))
                {
                    text += " " + textAufnahmeGrundArztbrief;
                }

                return text;
            }
        }

        /// <summary>
        ///     Text für den Zeitstrahl
        /// </summary>
        [KopierenNichtErlaubt]
        public string textAuswahlListeZeitstrahl
        {
            get
            {
                string tmpText = textAuswahlListeArztbrief;
                // artExtern calls signatur.PruefeArtExtern, so signatur has to be set before this
                // text, the tooltip or TextArtUntersuchungDauerExtern is read.
                if (artExtern.Equals(terminExtern.istextern))
                {
                    tmpText += " " + SprachDateien.ladeZeichenKetten("wbExternKurz");
                }

                return tmpText;
            }
        }

        /// <summary>
        ///     Texte für Tooltip bei Untersuchungen
        /// </summary>
        [KopierenNichtErlaubt]
        public string textToolTipZeitstrahl
        {
            get
            {
                string tmpText = Umrechner.dateTimeToString(untersuchungsDatumAnzeige);
                if (artExtern.Equals(terminExtern.istextern))
                {
                    tmpText += "\r\n (" + SprachDateien.ladeZeichenKetten("wbExtern") + ")";
                }

                return tmpText;
            }
        }

        /// <summary>
        ///     Text für aktuelle Untersuchung
        /// </summary>
        public string textAktuelleUntersuchung
        {
            get
            {
                string textUmfeld = " (";
                // DateTime.MinValue stands for an unset date and is shown as "--" instead of a
                // date and an art text.
                if (untersuchungsDatum == DateTime.MinValue)
                {
                    textUmfeld += "--";
                }
                else
                {
                    textUmfeld = textUmfeld + untersuchungsDatum.ToShortDateString() + ", "
                                 + terminArtLang;
                }

                textUmfeld += ")";
                return SprachDateien.ladeZeichenKetten("wbAktuelleUntersuchung") + textUmfeld;
            }
        }

        public string TextArtUntersuchungDauer
        {
            get
            {
                if (art == artUntersuchung.stationaer)
                {
                    // Any dauer above 1 takes the plural word, while 0 and 1 take the singular.
                    // For example, dauer 3 yields terminArtLang followed by "(3 " plus the plural
                    // word and ")".
                    string tmpText = stationaereDauer > 1 ? _tagMehrzahl : _tagEinzahl;
                    return terminArtLang + " (" + stationaereDauer + " " + tmpText + ")";
                }

                return terminArtLang;
            }
        }

        public string TextArtUntersuchungDauerExtern
        {
            get
            {
                string tmpText = TextArtUntersuchungDauer;
                if (artExtern.Equals(terminExtern.istextern))
                {
                    tmpText += " - " + SprachDateien.ladeZeichenKetten("wbExtern");
                }

                return tmpText;
            }
        }

        /// <summary>
        ///     VFP Entlassungstag bei stationärem Aufenthalt
        /// </summary>
        public DateTime entlassdatum
        {
            get
            {
                // The first day counts as a stay day. A stationary Termin on day 10 with dauer 3
                // is discharged on day 12, and dauer 1 stays on day 10. Any other art returns the
                // examination date unchanged.
                if (art == artUntersuchung.stationaer)
                {
                    return untersuchungsDatum.AddDays(stationaereDauer - 1);
                }

                return untersuchungsDatum;
            }
        }

        /// <summary>
        /// VFP Extern-Status
        /// </summary>
        [KopierenNichtErlaubt]
        public terminExtern artExtern => signatur.PruefeArtExtern();

        /// <summary>
        ///     VFP Termin vom Vortrag (für Codierung)
        /// </summary>
        public Termin terminVorher
        {
            get => _terminVorher;
            set => _terminVorher = value;
        }

        /// <summary>
        ///     VFP Status, ob Termin aggregiert wurde (Basis für Dauer als Kennzeichen)
        /// </summary>
        public bool aggregiert
        {
            get => _aggregiert;
            set => _aggregiert = value;
        }

        /// <summary>
        /// VFP Akute Diagnosen im Termin
        /// </summary>
        public DictionaryDiagnosen akuteDiagnosen
        {
            get => _akuteDiagnosen;
            set => _akuteDiagnosen = value;
        }
        
        /// <summary>
        /// True, wenn der Termin in der Datenbank vorhanden ist und nicht nur in Listen angelegt wurde.
        /// </summary>
        public bool datenTerminInDatenbank
        {
            get => _datenTerminInDatenbank;
            set => _datenTerminInDatenbank = value;
        }

        #endregion

        #region allgemeine Methoden

        /// <summary>
        ///     Konstruktor der Klasse
        /// </summary>
        public Termin()
        {
        }

        public Termin(DateTime datum, artUntersuchung artUntersuchung)
        {
            // The current and original dates start out equal, so later comparisons report no
            // change until the date is edited. Assigning art through the property also sets
            // terminArt.
            untersuchungsDatum = datum;
            datumOriginal = datum;
            art = artUntersuchung;
            artOriginal = artUntersuchung;
        }

        public Termin(BasisUntersuchungsdatenPatient basisUntersuchungsdatenPatient, artUntersuchung artUntersuchung)
        {
            // Copies the date, the original date, the database flag and the signature from the
            // sub-mask. art and artOriginal are both set to untermaske, the same value the
            // implicit conversion passes in.
            untersuchungsDatum = basisUntersuchungsdatenPatient.untersuchungsdatum;
            datumOriginal = basisUntersuchungsdatenPatient.datumOriginal;
            art = artUntersuchung.untermaske;
            artOriginal = artUntersuchung.untermaske;
            datenTerminInDatenbank = basisUntersuchungsdatenPatient.datenInDatenbank;
            signatur = basisUntersuchungsdatenPatient.signatur;
        }
        
        public Termin(Verlauf verlauf)
        {
            // Takes the art and artOriginal from the Verlauf record itself, so a Termin converted
            // from a Verlauf keeps that record's art.
            untersuchungsDatum = verlauf.untersuchungsdatum;
            datumOriginal = verlauf.datumOriginal;
            art = verlauf.art;
            artOriginal = verlauf.artOriginal;
            datenTerminInDatenbank = verlauf.datenInDatenbank;
            signatur = verlauf.signatur;
        }
        
        public Termin(VerwandteVerlauf verwandteVerlauf)
        {
            untersuchungsDatum = verwandteVerlauf.untersuchungsdatum;
            datumOriginal = verwandteVerlauf.datumOriginal;
            art = verwandteVerlauf.art;
            // artOriginal is taken from the relative's current art, because only that value is
            // read from VerwandteVerlauf here.
            artOriginal = verwandteVerlauf.art;
            datenTerminInDatenbank = verwandteVerlauf.datenInDatenbank;
            signatur = verwandteVerlauf.signatur;
        }

        /// <summary>
        ///     VFP: prüft, ob im Termin zu einem bestimmten Untermasken-Typ Datenvorhanden sind
        /// </summary>
        /// <param name="typUntermaske">Typ der Untermaske</param>
        /// <returns>true= Untermaske existiert</returns>
        public bool enthaeltDaten(Type typUntermaske)
        {
            // Dispatches on the direct base type only. Classes that derive from BasisEigeneMaske
            // through an intermediate class take the reflection path over the sub-mask properties.
            return typUntermaske.BaseType == typeof(BasisEigeneMaske) ? enthaltDatenEigeneMaske(typUntermaske) : pruefeEnthaeltDaten(typUntermaske);
        }

        private bool pruefeEnthaeltDaten(Type typUntermaske)
        {
            // Only the first property whose declared type exactly equals typUntermaske decides the
            // result. When no property matches, the result is false.
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute)) && eig.PropertyType.Equals(typUntermaske)))
            {
                BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten =
                    (BasisUntersuchungsdatenPatient)pi.GetValue(this, null);

                return objektEnthaeltDaten(tmpBasisUntersuchungsdaten);
            }

            return false;
        }

        /// <summary>
        ///     VFP: prüft, ob zu einer eigenen Maske im Termin schon Daten vorhanden sind
        /// </summary>
        /// <param name="typEigeneMaske">Typ der eigenen Maske</param>
        /// <returns>true= Untermaske enthält schon Daten</returns>
        public bool enthaltDatenEigeneMaske(Type typEigeneMaske)
        {
            // Null slots left by a date change are skipped. When no instance of the type exists,
            // objektEnthaeltDaten(null) yields false.
            BasisEigeneMaske basisEigeneMaske = _listeEigeneMasken.Where(x => x != null && x.GetType() == typEigeneMaske).FirstOrDefault();
            return objektEnthaeltDaten(basisEigeneMaske);
        }
        
        /// <summary>
        ///     prüft, ob zu einem bestimmten Untermasken-Typ Datenvorhanden sind
        /// </summary>
        /// <param name="typUntermaske">Typ der Untermaske</param>
        /// <param name="bishEmpf">Typ</param>
        /// <returns>true= Untermaske existiert</returns>
        public bool enthaeltDaten(Type typUntermaske, bisherEmpfohlen bishEmpf)
        {
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                if (pi.PropertyType.Equals(typUntermaske))
                {
                    BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdatenInsulintherapie =
                        (BasisUntersuchungsdatenPatient) pi.GetValue(this, null);
                    // For sonstiges, the mere presence of the instance is enough. For other
                    // values, a public static method enthaeltDaten(instance, bisherEmpfohlen) on
                    // the property type is called by reflection and its bool is returned. A null
                    // instance lets the loop go on and usually ends in false.
                    if (bishEmpf.Equals(bisherEmpfohlen.sonstiges)) //Hier reicht es der Untermaske zu pr.fen
                    {
                        return tmpBasisUntersuchungsdatenInsulintherapie != null;
                    }

                    if (tmpBasisUntersuchungsdatenInsulintherapie != null)
                    {
                        return (bool)pi.PropertyType.GetMethod("enthaeltDaten").Invoke(null,
                            new object[] {tmpBasisUntersuchungsdatenInsulintherapie, bishEmpf});
                    }
                }
                
            }
            return false;
        }

        /// <summary>
        ///     prüft, ob zu einem bestimmten Untermasken-Typ Datenvorhanden sind
        /// </summary>
        /// <param name="typUntermaske">Typ der Untermaske</param>
        /// <param name="artMedi">Art des Medikaments</param>
        /// <returns>true= Untermaske existiert</returns>
        public bool enthaeltDaten(Type typUntermaske, artMedikament artMedi)
        {
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                if (pi.PropertyType.Equals(typUntermaske))
                {
                    BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten =
                        (BasisUntersuchungsdatenPatient)pi.GetValue(this, null);
                    if (tmpBasisUntersuchungsdaten != null)
                    {
                        // Same reflective pattern as the bisherEmpfohlen overload. The property
                        // type must offer a public static enthaeltDaten taking the instance and an
                        // artMedikament, and a null instance ends in false.
                        return (bool) pi.PropertyType.GetMethod("enthaeltDaten").Invoke(null,
                            new object[] {tmpBasisUntersuchungsdaten, artMedi});
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// VFP: prüft, ob zu einem bestimmten Untermasken-Typ Fotodoku-Datenvorhanden sind
        /// </summary>
        /// <param name="typUntermaske">Typ der Untermaske (nicht für Überprüfung, im Kopieren gibt es für Fotodoku aber eine Ausnahmebehandlung)</param>
        /// <param name="artFoto">Art des Fotos</param>
        /// <returns>true= Fotodoku existiert</returns>
        public bool enthaeltDatenFotodoku(Type typUntermaske, ArtFoto artFoto)
        {
            bool datenVorhanden = false;

            // A loaded photo list takes precedence and counts only photos that are not deleted.
            // The single fotodokumentation object is checked only when no list exists.
            if (lstFotodokumentation == null)
            {
                if (fotodokumentation != null)
                {
                    datenVorhanden = Fotodokumentation.enthaeltDaten(fotodokumentation, artFoto);
                }
            }
            else
            {
                datenVorhanden = lstFotodokumentation.EnthaeltFotodokuNichtGeloescht(artFoto);
            }
            
            
            return datenVorhanden;
        }
        
        public bool enthaeltDaten()
        {
            // True as soon as any marked sub-mask counts as holding data, using the same rules as
            // objektEnthaeltDaten.
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                BasisUntersuchungsdatenPatient untersuchungsdatenPatient =
                    (BasisUntersuchungsdatenPatient) pi.GetValue(this, null);
                if (objektEnthaeltDaten(untersuchungsdatenPatient))
                {
                    return true;
                }
            }

            return false;
        }

        private bool objektEnthaeltDaten(BasisUntersuchungsdatenPatient objekt)
        {
            // Rules: null means no data. An object whose datenGeladen is false counts as holding
            // data without further checks. An object with datenGeladen true counts only if
            // pruefeObDatenEingetragen finds entered values.
            if (objekt == null)
            {
                return false;
            }

            if (objekt.datenGeladen)
            {
                if (objekt.pruefeObDatenEingetragen())
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Laden aller Termine eines Patienten
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <returns>Terminliste</returns>
        public static TerminListe ladeAlleTermine(int patNum)
        {
            // Empty table, date column and filter select the default load of ladeTermine for the
            // patient.
            return ladeAlleTermine(patNum, "", "");
        }

        public static TerminListe ladeAlleTermine(int patNum, string tabelle, string bezDatum)
        {
            return ladeAlleTermine(patNum, tabelle, bezDatum, "");
        }

        /// <summary>
        ///     VFP: Laden aller Termine eines Patienten
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="tabelle"></param>
        /// <param name="bezDatum"></param>
        /// <param name="filter"></param>
        /// <returns>Terminliste</returns>
        public static TerminListe ladeAlleTermine(int patNum, string tabelle, string bezDatum, string filter)
        {
            // The loader runs the "ladeTermine" function with the given table, date column and
            // filter, and passes bool.TrueString as sonstige1. The result is deserialized as
            // Termin records under the "termin" contract.
            DatenbehaelterDBF<TerminListe, Termin> db = new DatenbehaelterDBF<TerminListe, Termin>
            {
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                vfpFunktion = "ladeTermine",
                patient = patNum,
                tabelle = tabelle,
                bezeichnungDatum = bezDatum,
                datenFilter = filter, sonstige1 = bool.TrueString
            };

            TerminListe tmpLst = db.ladeListe();
            // Every loaded Termin is flagged as stored, and its original date is set to the loaded
            // date, so later date edits can be detected. A null list is returned unchanged.
            if (tmpLst != null)
            {
                foreach (Termin t in tmpLst)
                {
                    t.datenTerminInDatenbank = true;
                    t.datumOriginal = t.untersuchungsDatum;
                }
            }

            return tmpLst;
        }

        /// <summary>
        ///     Untermasken-Objekte laden für einen bestimmten Termin
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <returns>Termin-Objekt</returns>
        public static Termin holeZugehoerigeUntermasken(int patNum, DateTime datum)
        {
            // Both dates are the same here, so the sub-masks are looked up under this date and the
            // Termin does not count as re-dated.
            Termin tmpTermin = new Termin {untersuchungsDatum = datum, datumOriginal = datum};

            return holeZugehoerigeUntermasken(patNum, tmpTermin);
        }

        public static Termin holeZugehoerigeUntermasken(int patNum, DateTime datum, artUntersuchung artUntersuchung)
        {
            return holeZugehoerigeUntermasken(patNum, new Termin(datum, artUntersuchung));
        }

        /// <summary>
        ///     VFP: Untermasken-Objekte laden für einen bestimmten Termin
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="tmpTermin">Termin</param>
        /// <returns>Termin-Objekt</returns>
        public static Termin holeZugehoerigeUntermasken(int patNum, Termin tmpTermin)
        {
            // Each marked property type must provide a public static istDatensatzVorhanden(int,
            // DateTime) and a parameterless constructor. Every such property is overwritten,
            // either with a fresh instance when a record exists for the date or with null, and the
            // same Termin object is returned.
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                bool datensatzVorhanden =
                    (bool) pi.PropertyType.GetMethod("istDatensatzVorhanden").Invoke(null,
                        new object[] {patNum, tmpTermin.untersuchungsDatum});
                BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten = null;
                if (datensatzVorhanden)
                {
                    tmpBasisUntersuchungsdaten =
                        (BasisUntersuchungsdatenPatient) Activator.CreateInstance(pi.PropertyType);
                    tmpBasisUntersuchungsdaten.setzeStandardWerteDatenGeladen(patNum, tmpTermin.untersuchungsDatum,
                        tmpTermin.signatur);
                }

                pi.SetValue(tmpTermin, tmpBasisUntersuchungsdaten);
            }

            return tmpTermin;
        }
        
        /// <summary>
        /// Implizite Typumwandlung von der Untermaske zum Termin (wird beim Setzen und Holen der Daten benötigt)
        /// </summary>
        /// <param name="bd"></param>
        /// <returns></returns>
        public static implicit operator Termin(BasisUntersuchungsdatenPatient bd)
        {
            // The static _handlerTerminUntermaske must be assigned before the conversion is used.
            // It places bd into the matching property, for example through one of the setze
            // methods below.
            Termin t = new Termin(bd, artUntersuchung.untermaske);
            t = Termin._handlerTerminUntermaske(t, bd);
            return t;
        }
        
        /// <summary>
        /// Implizite Typumwandlung von Verlauf zum Termin
        /// </summary>
        /// <param name="verl"></param>
        /// <returns></returns>
        public static implicit operator Termin(Verlauf verl)
        {
            // Same as the sub-mask conversion, but the Termin takes the Verlauf's own art and
            // artOriginal instead of untermaske.
            Termin t = new Termin(verl);
            t = Termin._handlerTerminUntermaske(t, verl);
            return t;
        }
        
        public static Termin setzeBasalrate(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            // Each setze method matches SetzenUntermaskeHandler and returns the same Termin. The
            // explicit cast throws InvalidCastException when bd is of another type.
            t.basalrate = (Basalrate) bd;
            return t;
        }
        
        public static Termin setzeCGMS(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.cgms = (CGMS) bd;
            return t;
        }

        public static Termin setzeHerz(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.khk = (Herz) bd;
            return t;
        }

        public static Termin setzeMakroangiopathie(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.makroangiopathie = (Makroangiopathie) bd;
            return t;
        }
        
        public static Termin setzeNephropathie(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.nephropathie = (Nephropathie) bd;
            return t;
        }

        public static Termin setzeNeuropathie(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.neuropathie = (Neuropathie) bd;
            return t;
        }
        
        public static Termin setzeNotizen(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.notizen = (Notizen) bd;
            return t;
        }

        public static Termin setzePsychologischPsychiatrischeMitbetreuung(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.psychologischPsychiatrischeMitbetreuung = (PsychologischPsychiatrischeMitbetreuung) bd;
            return t;
        }
        
        public static Termin setzePsychosozialesUmreld(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.psychosozialesUmfeld = (PsychosozialesUmfeld) bd;
            return t;
        }
        
        public static Termin setzeVerlauf(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            // verlauf carries no IstUntermaske attribute, so the Verlauf set here is not seen by
            // any of the reflection loops in this class.
            t.verlauf = (Verlauf) bd;
            return t;
        }

        public static Termin setzeAugenbefund(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.augenbefund = (Augenbefund) bd;
            return t;
        }
        
        public static Termin setzeGesundheitsApps(Termin t, BasisUntersuchungsdatenPatient bd)
        {
            t.GesundheitsApps = (GesundheitsApps) bd;
            return t;
        }
        
        /// <summary>
        ///     einer Untermaske (leere Maske) die Daten aus einem bekannten Untermaskenobjekt zuweisen
        /// </summary>
        /// <param name="t">Termin mit Untermaske (oder mehreren)</param>
        /// <param name="untersuchung">Untermaske mit Daten</param>
        public static void setzeZugehoerigeUntermasken(Termin t, BasisUntersuchungsdatenPatient untersuchung)
        {
            // A null Termin is ignored. Own masks are told apart by their direct base type and
            // stored in the list instead of a property.
            if (t == null)
            {
                return;
            }

            if (untersuchung.GetType().BaseType == typeof(BasisEigeneMaske))
            {
                setzeZugehoerigeEigeneMaske(t, untersuchung);
                return;
            }

            setzeZugehoerigeUntermaske(t, untersuchung);
        }

        private static void setzeZugehoerigeEigeneMaske(Termin t, BasisUntersuchungsdatenPatient untersuchung)
        {
            // Replace-or-add by exact runtime type, so the list holds the newest instance of that
            // own mask after this call.
            if (t._listeEigeneMasken.FindIndex(x => x.GetType() == untersuchung.GetType()) == -1)
            {
                t._listeEigeneMasken.Add((BasisEigeneMaske) untersuchung);
            }
            else
            {
                t._listeEigeneMasken[t._listeEigeneMasken.FindIndex(x => x.GetType() == untersuchung.GetType())] =
                    (BasisEigeneMaske) untersuchung;
            }
        }

        private static void setzeZugehoerigeUntermaske(Termin t, BasisUntersuchungsdatenPatient untersuchung)
        {
            // Only marked properties whose declared type equals the runtime type of the record are
            // set, so a record of a derived type lands in no property.
            foreach (System.Reflection.PropertyInfo pi in t.GetType().GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute)) &&
                         eig.PropertyType == untersuchung.GetType()))
            {
                pi.SetValue(t, untersuchung);
            }
        }
        
        /// <summary>
        ///     Untermaskendatum aktualisieren
        /// </summary>
        /// <param name="tmpBasisUntersuchungsdaten">Datensatz der Untermaske</param>
        /// <param name="datumNeu">neues Untersuchungsdatum</param>
        /// <param name="bezeichnungEigenschaft"></param>
        public static void passeDatumUntermaskeAn(BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten,
            DateTime datumNeu, string bezeichnungEigenschaft)
        {
            if (tmpBasisUntersuchungsdaten != null)
            {
                // Nothing happens for a null record or for a record that already carries the new
                // date.
                if (tmpBasisUntersuchungsdaten.untersuchungsdatum == datumNeu)
                {
                    //bei gleichem Datum existiert auch noch keine Untermaske, also nichts machen
                    return;
                }

                bool datumLoeschenOderAendern = false;
                // Records tied to the Verlauf follow the new date without asking. Independent ones
                // change only when the user answers Yes to the question built from the mask name
                // and its current date.
                if (tmpBasisUntersuchungsdaten.istVonVerlaufAbhaenging)
                {
                    datumLoeschenOderAendern = true;
                }
                else
                {
                    MessageBoxResult resDatumLoeschenAendern = MeldungFrage.meldungFrage(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                            "wbMeldungDatumAendernUntermaske",
                            bezeichnungEigenschaft, tmpBasisUntersuchungsdaten.untersuchungsdatum.ToShortDateString()),
                        bezeichnungEigenschaft);

                    if (resDatumLoeschenAendern.Equals(MessageBoxResult.Yes))
                    {
                        datumLoeschenOderAendern = true;
                    }
                }

                if (datumLoeschenOderAendern)
                {
                    tmpBasisUntersuchungsdaten.untersuchungsdatum = datumNeu;
                }
            }
        }
        
        #endregion

        #region Spezielle Methoden

        /// <summary>
        ///     VFP: Laden der Daten für Mitarbeiter-Berechtigung
        /// </summary>
        /// <param name="patnum">Patientennumma (entfällt, da alle Patienten in einer Tabelle)</param>
        /// <param name="tabelle"></param>
        /// <param name="xmlAlias"></param>
        /// <param name="bezeichnungDatum"></param>
        /// <param name="filter"></param>
        /// <param name="xmlDatenVertrag"></param>
        /// <returns></returns>
        public static TerminListe ladeAlleTermineMitarbeiterBerechtigung(int patnum,
            string tabelle,
            string xmlAlias,
            string bezeichnungDatum, string filter, string xmlDatenVertrag)
        {
            // Unlike ladeAlleTermine, this uses a caller-supplied data contract and sets no
            // sonstige1. It also does not set datenTerminInDatenbank or datumOriginal on the
            // loaded Termine.
            DatenbehaelterDBF<TerminListe, Termin> db = new DatenbehaelterDBF<TerminListe, Termin>
            {
                xmlDatenVertrag = xmlDatenVertrag,
                vfpFunktion = "ladeTermine",
                patient = patnum,
                tabelle = tabelle,
                bezeichnungDatum = bezeichnungDatum,
                datenFilter = filter
            };

            return db.ladeListe();
        }

        /// <summary>
        ///     Löschen eines Termins mit einer vorgegebenen Liste markierter Untermasken
        /// </summary>
        /// <param name="patNr"></param>
        /// <param name="lstMarktiertUnabhaengig"></param>
        public void loescheTermin(int patNr, BasisUntersuchungsdatenPatientListe lstMarktiertUnabhaengig)
        {
            // The caller's list becomes the marked list itself, so the dependent sub-masks added
            // by the other overload end up in that same list.
            _lstDatenMarkiert = lstMarktiertUnabhaengig;
            loescheTermin(patNr);
        }

        /// <summary>
        ///     VFP: Methode zum Löschen eines bestimmten Termins inklusive aller Untermasken (nach Bestätigung in Häkchen-Form)
        /// </summary>
        /// <param name="patNr"></param>
        public void loescheTermin(int patNr)
        {
            // Set to true when any single deletion fails, so that one summary message is shown
            // after the loop instead of stopping it.
            bool fehlerAufgetretenMeldung = false;
            // der Termin selbst wird vorher noch nicht als zu l?schen markiert
            foreach (BasisUntersuchungsdatenPatient tmpUntersuchung in lstUntersuchungen)
            {
                // Sub-masks tied to the Verlauf are deleted along with the Termin, except photo
                // documentation and basal rate. These two are left to the handling of the marked
                // list below.
                if (tmpUntersuchung != null && !(tmpUntersuchung is Fotodokumentation) && !(tmpUntersuchung is Basalrate) && tmpUntersuchung.istVonVerlaufAbhaenging)
                {
                    _lstDatenMarkiert.Add(tmpUntersuchung);
                }
            }

            // These records are deleted for the date in every case, before the marked list is
            // processed. This is why CGMEinzelmessung entries in the marked list are skipped
            // below.
            Verlauf.loescheDatensatz(patNr, untersuchungsDatum, _art);
            Mischinsulin.loescheDatensatz(patNr, untersuchungsDatum);
            ICT.loescheDatensatz(patNr, untersuchungsDatum);
            Pumpe.loescheDatensatz(patNr, untersuchungsDatum);
            FreiesSchema.loescheDatensatz(patNr, untersuchungsDatum);
            CGMEinzelmessung.loescheDatensatz(patNr, untersuchungsDatum);
            // Each marked record is deleted in its own try block, so a failure is reported and the
            // loop goes on with the next record.
            foreach (BasisUntersuchungsdatenPatient tmpUntersuchung in _lstDatenMarkiert)
            {
                try
                {
                    // Untermaske kann nur einzeln gelöscht werden, wenn die Schulung bzw. das Messger?t in der übergeordneten Maske existiert
                    if (tmpUntersuchung is Schulung
                        && lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(BlutzuckerMessgeraet))
                        && !_lstDatenMarkiert.enthaeltUntermaske(typeof(BlutzuckerMessgeraet)))
                    {
                        // Only the Schulung part is removed when a BlutzuckerMessgeraet record
                        // exists in the independent list and is not marked itself. If both are
                        // marked, both fall through to a full record deletion.
                        Schulung.loescheSchulung(tmpUntersuchung);
                        continue;
                    }

                    if (tmpUntersuchung is CGMEinzelmessung)
                    {
                        continue;
                    }

                    if (tmpUntersuchung is BlutzuckerMessgeraet
                        && lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(Schulung))
                        && !_lstDatenMarkiert.enthaeltUntermaske(typeof(Schulung)))
                    {
                        // Mirror of the Schulung case. Only the blood glucose values are removed
                        // while an unmarked Schulung still exists.
                        BlutzuckerMessgeraet.loescheBZWerte(tmpUntersuchung);
                        continue;
                    }

                    if (tmpUntersuchung is Medikation)
                    {
                        // Medication uses its own delete function "loeschemedikation" with
                        // bool.FalseString as an extra argument.
                        BasisUntersuchungsdatenPatient.loescheDatensatz(tmpUntersuchung.xmlAlias,
                            tmpUntersuchung.bezeichnungTabelle, patNr, untersuchungsDatum, "loeschemedikation",
                            bool.FalseString);
                        continue;
                    }

                    if (tmpUntersuchung is Makroangiopathie)
                    {
                        // Löschen von Fotodokumentationen
                        Fotodokumentation.LoescheFotodokumentation(patNr, untersuchungsDatum);
                        BasisUntersuchungsdatenPatient.loescheDatensatz(tmpUntersuchung.xmlAlias,
                            tmpUntersuchung.bezeichnungTabelle, patNr, untersuchungsDatum);
                        continue;
                    }
                    
                    // Default path: the whole record of the sub-mask's table is deleted for this
                    // patient and the Termin date.
                    BasisUntersuchungsdatenPatient.loescheDatensatz(tmpUntersuchung.xmlAlias,
                        tmpUntersuchung.bezeichnungTabelle, patNr, untersuchungsDatum);
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungNormal<BasisUntersuchungsdatenPatient>(ex);
                    fehlerAufgetretenMeldung = true;
                }
            }

            if (fehlerAufgetretenMeldung)
            {
                // A single message with the Termin date follows, no matter how many deletions
                // failed.
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungFehlerLoeschenTermin",
                    untersuchungsDatum.ToShortDateString()));
            }
        }

        public void loescheTerminOhneNachfrage(int patNr)
        {
            // The order matters. Sub-masks are loaded into this Termin, then the lists are built,
            // and then every independent sub-mask is marked before loescheTermin deletes them.
            setzeUntermaskenAktuellerTermin(patNr);

            bereiteLoeschenVor(patNr);

            loescheTermin(patNr);
        }

        public void bereiteLoeschenVor(int patNr)
        {
            // Liste aller markierten Untermasken initialisieren
            leereListeDatenMarkiert();
            // lstUntersuchungenUnabhaengig must already be built, for example by
            // setzeListenUntermasken, because every entry of it is marked. The marked list is
            // reset first, so earlier marks are dropped.
            foreach (BasisUntersuchungsdatenPatient tmpBasisUntersuchung in lstUntersuchungenUnabhaengig)
            {
                _lstDatenMarkiert.Add(tmpBasisUntersuchung);
            }
        }

        /// <summary>
        /// Löschen einer Untermaske vorbereiten (prüfen, ob die Aktion gelöscht werden kann (falls nicht, wird extra die Übergeordnete gelöscht))
        /// </summary>
        /// <param name="patNr"></param>
        /// <param name="tmpBasisUntersuchungsdaten"></param>
        public void loescheUntermaske(int patNr, BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten)
        {
            bool schonGeloescht = false;
            // Schulung and BlutzuckerMessgeraet are removed only partly while the other one still
            // exists in the independent list. Any other record, or one without that partner, is
            // deleted whole under its own date.
            if (tmpBasisUntersuchungsdaten.GetType() == typeof(Schulung)
                && lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(BlutzuckerMessgeraet)))
            {
                Schulung.loescheSchulung(tmpBasisUntersuchungsdaten);
                schonGeloescht = true;
            }

            if (tmpBasisUntersuchungsdaten.GetType() == typeof(BlutzuckerMessgeraet)
                && lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(Schulung)))
            {
                BlutzuckerMessgeraet.loescheBZWerte(tmpBasisUntersuchungsdaten);
                schonGeloescht = true;
            }

            if (!schonGeloescht)
            {
                BasisUntersuchungsdatenPatient.loescheDatensatz(tmpBasisUntersuchungsdaten.xmlAlias,
                    tmpBasisUntersuchungsdaten.bezeichnungTabelle,
                    patNr, tmpBasisUntersuchungsdaten.untersuchungsdatum);
            }

            // Afterwards the Verlauf record of a sub-mask-only Termin may also have to be removed.
            loescheWDatensatz(patNr);
        }

        public void loescheWDatensatz(int patNr)
        {
            // W-Datensatz muss auch gel?scht werden
            if (art.Equals(artUntersuchung.untermaske))
            {
                // Only for Termine of art untermaske. With no independent list, or with 0 or 1
                // entries, the Verlauf record for the date is deleted; with 2 or more entries it
                // stays.
                if (lstUntersuchungenUnabhaengig == null
                    || lstUntersuchungenUnabhaengig.Count < 2)
                {
                    Verlauf.loescheDatensatz(patNr, untersuchungsDatum, art);
                }
            }
        }

        public bool existiertNichtGeloeschteUntersuchung()
        {
            // The lists are built first. The result is true when at least one independent sub-mask
            // is not flagged as deleted.
            setzeListenUntermasken(this);
            if (lstUntersuchungenUnabhaengig != null)
            {
                foreach (BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten in lstUntersuchungenUnabhaengig)
                {
                    if (tmpBasisUntersuchungsdaten.alsGeloeschtMarkiert == false)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Prüfen, ob der Termin noch gelöscht werden kann, d.h. nicht alle Untermasken im Termin mit Häkchen markiert wurden.
        /// </summary>
        /// <returns>True- Nicht alle Untermasken im Termin markiert.</returns>
        public bool ExistierenNichtMarkierteDatensaetze()
        {
            // True only when more independent sub-masks exist than are marked, for example 3
            // against 2. Equal counts, or a null list on either side, give false, because the
            // lifted comparison with null is false.
            if (lstUntersuchungenUnabhaengig?.Count > lstDatenMarkiert?.Count)
            {
                return true;
            }

            return false;
        }

        public bool pruefeLoeschenGesperrt(int patNr)
        {
            bool loeschenVorhanden = false;
            // The result is the inverse of the lock check on the patient master table with column
            // pat_nr: true when pruefeDatensatzSperrung returns false.
            if (!DatenbehaelterUntersuchungsdaten.pruefeDatensatzSperrung(patNr,
                    SprachDateien.ladeZeichenKetten("tblStamm"), BEZEICHNUNGPATNR))
            {
                loeschenVorhanden = true;
            }

            return loeschenVorhanden;
        }

        public void bereiteAnpassungDatumUntermaskenVor(DateTime datumNeu)
        {
            // Nothing is prepared when the date did not change. Otherwise the marks are reset and
            // the lists rebuilt, which also marks empty unsaved independent sub-masks.
            if (datumOriginal == datumNeu)
            {
                return;
            }

            leereListeDatenMarkiert();
            setzeListenUntermasken(this);
        }

        public void passeDatumUntermaskeAn(DateTime datumNeu)
        {
            // Compares with the current date, not with datumOriginal, so a second call with the
            // same date does nothing.
            if (untersuchungsDatum == datumNeu)
            {
                // bei gleichem Datum existiert auch noch keine Untermaske, also nichts machen
                return;
            }

            untersuchungsDatum = datumNeu;
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten =
                    (BasisUntersuchungsdatenPatient) pi.GetValue(this, null);
                if (tmpBasisUntersuchungsdaten != null)
                {
                    // Only sub-masks tied to the Verlauf take the new date here. Independent ones
                    // keep theirs.
                    if (tmpBasisUntersuchungsdaten.istVonVerlaufAbhaenging)
                    {
                        tmpBasisUntersuchungsdaten.untersuchungsdatum = datumNeu;
                    }

                    // A basal rate always receives the new date through its own method, whether it
                    // depends on the Verlauf or not.
                    Basalrate tmpBasalrate = tmpBasisUntersuchungsdaten as Basalrate;
                    tmpBasalrate?.SetzeNeuesUntersuchungsdatum(datumNeu);
                    
                }
            }
        }

        public void passeDatumUntermaskeAn(BasisUntersuchungsdatenPatientListe tmpListeMarkiertVonBenutzer, DateTime datumNeu)
        {
            // Compares with datumOriginal, so returning to the loaded date leaves the sub-masks
            // and untersuchungsDatum untouched.
            if (datumOriginal == datumNeu)
            {
                // kein neuer Eintrag -> 
                return;
            }

            untersuchungsDatum = datumNeu;
            foreach (BasisUntersuchungsdatenPatient tmpUntersuchung in tmpListeMarkiertVonBenutzer)
            {
                // The user's choices are merged into the marked list, which
                // bereiteAnpassungDatumUntermaskenVor should have reset beforehand.
                _lstDatenMarkiert.fuegeUntermaskeHinzuOriginaldatum(tmpUntersuchung);
            }

            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten =
                    (BasisUntersuchungsdatenPatient) pi.GetValue(this, null);
                if (tmpBasisUntersuchungsdaten != null)
                {
                    bool datumAendern = false;
                    // A sub-mask moves when it depends on the Verlauf or when its declared type is
                    // in the marked list. Any other sub-mask property is set to null, so it is
                    // left out of the later saving of the changed date.
                    if (tmpBasisUntersuchungsdaten.istVonVerlaufAbhaenging)
                    {
                        // obere Maske wurde markiert, alle Untermasken: Datumsänderung
                        datumAendern = true;
                    }
                    else if (lstDatenMarkiert.enthaeltUntermaske(pi.PropertyType))
                    {
                        datumAendern = true;
                    }
                    else
                    {
                        // Nicht geänderte Daten werden im Objekt auf NULL gesetzt
                        setzeWert(tmpBasisUntersuchungsdaten.GetType(), null);
                    }

                    if (datumAendern)
                    {
                        tmpBasisUntersuchungsdaten.untersuchungsdatum = datumNeu;

                        // Prüfung, ob Fotodokumentation von Makroangiopathie, dann alle Datumswerte der Fotos ändern
                        if (tmpBasisUntersuchungsdaten.GetType() == typeof(Makroangiopathie) && lstFotodokumentation != null)
                        {
                            foreach (Fotodokumentation tmpFotodoku in lstFotodokumentation)
                            {
                                tmpFotodoku.untersuchungsdatum = datumNeu;
                            }
                        }
                    }
                }
            }

            //  Änderung in den Eigenen Masken (ohne Sonderbehandlungen)
            for (int i = 0; i < _listeEigeneMasken.Count; i++)
            {
                BasisEigeneMaske eigeneMaske = _listeEigeneMasken[i];
                if (eigeneMaske != null)
                {
                    if (lstDatenMarkiert.enthaeltUntermaske(eigeneMaske.GetType()))
                    {
                        eigeneMaske.untersuchungsdatum = datumNeu;
                    }
                    else
                    {
                        // Ungeänderte Datensätze entfernen
                        _listeEigeneMasken[i] = null;
                    }
                }
            }
        }

        public void speichereGeandertesUntersuchungsdatum()
        {
            // Runs the date save for every sub-mask property and every own mask. Null entries are
            // filtered out in geaendertesUntersuchungsdatumSpeichern.
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten =
                    (BasisUntersuchungsdatenPatient) pi.GetValue(this, null);
                geaendertesUntersuchungsdatumSpeichern(tmpBasisUntersuchungsdaten);
            }

            foreach (BasisEigeneMaske eigeneMaske in _listeEigeneMasken)
            {
                geaendertesUntersuchungsdatumSpeichern(eigeneMaske);
            }
        }

        /// <summary>
        ///     VFP: Setzt Datums-Originalwert aller Untermasken auf neuen Wert (nach Speicherung erfolgt)
        /// </summary>
        public void SetzeDatumOriginalNeuUntermasken()
        {
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
            {
                BasisUntersuchungsdatenPatient datenUntermaske =
                    (BasisUntersuchungsdatenPatient) pi.GetValue(this, null);
                SetzeDatumOriginalNeuUntermasken(datenUntermaske);
            }

            foreach (BasisEigeneMaske eigeneMaske in _listeEigeneMasken)
            {
                SetzeDatumOriginalNeuUntermasken(eigeneMaske);
            }
        }

        /// <summary>
        ///     VFP: Setzt Datums-Originalwert einer Untermaske auf neuen Wert
        /// </summary>
        private void SetzeDatumOriginalNeuUntermasken(BasisUntersuchungsdatenPatient datenUntermaske)
        {
            if (datenUntermaske != null)
            {
                // Called after saving, so that the saved date becomes the new baseline for
                // detecting further changes. A basal rate also resets its own original dates.
                datenUntermaske.datumOriginal = datenUntermaske.untersuchungsdatum;

                Basalrate tmpBasalrate = datenUntermaske as Basalrate;
                tmpBasalrate?.SetzeDatumOriginalNeu();
            }
        }

        private void geaendertesUntersuchungsdatumSpeichern(BasisUntersuchungsdatenPatient datenUntermaske)
        {
            // Only records that are stored and whose datenGeladen is false are saved. Their type
            // must offer a public static aendereUntersuchungsdatum taking the record.
            if (datenUntermaske != null && datenUntermaske.datenInDatenbank && !datenUntermaske.datenGeladen)
            {
                datenUntermaske.GetType().GetMethod("aendereUntersuchungsdatum").Invoke(null, new object[] {datenUntermaske});
            }
        }

        public DateTime holeDatum(Type typUntermaske)
        {
            // Same dispatch on the direct base type as enthaeltDaten. A missing record gives
            // DateTime.MinValue.
            return typUntermaske.BaseType == typeof(BasisEigeneMaske)
                ? holeDatumEigeneMaske(typUntermaske)
                : holeDatumUntermaske(typUntermaske);
        }

        private DateTime holeDatumEigeneMaske(Type typEigeneMaske)
        {
            BasisEigeneMaske basisEigeneMaske =
                _listeEigeneMasken.Where(x => x != null && x.GetType() == typEigeneMaske).FirstOrDefault();
            return basisEigeneMaske == null ? DateTime.MinValue : basisEigeneMaske.untersuchungsdatum;
        }

        private DateTime holeDatumUntermaske(Type typUntermaske)
        {
            // The first non-null property of the exact type supplies the date. Properties that are
            // null are passed over.
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute)) && eig.PropertyType == typUntermaske))
            {
                BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten =
                    (BasisUntersuchungsdatenPatient)pi.GetValue(this, null);
                if (tmpBasisUntersuchungsdaten != null)
                {
                    return tmpBasisUntersuchungsdaten.untersuchungsdatum;
                }
            }

            return DateTime.MinValue;
        }

        private void leereListeDatenMarkiert()
        {
            // The old list is cleared before it is replaced, which also empties it for any other
            // holder of that reference, such as a list handed to loescheTermin.
            if (_lstDatenMarkiert != null)
            {
                _lstDatenMarkiert.Clear();
            }

            _lstDatenMarkiert = new BasisUntersuchungsdatenPatientListe();
        }

        public void setzeWert(Type typUntermaske, object wert)
        {
            // Sets every marked property whose declared type equals typUntermaske. wert must be
            // null or of that type, or SetValue throws.
            foreach (System.Reflection.PropertyInfo pi in typeof(Termin).GetProperties().Where(eig =>
                         Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute)) && eig.PropertyType == typUntermaske))
            {
                pi.SetValue(this, wert);
            }
        }

        /// <summary>
        /// VFP: Setzen aller Untermasken im aktuellen Termin
        /// </summary>
        /// <param name="patNr"></param>
        public void setzeUntermaskenAktuellerTermin(int patNr)
        {
            // holeZugehoerigeUntermasken fills this same Termin and returns it, so the lists are
            // built from the freshly loaded sub-masks. An existing lstUntersuchungen is kept,
            // though, because it is built only when null.
            setzeListenUntermasken(Termin.holeZugehoerigeUntermasken(patNr, this));
        }

        /// <summary>
        /// VFP: Setzen aller eigenen Masken im aktuellen Termin
        /// </summary>
        /// <param name="patientenummer"></param>
        /// <param name="listeEigeneMasken"></param>
        public void setzeListeEigeneMasken(int patientenummer, EigeneMaskenListe listeEigeneMasken)
        {
            // A new instance is created for each configured own mask, and it is added only when a
            // record exists in its table for this date. It is then initialised like a loaded
            // sub-mask with the Termin's signature.
            foreach (EigeneMaske eigeneMaske in listeEigeneMasken)
            {
                BasisEigeneMaske tmpBasisEigeneMaske = eigeneMaske.erstelleInstanzEigeneMaske();
                if (BasisEigeneMaske.istDatensatzVorhanden(patientenummer, this.untersuchungsDatum,
                        tmpBasisEigeneMaske.bezeichnungTabelle))
                {
                    tmpBasisEigeneMaske.setzeStandardWerteDatenGeladen(patientenummer, this.untersuchungsDatum,
                        this.signatur);
                    _listeEigeneMasken.Add(tmpBasisEigeneMaske);
                }
            }
        }

        /// <summary>
        ///     VFP: Aufteilung der Liste aller Untermasken in zwei Listen
        /// </summary>
        /// <param name="termin">Termin</param>
        public void setzeListenUntermasken(Termin termin)
        {
            // lstUntersuchungen is built only once, while it is null. Property values are read
            // from this instance, and properties of abstract type or with null values are left
            // out.
            if (lstUntersuchungen == null)
            {
                lstUntersuchungen = new BasisUntersuchungsdatenPatientListe();

                foreach (System.Reflection.PropertyInfo pi in termin.GetType().GetProperties().Where(eig =>
                             Attribute.IsDefined(eig, typeof(IstUntermaskeAttribute))))
                {
                    // danach wird auf Null geprüft, daher Speichern auch, wenn derDatensatz
                    // keine Substanz hat.
                    if (!pi.PropertyType.IsAbstract)
                    {
                        BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten =
                            pi.GetValue(this, null) as BasisUntersuchungsdatenPatient;
                        if (tmpBasisUntersuchungsdaten != null)
                        {
                            lstUntersuchungen.Add(tmpBasisUntersuchungsdaten);
                        }
                    }
                }
            }

            // The independent list is rebuilt on every call, but the marked list is only appended
            // to. Callers reset it first when it has to start empty.
            lstUntersuchungenUnabhaengig = new BasisUntersuchungsdatenPatientListe();

            foreach (BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten in lstUntersuchungen)
            {
                // Sub-masks tied to the Verlauf go into neither list. An independent one counts
                // when it is stored or has entered data. Otherwise, as an empty unsaved record, it
                // is marked.
                if (tmpBasisUntersuchungsdaten != null && !tmpBasisUntersuchungsdaten.istVonVerlaufAbhaenging)
                {
                    if (tmpBasisUntersuchungsdaten.datenInDatenbank)
                    {
                        lstUntersuchungenUnabhaengig.Add(tmpBasisUntersuchungsdaten);
                    }
                    else if (tmpBasisUntersuchungsdaten.pruefeObDatenEingetragen())
                    {
                        lstUntersuchungenUnabhaengig.Add(tmpBasisUntersuchungsdaten);
                    }
                    else
                    {
                        lstDatenMarkiert.Add(tmpBasisUntersuchungsdaten);
                    }
                }
            }

            // Own masks are sorted by the same rules, while null slots are skipped.
            if (_listeEigeneMasken != null)
            {
                foreach (BasisEigeneMaske eigeneMaske in _listeEigeneMasken)
                {
                    if (eigeneMaske != null)
                    {
                        if (eigeneMaske.datenInDatenbank)
                        {
                            lstUntersuchungenUnabhaengig.Add(eigeneMaske);
                        }
                        else if (eigeneMaske.pruefeObDatenEingetragen())
                        {
                            lstUntersuchungenUnabhaengig.Add(eigeneMaske);
                        }
                        else
                        {
                            lstDatenMarkiert.Add(eigeneMaske);
                        }
                    }
                }
            }
        }

        #endregion

        #region spezielle Methoden der Untermasken

        /// <summary>
        ///     (VFP) wandelt einen Verlauf in einen Laborwert um
        /// </summary>
        public void wandleVerlaufInLaborUm()
        {
            // Only ambulant Termine are checked. An unloaded Verlauf is loaded first from the
            // input data for the patient and date, so that its values can be examined.
            if (art == artUntersuchung.ambulant)
            {
                // prüfen, ob alle Werte aus dem Labor stammen.
                if (verlauf != null && !verlauf.datenGeladen)
                {
                    // Reached only for a verlauf that is present but not loaded.
                    verlauf = Verlauf.ladeDatensatzEingabe(new Stamm(verlauf.patnummer), untersuchungsDatum, art,
                        signatur);
                }

                // Art auf Laborwert umstellen, da Spezial-Funktion "bgz über Labor sonst" im Verlauf nicht möglich
                if (verlauf != null && !verlauf.pruefeWerteAusserLaborwerteEingetragen())
                {
                    // The Termin and its Verlauf change to labor together, so that both keep the
                    // same art.
                    art = artUntersuchung.labor;
                    verlauf.art = artUntersuchung.labor;
                }
            }
        }

        #endregion

        #region private Methoden

        private string erstelleTextFuerZeitraum(DateTime datumVon, DateTime datumBis)
        {
            // Builds the from–to text from language resources and short date strings, for example
            // "im Zeitraum von" plus the start date, "bis" and the end date, depending on the
            // loaded texts.
            string text = SprachDateien.ladeZeichenKetten("wbZeitraumImVon") + " " + datumVon.ToShortDateString() + " " + SprachDateien.ladeZeichenKetten("wbBis") + " " + datumBis.ToShortDateString();
            return text;
        }

        #endregion
    }
}
