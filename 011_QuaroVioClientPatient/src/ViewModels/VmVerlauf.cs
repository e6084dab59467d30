/*
 * Holds the view model for one follow-up examination (Verlauf) and its sub-mask records, taken
 * from the parent datasheet VmDatenblatt. Each of the three constructors (normal visit, previous
 * medication, further lab values inside a stay) routes its start dates through the date property
 * setters. Those setters validate a change against other appointments, move stationary days, turn
 * lab records into ambulatory ones and re-date sub-masks, keeping the parent's selected date in
 * step. Commands open ICD, Rote Liste, alcohol, CGM import and lab or nephropathy windows. Imports
 * go to the server as a zip, and the returned sensor, basal rate and insulin XML entries are
 * handed to the parent.
 */
#region class used namespaces

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Medikamente;
using QuaroVio.Allgemein.AttributKlassen.Telemedizinkontakt;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using QuaroVio.Allgemein.Auflistungen.AuflistungenTelemedizinkontakt;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;
using QuaroVio.Allgemein.Auflistungen.AuflistungenVisuellePruefung;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using static QuaroVio.Allgemein.Funktionen.Berechnungen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Ressourcen;
using QuaroVio.Allgemein.Funktionen.Sensoren;
using QuaroVio.Allgemein.Funktionen.Vergleiche;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Patient.EreignisAnhaeufung.AusgabeGetestet;
using QuaroVio.Client.Patient.Funktionen.LeereEineintraege;
using QuaroVio.Client.Patient.Funktionen.MarkiereEintraegeAlsGeloescht;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten;
using QuaroVio.Client.Patient.Funktionen.Zusammenfuehren;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Inklusion;
using QuaroVio.Daten.AuswahlOptionen.Klassen.MedikationPraeventiv;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Telemedizin;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Telemedizin;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.Suchen;
using QuaroVio.Mediator.Zeitstrahl;
using QuaroVio.Mediator.Zusammenfuehren;
using QuaroVio.Proxy.HilfeBefehle;
using static QuaroVio.Proxy.ServerStatisch;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Entgleisungen;

#endregion class used namespaces

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// Datenblatt (ViewModel) der Verlaufsuntersuchung
    /// </summary>
    public class VmVerlauf : VmBasisVerlaufTherapie
    {
        #region class fields
        /// <summary>
        /// Key passed as the command parameter of kommandoRufeWeitereLaborwerteAuf and as the view
        /// name for the further lab values window; rufeWeitereWerteAnAnderenTagenAuf switches on
        /// this exact string.
        /// </summary>
        private const string AUSWAHLWEITERELABORWERTE = "anwLaborwerteWeitere";
        /// <summary>
        /// Key for the nephropathy branch of the same command; it is also the view name used when
        /// the parent switches to the nephropathy sub-mask.
        /// </summary>
        private const string AUSWAHLNEPHROPATHIE      = "anwNephropathie";

        /// <summary>
        ///     Die Liste der Uhrzeiten für den Telemedizinkontakt.
        /// </summary>
        private readonly UhrzeitKontaktListe       _listeUhrzeintenTelemedizinkontakt = UhrzeitKontakt.ladeListe();
        /// <summary>
        /// Selection lists are loaded once when the view model is built and only exposed read-only
        /// through the properties below, so the view binds to the same instances for the lifetime
        /// of this object.
        /// </summary>
        private readonly ArtKontaktListe           _listeArtenTelemedizinkontakt      = ArtKontakt.ladeListe();
        /// <summary>
        /// Consumption options for the consumption fields, loaded once per instance.
        /// </summary>
        private readonly KonsumListe               _lstKonsum = Konsum.ladeListe();
        /// <summary>
        /// Options for skin problems caused by a sensor, loaded once per instance.
        /// </summary>
        private readonly HautproblemeSensorListe   _lstHautproblemeSensor = HautproblemeSensor.ladeListe();
        /// <summary>
        /// Options for the feet-examined field; the constructor separately asks the parent to check
        /// the stored value for the selected date.
        /// </summary>
        private readonly FuesseUntersuchtListe     _lstFuesseUntersucht                  = FuesseUntersucht.ladeListe();
        /// <summary>
        /// Interpretation table for the HOMA index, loaded at construction for display beside the
        /// computed value.
        /// </summary>
        private readonly InterpretationHOMAIndexListe lstInterpretationHOMAIndex                 = InterpretationHOMAIndex.ladeListe();
        /// <summary>
        /// FIB-4 interpretation differs by age, so two tables are loaded up front: this one for
        /// patients under 65 and the next for those over 65; the view picks between them.
        /// </summary>
        private readonly InterpretationFIB4ScoreListe lstInterpretationFIB4ScoreUnter65 = InterpretationFIB4Score.ladeListeUnter65();
        /// <summary>
        /// FIB-4 interpretation table for patients over 65, loaded at construction like the
        /// under-65 table.
        /// </summary>
        private readonly InterpretationFIB4ScoreListe lstInterpretationFIB4ScoreUeber65 = InterpretationFIB4Score.ladeListeUeber65();
		    /// <summary>
		    /// Lab records of type Verlauf between admission and discharge, minus the record at the
		    /// current further-lab date; the date validators and the reclassification loops read
		    /// it, so setzeListeLaborwerteWeitere rebuilds it after every date change.
		    /// </summary>
		    private          BasisUntersuchungsdatenPatientListe       _lstLaborwerteVerlauf;
		    /// <summary>
		    /// Nephropathy records within 30 days either side of the exam date; rebuilt by
		    /// setzeListeNephropathie each time before the nephropathy selection window opens.
		    /// </summary>
		    private          BasisUntersuchungsdatenPatientListe       _lstNephropathie;

        /// <summary>
        /// Untermaske Nephropathie
        /// </summary>
        private Nephropathie                      _nephropathie;

        /// <summary>
        /// Blood pressure self-measurement record for the current date, loaded by
        /// holeAbhaengigeUntermasken and re-dated together with the lab values.
        /// </summary>
        private BlutdruckSelbstmessung            _blutdruckSelbstmessung;

        /// <summary>
        /// CGM single measurements shown in the mask; a successful import for the current date
        /// replaces this list with values filtered to the exam date.
        /// </summary>
        private CGMEinzelmessungListe             _listeCGMMesswerte;

        /// <summary>
        /// Telemedicine contact record; the lab-values constructor swaps it for a fresh record when
        /// the loaded one is marked as deleted.
        /// </summary>
        private Telemedizinkontakt                _telemedizinkontakt;

        /// <summary>
        /// Notes record for the current date, handled like the telemedicine contact in the
        /// lab-values constructor.
        /// </summary>
        private Notizen _notizen;

        /// <summary>
        /// Backing field of the exam date; it is null until the first assignment, and the setter
        /// treats that first assignment as initial loading without any validation.
        /// </summary>
        private DateTime?                         _untersuchungsdatumNullable;

        /// <summary>
        /// Backing field of the discharge date; null marks the first assignment, which the setter
        /// accepts without validation.
        /// </summary>
        private DateTime?                         _entlassdatumNullable;

        /// <summary>
        /// Date of the further lab values record; only lab-type records keep a value, for every
        /// other type the setter forces it to null.
        /// </summary>
        private DateTime?                         _datumWeitereLaborwerteNullable;

        /// <summary>
        /// Date of the most recent earlier appointment with a height; together with the value it
        /// enables the take-over button.
        /// </summary>
        private DateTime? _groesseZuletztBefuelltDatum;

        /// <summary>
        /// Height in centimetres from that earlier appointment; 0 means no earlier height was
        /// found.
        /// </summary>
        private double _groesseZuletztBefuelltWert;


        /// <summary>
        ///     Hinweis letzter Augenbefund
        /// </summary>
        private string _augenbefundZuletztBefuellt;

        /// <summary>
        /// Label for the eye-finding hint; SetzeDatumsangabenAugenbefundZuletztBefuellt picks
        /// singular or plural wording from the number of dates.
        /// </summary>
        private string _beschriftungAugenbefundZuletztBefuellt;

        /// <summary>
        /// Date of the latest earlier filled macroangiopathy sub-mask, recalculated by
        /// ermittleUntermaskenZuletztBefuellt.
        /// </summary>
        private DateTime? _makroangiopathieZuletztBefuelltDatumm;

        /// <summary>
        /// Date of the latest earlier filled neuropathy sub-mask, recalculated whenever the exam
        /// date or a urine albumin value changes.
        /// </summary>
        private DateTime? _neuropathieZuletztBefuelltDatum;

        /// <summary>
        /// Date of the latest earlier filled nephropathy sub-mask, recalculated on the same
        /// triggers.
        /// </summary>
        private DateTime? _nephropathieZuletztBefuelltDatum;
        /// <summary>
        /// Command fields start null; each command property creates its RelayCommand on first
        /// access with ??= and returns the cached instance afterwards.
        /// </summary>
        private RelayCommand _kommandoMedikationBisherigeTherapie;
        private RelayCommand _kommandoAllesNein;
        private RelayCommand _kommandoRufeWeitereLaborwerteAuf;
        private RelayCommand _kommandoUebernahmeGroesse;
        private RelayCommand _kommandoCGMKontinuierlich;
        private RelayCommand _kommandoUebernehmeGeraet;
        private RelayCommand _kommandoAufrufRoteListe;
        private RelayCommand _kommandoICDSucheVerlaufsdaten;
        private RelayCommand _kommandoICDKatalogVerlaufsdaten;
        private RelayCommand _bearbeiteDiagnoseKommandoVerlaufsdaten;
        private RelayCommand _loescheDiagnoseKommandoVerlaufsdaten;
        private RelayCommand _uebernahmeStrukturierteDiagnosenKommandoVerlaufsdaten;
        private RelayCommand _kommandoAlkoholumrechner;
        private RelayCommand _kommandoImportCGM;
        #endregion class fields

        #region class properties
        /// <summary>
        /// Gets the listeUhrzeintenTelemedizinkontakt.
        /// </summary>
        public UhrzeitKontaktListe listeUhrzeintenTelemedizinkontakt => _listeUhrzeintenTelemedizinkontakt;

        /// <summary>
        /// Gets the listeArtenTelemedizinkontakt.
        /// </summary>
        public ArtKontaktListe listeArtenTelemedizinkontakt => _listeArtenTelemedizinkontakt;

		    /// <summary>
        /// Gibt die LstKonsum zurück.
        /// </summary>
        public KonsumListe LstKonsum => _lstKonsum;

        /// <summary>
        /// Gibt die LstHautproblemeSensor zurück.
        /// </summary>
        public HautproblemeSensorListe LstHautproblemeSensor => _lstHautproblemeSensor;


		  /// <summary>
        /// Gibt die lstFuesseUntersucht zurück.
        /// </summary>
        public FuesseUntersuchtListe lstFuesseUntersucht => _lstFuesseUntersucht;

        /// <summary>
        /// Gibt die lstInterpretationHOMAIndex zurück.
        /// </summary>
        public InterpretationHOMAIndexListe LstInterpretationHOMAIndex => lstInterpretationHOMAIndex;

            /// <summary>
        /// Gibt die LstInterpretationFIB4ScoreUnter65 zurück.
        /// </summary>
        public InterpretationFIB4ScoreListe LstInterpretationFIB4ScoreUnter65 => lstInterpretationFIB4ScoreUnter65;

        /// <summary>
        /// Gibt die LstInterpretationFIB4ScoreUeber65 zurück.
        /// </summary>
        public InterpretationFIB4ScoreListe LstInterpretationFIB4ScoreUeber65 => lstInterpretationFIB4ScoreUeber65;
        #endregion class properties
        #region class properties (domain properties)

    

        /// <summary>
        ///     Gibt die Liste mit den chronischen und akuten Diagnosen zurück.
        /// </summary>
        public ListeDiagnosen listeDiagnosenChronischAkut => kombiniereChronischeAkuteDiagnosen();


        /// <summary>
        /// Gibt an, ob die Rote Liste Schaltfläche sichtbar ist.
        /// </summary>
        public bool sichtbarkeitRoteListe => !istDemo && !istSWEETZentrum && istLandDeutschland();


        /// <summary>
        /// Gibt die Sichtbarkeit des THC-Konsum zurück.
        /// </summary>
        public Visibility SichtbarkeitTHCKonsum
        {
            get
            {
                // The THC consumption field is shown only outside demo mode, outside SWEET
                // centres, for centres in Germany, and when the record's ueberGrenzeBM flag is
                // set; the cast is needed because that flag is read through
                // BasisUntersuchungsdatenPatient.
                bool istTHCKonsumSichtbar = !istDemo && !istSWEETZentrum && istLandDeutschland() && ((BasisUntersuchungsdatenPatient)verlauf).ueberGrenzeBM;
                return istTHCKonsumSichtbar ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gibt die Untermaske Nephropathie zurück oder setzt diese.
        /// </summary>
        public Nephropathie nephropathie
        {
            // No change notification is raised here; the urine albumin wrapper properties below
            // read through this record and notify on their own.
            get => _nephropathie;
            set => _nephropathie = value;
        }


        /// <summary>
        /// Gets or sets the blutdruckSelbstmessung.
        /// </summary>
        public BlutdruckSelbstmessung blutdruckSelbstmessung
        {
            // Plain accessor without notification; the record is replaced only while sub-masks are
            // loaded.
            get => _blutdruckSelbstmessung;
            set => _blutdruckSelbstmessung = value;
        }


      /// <summary>
      ///     Gibt die Untermaske CGM-Einzelmessung zurück oder setzt diese.
      /// </summary>
      public CGMEinzelmessungListe listeCGMEinzelmessung
      {
        get => _listeCGMMesswerte;
        set
        {
          // The import replaces the whole list through this setter, so the notification is what
          // makes the bound measurement table refresh.
          _listeCGMMesswerte = value;
          HinweisEigenschaftGeaendert ("listeCGMEinzelmessung");
        }
      }


        /// <summary>
        /// Gibt den Telemedizin-Kontakt zurück oder setzt diesen.
        /// </summary>
        public Telemedizinkontakt telemedizinkontakt
        {
            get => _telemedizinkontakt;
            set
            {
                // Notification matters because the lab-values constructor can replace a deleted
                // record with a new one after the view is bound.
                _telemedizinkontakt = value;
                HinweisEigenschaftGeaendert("telemedizinkontakt");
            }
        }


		    /// <summary>
        /// Gets or sets the notizen.
        /// </summary>
        public Notizen notizen
        {
            // Plain accessor; the lab-values constructor uses it to swap in a fresh record when
            // the loaded one is marked as deleted.
            get => _notizen;
            set => _notizen = value;
        }

        /// <summary>
        ///     Das ausgewählte Datum wird zurückgegeben oder gesetzt.
        /// </summary>
        public DateTime? untersuchungsdatumNullable
        {
            get => _untersuchungsdatumNullable;
            set
            {
                // For lab-type records this date is the admission date of the surrounding stay, so
                // it is only stored and mirrored to the parent; the lab record's own date is
                // handled by datumWeitereLaborwerteNullable.
                if (verlauf.art == AuflistungenVerlauf.artUntersuchung.labor)
                {
                    _untersuchungsdatumNullable = value;
                    _vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum =
                            Umrechner.datetimeNullableToDatetime(_untersuchungsdatumNullable);
                }
                else
                {
                    // First assignment, coming from a constructor: nothing is validated, and a
                    // null value becomes the current time so the Verlauf always carries a date.
                    if (_untersuchungsdatumNullable == null)
                    {
                        if (value != null)
                        {
                            _untersuchungsdatumNullable = value;
                        }
                        else
                        {
                            _untersuchungsdatumNullable = DateTime.Now;
                        }

                        // Writes the date into the record, lets it refresh its derived data and
                        // reapplies the diet/lifestyle rule, which may clear diabetes medications.
                        verlauf.untersuchungsdatum = Umrechner.datetimeNullableToDatetime(_untersuchungsdatumNullable);
                        verlauf.aktualisiereVerlauf();
                        setzeMedikamenteDiabetesAufNein();
                    }
                    else
                    {
                        // Later changes must pass validiereAufnahmedatum, which may ask questions,
                        // merge a manifestation record or change stationary days; when it refuses,
                        // the field keeps its old value, yet the steps after this block still run
                        // and the notification lets the view show the old date again.
                        if (validiereAufnahmedatum(_untersuchungsdatumNullable, value))
                        {
                            // The old date must be captured before the field is overwritten,
                            // because the parent needs both dates to move the records stored under
                            // the old one.
                            var altesDatum = _untersuchungsdatumNullable;
                            _untersuchungsdatumNullable = value;
                            // Stay length is recomputed from the new admission date and the
                            // current discharge date before any record is re-dated.
                            verlauf.BerechneUndSetzeDauerAufenthalt(value, entlassdatumNullable);
                            verlauf.aendereUntersuchungsdatum(Umrechner.datetimeNullableToDatetime(value));
                            _vmDatenblattUebergeordnet.AendereUntersuchungsdatumVerlauf(Umrechner
                                        .datetimeNullableToDatetime(altesDatum), Umrechner.datetimeNullableToDatetime(value));

                            // Order matters: sub-masks are moved first, then lab values at or
                            // before the new admission become ambulatory appointments, and only
                            // then is the lab list rebuilt for the new range.
                            passeDatumUntermaskenAn();
                            wandleLaborwerteInAmbulantUmAufnahme(_untersuchungsdatumNullable);
                            setzeListeLaborwerteWeitere();

                            //Prüfung Manifestation
                            if (verlauf.istManifestation)
                            {
                                // A manifestation flag is dropped when the diabetes type is a type
                                // 1 precursor.
                                if (_vmDatenblattUebergeordnet.stamm.diabetestypFaul.IstTyp1Vorstufe())
                                {
                                    verlauf.istManifestation = false;
                                }
                                else if (Math.Abs((verlauf.untersuchungsdatum -
                                                   Umrechner.datetimeNullableToDatetime(
                                                           _vmDatenblattUebergeordnet
                                                           .stamm.manifestationNullable)).Days) > 10)
                                {
                                    // The flag is also dropped when the exam lies more than 10
                                    // days from the manifestation date in the master data, either
                                    // direction; for example manifestation on the 1st and exam
                                    // moved to the 15th gives 14 days, so the flag is cleared.
                                    verlauf.istManifestation = false;
                                }
                            }
                        }
                    }

                    // LaborZusatz gibt es nicht bei der Medikation
                    if (!verlauf.art.Equals(AuflistungenVerlauf.artUntersuchung.medikamente))
                    {
                        // The lab supplement recomputes its date-dependent properties; the
                        // previous-medication view has no lab supplement, hence the guard.
                        laborZusatz.berechneUntersuchungsdatumabhaengigeEigenschaften();
                    }

                    // Height take-over, last-filled sub-mask dates and the carbohydrate unit all
                    // depend on the exam date, so they are recomputed after every assignment,
                    // including a refused change.
                    ermittleGroesseZuletztBefuellt();
                    ermittleUntermaskenZuletztBefuellt();
                    // Only fills the carbohydrate unit when the record has none yet.
                    setzeEinheitKohlenhydrate();
                    // Keeps the parent's selected date equal to this record's date, which later
                    // loads of sub-masks rely on.
                    _vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum =
                            Umrechner.datetimeNullableToDatetime(_untersuchungsdatumNullable);

                    HinweisEigenschaftGeaendert(nameof(untersuchungsdatumNullable));
                }
            }
        }

        /// <summary>
        /// Gibt das Entlassdatum zurück oder setzt dieses.
        /// </summary>
        public DateTime? entlassdatumNullable
        {
            get => _entlassdatumNullable;

            set
            {
                // Only stationary and lab records use a discharge date; for any other type the
                // assignment is ignored and no notification is raised.
                switch (verlauf.art)
                {
                    case AuflistungenVerlauf.artUntersuchung.stationaer:

                        if (_entlassdatumNullable == null)
                        {
                            // On the first assignment a null or MinValue discharge falls back to
                            // the admission date, so the stay starts and ends on one day.
                            if (value != null && !value.Equals(DateTime.MinValue))
                            {
                                _entlassdatumNullable = value;
                            }
                            else
                            {
                                _entlassdatumNullable = untersuchungsdatumNullable;
                            }

                            // Stay length is stored right away so the record is consistent even
                            // before any change is made.
                            verlauf.BerechneUndSetzeDauerAufenthalt(untersuchungsdatumNullable, _entlassdatumNullable);
                        }
                        else if (validiereEntlassdatum(_entlassdatumNullable, value))
                        {
                            _entlassdatumNullable = value;
                            verlauf.BerechneUndSetzeDauerAufenthalt(untersuchungsdatumNullable, value);

                            // Lab values after the new discharge date leave the stay and become
                            // ambulatory appointments; the lab list is then rebuilt for the
                            // shorter or longer range.
                            wandleLaborwerteInAmbulantUmEntlassung(_entlassdatumNullable);
                            setzeListeLaborwerteWeitere();
                        }

                        // Notifies even after a refused change, so the view falls back to the
                        // stored date.
                        HinweisEigenschaftGeaendert(nameof(entlassdatumNullable));

                        break;
                    case AuflistungenVerlauf.artUntersuchung.labor:
                        // Lab records take the value as given, without validation or stay
                        // recalculation.
                        _entlassdatumNullable = value;
                        HinweisEigenschaftGeaendert(nameof(entlassdatumNullable));
                        break;
                }
            }
        }

        /// <summary>
        ///     Gibt das Datum der weiteren Laborwerte zurück oder setzt diese.
        /// </summary>
        public DateTime? datumWeitereLaborwerteNullable
        {
            get => _datumWeitereLaborwerteNullable;

            set
            {
                // Only lab records keep a further-lab date; for all others it is cleared and no
                // notification is raised.
                if (verlauf.art != AuflistungenVerlauf.artUntersuchung.labor)
                {
                    _datumWeitereLaborwerteNullable = null;

                    return;
                }

                // Validation is skipped while verlauf.validierungErlaubt is false, which the
                // lab-values constructor uses during setup.
                if (validiereUntersuchungsdatumLaborwerte(value))
                {
                    _datumWeitereLaborwerteNullable = value;

                    // The further-lab date becomes the record's exam date, so the unit definition
                    // valid on that date is fetched from the application-wide list before
                    // dependent values are recomputed.
                    verlauf.untersuchungsdatum = Umrechner.datetimeNullableToDatetime(_datumWeitereLaborwerteNullable);
                    verlauf.einheitendefinition =
                            ((EinheitendefinitionListe)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition])
                            .passendeEinheitendefinition(verlauf.untersuchungsdatum);
                    // Lab supplement values and the six dependent sub-mask dates follow the new
                    // lab date.
                    laborZusatz.berechneUntersuchungsdatumabhaengigeEigenschaften();
                    passeDatumUntermaskenLaborwerteAn();
                }

                // Notifies even when validation refused the value, so the view shows the stored
                // date again.
                HinweisEigenschaftGeaendert(nameof(datumWeitereLaborwerteNullable));
            }
        }

        /// <summary>
        /// Bound to the no-insulin-therapy-so-far check box; setzeKeineInsulintherapie may rewrite
        /// insulin therapy records or ask the user, and if it returns false the record keeps the
        /// old value and the view is not notified.
        /// </summary>
        public bool KeineInsulintherapieBisher
        {
            get => verlauf.keineInsulintherapieBisher;
            set
            {
                if (setzeKeineInsulintherapie(value, verlauf.keineInsulintherapieBisher, bisherEmpfohlen.bisher))
                {
                    verlauf.keineInsulintherapieBisher = value;

                    HinweisEigenschaftGeaendert(nameof(KeineInsulintherapieBisher));
                }
            }
        }

        /// <summary>
        /// Same handling for the recommended side; holeArtKeineInsulintherapie combines both flags
        /// when an import runs.
        /// </summary>
        public bool KeineInsulintherapieEmpfohlen
        {
            get => verlauf.keineInsulintherapieEmpfohlen;
            set
            {
                if (setzeKeineInsulintherapie(value, verlauf.keineInsulintherapieEmpfohlen, bisherEmpfohlen.empfohlen))
                {
                    verlauf.keineInsulintherapieEmpfohlen = value;

                    HinweisEigenschaftGeaendert(nameof(KeineInsulintherapieEmpfohlen));
                }
            }
        }

        /// <summary>
        /// Diabetestherapie Diät/Lifestyle zurückgeben oder setzen.
        /// </summary>
        public JaNeinLeer diabetestherapieDiaetLifestyle
        {
            // Getter reads straight from the record; the constructors assign the record's own
            // value back so the setter's medication rule runs once.
            get => verlauf.diabetestherapieDiaetLifestyle;
            set
            {
                verlauf.diabetestherapieDiaetLifestyle = value;
                HinweisEigenschaftGeaendert(nameof(diabetestherapieDiaetLifestyle));

                // Choosing diet/lifestyle as therapy resets diabetes medications; other values
                // only store and notify.
                setzeMedikamenteDiabetesAufNein();
            }

        }

        #region Untermaske 'Nephropathie'

        /// <summary>
        ///     Gibt die Urinalbumin-Konzentrationsmessung zurück oder setzt diese.
        /// </summary>
        public double urinalbuminKonzentrationsmessung
        {
            // The urine albumin properties read and write through the nephropathy record, so it
            // must be loaded before the view binds.
            get => nephropathie.urinalbuminKonzentrationsmessung;
            set
            {
                nephropathie.urinalbuminKonzentrationsmessung = value;
                HinweisEigenschaftGeaendert(nameof(urinalbuminKonzentrationsmessung));
                // After the value changes, the last-filled dates of the sub-masks are recomputed
                // so the hints match the entered data.
                ermittleUntermaskenZuletztBefuellt();
            }
        }


        /// <summary>
        ///     Gibt die Urinalbumin-Sammelmessung zurück oder setzt diese.
        /// </summary>
        public double urinalbuminSammelmessung
        {
            get => nephropathie.urinalbuminSammelmessung;
            set
            {
                nephropathie.urinalbuminSammelmessung = value;
                HinweisEigenschaftGeaendert(nameof(urinalbuminSammelmessung));
                // Same recomputation as for the concentration measurement.
                ermittleUntermaskenZuletztBefuellt();
            }
        }

        /// <summary>
        ///     Gibt die Urinalbumin-Albumin/Kreatinin-Ratio zurück oder setzt diese.
        /// </summary>
        public double urinalbuminAlbuminKreatininRatio
        {
            get => nephropathie.urinalbuminAlbuminKreatininRatio;
            set
            {
                nephropathie.urinalbuminAlbuminKreatininRatio = value;
                HinweisEigenschaftGeaendert(nameof(urinalbuminAlbuminKreatininRatio));
                // Same recomputation for the albumin/creatinine ratio.
                ermittleUntermaskenZuletztBefuellt();
            }
        }

        #endregion Untermaske 'Nephropathie'


        /// <summary>
        ///     Gibt den HbA1c-Wert zurück oder setzt den HbA1c-Wert.
        /// </summary>
        public double HbA1c
        {
            get => verlauf.hbA1c;
            set
            {
                // When an external HbA1c is recorded, sollHbA1cWertGeaendertWerden can refuse the
                // change after asking; the record and the view then keep the old value.
                if (sollHbA1cWertGeaendertWerden(verlauf.hbA1c, value))
                {
                    verlauf.hbA1c = value;
                    HinweisEigenschaftGeaendert(nameof(HbA1c));
                }
            }
        }

        /// <summary>
        ///     Das Datum, das letzt bearbeitet wurde für Übernehmen des Wertes.
        /// </summary>
        public DateTime? groesseZuletztBefuelltDatum
        {
            get => _groesseZuletztBefuelltDatum;
            set
            {
                // Notifies the tooltip and the availability flag, which are derived from this
                // date, rather than the property itself.
                _groesseZuletztBefuelltDatum = value;
                HinweisEigenschaftGeaendert(nameof(bezeichnungTooltipUebernahmeGroesse));
                HinweisEigenschaftGeaendert(nameof(uebernahmeGroesseMoeglich));
            }
        }

        /// <summary>
        ///     Der Wert der als letztes Übernommen wird.
        /// </summary>
        public double groesseZuletztBefuelltWert
        {
            get => _groesseZuletztBefuelltWert;
            set
            {
                _groesseZuletztBefuelltWert = value;
                // Same derived notifications for the height value.
                HinweisEigenschaftGeaendert(nameof(bezeichnungTooltipUebernahmeGroesse));
                HinweisEigenschaftGeaendert(nameof(uebernahmeGroesseMoeglich));
            }
        }

        /// <summary>
        /// Bezeichnung für Tooltip des Buttons zur übernahme der Größe.
        /// </summary>
        public string bezeichnungTooltipUebernahmeGroesse =>
            ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbUebernehmenWertLetzteUntersuchung", groesseZuletztBefuelltWert + " " + SprachDateien.ladeZeichenKetten("wbZentimeterKurz"), Umrechner.datetimeNullableToDatetime(groesseZuletztBefuelltDatum).ToShortDateString());

        /// <summary>
        /// Prüft, ob Übernahme Größe möglich ist.
        /// </summary>
        public bool uebernahmeGroesseMoeglich =>
            groesseZuletztBefuelltDatum != null && groesseZuletztBefuelltWert > 0;

        /// <summary>
        ///     Liste mit letztem Augenbefund
        /// </summary>
        public string AugenbefundZuletztBefuellt
        {
            get => _augenbefundZuletztBefuellt;
            set
            {
                _augenbefundZuletztBefuellt = value;
                // Set by SetzeDatumsangabenAugenbefundZuletztBefuellt as a comma-separated list of
                // dates.
                HinweisEigenschaftGeaendert(nameof(AugenbefundZuletztBefuellt));
            }
        }

        /// <summary>
        ///     Beschriftung letzter Augenbefund
        /// </summary>
        public string BeschriftungAugenbefundZuletztBefuellt
        {
            get => _beschriftungAugenbefundZuletztBefuellt;
            set
            {
                _beschriftungAugenbefundZuletztBefuellt = value;
                HinweisEigenschaftGeaendert(nameof(BeschriftungAugenbefundZuletztBefuellt));
            }
        }

        /// <summary>
        ///     Der Zeitpunkt an dem möglicherweise angelegten Datensatz Makroangiopathien übernommen wurde.
        /// </summary>
        public DateTime? makroangiopathieZuletztBefuelltDatum
        {
            get => _makroangiopathieZuletztBefuelltDatumm;
            set
            {
                _makroangiopathieZuletztBefuelltDatumm = value;
                HinweisEigenschaftGeaendert(nameof(makroangiopathieZuletztBefuelltDatum));
            }
        }

        /// <summary>
        ///     Der Zeitpunkt an dem möglicherweise angelegten Datensatz Neuropathien übernommen wurde.
        /// </summary>
        public DateTime? neuropathieZuletztBefuelltDatum
        {
            get => _neuropathieZuletztBefuelltDatum;
            set
            {
                _neuropathieZuletztBefuelltDatum = value;
                HinweisEigenschaftGeaendert(nameof(neuropathieZuletztBefuelltDatum));
            }
        }

        /// <summary>
        ///     Der Zeitpunkt an dem möglicherweise angelegten Datensatz Nephropathien übernommen wurde.
        /// </summary>
        public DateTime? nephropathieZuletztBefuelltDatum
        {
            get => _nephropathieZuletztBefuelltDatum;
            set
            {
                _nephropathieZuletztBefuelltDatum = value;
                HinweisEigenschaftGeaendert(nameof(nephropathieZuletztBefuelltDatum));
            }
        }


        /// <summary>
        ///     Gibt das Kommando zum Hinzufügen der bisherigen Medikation zurück.
        /// </summary>
        public RelayCommand kommandoMedikationBisherigeTherapie => _kommandoMedikationBisherigeTherapie ??= new RelayCommand(fuegeBisherigeMedikationHinzu);


        /// <summary>
        /// Gibt das Kommando zum Aufrufen der Schaltfläche "Alles Nein" zurück.
        /// </summary>
        public RelayCommand kommandoAllesNein => _kommandoAllesNein ??= new RelayCommand(setzeMedikationAufNein);


        /// <summary>
        ///     Gibt das Kommando zum Aufrufen der weiteren Laborwerte zurück.
        /// </summary>
        public RelayCommand kommandoRufeWeitereLaborwerteAuf => _kommandoRufeWeitereLaborwerteAuf ??= new RelayCommand(rufeWeitereWerteAnAnderenTagenAuf);

        /// <summary>
        /// Gibt das Kommando zum Übernehmen der zuletzt befüllten Größe zurück.
        /// </summary>
        public RelayCommand kommandoUebernahmeGroesse => _kommandoUebernahmeGroesse ??= new RelayCommand(uebernehmeGroesse);

        /// <summary>
        ///     Gibt das Kommando zum Berechnen der kontinuierlichen Blutzuckermessung zurück.
        /// </summary>
        public RelayCommand kommandoCGMKontinuierlich => _kommandoCGMKontinuierlich ??= new RelayCommand(cgmKontinuierlich);

        /// <summary>
        ///     Gibt das Kommando zum Übernehmen des Gerätes zurück.
        /// </summary>
        public RelayCommand kommandoUebernehmeGeraet => _kommandoUebernehmeGeraet ??= new RelayCommand(uebernehmeGeraet);


        /// <summary>
        ///     Gibt das Kommando zum Abfragen der Roten Liste zurück.
        /// </summary>
        public RelayCommand kommandoAufrufRoteListe => _kommandoAufrufRoteListe ??= new RelayCommand(aufrufRoteListe);


        /// <summary>
        /// ICD search command; the chosen diagnosis goes through aufrufICD, which also refreshes
        /// the combined diagnosis list.
        /// </summary>
        public RelayCommand KommandoICDSucheVerlaufsdaten => _kommandoICDSucheVerlaufsdaten ??=
			new RelayCommand(icdSucheVerlauf);

	    /// <summary>
	    /// ICD catalogue command, using the same path as the search.
	    /// </summary>
	    public RelayCommand KommandoICDKatalogVerlaufsdaten => _kommandoICDKatalogVerlaufsdaten ??=
		    new RelayCommand(icdKatalogVerlauf);


        /// <summary>
        /// Expects the Diagnose to edit as command parameter; any other parameter leaves everything
        /// unchanged.
        /// </summary>
        public RelayCommand BearbeiteDiagnoseKommandoVerlaufsdaten => _bearbeiteDiagnoseKommandoVerlaufsdaten ??= new RelayCommand(bearbeiteDiagnoseVerlaufsdaten);


        /// <summary>
        /// Expects the Diagnose to delete as command parameter; its date decides whether the
        /// chronic or the acute list is affected.
        /// </summary>
        public RelayCommand LoescheDiagnoseKommandoVerlaufsdaten => _loescheDiagnoseKommandoVerlaufsdaten ??= new RelayCommand(loescheDiagnoseVerlaufsdaten);


        /// <summary>
        /// Expects the TextBox holding free-text diagnoses as command parameter and converts its
        /// content into structured diagnoses.
        /// </summary>
        public RelayCommand UebernahmeStrukturierteDiagnosenKommandoVerlaufsdaten =>
            _uebernahmeStrukturierteDiagnosenKommandoVerlaufsdaten ??= new RelayCommand(uebernehmeDiagnosenStrukturiertVerlaufsdaten);

        /// <summary>
        ///     Gibt das Kommando zum Aufrufen des Alkoholrechners zurück.
        /// </summary>
        public RelayCommand KommandoAlkoholumrechner => _kommandoAlkoholumrechner ??= new RelayCommand(rufeAlkoholkumrechnerAuf);

        /// <summary>
        ///     Gibt das Kommando zum Auswahlen des Import der CGM-Daten zurück.
        /// </summary>
        public RelayCommand kommandoImportCGM => _kommandoImportCGM ??= new RelayCommand(aufrufImportCGM);
		#endregion class properties (domain properties)

		#region construktor

		/// <summary>
        /// Initializes a new instance of the <see cref="VmVerlauf"/> class.
        /// Ansicht für die Erfassung eines Verlaufs im eigenen Zentrum (standardmäßig).
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">Das Datenblatt als VmDatenblatt.</param>
        public VmVerlauf(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // Both parent references point to the same datasheet; this class reads the typed one
            // throughout.
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

            // The record and the appointment must be set before the sub-masks are loaded and the
            // date setters run, because both read them.
            verlauf = _vmDatenblattUebergeordnet.verlauf;
            termin = _vmDatenblattUebergeordnet.terminBefuellteUntermasken;

            // Sub-masks are loaded before the dates are assigned, since the date setters and the
            // urine albumin properties work on them.
            holeAbhaengigeUntermasken();

            // Order matters: the exam date is set before the discharge date because the discharge
            // setter falls back to the exam date on its first assignment.
            datumWeitereLaborwerteNullable = null;
            // The backing field is still null here, so the setter takes its first-assignment
            // branch and does not validate or ask the user.
            untersuchungsdatumNullable = verlauf.untersuchungsdatum;
            entlassdatumNullable = verlauf.entlassDatum;
            diabetestherapieDiaetLifestyle = verlauf.diabetestherapieDiaetLifestyle;

            // Builds the lab list for the admission-to-discharge range just set.
            setzeListeLaborwerteWeitere();
            setzeMedikamenteDiabetesAufNein();

            // The parent checks the feet-examined value for the selected date and signature, and
            // the result is written back into the record.
            verlauf.fuesseUntersucht = _vmDatenblattUebergeordnet.pruefeFuesseUntersucht(verlauf.fuesseUntersucht, _vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum, verlauf.signatur);

            // Assigned through the property so the bound CGM table is notified.
            listeCGMEinzelmessung = _vmDatenblattUebergeordnet.ladeCGMEinzelmessungen();

            // Diagnoses are computed on each read, so a notification is enough for the view to
            // load the combined list.
            HinweisEigenschaftGeaendert(nameof(listeDiagnosenChronischAkut));

            // May add an Inklusion sub-mask carrying the degree of disability from the master
            // data.
            uebernahmeInklusionGradBehinderung();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VmVerlauf"/> class.
        /// Ansicht für die Erfassung der bisherigen Medikation.
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">Übergeordnetes VmDatenblatt.</param>
        /// <param name="art">Die Art der Untersuchung.</param>
        public VmVerlauf(VmDatenblatt vmDatenblattUebergeordnet, AuflistungenVerlauf.artUntersuchung art)
        {
            // Only the medication mode sets anything up; for any other art the instance keeps no
            // record.
            if (art == AuflistungenVerlauf.artUntersuchung.medikamente)
            {
                _vmUebergeordnet = vmDatenblattUebergeordnet;
                _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

                // The previous-medication view has no appointment; the exam-date setter's first
                // assignment does not touch termin, so this null is not read during setup.
                termin = null;
                verlauf = _vmDatenblattUebergeordnet.verlaufMedikationBisher;
                medikation = _vmDatenblattUebergeordnet.medikationBisher;

                datumWeitereLaborwerteNullable = null;
                untersuchungsdatumNullable = verlauf.untersuchungsdatum;
                // The discharge setter ignores this assignment unless the record is stationary or
                // lab.
                entlassdatumNullable = null;
                diabetestherapieDiaetLifestyle = verlauf.diabetestherapieDiaetLifestyle;
                // Runs again after the diet/lifestyle assignment so the medication sub-mask from
                // the parent agrees with that flag.
                setzeMedikamenteDiabetesAufNein();

                HinweisEigenschaftGeaendert(nameof(listeDiagnosenChronischAkut));
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="VmVerlauf"/> class.
        /// Ansicht für die Erfassung weiterer Laborwerte innerhalb eines Aufenthalts.
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">Übergeordnetes VmDatenblatt.</param>
        /// <param name="aufnahmedatum">Das Aufnahmedatum.</param>
        /// <param name="entlassdatum">Das Enlassdatum.</param>
        public VmVerlauf(VmDatenblatt vmDatenblattUebergeordnet, DateTime? aufnahmedatum, DateTime? entlassdatum)
        {
            // Further lab values inside a stay: the record is the parent's current Verlauf, which
            // is a lab record when this view applies.
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            verlauf = null;
            verlauf = _vmDatenblattUebergeordnet.verlauf;
            // Loads the sub-masks belonging to the parent's current date.
            holeAbhaengigeUntermasken();

            // Dates are only set up for lab records; for other types the instance keeps its
            // sub-masks but no dates.
            if (verlauf.art == AuflistungenVerlauf.artUntersuchung.labor)
            {
                // A sub-mask still marked as deleted is taken out of the parent's list and
                // replaced by a new editable record for this Verlauf, so values can be entered
                // again on a date whose earlier values were deleted.
                if (nephropathie.alsGeloeschtMarkiert)
                {
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.entferneElement(nephropathie.untersuchungsdatum, nephropathie.GetType());
                    nephropathie = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<Nephropathie>(null, _vmDatenblattUebergeordnet.stamm, verlauf);
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(nephropathie);
                }

                // Same replacement for the lab supplement.
                if (laborZusatz.alsGeloeschtMarkiert)
                {
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.entferneElement(laborZusatz.untersuchungsdatum, laborZusatz.GetType());
                    laborZusatz = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<LaborZusatz>(null, _vmDatenblattUebergeordnet.stamm, verlauf);
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(laborZusatz);
                }

					      // Same replacement for the CGMS sub-mask.
					      if (cgms.alsGeloeschtMarkiert)
                {
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.entferneElement(cgms.untersuchungsdatum, cgms.GetType());
                    cgms = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<CGMS>(null, _vmDatenblattUebergeordnet.stamm, verlauf);
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(cgms);
                }

                // Same replacement for the telemedicine contact.
                if (telemedizinkontakt.alsGeloeschtMarkiert)
                {
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.entferneElement(telemedizinkontakt.untersuchungsdatum, telemedizinkontakt.GetType());
                    telemedizinkontakt = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<Telemedizinkontakt>(null, _vmDatenblattUebergeordnet.stamm, verlauf);
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(telemedizinkontakt);
                }

                // Same replacement for the notes.
                if (notizen.alsGeloeschtMarkiert)
                {
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.entferneElement(notizen.untersuchungsdatum, notizen.GetType());
                    notizen = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<Notizen>(null, _vmDatenblattUebergeordnet.stamm, verlauf);
                    _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(notizen);
                }

                // Validation is switched off while the three dates are assigned so no dialogs
                // appear and no stationary days move, and it is switched back on afterwards.
                verlauf.validierungErlaubt = false;
                // For a lab record the exam date holds the stay's admission date, while the
                // further-lab date below holds the lab record's own date.
                untersuchungsdatumNullable = aufnahmedatum;
                entlassdatumNullable = entlassdatum;
                // Going through the setter also loads the unit definition for that date and
                // re-dates the dependent sub-masks.
                datumWeitereLaborwerteNullable = verlauf.untersuchungsdatum;
                verlauf.validierungErlaubt = true;

                HinweisEigenschaftGeaendert(nameof(listeDiagnosenChronischAkut));
            }
        }


        #endregion construktor

        #region class methods

        private void fuegeBisherigeMedikationHinzu()
        {

            // Validation copies the medication into the record first; invalid data keeps the user
            // on this view.
            if (!validiereDaten())
            {
                return;
            }

            _vmDatenblattUebergeordnet.wechsleAnsicht(new AnsichtWechseln("anwMedikationBisher"));

        }

        /// <summary>
        /// Setzt alles Medikation auf false
        /// </summary>
        private void setzeMedikationAufNein()
        {
            // Without a medication sub-mask there is nothing to reset.
            if (medikation == null)
            {
                return;
            }
            // Both the sub-mask and the record are reset so their medication fields stay in
            // agreement.
            medikation.setzeMedikamenteAufNein();
            verlauf.setzeMedikamenteAlleAufNein();
        }


        /// <summary>
        ///     Wird beim Drücken der Schalfläche weitere Laborwerte aufgerufen.
        /// </summary>
        private void rufeWeitereWerteAnAnderenTagenAuf()
        {
            // Data is validated before leaving, then the command parameter picks the window;
            // parameters other than the two keys do nothing.
            if (!validiereDaten())
            {
                return;
            }

            switch (kommandoRufeWeitereLaborwerteAuf.uebergabeParameter as string)
            {
                case AUSWAHLWEITERELABORWERTE:
                    rufeWeitereLaborwerteAuf();
                    break;
                case AUSWAHLNEPHROPATHIE:
                    rufeWeitereNephropathiewerteAuf();
                    break;
            }
        }


		/// <summary>
        /// Übernimmt die zuletzt befüllte Größe aus einem früheren Termin in den Verlauf.<br/>
        /// Ist keine Größe vorhanden, wird der Benutzer darauf hingewiesen.
        /// </summary>
        private void uebernehmeGroesse()
        {
            // Copies the height found by ermittleGroesseZuletztBefuellt; without one the user only
            // gets a message.
            if (uebernahmeGroesseMoeglich)
            {
                verlauf.groesse = groesseZuletztBefuelltWert;
            }
            else
            {
                MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungVerlaufsdatenKeineVorhanden"),
                        SprachDateien.ladeZeichenKetten("wbUebernahmeTherapie"));
            }
        }

        /// <summary>
        ///     Berechnet die Tage der kontinuierlichen Blutzuckermessung. <br />
        ///     Vom Untersuchungsdatum wird das Datum der letzten Untersuchung abgezogen. Bei 0 wird nichts gemacht, sonst inkl. Tag.
        /// </summary>
        private void cgmKontinuierlich()
        {
            try
            {
                // Takes the date of the most recent appointment relative to the current exam date;
                // without one nothing changes.
                var letzteUntersuchung = holeLetzteUntersuchung();

                if (letzteUntersuchung == null)
                {
                    return;
                }

                var differenzTage = verlauf.untersuchungsdatum - Umrechner.datetimeNullableToDatetime(letzteUntersuchung);
                // Days are counted including the current day and truncated to whole days; for
                // example a last appointment on the 1st and an exam on the 10th gives 9 days plus
                // 1, so 10 days are stored.
                var differenzTageGerundet = (int)differenzTage.TotalDays + 1; //inkl. Tag bzw. richtige Tagesberechnung

                // A result of 0 leaves the stored value unchanged.
                if (differenzTageGerundet == 0)
                {
                    return;
                }
                verlauf.kontinuierlicheBlutzuckermessung = differenzTageGerundet;
            }
            catch (Exception ex)
            {
                // Any error is shown to the user and also passed to the common error handling; the
                // stored value is not changed.
                MeldungFehler.meldung(ex.ToString());
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        ///     Die Schaltfläche "Gerät übernehmen" wurde angeklickt.
        /// </summary>
        private void uebernehmeGeraet()
        {
            // Loads all CGMS appointments of the patient and keeps those earlier than the current
            // CGMS date; with none the method stops.
            ladeListeTermineUntermaskeCGMS();
            if (!lstDatenUebernahme.pruefeEnthaeltDaten(true))
            {

                return;
            }


            // Sorted newest first, so index 0 is the latest earlier appointment whose device is
            // copied.
            lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);

            cgms.uebernehmeGeraet(lstDatenUebernahme[0].cgms);
        }


        /// <summary>
        ///     Ruft die Rote Liste auf und ergänzt die Verlaufsdatei um den Text.
        /// </summary>
        private void aufrufRoteListe()
        {
            // A null result means the window returned no selection, and nothing is changed.
            var listePraeparate = AufrufRoteListe.RufeRoteListeAuf();
            if (listePraeparate != null)
            {
                verarbeiteMedikamenteRoteListe(listePraeparate);
            }
        }



        private void bearbeiteDiagnoseVerlaufsdaten()
        {
            // Only a Diagnose parameter is handled; anything else is ignored.
            if (BearbeiteDiagnoseKommandoVerlaufsdaten.uebergabeParameter is Diagnose diagnose)
            {
                // The chosen diagnosis is wrapped in a function so editing follows the same path
                // as search and catalogue.
                aufrufICD(() => diagnose);
            }
        }


        private void uebernehmeDiagnosenStrukturiertVerlaufsdaten()
        {
            // The parameter is cast directly, so the command must be bound with the TextBox
            // itself.
            var textBox = (TextBox) UebernahmeStrukturierteDiagnosenKommandoVerlaufsdaten.uebergabeParameter;
            _vmDatenblattUebergeordnet.aufrufICDDiagnosen.uebernahmeDiagnosenStrukturiert(textBox,   _vmDatenblattUebergeordnet.stamm.chronischeDiagnosen, verlauf.akuteDiagnosen, verlauf.signatur);

            // The combined diagnosis list is computed on read, so this notification refreshes the
            // view.
            HinweisEigenschaftGeaendert(nameof(listeDiagnosenChronischAkut));
        }

        private void loescheDiagnoseVerlaufsdaten()
        {
            if (!(LoescheDiagnoseKommandoVerlaufsdaten.uebergabeParameter is Diagnose diagnose))
            {
                return;
            }

            // A diagnosis dated MinValue is treated as chronic and removed from the master data's
            // chronic list; any other date removes it from this record's acute list.
            _vmDatenblattUebergeordnet.aufrufICDDiagnosen.loescheDiagnose(diagnose, diagnose.untersuchungsdatum == DateTime.MinValue ? _vmDatenblattUebergeordnet.stamm.chronischeDiagnosen : verlauf.akuteDiagnosen);

            HinweisEigenschaftGeaendert(nameof(listeDiagnosenChronischAkut));
        }


        private void icdKatalogVerlauf()
        {
			// Passes the catalogue dialog as the function that yields a diagnosis.
			aufrufICD(_vmDatenblattUebergeordnet.aufrufICDDiagnosen.fuehreICDKatalogAus);

        }

        private void icdSucheVerlauf()
        {
			// Passes the search dialog as the function that yields a diagnosis.
			aufrufICD(_vmDatenblattUebergeordnet.aufrufICDDiagnosen.fuehreICDSucheAus);
        }

        private void aufrufICD(Func<Diagnose> funktionAufrufICD)
        {
            // Both diagnosis lists and the signature are handed over, so where a diagnosis ends up
            // is decided by the parent's ICD helper.
            _vmDatenblattUebergeordnet.aufrufICDDiagnosen.rufeICDAuf(_vmDatenblattUebergeordnet.stamm.chronischeDiagnosen, verlauf.akuteDiagnosen, funktionAufrufICD, verlauf.signatur);

            HinweisEigenschaftGeaendert(nameof(listeDiagnosenChronischAkut));
        }

        /// <summary>
        ///     Öffnet den Alkoholrechner.
        /// </summary>
        private void rufeAlkoholkumrechnerAuf()
        {
            // A null result means no consumption value came back; otherwise its string form
            // replaces the alcohol field.
            var konsum = AufrufAlkoholrechner.rufeAlkoholrechnerAuf();
            if (konsum != null)
            {
                verlauf.alkohol = konsum.ToString();
            }
        }


		    private string erstelleBenennungDateiSensorImport(string dateiEndung)
        {
          // Signature of the own centre, stored in the application properties.
          var meinSignatur = (Signatur) Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
          var zeitpunktAktuell = DatumsFunktionen.ZeitpunktSpeicherung (true, "_");

          // Builds signature, patient number and a timestamp joined by underscores, then appends
          // the extension, so each uploaded file is named by centre, patient and time.
          string benennung = ZeichenkettenErsetzung.verbindeZeichenketten ("_", new string[]{ meinSignatur.ToString (), verlauf.patnummer.ToString (), zeitpunktAktuell }) + dateiEndung;

          return benennung;
        }

        /// <summary>
        ///     Ruft den Import der CGM-Daten auf
        /// </summary>
        public void aufrufImportCGM()
        {
           // The command parameter string must name an ArtAufrufSensordatenImport value;
           // Enum.Parse throws for any other text.
           aufrufImportCGM((ArtAufrufSensordatenImport) Enum.Parse(typeof(ArtAufrufSensordatenImport), kommandoImportCGM.uebergabeParameter.ToString()));
        }

		    /// <summary>
        ///     Ruft den Import der CGM-Daten auf
        /// </summary>
        public void aufrufImportCGM(ArtAufrufSensordatenImport artAufrufSensorImport)
        {
            try
            {
                // Single file choice; the filter offers the CSV, text, Excel, XML, scj and zip
                // formats.
                var openFileDialog = new OpenFileDialog
                {
                    DefaultExt = ".txt",
                    Multiselect = false,
                    Filter = SprachDateien.ladeZeichenKetten("wbFilterCGM") + "|" +
                             "*.csv;*.txt;*.xls;*.xlsx;*.xml;*.scj;*.zip"
                };

                bool? result = openFileDialog.ShowDialog();
                // Cancelling the dialog leaves everything unchanged.
                if (result == true)
                {
                  string dateiNameImportText = openFileDialog.FileName;
                  var dateiExtensionImport = Path.GetExtension(dateiNameImportText);

                  var meinSignatur = (Signatur) Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];


                  // The chosen file is zipped in memory; leaveOpen true keeps packageStream usable
                  // after the archive is disposed, and disposing the archive is what writes its
                  // central directory before the upload.
                  using (var packageStream = new MemoryStream())
                    {
                      using (var archive = new ZipArchive(packageStream, ZipArchiveMode.Create, true))
                      {
                        // The entry name comes from erstelleBenennungDateiSensorImport, so it
                        // keeps the file's extension.
                        archive.CreateEntryFromFile(dateiNameImportText, erstelleBenennungDateiSensorImport (dateiExtensionImport));

                        // A .scj file has a companion .dia file with the same base name in the
                        // same folder, which is packed too; if that file is missing
                        // CreateEntryFromFile throws and the catch reports it.
                        if (Path.GetExtension (dateiNameImportText) == ".scj")
                        {
                          var pfadKomplettText = Path.GetDirectoryName(dateiNameImportText);
                		      var dateinameOhneEndungText = Path.GetFileNameWithoutExtension(dateiNameImportText);
                		      var dateinameZusatzKomplettText = Path.Combine(pfadKomplettText, dateinameOhneEndungText + ".dia");

                          var benennungDateiZusatz = erstelleBenennungDateiSensorImport (".dia");
                          archive.CreateEntryFromFile(dateinameZusatzKomplettText, benennungDateiZusatz);
                        }


                      }

                      // The server returns a zip stream, which is rewound before it is read as an
                      // archive.
                      using (var streamErgebnis = funktionenClient.speichereCGMDaten (packageStream, meinSignatur))
                      {
                         streamErgebnis.Seek (0, SeekOrigin.Begin);

                         using (var zipArchive = new ZipArchive (streamErgebnis))
                         {
                           // The insulin flags are combined once so basal rate and insulin
                           // handling see the same state.
                           var artKeineInsulintherapie = holeArtKeineInsulintherapie ();

                           // Entries are found by exact name; a missing entry arrives as null,
                           // which gives a warning for sensor data and is skipped for the other
                           // two.
                           var entryInhaltXmlSensordaten = zipArchive.Entries.Where (x => x.FullName == "sensor.xml").FirstOrDefault ();
                           verarbeiteImportierteSensordaten (entryInhaltXmlSensordaten, openFileDialog.FileName);

                           var entryInhaltXmlBasalrate = zipArchive.Entries.Where (x => x.FullName == "basalrate.xml").FirstOrDefault ();
                           // Basal rate data is processed after the sensor data and before the
                           // insulin data.
                           verarbeiteImportierteBasalratendaten (entryInhaltXmlBasalrate, artAufrufSensorImport, artKeineInsulintherapie);

                           var entryInhaltXmlInsulin = zipArchive.Entries.Where (x => x.FullName == "insulin.xml").FirstOrDefault ();
                           verarbeiteImportierteInsulindaten (entryInhaltXmlInsulin, artAufrufSensorImport, artKeineInsulintherapie);
                         }
                      }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, zip handling or server call is reported; data already
                // added to the parent's lists before the failure is not removed here.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Maps the two check boxes to four values: neither set, both set, only so far, or only
        /// recommended.
        /// </summary>
        private artKeineInsulintherapie holeArtKeineInsulintherapie ()
        {
          artKeineInsulintherapie artKeineInsulintherapie = QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.artKeineInsulintherapie.keineInsulintherapieNichtGesetzt;
          if (KeineInsulintherapieBisher)
          {
            if (KeineInsulintherapieEmpfohlen)
            {
              artKeineInsulintherapie = QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.artKeineInsulintherapie.keineInsulintherapieBisherEmpfohlen;
            }
            else
            {
              artKeineInsulintherapie = QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.artKeineInsulintherapie.keineInsulintherapieBisher;
            }
          }
          else if (KeineInsulintherapieEmpfohlen)
          {
            artKeineInsulintherapie = QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.artKeineInsulintherapie.keineInsulintherapieEmpfohlen;
          }

          return artKeineInsulintherapie;
        }

        private void verarbeiteImportierteBasalratendaten (ZipArchiveEntry zipEintragXmlBasalrate, ArtAufrufSensordatenImport artAufrufSensorImport, artKeineInsulintherapie keineInsulintherapieArt)
        {
          // No basal rate entry in the returned archive means nothing to do.
          if (zipEintragXmlBasalrate == null)
          {
            return;
          }

          using (MemoryStream memStream = new MemoryStream())
          {
            // The decompressed entry is copied into a memory stream, which is what the loader
            // receives.
            memStream.Seek(0, System.IO.SeekOrigin.Begin);

            using (var stream = zipEintragXmlBasalrate.Open())
            {
              stream.CopyTo (memStream);
            }

            // Cleared first, so an earlier import's data cannot be used if loading fails.
            _vmDatenblattUebergeordnet.basalratendatenUebernahme  = null;
            _vmDatenblattUebergeordnet.basalratendatenUebernahme  = Basalrate.ladeDaten (memStream, (Signatur) Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);
            // The take-over handler runs only when the loaded data has at least one basal rate
            // entry.
            if (_vmDatenblattUebergeordnet.basalratendatenUebernahme != null && _vmDatenblattUebergeordnet.basalratendatenUebernahme.Value.listeBasalrate.Count > 0)
            {
              _vmDatenblattUebergeordnet.BasalrateUebernahme.AufrufBeimImport (keineInsulintherapieArt, artAufrufSensorImport);
            }
          }
        }

        private void verarbeiteImportierteInsulindaten (ZipArchiveEntry zipEintragXmlInsulin, ArtAufrufSensordatenImport artAufrufSensorImport, artKeineInsulintherapie keineInsulintherapieArt)
        {
          // No insulin entry in the returned archive means nothing to do.
          if (zipEintragXmlInsulin == null)
          {
            return;
          }

          using (MemoryStream memStream = new MemoryStream())
          {
            memStream.Seek(0, System.IO.SeekOrigin.Begin);

            using (var stream = zipEintragXmlInsulin.Open())
            {
              stream.CopyTo (memStream);
            }

            // Cleared first for the same reason as the basal rate data.
            _vmDatenblattUebergeordnet.datenPumpeUebernahme = null;
            _vmDatenblattUebergeordnet.datenPumpeUebernahme = Pumpe.ladeDaten (memStream, (Signatur) Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);
            // The pump take-over handler runs only when at least one record was loaded.
            if (_vmDatenblattUebergeordnet.datenPumpeUebernahme != null && _vmDatenblattUebergeordnet.datenPumpeUebernahme.Count > 0)
            {
              _vmDatenblattUebergeordnet.UebernahmeInsulindaten.AufrufBeimImport (keineInsulintherapieArt, artAufrufSensorImport);
            }
          }
        }

        private void verarbeiteImportierteSensordaten (ZipArchiveEntry zipEintragXmlSensordaten, string dateiNameImport)
        {
          if (zipEintragXmlSensordaten == null)
          {
            // Without sensor data the user is warned with the name of the chosen file.
            MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungCgmsDateiNichtImportiert", new object[] { dateiNameImport }));

            return;
          }

          using (MemoryStream memStream = new MemoryStream())
          {
            memStream.Seek(0, System.IO.SeekOrigin.Begin);

            using (var stream = zipEintragXmlSensordaten.Open())
            {
              stream.CopyTo (memStream);
            }

            // The measurements are wrapped in a record for this patient and exam date, marked as
            // not yet stored and as loaded, so saving treats them as new data.
            var listeCGMEinzelmessung =  new CGMEinzelmessung(verlauf.patnummer, verlauf.untersuchungsdatum)
            {
                listeMesswerte =
                                CGMEinzelmessung.ladeDaten(memStream,
                                        (Signatur)Application.Current.Properties[
                                                QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung],
                                        verlauf.patnummer, verlauf.untersuchungsdatum),
                datenInDatenbank = false,
                datenGeladen = true
            };

            // An empty measurement list only produces a warning.
            if (listeCGMEinzelmessung.listeMesswerte.Count > 0)
            {
              // When the measurement period fits the exam date, the data belongs to the current
              // appointment: it is added to the parent's list, the mask shows only values filtered
              // to the exam date, and the CGMS manual entry fields get their default values.
              if (listeCGMEinzelmessung.passenMesswerteZuUntersuchungsdatum(verlauf.untersuchungsdatum))
              {
                _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(listeCGMEinzelmessung);

                this.listeCGMEinzelmessung = listeCGMEinzelmessung.listeMesswerte.FiltereListeAnzeigeEingabemaske(verlauf.untersuchungsdatum);
                cgms.setzeStandardWerteManuelleEingabe();
              }
              else
              {
                // Otherwise the user picks an appointment; offered are those whose date fits the
                // measured period from earliest to latest value, along with all appointments and
                // the current date.
                var terminZuordnung = AufrufAuswahlDatumUebernahme.rufeAuswahlDatumUebernahmeAuf(_vmDatenblattUebergeordnet.lstDatenVerlauf.Where(listeCGMEinzelmessung.pruefungVerlaufPasstZuZeitraum ()).ToList(), (TerminListe)_vmDatenblattUebergeordnet.lstDatenVerlauf, verlauf.untersuchungsdatum, new Tuple<DateTime, DateTime>(listeCGMEinzelmessung.datumMessungenMinimum, listeCGMEinzelmessung.datumMessungenMaximum), _vmDatenblattUebergeordnet.stamm.erstelleStrukturStammdaten ());

                // A null choice means nothing is imported.
                if (terminZuordnung != null)
                {
                  // When no Verlauf exists yet at the chosen date, one is created with the chosen
                  // type and signature.
                  if (!_vmDatenblattUebergeordnet.lstDatenVerlauf.Any (x => x.untersuchungsdatum == terminZuordnung.untersuchungsDatum))
                  {
                    // This local variable shadows the verlauf property, so inside this block
                    // verlauf refers to the new record.
                    var verlauf = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<Verlauf>(null, _vmDatenblattUebergeordnet.stamm, terminZuordnung.untersuchungsDatum, terminZuordnung.signatur);
                    verlauf.art = terminZuordnung.art;
                    verlauf.artOriginal = terminZuordnung.artOriginal;

                    // The new record gets empty insulin therapies on both sides before it joins
                    // the parent's appointment list.
                    var vmInsulintherapie = new VmInsulintherapie(_vmDatenblattUebergeordnet) {untersuchungsdatum = verlauf.untersuchungsdatum, artInsulintherapieBisher = artInsulinTherapie.keine, artInsulintherapieEmpfohlen = artInsulinTherapie.keine};
                    vmInsulintherapie.ladeInsulintherapienNeu(verlauf, _vmDatenblattUebergeordnet.stamm);

                    verlauf.lstDatenInsulintherapie = vmInsulintherapie.lstDatenInsulintherapie;

                    _vmDatenblattUebergeordnet.lstDatenVerlauf.Add(verlauf);
                  }

                  // Measurements are stamped with the chosen date before being added to the
                  // parent's list.
                  listeCGMEinzelmessung.listeMesswerte.setzeStandardwerte(terminZuordnung.untersuchungsDatum);

                  _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(listeCGMEinzelmessung);
                }
              }
            }
            else
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungCgmsDateiKeineDaten", new object[] { dateiNameImport }));
            }
          }
        }

        /// <summary>
        ///     Validiert das geänderte Aufnahmedatum.
        /// </summary>
        /// <param name="datumAufnahmeBisher">Das bisherige Aufnahmedatum.</param>
        /// <param name="datumAufnahmeNeu">Das neue Aufnahmedatum.</param>
        /// <returns>True, wenn das Datum übernommen werden darf, sonst false.</returns>
        private bool validiereAufnahmedatum(DateTime? datumAufnahmeBisher, DateTime? datumAufnahmeNeu)
        {
            var datumNeu = Umrechner.datetimeNullableToDatetime(datumAufnahmeNeu);

            // With validation switched off, or an unchanged date, the new date is accepted without
            // any checks.
            if (!verlauf.validierungErlaubt)
            {
                return true;
            }

            if (datumAufnahmeBisher == datumAufnahmeNeu)
            {
                return true;
            }

            // The general exam-date checks run first; they include a confirmation and may merge a
            // manifestation record.
            if (!validiereUntersuchungsdatumEingabe(datumAufnahmeBisher, datumAufnahmeNeu, entlassdatumNullable))
            {
                return false;
            }

            // When the lab list check fails for the new date, the user is asked whether to go on;
            // on No the date is refused.
            if (!_lstLaborwerteVerlauf.pruefeDatumAelterGleichEintraege(datumNeu))
            {
                var ergebnisFrage = MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatumAenderungLaborwerte", SprachDateien.ladeZeichenKetten("wbAufnahmedatum"), datumNeu.ToShortDateString()), MessageBoxImage.Exclamation);
                if (!ergebnisFrage.Equals(MessageBoxResult.Yes))
                {
                    return false;
                }
            }

            if (verlauf.art == AuflistungenVerlauf.artUntersuchung.stationaer)
            {
                // The difference is new minus old: moving admission 3 days later gives +3 and
                // removes 3 stationary days, moving it earlier gives a negative value and adds
                // days.
                var differenz = datumAufnahmeNeu - datumAufnahmeBisher;
                if (!passeStationaereTageAn(datumAufnahmeBisher, differenz.Value.Days, "wbAufnahmedatum"))
                {
                    return false;
                }

                // Every stationary day is re-stamped with the new admission date, which ties the
                // days to the stay.
                foreach (var stationaererTag in verlauf.lstStationaereTage)
                {
                    stationaererTag.untersuchungsdatum = Umrechner.datetimeNullableToDatetime(datumAufnahmeNeu);
                }
            }

            return true;
        }

        /// <summary>
        ///     Validiert das geänderte Entlassdatum.
        /// </summary>
        /// <param name="datumEntlassungBisher">Das bisherige Entlassdatum.</param>
        /// <param name="datumEntlassungNeu">Das neue Entlassdatum.</param>
        /// <returns>True, wenn das Datum übernommen werden darf, sonst false.</returns>
        private bool validiereEntlassdatum(DateTime? datumEntlassungBisher, DateTime? datumEntlassungNeu)
        {
            var datumNeu = Umrechner.datetimeNullableToDatetime(datumEntlassungNeu);

            // With validation switched off the new discharge date is accepted without checks.
            if (!verlauf.validierungErlaubt)
            {
                return true;
            }

            // The record checks the new discharge against the admission date and the other
            // appointments.
            if (!verlauf.validiereEntlassdatumEingabe(datumEntlassungBisher, datumEntlassungNeu, untersuchungsdatumNullable, verlauf.lstTermine))
            {
                return false;
            }

            // When the lab list check fails for the new date, the user must confirm before the
            // date is taken.
            if (!_lstLaborwerteVerlauf.pruefeDatumAktuellerEintraege(datumNeu))
            {
                var ergebnisFrage = MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatumAenderungLaborwerte", SprachDateien.ladeZeichenKetten("wbEntlassdatum"), datumNeu.ToShortDateString()), MessageBoxImage.Exclamation);
                if (!ergebnisFrage.Equals(MessageBoxResult.Yes))
                {
                    return false;
                }
            }

            // Here the difference is old minus new: moving discharge 2 days earlier gives +2 and
            // removes the last 2 stationary days, a later discharge gives a negative value and
            // adds days.
            var differenz = datumEntlassungBisher - datumEntlassungNeu;

            return passeStationaereTageAn(datumEntlassungBisher, differenz.Value.Days, "wbEntlassdatum");
        }

        /// <summary>
        ///     Validiert die Eingabe eines neuen Untersuchungsdatums.
        /// </summary>
        /// <param name="udatBisher">Das bisherige Untersuchungsdatum.</param>
        /// <param name="udatNeu">Das neue Untersuchungsdatum.</param>
        /// <param name="datumEntlassung">Das Entlassdatum.</param>
        /// <returns>True, wenn das Datum übernommen werden darf, sonst false.</returns>
        public bool validiereUntersuchungsdatumEingabe(DateTime? udatBisher, DateTime? udatNeu, DateTime? datumEntlassung)
        {
            // Checks run in order and the first failure refuses the date; an unchanged date is
            // accepted at once.
            if (!verlauf.validierungErlaubt)
            {
                return true;
            }

            if (udatBisher == udatNeu)
            {
                return true;
            }

            // The user must first confirm any change of the exam date at all.
            if (!MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUntersuchungsdatumAendern"), SprachDateien.ladeZeichenKetten("wbUntersuchungsdatumAenderung"), MessageBoxButton.YesNo).Equals(MessageBoxResult.Yes))
            {
                return false;
            }

            // The new date must fit the discharge date.
            if (!Verlauf.abgleichEntlassdatum(udatNeu, datumEntlassung))
            {
                return false;
            }

            // A date that falls inside another stationary stay is refused.
            if (verlauf.lstTermine.datumWaehrendStationaer(udatBisher, udatNeu, verlauf.art))
            {
                return false;
            }

            // General validation of the date against the appointments and the master data.
            if (!BasisUntersuchungsdaten.validiereUntersuchungsdatum(udatNeu, verlauf.lstTermine, verlauf.strktStammdaten, false))
            {
                return false;
            }

            // The new date already has an appointment: only a manifestation there is allowed, any
            // other duplicate gives a warning and is refused.
            if (verlauf.lstTermine.enthaeltUntersuchung(udatNeu))
            {
                var terminManifestation = verlauf.lstTermine.holeTermin(Umrechner.datetimeNullableToDatetime(udatNeu), AuflistungenVerlauf.artUntersuchung.manifestation);
                if (terminManifestation != null)
                {
                    if (!MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppeltManifestation")).Equals(MessageBoxResult.Yes))
                    {
                        return false;
                    }

                    // After confirmation, the manifestation record's Verlauf and lab supplement
                    // are loaded, merged into this record, this record is flagged as manifestation
                    // and the other appointment is marked deleted.
                    terminManifestation.verlauf = _vmDatenblattUebergeordnet.ladeDatenVerlaufAusDBMitPruefung(terminManifestation.verlauf);
                    terminManifestation.laborZusatz = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatum<LaborZusatz>(terminManifestation.untersuchungsDatum, terminManifestation.signatur);
                    new ZusammenfuehrenManifestation().manifestationsdatensatzZusammenspielen(terminManifestation.verlauf, verlauf, _vmDatenblattUebergeordnet.stamm, terminManifestation.laborZusatz, laborZusatz);
                    verlauf.istManifestation = true;
                    _vmDatenblattUebergeordnet.markiereVerlaufAlsGeloescht(terminManifestation);
                    return true;
                }

                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppeltPatient"), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
                return false;
            }

            // For a stationary record, ambulatory appointments now inside the stay become lab
            // values before the final check, which refuses the date if the stay would contain an
            // earlier appointment.
            if (verlauf.art == AuflistungenVerlauf.artUntersuchung.stationaer)
            {
                verlauf.lstTermine.wandleAmbulantInLaborwertUmAufnahme(udatBisher, udatNeu);
                if (verlauf.lstTermine.stationaerBeinhaltetVorherigenTermin(udatNeu, udatBisher, verlauf.entlassDatum))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Passt die stationären Tage an eine Datumsänderung an.
        /// </summary>
        /// <param name="datumBisher">Das bisherige Datum.</param>
        /// <param name="differenzNeuAlt">Die Anzahl der zu löschenden (positiv) oder hinzuzufügenden (negativ) Tage.</param>
        /// <param name="wbDatum">Der Wörterbucheintrag des geänderten Datums.</param>
        /// <returns>True, wenn die Tage angepasst wurden, sonst false.</returns>
        private bool passeStationaereTageAn(DateTime? datumBisher, int differenzNeuAlt, string wbDatum)
        {
            // A positive count removes days from the end after confirmation; for example 7
            // stationary days and a count of 2 give RemoveRange(5, 2).
            if (differenzNeuAlt > 0)
            {
                var ergebnisFrage = MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLoeschenStationaereTage", differenzNeuAlt, SprachDateien.ladeZeichenKetten(wbDatum), Umrechner.datetimeNullableToDatetime(datumBisher).ToShortDateString()), SprachDateien.ladeZeichenKetten("wbLoeschenStationaereTage"));
                if (!ergebnisFrage.Equals(MessageBoxResult.Yes))
                {
                    return false;
                }

                verlauf.lstStationaereTage.RemoveRange(verlauf.lstStationaereTage.Count - differenzNeuAlt, differenzNeuAlt);
            }
            else
            {
                // A negative count adds that many new days for the parent's selected date; a count
                // of 0 changes nothing and returns true.
                for (var i = 0; i < differenzNeuAlt * -1; i++)
                {
                    verlauf.lstStationaereTage.fuegeNeuenTagHinzu(_vmDatenblattUebergeordnet.stamm, _vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum, verlauf.signatur);
                }
            }

            return true;
        }

        /// <summary>
        ///     Wandelt die Laborwerte vor oder am Aufnahmedatum in ambulante Termine um.
        /// </summary>
        /// <param name="datum">Das Aufnahmedatum.</param>
        private void wandleLaborwerteInAmbulantUmAufnahme(DateTime? datum)
        {
            // Iterates backwards because wandleInAmbulantUm removes the current element from this
            // list.
            for (var i = _lstLaborwerteVerlauf.Count - 1; i >= 0; i--)
            {
                var laborwerte = (Verlauf)_lstLaborwerteVerlauf[i];
                // Records on or before the new admission date leave the stay; with a null date the
                // comparison is false and nothing is converted.
                if (laborwerte.untersuchungsdatum <= datum)
                {
                    wandleInAmbulantUm(laborwerte);
                }
            }
        }

        /// <summary>
        ///     Wandelt die Laborwerte nach dem Entlassdatum in ambulante Termine um.
        /// </summary>
        /// <param name="datum">Das Entlassdatum.</param>
        private void wandleLaborwerteInAmbulantUmEntlassung(DateTime? datum)
        {
            for (var i = _lstLaborwerteVerlauf.Count - 1; i >= 0; i--)
            {
                var laborwerte = (Verlauf)_lstLaborwerteVerlauf[i];
                // Records after the new discharge date leave the stay, again iterating backwards
                // because elements are removed.
                if (laborwerte.untersuchungsdatum > datum)
                {
                    wandleInAmbulantUm(laborwerte);
                }
            }
        }


        /// <summary>
        ///     Wird aufgerufen, wenn der Datensatz gelöscht werden soll.
        ///     Nachfrage
        /// </summary>
        /// <param name="tmpDaten">Die Daten.</param>
        /// <param name="strSchluesselWoerterbuch">Der Schusselwert.</param>
        /// <returns>Ergebnis der Nachfrage.</returns>
        private MessageBoxResult nachfrageDatenLoeschen(BasisUntersuchungsdatenPatient tmpDaten, string strSchluesselWoerterbuch)
        {
            // The question names the data type, the patient's full name and the record's date, and
            // defaults to No.
            var dtWert        = SprachDateien.ladeZeichenKetten(strSchluesselWoerterbuch);
            var meldungFrage  = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatenLoeschen", dtWert, _vmDatenblattUebergeordnet.stamm.vorname + " " + _vmDatenblattUebergeordnet.stamm.nachname, tmpDaten.untersuchungsdatum.ToShortDateString());
            var meldungTitel  = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbLoeschenDaten", dtWert);
            var ergebnisFrage = MeldungFrage.meldungFrage(meldungFrage, meldungTitel, MessageBoxResult.No);
            return ergebnisFrage;
        }


        /// <summary>
        ///     Aufrufen des Fensters weitere Laborwerte.
        /// </summary>
        private void rufeWeitereLaborwerteAuf()
        {
            // The list is rebuilt before and after the window because the window can change the
            // records it shows.
            setzeListeLaborwerteWeitere();

            // The window returns the selected record and, through the out parameter, whether to
            // create, edit or delete.
            var typDatenLetztesVerlauf = AufrufDatumAuswahlUntermaskeZeitraum.rufeFensterDatumAuswahlWeitereLaborwerteAuf(_lstLaborwerteVerlauf, verlauf.untersuchungsdatum, verlauf.entlassDatum, out var modus);

            setzeListeLaborwerteWeitere();

            switch (modus)
            {
                case modusAufruf.neu:
                    var datum = AufrufTerminAnlegen.rufeFensterTerminAnlegenLaborwerteAuf(null, artUntersuchung.labor,
                            verlauf.strktStammdaten, verlauf.untersuchungsdatum, verlauf.entlassDatum, _lstLaborwerteVerlauf, verlauf.lstTermine);
                    // MinValue means no date was chosen for the new record.
                    if (datum != DateTime.MinValue)
                    {
                        _vmDatenblattUebergeordnet.wechsleAnsicht(new AnsichtWechseln(AUSWAHLWEITERELABORWERTE), datum, verlauf.signatur);
                    }

                    break;
                case modusAufruf.bearbeiten:
                    // Editing switches to the lab view for the selected record's date and
                    // signature.
                    _vmDatenblattUebergeordnet.wechsleAnsicht(new AnsichtWechseln(AUSWAHLWEITERELABORWERTE),
                            typDatenLetztesVerlauf.untersuchungsdatum, typDatenLetztesVerlauf.signatur);

                    break;
                case modusAufruf.loeschen:
                    loescheWeitereLaborwerte(typDatenLetztesVerlauf);
                    break;
            }
        }

        /// <summary>
        ///     setzt die als geloescht markierten Datensätze
        /// </summary>
        private void loescheWeitereLaborwerte(BasisUntersuchungsdatenPatient tmpDaten)
        {
            var ergebnisFrage = nachfrageDatenLoeschen(tmpDaten, "wbLaborwerte");
            if (!ergebnisFrage.Equals(MessageBoxResult.Yes))
            {
                return;
            }

            // The lab record is flagged directly and the parent is asked to mark the Nephropathie
            // and LaborZusatz records that belong to it.
            tmpDaten.alsGeloeschtMarkiert = true;
            _vmDatenblattUebergeordnet.markiereDatensatzAlsGeloescht<Nephropathie>(tmpDaten);
            _vmDatenblattUebergeordnet.markiereDatensatzAlsGeloescht<LaborZusatz>(tmpDaten);
        }

        /// <summary>
        ///     Passt die Untersuchungsdaten der Untermasken an.
        /// </summary>
        private void passeDatumUntermaskenLaborwerteAn()
        {
            // Each of the six sub-masks is moved to the record's current date; the label text is
            // passed for messages shown while moving.
            var strUntersuchungsdatum = SprachDateien.ladeZeichenKetten("wbUntersuchungsdatum");

            Termin.passeDatumUntermaskeAn(blutdruckSelbstmessung, verlauf.untersuchungsdatum, strUntersuchungsdatum);
            Termin.passeDatumUntermaskeAn(laborZusatz, verlauf.untersuchungsdatum, strUntersuchungsdatum);
            Termin.passeDatumUntermaskeAn(nephropathie, verlauf.untersuchungsdatum, strUntersuchungsdatum);
            Termin.passeDatumUntermaskeAn(cgms, verlauf.untersuchungsdatum, strUntersuchungsdatum);
            Termin.passeDatumUntermaskeAn(telemedizinkontakt, verlauf.untersuchungsdatum, strUntersuchungsdatum);
            Termin.passeDatumUntermaskeAn(notizen, verlauf.untersuchungsdatum, strUntersuchungsdatum);
        }


        private void setzeListeLaborwerteWeitere()
        {
            // Lab records of type Verlauf are taken from the parent's sub-mask list between
            // admission and discharge, leaving out the one at the current further-lab date.
            _lstLaborwerteVerlauf = setzeListeWerteWeitere(_vmDatenblattUebergeordnet.lstDatenUntermasken, typeof(Verlauf), datumWeitereLaborwerteNullable, Umrechner.datetimeNullableToDatetime(untersuchungsdatumNullable), Umrechner.datetimeNullableToDatetime(entlassdatumNullable));
        }

        /// <summary>
        /// Validiert das Untersuchungsdatum.
        /// </summary>
        /// <param name="wertNeu">Der neue Wert.</param>
        /// <returns>True, wenn die Validierung erfolgreich ist, sonst false.</returns>
        private bool validiereUntersuchungsdatumLaborwerte(DateTime? wertNeu)
        {
            //true wenn die Validierung nicht erlaubt wird
            if (!verlauf.validierungErlaubt)
            {
                return true;
            }

            // Only lab records are validated against the further-lab rules.
            if (verlauf.art != AuflistungenVerlauf.artUntersuchung.labor)
            {
                return true;
            }

            // The new date is checked against admission, discharge, master data and the other lab
            // records.
            return Verlauf.validiereUntersuchungsdatumLaborwerteWeitere(wertNeu, untersuchungsdatumNullable, entlassdatumNullable, verlauf.strktStammdaten, _lstLaborwerteVerlauf);
        }

        public bool validiereDatenLaborwerte()
        {
            return true;
        }

        private void wandleInAmbulantUm(Verlauf verl)
        {
            // The record becomes ambulatory, leaves the lab list, joins the parent's appointment
            // list, and this record's appointment list is reassigned from that list.
            verl.art = AuflistungenVerlauf.artUntersuchung.ambulant;
            _lstLaborwerteVerlauf.entferneElement(verl.untersuchungsdatum, verl.GetType());
            _vmDatenblattUebergeordnet.lstDatenVerlauf.Add(verl);
            verlauf.lstTermine = (TerminListe)_vmDatenblattUebergeordnet.lstDatenVerlauf;
        }

        private void ladeListeTermineUntermaskeCGMS ()
        {
          // The shared static loader is pointed at CGMS data before the appointment list is built.
          BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = CGMS.ladeDaten;

          lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(CGMS), cgms.patnummer);
          // Only appointments earlier than the current CGMS date are kept for take-over.
          lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(cgms.untersuchungsdatum);
        }

        private void filtereGroesseBefuellt()
        {
            // Without a take-over list there is nothing to filter.
            if (lstDatenUebernahme == null)
            {
                return;
            }

            // Keeps appointments whose Verlauf has a height above 0 and converts the result back
            // to a TerminListe.
            var tmp = ((List<Termin>)lstDatenUebernahme).FindAll(
                    delegate (Termin t)
                    {
                        if (t.verlauf.groesse > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
            lstDatenUebernahme = TerminListe.konvertiereListe(tmp);
        }


        private void filtereTerminartAmbulantStationaerTelemedizin()
        {
            if (lstDatenUebernahme == null)
            {
                return;
            }

            // Keeps ambulatory, stationary and telemedicine appointments only.
            var tmp = ((List<Termin>)lstDatenUebernahme).FindAll(
                    delegate (Termin t)
                    {
                        if (t.verlauf.art == AuflistungenVerlauf.artUntersuchung.ambulant ||
                            t.verlauf.art == AuflistungenVerlauf.artUntersuchung.stationaer ||
                            t.verlauf.art == AuflistungenVerlauf.artUntersuchung.telemedizin)
                        {
                            return true;
                        }

                        return false;
                    });
            lstDatenUebernahme = TerminListe.konvertiereListe(tmp);
        }


        /// <summary>
        /// Verarbeiten der Medikamente aus der Roten Liste.
        /// </summary>
        /// <param name="listePraeparate">List der -Präparate.</param>
        private void verarbeiteMedikamenteRoteListe(List<RoteListePraeparatAuswahl> listePraeparate)
        {
            // For each DPV class, the first public property of this view model with that type is
            // found by reflection, and every chosen medication of that class sets its DPV field
            // there to "j".
            RoteListeMedikament.ladeDPVKlassen().ForEach(delegate (Type x)
            {
                var eigenschaft          = ladeEigenschaftenmethodeFuerKlasse(x);
                var untersuchungsdaten = (BasisUntersuchungsdatenPatient)eigenschaft.GetValue(this);

                listePraeparate.ForEach(delegate (RoteListePraeparatAuswahl y)
                {
                    y.listeMedikamenteRoteListe.Where(z => z.klasse == x).ToList()
                            .ForEach(delegate (RoteListeMedikament z)
                            {
                                setzeWertFeldMedikation(z.dpvFeld, untersuchungsdaten);
                            });
                });
            });

            // The medication flags just set are copied into the Verlauf record.
            uebernehmeMedikationInVerlauf();

            #region Meldung bei gewähltem Insulin präparat, wenn kein Insulin dokumentiert ist

            // When any chosen preparation contains insulin, a warning lists those preparations.
            if (listePraeparate.Any(x => x.listeMedikamenteRoteListe.Any(y => y.istInsulin)))
            {
                // Each preparation name is built by joining its text parts without a separator.
                var listePraeparateInsulin = listePraeparate.Where(x => x.listeMedikamenteRoteListe.Any(y => y.istInsulin)).Select(x => string.Join(string.Empty, x.praeparat.nam.Text)).ToList();

                var textWarnungInsulin = new StringBuilder();

                //Singular/Plural bestimmen
                var singularPlural = listePraeparateInsulin.Count > 1 ? "wbInsulinFolgendesGewaehltPlural" : "wbInsulinFolgendesGewaehltSingular";
                textWarnungInsulin.AppendLine(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungRoteListeInsulinAusgewaehlt", SprachDateien.ladeZeichenKetten(singularPlural)));
                listePraeparateInsulin.ForEach(delegate (string x)
                {
                    textWarnungInsulin.AppendLine();
                    textWarnungInsulin.AppendLine("- " + x);
                });
                textWarnungInsulin.AppendLine();
                textWarnungInsulin.AppendLine(SprachDateien.ladeZeichenKetten("wbMeldungRoteListeInsulinNachtragen"));
                MeldungWarnung.meldung(textWarnungInsulin.ToString());
            }

            #endregion Meldung bei gewähltem Insulin präparat, wenn kein Insulin dokumentiert ist


            #region Meldung bei gewähltem Präventivmedikament, wenn keine Medikationpräventiv-Therapie vorhanden ist

            // Only the first preventive medication among the chosen preparations is checked.
            if (listePraeparate.Any(x => x.listeMedikamenteRoteListe.Any(y => y.istMedikamentPraeventiv)))
            {
                var medikamentPraeventivRoteListe = listePraeparate.Where(x => x.listeMedikamenteRoteListe.Any(y => y.istMedikamentPraeventiv)).SelectMany(x => x.listeMedikamenteRoteListe).Where(y => y.istMedikamentPraeventiv).FirstOrDefault();
                PruefungDokumentationPraeventiveMedikationVorhanden(medikamentPraeventivRoteListe);
            }

            #endregion Meldung bei gewähltem Präventivmedikament, wenn keine Medikationpräventiv-Therapie vorhanden ist


            // Preparation names, one per line, are appended to the free-text dosage field.
            verlauf.medikamentePraeparateDosierung = ZeichenkettenErsetzung.fuegeFreitextHinzu(verlauf.medikamentePraeparateDosierung, erstelleTextRoteListePraeparate(listePraeparate));
        }

        private string erstelleTextRoteListePraeparate(List<RoteListePraeparatAuswahl> listePraeparate)
        {
            var textPraeparate = new StringBuilder();
            listePraeparate.ForEach(delegate (RoteListePraeparatAuswahl x)
            {
                textPraeparate.AppendLine(string.Join("", x.praeparat.nam.Text));
            });
            return textPraeparate.ToString();
        }

        /// <summary>
        /// Prüft, ob zum gewählten Präventivmedikament eine präventive Medikation dokumentiert ist.
        /// </summary>
        /// <param name="medikamentPraeventivRoteListe">Medikament aus Roten Liste.</param>
        private void PruefungDokumentationPraeventiveMedikationVorhanden(RoteListeMedikament medikamentPraeventivRoteListe)
        {
            // A null medication means nothing to check.
            if (medikamentPraeventivRoteListe != null)
            {
                //Gewähltes Medikament aus Antwortmaske
                var medikament = Medikament.holeOption(medikamentPraeventivRoteListe.speicherwertMedikamentPraeventiv.ToString());

                var medikamentAusgewaehlt = false;

                //prüfen ob sich in der Datenbank ein Datensatz befindet und ob sich der gewählte Wert vom in der Datenbank unterscheidet
                //wenn nicht und nicht von der Antwortmaske kommt muss eine Meldung angezeigt werden.
                if (!MedikationPraeventiv.IstDatensatzVorhandenMedikation(verlauf.patnummer, medikamentPraeventivRoteListe.speicherwertMedikamentPraeventiv))
                {
                    // A warning is needed when no stored record exists and the parent either has
                    // no preventive medication or one with another key.
                    if (_vmDatenblattUebergeordnet.MedikationPraeventiv != null)
                    {
                        if (_vmDatenblattUebergeordnet.MedikationPraeventiv.Medikament.schluessel != medikamentPraeventivRoteListe.speicherwertMedikamentPraeventiv)
                        {
                            medikamentAusgewaehlt = true;
                        }
                    }
                    else
                    {
                        medikamentAusgewaehlt = true;
                    }
                }

                if (medikamentAusgewaehlt)
                {
                    MeldungWarnung.meldung($"{ZeichenkettenErsetzung.ersetzeZeichenkette(SprachDateien.ladeZeichenKetten("wbMeldungMedikationPraeventivRoteListeKeineTherapie"), medikament.bezeichnungLang)}",
                            SprachDateien.ladeZeichenKetten("wbMedikationPraeventivDokumentation"));
                }
            }
        }

        private PropertyInfo ladeEigenschaftenmethodeFuerKlasse(Type klasse)
        {
            // Returns the first public property whose type equals the given class, or null when
            // there is none.
            return GetType().GetProperties().Where(x => x.PropertyType == klasse).FirstOrDefault();
        }


        public void ermittleUntermaskenZuletztBefuellt()
        {
            // Eye finding, macroangiopathy, nephropathy and neuropathy dates are all looked up
            // relative to the current exam date.
            SetzeDatumsangabenAugenbefundZuletztBefuellt();
            makroangiopathieZuletztBefuelltDatum = _vmDatenblattUebergeordnet.ErmittleUntermaskeZuletztBefuellt<MakroangiopathieListe, Makroangiopathie>(verlauf.untersuchungsdatum);
            nephropathieZuletztBefuelltDatum = _vmDatenblattUebergeordnet.ErmittleUntermaskeZuletztBefuellt<NephropathieListe, Nephropathie>(verlauf.untersuchungsdatum);
            neuropathieZuletztBefuelltDatum = _vmDatenblattUebergeordnet.ErmittleUntermaskeZuletztBefuellt<NeuropathieListe, Neuropathie>(verlauf.untersuchungsdatum);
        }

        private void SetzeDatumsangabenAugenbefundZuletztBefuellt()
        {
            var datenAugenbefund = new List<DateTime?>();

            // Up to two dates are collected: the latest earlier filled eye finding and, if the
            // current date's record has data, its eye examination date.
            datenAugenbefund.Add(_vmDatenblattUebergeordnet.ErmittleUntermaskeZuletztBefuellt<AugenbefundListe, Augenbefund>(verlauf.untersuchungsdatum));
            var blankoDaten = _vmDatenblattUebergeordnet.ladeDatenUntermaske(verlauf.untersuchungsdatum, typeof(Augenbefund));
            if (blankoDaten is Augenbefund  augenbefund && blankoDaten.pruefeObDatenEingetragen())
            {
                datenAugenbefund.Add(augenbefund.augenuntersuchungDatum);
            }


            // Nulls and duplicates are dropped and the rest sorted ascending, so equal dates
            // collapse into one entry.
            var datumAngaben = datenAugenbefund.Where(x => x != null && x.HasValue).Distinct().OrderBy(x => x.GetValueOrDefault());

            AugenbefundZuletztBefuellt = string.Join(", ", datumAngaben.Select(y => y.GetValueOrDefault().ToShortDateString()));

            var strKennzeichnung = "wbUntersuchungLetzte";

            // Two different dates give a comma-separated pair and the plural label; a single date
            // keeps the singular label.
            if (datumAngaben.Count() > 1)
            {
                strKennzeichnung = "wbUntersuchungLetztePlural";
            }
            BeschriftungAugenbefundZuletztBefuellt = SprachDateien.ladeZeichenKetten(strKennzeichnung);
        }

        /// <summary>
        ///     Ermittelt, wann die Größe befüllt wurde (für den Tooltip des Buttons "Größe übernehmen").
        /// </summary>
        private void ermittleGroesseZuletztBefuellt()
        {
            // Both values are reset first so an earlier result cannot survive a failed lookup.
            groesseZuletztBefuelltWert = 0;
            groesseZuletztBefuelltDatum = null;

            var verlaufGroesse = _vmDatenblattUebergeordnet.lstDatenVerlauf.holeVerlaufGroesseZuletztBefuellt(_vmDatenblattUebergeordnet.stamm, verlauf.untersuchungsdatum);
            // A MinValue date in the returned pair means no earlier appointment with a height was
            // found.
            if (verlaufGroesse.Item1 != DateTime.MinValue)
            {
                groesseZuletztBefuelltWert = verlaufGroesse.Item2;
                groesseZuletztBefuelltDatum = verlaufGroesse.Item1;
            }
        }


        /// <summary>
        ///     Passt die Untersuchungsdaten der Untermasken an.
        /// </summary>
        private void passeDatumUntermaskenAn()
        {
            // The appointment's original date is captured before any sub-mask moves, because the
            // schooling step needs it.
            var untersuchungsdatumVorAenderung = termin.datumOriginal;
            // Insulin therapy records follow the new date first.
            verlauf.aendereDatumInsulintherapie();

            // The medication sub-mask is moved only when it has entries.
            if (medikation.existierenEintraege())
            {
                medikation.untersuchungsdatum = verlauf.untersuchungsdatum;
            }

            termin.bereiteAnpassungDatumUntermaskenVor(verlauf.untersuchungsdatum);
            // The user picks which independent sub-masks move to the new date; only those are
            // re-dated.
            termin.passeDatumUntermaskeAn(AufrufAuswahlUntermasken.rufeFensterAuswahlMaskenAbhaengigAuf(termin.lstUntersuchungenUnabhaengig, modusAufruf.bearbeiten), verlauf.untersuchungsdatum);

            passeSchulungstabelleAn(untersuchungsdatumVorAenderung);
        }

        /// <summary>
        /// Passt die Untermasken Schulung und Blutzuckermessgerät an das geänderte Datum an.
        /// </summary>
        private void passeSchulungstabelleAn(DateTime datumVorAenderung)
        {
            var untersuchungsdatum = verlauf.untersuchungsdatum;


            // Without independent sub-masks there is nothing to adjust.
            if (termin.lstUntersuchungenUnabhaengig == null)
            {
                return;
            }

            // Both Schulung and BlutzuckerMessgeraet must be independent sub-masks of the
            // appointment.
            if (!termin.lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(Schulung)) ||
                !termin.lstUntersuchungenUnabhaengig.enthaeltUntermaske(typeof(BlutzuckerMessgeraet)))
            {
                return;
            }

            var schulungMarkiert           = termin.lstDatenMarkiert.enthaeltUntermaske(typeof(Schulung));
            var blutzuckermessgeraetMarkiert = termin.lstDatenMarkiert.enthaeltUntermaske(typeof(BlutzuckerMessgeraet));

            // Acts only when exactly one of the two was selected for moving; both or neither
            // selected leaves them as they are.
            if (schulungMarkiert == blutzuckermessgeraetMarkiert)
            {
                return;
            }

            // Loads both records at the old date and at the new date.
            var tmpSchulungAneres     = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Schulung>(datumVorAenderung, termin.signatur);
            var tmpBlutzuckerMessgeraetAneres = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<BlutzuckerMessgeraet>(datumVorAenderung, termin.signatur);

            var tmpSchulung     = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Schulung>(untersuchungsdatum, termin.signatur);
            var tmpBlutzuckerMessgeraet = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<BlutzuckerMessgeraet>(untersuchungsdatum, termin.signatur);

            tmpSchulung.datumOriginal     = tmpSchulung.untersuchungsdatum;
            tmpBlutzuckerMessgeraet.datumOriginal = tmpSchulung.untersuchungsdatum;

            // Editable fields of the selected record move from the old date to the new one and are
            // cleared at the old date.
            if (schulungMarkiert)
            {
                BasisEingabe.kopiereAenderbareFelder<Schulung>(tmpSchulungAneres, tmpSchulung);
                tmpSchulungAneres.leereAenderbareFelder();
            }

            if (blutzuckermessgeraetMarkiert)
            {
                BasisEingabe.kopiereAenderbareFelder<BlutzuckerMessgeraet>(tmpBlutzuckerMessgeraetAneres, tmpBlutzuckerMessgeraet);
                tmpBlutzuckerMessgeraetAneres.leereAenderbareFelder();
            }

            // All four records are added back to the parent's list by their original date.
            _vmDatenblattUebergeordnet.lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(tmpSchulungAneres);
            _vmDatenblattUebergeordnet.lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(tmpBlutzuckerMessgeraetAneres);
            _vmDatenblattUebergeordnet.lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(tmpSchulung);
            _vmDatenblattUebergeordnet.lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(tmpBlutzuckerMessgeraet);
        }

        /// <summary>
        /// Holt den letzten Verlaufstermin.
        /// </summary>
        /// <returns></returns>
        private Verlauf holeAktuellstenVerlauf()
        {
            // Searches the parent's appointment list relative to the current exam date.
            return _vmDatenblattUebergeordnet.lstDatenVerlauf.holeAktuellstenVerlaufstermin(_vmDatenblattUebergeordnet.stamm, verlauf.untersuchungsdatum);
        }

        /// <summary>
        /// Holt das Untersuchungsdatum, der letzten Untersuchung.
        /// </summary>
        /// <returns>Untersuchungsdatum der letzten Untersuchung.</returns>
        private DateTime? holeLetzteUntersuchung()
        {
            var letzterVerlauf = holeAktuellstenVerlauf();

            // Null when no such appointment exists.
            return letzterVerlauf?.untersuchungsdatum;
        }

        /// <summary>
        /// Setzt die Einheit der Kohlenhydrate.
        /// </summary>
        private void setzeEinheitKohlenhydrate()
        {
            
            // An existing unit is never overwritten.
            if (verlauf.einheitErnaehrung != null)
            {
                return;
            }

            // The unit comes from the latest appointment if there is one, otherwise from the unit
            // definition's default.
            var letzterVerlauf = holeAktuellstenVerlauf();
            if (letzterVerlauf != null)
            {
                verlauf.einheitErnaehrung = letzterVerlauf.einheitErnaehrung;
            }
            else
            {
                verlauf.einheitErnaehrung = verlauf.einheitendefinition.kohlenhydrate;
            }
        }

        /// <summary>
        /// Ist nur ein noch nicht gespeicherter ambulanter oder stationärer Termin vorhanden und fehlt die Untermaske Inklusion,
        /// wird die Untermaske angelegt und der GradBehinderung aus dem Stamm übernommen.
        /// </summary>
        private void uebernahmeInklusionGradBehinderung()
        {
            // Acts only when exactly one ambulatory or stationary appointment exists.
            var ambulanteStationaereTermine = _vmDatenblattUebergeordnet.lstDatenVerlauf.filtereAmbulanteStationaereTermine();
            if (ambulanteStationaereTermine.Count != 1)
            {
                return;
            }

            var verlaufTermin = ambulanteStationaereTermine[0];
            // The appointment must not be stored yet and must be ambulatory or stationary.
            if (!verlaufTermin.datenInDatenbank)
            {
                if (verlaufTermin.art == AuflistungenVerlauf.artUntersuchung.ambulant || verlaufTermin.art == AuflistungenVerlauf.artUntersuchung.stationaer)
                {
                    var gradBehinderungKopie = GradBehinderung.holeOption(_vmDatenblattUebergeordnet.stamm.gradBehinderung.ToString());

                    // Option keys -1 and 2 are excluded, and no Inklusion sub-mask may exist yet.
                    if (!AuswahlOption.holeAuswahlOptionSchluessel(gradBehinderungKopie).inListe(-1, 2) &&
                        !_vmDatenblattUebergeordnet.lstDatenUntermasken.enthaeltUntermaske(typeof(Inklusion)))
                    {

                        // The new record copies patient data and signature from this record and is
                        // registered on the parent's appointment and in its sub-mask list.
                        var inklusion = new Inklusion(verlauf.patnummer, verlauf.untersuchungsdatum) {datenGeladen = verlauf.datenGeladen, gradBehinderung = gradBehinderungKopie, nachname = verlauf.nachname, vorname = verlauf.vorname, signatur = verlauf.signatur};
                        _vmDatenblattUebergeordnet.terminBefuellteUntermasken.inklusion = inklusion;
                        _vmDatenblattUebergeordnet.lstDatenUntermasken.Add(inklusion);
                    }
                }
            }
        }

        private BasisUntersuchungsdatenPatientListe setzeListeWerteWeitere(BasisUntersuchungsdatenPatientListe lstDaten, Type typ, DateTime? datum, DateTime datumVon, DateTime datumBis)
        {
            // Filters by type, keeps dates after datumVon and up to datumBis, drops deleted
            // records and the one at datum, then sorts by date ascending.
            var tmpLaborwerte = lstDaten.filtereDatentyp(typ).filtereAktueller(datumVon).filtereAelterGleich(datumBis);
            tmpLaborwerte.entferneGeloeschte();
            tmpLaborwerte.entferneElement(datum, typ);
            tmpLaborwerte.sortiereUntersuchungsdatumAufsteigend();
            return tmpLaborwerte;
        }


        /// <summary>
        /// Ruft das Fenster zum Hinzufügen Untermaske auf.
        /// </summary>
        private void rufeWeitereNephropathiewerteAuf()
        {
            // A window of 30 days either side; an exam on 15 April gives 16 March to 15 May.
            var schrittweite = new TimeSpan(30, 0, 0, 0);

            var datumVon = Umrechner.datetimeNullableToDatetime(untersuchungsdatumNullable).Subtract(schrittweite);
            var datumBis = Umrechner.datetimeNullableToDatetime(untersuchungsdatumNullable).Add(schrittweite);

            setzeListeNephropathie(datumVon, datumBis);

            var untermaskeWeitereWerte
                    = AufrufDatumAuswahlUntermaskeZeitraum.rufeFensterDatumAuswahlNephropathieAuf(_lstNephropathie, verlauf.untersuchungsdatum, out var modus);
            switch (modus)
            {
                case modusAufruf.neu:
                    var datumUntersuchungNeu = AufrufTerminAnlegen.rufeFensterTerminAnlegenNephropathieAuf(null, artUntersuchung.untermaske,
                            verlauf.strktStammdaten, datumVon, datumBis, _lstNephropathie, verlauf.lstTermine);
                    // Item1 is the new date, MinValue meaning no choice; Item2 is the external
                    // type and Item3 the signature.
                    if (datumUntersuchungNeu.Item1 != DateTime.MinValue)
                    {
                        var ausgewaehltesDatum = new AuswahlUntersuchungPatient
                                                 {
                                                         ausgewaehltesDatum = datumUntersuchungNeu.Item1,
                                                         artUntersuchung    = artUntersuchung.untermaske,
                                                         modusAufruf        = modus,
											                                   artExtern = datumUntersuchungNeu.Item2,
											                                   signatur = datumUntersuchungNeu.Item3
										                                   };
                        // The new date goes through the parent's selection path as a sub-mask
                        // examination.
                        _vmDatenblattUebergeordnet.rufeAuswahlUntersuchungAuf(ausgewaehltesDatum, new AnsichtWechseln(AUSWAHLNEPHROPATHIE));
                    }

                    break;
                case modusAufruf.bearbeiten:
                    // Editing switches to the nephropathy view at the selected record's date.
                    _vmDatenblattUebergeordnet.wechsleAnsicht(new AnsichtWechseln(AUSWAHLNEPHROPATHIE), untermaskeWeitereWerte.untersuchungsdatum, verlauf.signatur);

                    break;
                case modusAufruf.loeschen:
                    loescheWeitereNephropathie(untermaskeWeitereWerte);
                    break;
            }
        }

        private void setzeListeNephropathie(DateTime datumVon, DateTime datumBis)
        {
            // The shared static loader is pointed at nephropathy data before the parent loads its
            // appointments.
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = Nephropathie.ladeDaten;

            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(Nephropathie), nephropathie.patnummer);
            _vmDatenblattUebergeordnet.ladeTermineUntermaske(typeof(Nephropathie), new AnsichtWechseln(AUSWAHLNEPHROPATHIE));

            // The list leaves out the record at the current exam date.
            _lstNephropathie = setzeListeWerteWeitere(_vmDatenblattUebergeordnet.lstDatenUntermasken, typeof(Nephropathie), untersuchungsdatumNullable, datumVon, datumBis);
        }

        /// <summary>
        /// Löscht die Untermaske Nephropathie.
        /// </summary>
        /// <param name="tmpDaten">Der Datensatz.</param>
        private void loescheWeitereNephropathie(BasisUntersuchungsdatenPatient tmpDaten)
        {
            var ergebnisFrage = nachfrageDatenLoeschen(tmpDaten, "wbNephropathieDaten");
            if (!ergebnisFrage.Equals(MessageBoxResult.Yes))
            {
                return;
            }

            // The record is flagged and the parent marks its nephropathy data as deleted.
            tmpDaten.alsGeloeschtMarkiert = true;
            _vmDatenblattUebergeordnet.markiereDatensatzAlsGeloescht<Nephropathie>(tmpDaten);
        }

        /// <summary>
        /// Prüft, ob die Daten des HbA1c-Wertes geändert werden dürfen.
        /// </summary>
        /// <param name="wertAlt">Der bisherige Wert in DB.</param>
        /// <param name="wertNeu">Der neue Wert.</param>
        /// <returns>True, wenn die Daten geändert werden dürfen, sonst false.</returns>
        private bool sollHbA1cWertGeaendertWerden(double wertAlt, double wertNeu)
        {
            var hbA1cAktualisiert = true;

        // Checks apply only with validation on and an external HbA1c present; otherwise any value
        // is accepted.
        if (verlauf.validierungErlaubt && laborZusatz.PruefeExternerHbA1cVorhanden())
        {
          // A value entered through the context menu is accepted once and the flag is reset.
          if (!laborZusatz.WertHbA1cUeberKontextmenue)
          {
            // Only a real change of a positive stored value asks; an old value of 0 or an equal
            // value is accepted.
            if (wertAlt != wertNeu && wertAlt > 0)
            {
              // On Yes the external HbA1c is cleared and the new value taken; on No the change is
              // refused.
              if (MeldungFrage.meldungFrage (SprachDateien.ladeZeichenKetten ("wbMeldungHbA1cAendern")) == MessageBoxResult.Yes)
              {
                laborZusatz.LeereExternenHbA1c();
              }
              else
              {
                hbA1cAktualisiert = false;
              }
            }
          }
          else
          {
            laborZusatz.WertHbA1cUeberKontextmenue = false;
          }
        }

        return hbA1cAktualisiert;
        }

        /// <summary>
        /// Setzt die Medikamente auf Nein, wenn Diät/Lifestyle als Diabetestherapie gewählt ist.
        /// </summary>
        private void setzeMedikamenteDiabetesAufNein()
        {
            // Only the Ja value triggers the reset, and only with a medication sub-mask present.
            if (!JaNeinLeer.istWertJa(diabetestherapieDiaetLifestyle))
            {
                return;
            }

            if (medikation == null)
            {
                return;
            }

                // The sub-mask and the record are reset, then the flags are copied across so they
                // agree.
                medikation.setzeMedikamenteDiabetesAufNein();
                verlauf.setzeMedikamenteDiabetesAufNein();
                uebernehmeMedikationInVerlauf();
        }

        /// <summary>
        /// Setzt den Wert in der Property der Untermaske, hier Medikation.
        /// </summary>
        /// <param name="feldname">Der Feldname.</param>
        /// <param name="untersuchungsdaten">Die Untersuchungsdaten.</param>
        private void setzeWertFeldMedikation(string feldname, BasisUntersuchungsdatenPatient untersuchungsdaten)
        {
            // Sets the named property by reflection to the string "j"; the property must exist on
            // the record's runtime type and accept a string.
            untersuchungsdaten.GetType().GetProperty(feldname).SetValue(untersuchungsdaten, "j");
        }

        /// <summary>
        /// Überträgt die Medikation in den Verlauf.
        /// </summary>
        public void uebernehmeMedikationInVerlauf()
        {
            // Each Verlauf property carrying both medication attributes gets its value from every
            // medication property with the same medication type and a WertBerechnet attribute;
            // when several match, the last one wins.
            verlauf.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(GruppeMedikamentAttribute))
                                                           && Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)))
                    .ToList().ForEach(delegate (PropertyInfo eigenschaftVerlauf)
                    {
                        medikation.GetType().GetProperties().Where(eig =>
                                           Attribute.IsDefined(eig, typeof(ArtMedikamentAttribute)) &&
                                           ((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtMedikamentAttribute)))
                                           .medikamentArt
                                           .Equals(((ArtMedikamentAttribute)Attribute.GetCustomAttribute(eigenschaftVerlauf,
                                                   typeof(ArtMedikamentAttribute)))
                                                   .medikamentArt)
                                       && Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))).ToList()
                .ForEach(delegate (PropertyInfo x) { eigenschaftVerlauf.SetValue(verlauf, x.GetValue(medikation)); });
                    });
        }

        /// <summary>
        /// Validiert die Daten der Medikation bisher.
        /// </summary>
        /// <returns>True, wenn die Daten gültig sind, sonst false.</returns>
        public bool validiereDatenMedikationBisher()
        {
            // Validates the record only, without copying medication first.
            return verlauf.validierung();
        }

        /// <summary>
        /// Setzt die Medikamente für Insulintherapie in der Verlaufstabelle fest auf j.
        /// </summary>
        /// <param name="lstFelder">Felder die auf 'j' gesetzt werden sollen</param>
        public void SetzeMedikamenteInsulintherapie(List<string> lstFelder)
        {
            // Each named field on the medication sub-mask is set to "j", then the flags are copied
            // into the record.
            lstFelder.ForEach(delegate (string feld) { setzeWertFeldMedikation(feld, medikation); });
            uebernehmeMedikationInVerlauf();
        }

        /// <summary>
        /// Setzt die keineInsulintherapie-Felder.
        /// </summary>
        /// <param name="wertNeu">Der neue Wert.</param>
        /// <param name="wertAlt">Der alte Wert.</param>
        /// <param name="bisherEmpfohlen">Bisher Empfohlen.</param>
        /// <returns>True, wenn Wert zugewiesen.</returns>
        private bool setzeKeineInsulintherapie(bool wertNeu, bool wertAlt, bisherEmpfohlen bisherEmpfohlen)
        {
            //true wenn die Validierung nicht erlaubt wird
            if (!verlauf.validierungErlaubt)
            {
                // With validation off, every value is accepted without side effects.
                return true;
            }


            // Both import handlers are asked, first the insulin data and then the basal rate.
            var lstTherapieUebernehmeDaten = new List<IUebernahmeDaten>
                                             {
												                         _vmDatenblattUebergeordnet.UebernahmeInsulindaten,
                                                         _vmDatenblattUebergeordnet.BasalrateUebernahme
                                             };

            // Clearing a flag that was set lets both handlers undo their changes and turns the
            // nutrition data back into CT; clearing an unset flag just succeeds.
            if (!wertNeu)
            {
                if (wertAlt)
                {
                    foreach (var x in lstTherapieUebernehmeDaten)
                    {
                        x.AufrufRuecknahmeKeineInsulintherapie(_vmDatenblattUebergeordnet, bisherEmpfohlen, holeArtKeineInsulintherapie ());
                    }

					          // Converts any filled nutrition record for that side into a CT
					          // therapy.
					          setzeErnaehrungZuCT(bisherEmpfohlen);
                }

                return true;
            }

            // Reads the current therapy type of the chosen side and the title for a possible
            // question.
            artInsulinTherapie artInsulintherapie = artInsulinTherapie.leer;
            var strMeldung = string.Empty;

            switch (bisherEmpfohlen)
            {
                case bisherEmpfohlen.bisher:
                    artInsulintherapie = verlauf.artInsulintherapieBisher;
                    strMeldung = SprachDateien.ladeZeichenKetten("wbTherapieBisherVorhanden");

                    break;
                case bisherEmpfohlen.empfohlen:
                    artInsulintherapie = verlauf.artInsulintherapieEmpfohlen;
                    strMeldung = SprachDateien.ladeZeichenKetten("wbTherapieEmpfohlenVorhanden");
                    break;
            }

            foreach (var x in lstTherapieUebernehmeDaten)
            {
                // The first handler that gives a definite answer decides; any other result moves
                // on to the next handler.
                switch (x.AufrufSetzenKeineInsulintherapie(bisherEmpfohlen, artInsulintherapie, this))
                {
                    case artVerarbeitungKeineInsulintherapieSetzen.keineInsulintherapieSetzen:
                        return true;
                    case artVerarbeitungKeineInsulintherapieSetzen.keineInsulintherapieNichtSetzen:
                        return false;
                }
            }


            // When the therapy type is already none, the flag is accepted without changes.
            if (artInsulintherapie.Equals(artInsulinTherapie.keine))
            {
                return true;
            }

            if (artInsulintherapie.Equals(artInsulinTherapie.leer))
            {
                // An empty therapy is set to none directly, without asking.
                setzeKeineInsulintherapie(bisherEmpfohlen, artInsulinTherapie.keine);
                return true;
            }

            // Any other therapy type is replaced only after the user confirms.
            if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEintraegeKonkurrierendErnaehrung", SprachDateien.ladeWoerterbuchEintragAusEnum(bisherEmpfohlen), SprachDateien.ladeZeichenketteAlternativAttribut(artInsulintherapie)), strMeldung).Equals(MessageBoxResult.Yes))
            {
                setzeKeineInsulintherapie(bisherEmpfohlen, artInsulintherapie);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Setzt die keineInsulintherapie-Felder auf das Werten der übergebenen Parameter.
        /// </summary>
        /// <param name="bisherEmpfohlen">Bisher Empfohlen.</param>
        /// <param name="artTherapie">Die Art der Insulin-Konfiguration.</param>
        public void setzeKeineInsulintherapie(bisherEmpfohlen bisherEmpfohlen, artInsulinTherapie artTherapie)
        {
            // Loads the insulin therapies first when the record has none.
            if (verlauf.lstDatenInsulintherapie == null)
            {
                _vmDatenblattUebergeordnet.LadeUndUebertrageInsulintherapien(verlauf);
            }

            foreach (var x in verlauf.lstDatenInsulintherapie)
            {
                // Values of every therapy record for the chosen side are cleared.
                x.loescheWerte(bisherEmpfohlen, x.GetType());
            }

            ((Basalrate)_vmDatenblattUebergeordnet.ladeDatenUntermaske(_vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum, typeof(Basalrate))).LeereEintraege(bisherEmpfohlen);

            // The existing nutrition record is reused; a new one is created only when none exists.
            var typErnaehrung = (Ernaehrung)verlauf.lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.keine);
            if (typErnaehrung == null)
            {
                typErnaehrung = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<Ernaehrung>(typErnaehrung, verlauf.patnummer, verlauf.nachname, verlauf.vorname, verlauf.untersuchungsdatum, verlauf.signatur);
            }

            // Marks the nutrition record as therapy type none for the chosen side.
            typErnaehrung.artInsulintherapie = artInsulinTherapie.keine;
            typErnaehrung.bisherEmpfohlen = bisherEmpfohlen;
            // Only CT and Mischinsulin (fixed meal distribution) pass their standard insulin values into the
            // nutrition entry. Other therapy types start it empty.
            if (artTherapie.Equals(artInsulinTherapie.ct) || artTherapie.Equals(artInsulinTherapie.mischinsulin))
            {
                typErnaehrung.setzeErnaehrung(verlauf.insulinStandard, bisherEmpfohlen);
            }

            // The record's standard insulin is replaced by what the nutrition record passes on.
            verlauf.insulinStandard = typErnaehrung.uebertrageNachCT(verlauf.insulinStandard, bisherEmpfohlen);

            switch (bisherEmpfohlen)
            {
                case bisherEmpfohlen.bisher:
                    verlauf.insulintherapieBisher = typErnaehrung;
                    break;
                case bisherEmpfohlen.empfohlen:
                    verlauf.insulintherapieEmpfohlen = typErnaehrung;
                    break;
            }

            // The nutrition record is stored as the side's therapy, added to the list, and the
            // side's therapy type set to none.
            verlauf.lstDatenInsulintherapie.fuegeHinzu(typErnaehrung);

            switch (bisherEmpfohlen)
            {
                case bisherEmpfohlen.bisher:
                    verlauf.artInsulintherapieBisher = artInsulinTherapie.keine;
                    break;
                case bisherEmpfohlen.empfohlen:
                    verlauf.artInsulintherapieEmpfohlen = artInsulinTherapie.keine;
                    break;
            }
        }

	    private void setzeErnaehrungZuCT(bisherEmpfohlen bisherEmpfohlen)
	    {
		    // Without loaded insulin therapies nothing changes.
		    if (verlauf.lstDatenInsulintherapie == null)
		    {
			    return;
		    }

		    var typErnaehrung = (Ernaehrung)verlauf.lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.keine);

		    var art = artInsulinTherapie.leer;
		    BasisInsulinTherapie typCT = null;

		    // Only a nutrition record with data is converted into CT, using the existing CT
		    // record.
		    if (typErnaehrung != null && typErnaehrung.pruefeObDatenEingetragen())
		    {
              var typCTalt = (CT)verlauf.lstDatenInsulintherapie.holeInsulintherapie(artInsulinTherapie.ct);

              typCT = typErnaehrung.uebertrageErnaehrungNachCT(typCTalt, bisherEmpfohlen);

            // The nutrition values for this side are cleared after the conversion.
            typErnaehrung.loescheWerte(bisherEmpfohlen, typeof(Ernaehrung));



        // The CT record's standard insulin goes into the Verlauf and the CT record joins the list.
        verlauf.insulinStandard = typCT.uebertrageNachCT(verlauf.insulinStandard, bisherEmpfohlen);
			      verlauf.lstDatenInsulintherapie.fuegeHinzu(typCT);
			      art = artInsulinTherapie.ct;

		    }

		    // The side's type becomes CT after a conversion, otherwise empty with no therapy
		    // record.
		    switch (bisherEmpfohlen)
		    {
			    case bisherEmpfohlen.bisher:
				    verlauf.artInsulintherapieBisher  = art;
				    verlauf.insulintherapieBisher = typCT;
				    break;
			    case bisherEmpfohlen.empfohlen:
				    verlauf.artInsulintherapieEmpfohlen = art;
				    verlauf.insulintherapieEmpfohlen = typCT;
				    break;
		    }
	    }

        /// <summary>
        /// Kombiniert die Listen von chronischen und akuten Diagnosen.
        /// </summary>
        /// <returns>Die Liste mit den kombinierten Diagnosen.</returns>
        private ListeDiagnosen kombiniereChronischeAkuteDiagnosen()
        {
            // Chronic diagnoses from the master data and acute ones from this record are collected
            // in one dictionary and read back as a single list.
            var tmpDictDiagnosen = new DictionaryDiagnosen();
			tmpDictDiagnosen.fuegeDiagnosenHinzu(_vmDatenblattUebergeordnet.stamm.chronischeDiagnosen);
			tmpDictDiagnosen.fuegeDiagnosenHinzu(verlauf.akuteDiagnosen);
            return tmpDictDiagnosen.ladeDiagnosen(true);
        }

        /// <summary>
        /// Prüft, ob Zentrum in Deutschland steht.
        /// </summary>
        /// <returns></returns>
        private bool istLandDeutschland()
        {
            // The centre's country is read from the application properties.
            return Land.IstDeutschland((Land)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung]);
        }
        #endregion class methods


        #region Overrides of VmModulBasis

        /// <inheritdoc />
        public override bool validiereDaten()
        {
            // Medication is copied into the record first so validation sees the current flags.
            uebernehmeMedikationInVerlauf();
            return verlauf.validierung();
        }
        #endregion
        #region Overrides of VmBasisVerlaufTherapie

        /// <inheritdoc />
        protected override void holeAbhaengigeUntermasken()
        {
            // Every sub-mask is loaded for the parent's current appointment.
            nephropathie = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Nephropathie>();

            laborZusatz = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<LaborZusatz>();
            cgms = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<CGMS>();
            medikation = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Medikation>();
            blutdruckSelbstmessung = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<BlutdruckSelbstmessung>();

            telemedizinkontakt = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Telemedizinkontakt>();
            notizen = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Notizen>();
        }

        /// <inheritdoc />
        protected override void uebernehmeMedikationFruehereUntersuchung(BasisUntersuchungsdatenPatient datenUebernahme)
        {
            // The medication at the earlier date is loaded with the parent's signature and taken
            // over, the record copies its own fields, and the diet/lifestyle binding is refreshed
            // because it may have changed.
            medikation.uebernehmeMedikationFruehereUntersuchung(_vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatum<Medikation>(datenUebernahme.untersuchungsdatum, _vmDatenblattUebergeordnet.signatur));
            verlauf.uebernehmeMedikationFruehereUntersuchung((Verlauf)datenUebernahme);
            HinweisEigenschaftGeaendert(nameof(diabetestherapieDiaetLifestyle));
        }
        #endregion
    }
}
