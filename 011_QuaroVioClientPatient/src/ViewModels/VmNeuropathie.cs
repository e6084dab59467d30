/*
 * Builds the view model behind the neuropathy input form. At construction it loads the
 * `Neuropathie` record from the parent data sheet via `aktualisiereVM` and then calls
 * `leereGeschlechtsabhaengigeFelder` on it. It also fills one read-only choice list per form
 * field, grouped by questionnaire (NSS, NDS, SAS, IIEF-5). The date property, the three "no
 * pathological finding" commands and validation all work directly on that single record. Nothing
 * is copied into the view model, so every edit lands in the record at once.
 */
using System;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// Every member except the choice lists dereferences `neuropathie`, so the constructor must
    /// have assigned it before any binding reads a property.
    /// </summary>
    public class VmNeuropathie : VmEingabeUntermaskenUnabhaengigBasis
    {

        #region Auswahllisten

        /// <summary>
        /// Each choice list is built once per instance during field initialisation, which runs
        /// before the constructor body, and is exposed through a getter-only property that always
        /// returns the same object.
        /// </summary>
        private readonly HerzfrequenzvarianzanalyseListe _herzFrequenzVarianzAnalyse = Herzfrequenzvarianzanalyse.ladeListe();
        public HerzfrequenzvarianzanalyseListe herzFrequenzVarianzAnalyse { get { return _herzFrequenzVarianzAnalyse; } }

        private readonly NeuropadListe _lstNeuropad = Neuropad.ladeListe();
        public NeuropadListe lstNeuropad { get { return _lstNeuropad; } }

        private readonly JaNeinListe _lstJaNein = JaNein.ladeListe();
        public JaNeinListe lstJaNein { get { return _lstJaNein; } }

        // NSS

        private readonly NSSSymptomatik1Liste _lstNSSSymptomatik1 = NSSSymptomatik1.ladeListe();
        public NSSSymptomatik1Liste LstNSSSymptomatik1 { get { return _lstNSSSymptomatik1; } }

        private readonly NSSSymptomatik2Liste _lstNSSSymptomatik2 = NSSSymptomatik2.ladeListe();
        public NSSSymptomatik2Liste LstNSSSymptomatik2 { get { return _lstNSSSymptomatik2; } }

        private readonly NSSExazerbationListe _lstNSSExazerbation = NSSExazerbation.ladeListe();
        public NSSExazerbationListe LstNSSExazerbation { get { return _lstNSSExazerbation; } }

        private readonly NSSBesserungListe _lstNSSBesserung = NSSBesserung.ladeListe();
        public NSSBesserungListe LstNSSBesserung { get { return _lstNSSBesserung; } }

        /// <summary>
        /// The three `FragebogenBewertungListe` fields come from the same loader and differ only in
        /// the questionnaire key (NSS, NDS, IIEF5); all pass `true` as the second argument.
        /// </summary>
        private readonly FragebogenBewertungListe _lstNSSBewertung = FragebogenBewertung.ladeListe(AuflistungenNeuropathie.Fragebogen.NSS, true);
        public FragebogenBewertungListe LstNSSBewertung { get { return _lstNSSBewertung; } }

        // NDS

        private readonly NDSAchillessehnenreflexListe _lstAchillessehnenreflex = NDSAchillessehnenreflex.ladeListe();
        public NDSAchillessehnenreflexListe LstAchillessehnenreflex { get { return _lstAchillessehnenreflex; } }

        private readonly NDSEmpfindungListe _lstNDSEmpfindung = NDSEmpfindung.ladeListe();
        public NDSEmpfindungListe LstNDSEmpfindung { get { return _lstNDSEmpfindung; } }

        private readonly FragebogenBewertungListe _lstNDSBewertung = FragebogenBewertung.ladeListe(AuflistungenNeuropathie.Fragebogen.NDS, true);
        public FragebogenBewertungListe LstNDSBewertung { get { return _lstNDSBewertung; } }

        // SAS

        private readonly SASJaNeinListe _lstSASJaNein = SASJaNein.ladeListe();
        public SASJaNeinListe LstSASJaNein { get { return _lstSASJaNein; } }

        private readonly SASFrageBListe _lstSASFrageB = SASFrageB.ladeListe();
        public SASFrageBListe LstSASFrageB { get { return _lstSASFrageB; } }

        // IIEF-5
        private readonly IIEF5Liste _lstIIEF5 = IIEF5.ladeListe();
        public IIEF5Liste LstIIEF5 { get { return _lstIIEF5; } }

        private readonly IIEF5Frage1Liste _lstIIEF5Frage1 = IIEF5Frage1.ladeListe();
        public IIEF5Frage1Liste LstIIEF5Frage1 { get { return _lstIIEF5Frage1; } }

        private readonly IIEF5Frage4Liste _lstIIEF5Frage4 = IIEF5Frage4.ladeListe();
        public IIEF5Frage4Liste LstIIEF5Frage4 { get { return _lstIIEF5Frage4; } }

        private readonly FragebogenBewertungListe _lstIIEF5Bewertung = FragebogenBewertung.ladeListe(AuflistungenNeuropathie.Fragebogen.IIEF5, true);
        public FragebogenBewertungListe LstIIEF5Bewertung { get { return _lstIIEF5Bewertung; } }


        #endregion


        #region Eigenschaften

        /// <summary>
        /// This is the record that all form fields edit; the getter and setter add nothing and
        /// raise no change notification.
        /// </summary>
        private Neuropathie _neuropathie;
        public Neuropathie neuropathie
        {
            get { return _neuropathie; }
            set { _neuropathie = value; }
        }
       #endregion

        #region Eigenschaften mit Exemplarvariablen
        public DateTime? untersuchungsdatumNullable
        {
            get
            {
                // The date is read straight from the record on every get, so the form shows
                // whatever the record currently holds.
                return neuropathie.untersuchungsdatum;
            }
            set
            {
                // The old date, the new value and the record go to `setzeUntersuchungsdatum`, and
                // its result is what gets stored, so the stored date need not equal `value`. The
                // notification name must stay equal to this property's name.
                neuropathie.untersuchungsdatum = setzeUntersuchungsdatum(neuropathie.untersuchungsdatum, value, neuropathie);
                HinweisEigenschaftGeaendert("untersuchungsdatumNullable");
            }
        }
        #endregion

        #region RelayCommand

        private RelayCommand _kommandoKeinPathologischerBefund;
        public RelayCommand kommandoKeinPathologischerBefund
        {
            get
            {
                // The command is created on the first get and cached, so every binding shares one
                // instance; the peripheral and autonomous commands below follow the same pattern.
                if (_kommandoKeinPathologischerBefund == null)
                {
                    _kommandoKeinPathologischerBefund = new RelayCommand(setzeKeinPathologischerBefund);
                }

                return _kommandoKeinPathologischerBefund;
            }
        }
        private RelayCommand _kommandoKeinPathologischerBefundPeripher;
        public RelayCommand kommandoKeinPathologischerBefundPeripher
        {
            get
            {
                if (_kommandoKeinPathologischerBefundPeripher == null)
                {
                    _kommandoKeinPathologischerBefundPeripher = new RelayCommand(setzeKeinPathologischerBefundPeripher);
                }

                return _kommandoKeinPathologischerBefundPeripher;
            }
        }

        private RelayCommand _kommandoKeinPathologischerBefundAutonom;
        public RelayCommand kommandoKeinPathologischerBefundAutonom
        {
            get
            {
                if (_kommandoKeinPathologischerBefundAutonom == null)
                {
                    _kommandoKeinPathologischerBefundAutonom = new RelayCommand(setzeKeinPathologischerBefundAutonom);
                }

                return _kommandoKeinPathologischerBefundAutonom;
            }
        }
        #endregion

        #region RelayCommandFunktionen

        /// <summary>
        /// The three command handlers only forward to the record's matching method, so which fields
        /// get filled in as "no finding" is decided entirely by `Neuropathie`.
        /// </summary>
        private void setzeKeinPathologischerBefund()
        {
            neuropathie.setzeKeinPathologischerBefund();
        }

        private void setzeKeinPathologischerBefundPeripher()
        {
            neuropathie.setzeKeinPathologischerBefundPeripher();
        }

        private void setzeKeinPathologischerBefundAutonom()
        {
            neuropathie.setzeKeinPathologischerBefundAutonom();
        }

        #endregion


        #region Konstruktor

        public VmNeuropathie(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // `aktualisiereVM` supplies the record from the parent data sheet, and the next call
            // depends on it, so the two steps cannot be swapped.
            neuropathie = aktualisiereVM<Neuropathie>(vmDatenblattUebergeordnet);

            // This clears the sex-dependent fields on every construction of the view model, after
            // the record has been obtained.
            neuropathie.leereGeschlechtsabhaengigeFelder();

        }

        #endregion

        #region Überscheibung Funktionen

        // Überprüft alle Felder der Eingabemaske, ob korrekt ausgefüllt.
        public override bool validiereDaten()
        {
            // Whether the form counts as valid is left entirely to the record's own `validiere`.
            return neuropathie.validiere();
        }

        #endregion

    }
}
