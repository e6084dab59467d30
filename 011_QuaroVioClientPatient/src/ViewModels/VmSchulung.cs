/*
 * Builds the diabetes-education form's view model around a `Schulung` record from the parent data
 * sheet. At construction it also loads the blood-glucose-meter record for the same examination
 * date, if there is one. It builds the programme and content lists from the record. Validation
 * does not check anything. Instead it writes the programme and content lists back into `Schulung`,
 * registers the meter record with the parent's sub-form list and returns true. The two commands
 * mark all content as taught or set the education recommendation to no.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using System.Windows;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Schulung;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmSchulung : VmEingabeUntermaskenUnabhaengigBasis
    {

        #region Eigenschaften

        /// <summary>
        /// Unlike the fixed choice lists, these three lists have setters that raise a change
        /// notification.
        /// </summary>
        private SchulungsinhaltListe _lstSchulungsinhalt;
        public SchulungsinhaltListe lstSchulungsinhalt
        {
            get { return _lstSchulungsinhalt; }
            set
            {
                _lstSchulungsinhalt = value;
                HinweisEigenschaftGeaendert("lstSchulungsinhalt");
            }
        }
       /// <summary>
       /// This holds whatever content list was current at construction, as its only element. The
       /// `lstSchulungsinhalt` setter does not update it, and `validiereDaten` writes back from
       /// this collection.
       /// </summary>
       private List<SchulungsinhaltListe> _lstSchulungsinhalte;
        public List<SchulungsinhaltListe> lstSchulungsinhalte
        {
            get { return _lstSchulungsinhalte; }
            set
            {
                _lstSchulungsinhalte = value;
                HinweisEigenschaftGeaendert("lstSchulungsinhalte");
            }
        }
        private SchulungsprogrammListeListe _lstSchulungsprogramme;
        public SchulungsprogrammListeListe lstSchulungsprogramme
        {
            get { return _lstSchulungsprogramme; }
            set
            {
                _lstSchulungsprogramme = value;
                HinweisEigenschaftGeaendert("lstSchulungsprogramme");
            }
        }

        private Schulung _schulung;
        public Schulung schulung
        {
            get { return _schulung; }
            set { _schulung = value; }
        }

        private BlutzuckerMessgeraet _blutzuckerMessgeraet;
        public BlutzuckerMessgeraet blutzuckerMessgeraet
        {
            get { return _blutzuckerMessgeraet; }
            set { _blutzuckerMessgeraet = value; }
        }

        public SchulungKeineListe lstKeineSchulung { get { return _lstKeineSchulung; } }
        private readonly SchulungKeineListe _lstKeineSchulung = SchulungKeine.ladeListe();

        public SchulungArtListe lstSchulungArt { get { return _lstSchulungArt; } }
        private readonly SchulungArtListe _lstSchulungArt = SchulungArt.ladeListe();

        public SchulungInitialListe lstSchulungInitial { get { return _lstSchulungInitial; } }
        private readonly SchulungInitialListe _lstSchulungInitial = SchulungInitial.ladeListe();

        public SchulungGeschultWurdeListe lstSchulungGeschultWurde { get { return _lstSchulungGeschultWurde; } }
        private readonly SchulungGeschultWurdeListe _lstSchulungGeschultWurde = SchulungGeschultWurde.ladeListe();


        #endregion

        #region Eigenschaften mit Exemplarvariablen

        public DateTime? schulungsdatum
        {
            get { return schulung.schulungsdatum; }
            set
            {
                // The stored date is the result of `setzeDatumUnabhaengig`, called with old date,
                // new value, the record and 100, not the raw `value`.
                schulung.schulungsdatum = setzeDatumUnabhaengig(schulung.schulungsdatum, value, schulung, 100);
                HinweisEigenschaftGeaendert("schulungsdatum");
            }
        }



        public Visibility hinweisSichtbar
        {
            get
            {
                // The hint is shown only when the set language is German. Otherwise it is
                // `Hidden`, which in WPF still reserves its layout space.
                if (istEingestellteSpracheDeutsch)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// This is a fixed value of 3 exposed read-only; nothing in this class changes it.
        /// </summary>
        private readonly int _anzahlSpalten = 3;
        public int anzahlSpalten
        {
            get { return _anzahlSpalten; }
        }
        



        #endregion


        #region RelayCommands

        private RelayCommand _kommandoKomplettGeschult;
        public RelayCommand kommandoKomplettGeschult
        {
            get
            {
                // Both commands are created lazily on first access and then reused.
                if (_kommandoKomplettGeschult == null)
                {
                    _kommandoKomplettGeschult = new RelayCommand(setzeKomplettGeschult);
                }

                return _kommandoKomplettGeschult;
            }
        }

        private RelayCommand _kommandoKeineSchulungsempfehlung;
        public RelayCommand kommandoKeineSchulungsempfehlung
        {
            get
            {
                if (_kommandoKeineSchulungsempfehlung == null)
                {
                    _kommandoKeineSchulungsempfehlung = new RelayCommand(setzeSchulungsempfehlungAufNein);
                }

                return _kommandoKeineSchulungsempfehlung;
            }
        }

        #endregion

        #region RelayCommands Funktionen

        private void setzeKomplettGeschult()
        {
            // This changes the content list object that is also the only element of
            // `lstSchulungsinhalte`, so the change reaches `validiereDaten` while that list has
            // not been replaced.
            lstSchulungsinhalt.setzeKomplettGeschult();
        }

        private void setzeSchulungsempfehlungAufNein()
        {
            schulung.setzeSchulungsempfehlungAufNein();
        }

        #endregion


        #region Konstruktor

        public VmSchulung(VmDatenblatt vmDatenblattUebergeordnet)
        {

            // The record has to be set first, because the lists below are built from it.
            schulung = aktualisiereVM<Schulung>(vmDatenblattUebergeordnet);

            // The meter record is loaded before the lists, independently of them.
            holeAbhaengigeUntermasken();

            // Programme and content lists are both derived from the record loaded just above.
            lstSchulungsprogramme = Schulungsprogramm.ladeListe(schulung);
            lstSchulungsinhalt = Schulungsinhalt.ladeListe(schulung);

            // The single content list is wrapped in a one-element list, so write-back can iterate
            // over content lists.
            lstSchulungsinhalte = new List<SchulungsinhaltListe>() { lstSchulungsinhalt };

        }
        #endregion

        #region Überscheibung Funktionen

        private void holeAbhaengigeUntermasken()
        {
            // This asks the parent for the meter data belonging to the current examination date;
            // the result can be null.
            blutzuckerMessgeraet = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatum<BlutzuckerMessgeraet>();

            if (blutzuckerMessgeraet != null)
            {
                // The meter record is linked to the parent's filled sub-forms only when one was
                // found.
                Termin.setzeZugehoerigeUntermasken(_vmDatenblattUebergeordnet.terminBefuellteUntermasken, blutzuckerMessgeraet);
            }
        }

        public override bool validiereDaten()
        {
            // Write-back order: programmes first, then each content list, all into the same
            // `Schulung` record.
            lstSchulungsprogramme.schreibeSchulungsWerte(schulung);
            foreach (var eintrag in lstSchulungsinhalte)
           {
                eintrag.schreibeSchulungsWerte(schulung);
            }


            // The meter record loaded in the constructor is handed to the parent's sub-form list
            // as it is.
            _vmDatenblattUebergeordnet.lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(blutzuckerMessgeraet);

            // Validation always succeeds; this method exists for its write-back side effects.
            return true;
        }

        #endregion
    }

}
