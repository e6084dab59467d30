/*
 * Prints the two-page foot documentation form for each appointment in a patient's print list. The
 * constructor registers both report pages, the output label and the page geometry. ladeDaten
 * builds one record per appointment. ladeVm and holeDateiName index that record list, so ladeDaten
 * must run for a patient before either is called for that patient.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Interfaces;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Collections.Generic;
using System.Printing;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Logik für die Seitenauswahl des Fußdokumentationsbogen Seite 1 und Seite 2.
    /// </summary>
    public class FussdokuDDGAuswahl : DruckAuswahlBasis
    {
        #region Felder
        /// <summary>
        /// Feld für die Fußdokumentationsliste.
        /// </summary>
        private FussdokuListe _lstFussdoku;
        #endregion Felder

        #region Eigenschaften
        /// <summary>
        /// Eigenschaft für die Fußdokumentationsliste.
        /// </summary>
        public FussdokuListe lstFussdoku
        {
            get { return _lstFussdoku; }
            set { _lstFussdoku = value; }
        }
        #endregion Eigenschaften

        #region Konstante
        /// <summary>
        /// Konstante für den Berichtspfad der Seite 1.
        /// </summary>
        private const string BERICHTSEITE1 = "QuaroVio.Client.Berichte.BerichtDateien.FussdokuDDGSeite1.xaml";

        /// <summary>
        /// Konstante für den Berichtspfad der Seite 2.
        /// </summary>
        private const string BERICHTSEITE2 = "QuaroVio.Client.Berichte.BerichtDateien.FussdokuDDGSeite2.xaml";

        /// <summary>
        /// Konstante für den Namen der Fußdokumentationsvorlagen.
        /// </summary>
        private const string DRUCKAUSGABE = "wbFussdokumentation";
        #endregion Konstante

        #region Konstruktoren
        /// <summary>
        /// Konstruktor zum initialisieren eigener Werte.
        /// </summary>
        public FussdokuDDGAuswahl()
        {
            // With eigenerSeitenAufbau false, this class overrides no baueSeitenauf and relies on
            // the two report files added below.
            patientenbezogen = true;
            eigenerSeitenAufbau = false;

            // Page 1 is added before page 2, and ladeBerichte hands this list out unchanged.
            lstBericht.Add(BERICHTSEITE1);
            lstBericht.Add(BERICHTSEITE2);

            // The label is looked up in the language resources by key rather than stored as text.
            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            artAusgabe = AuflistungenAusgaben.artAusgaben.fussdokuDDG;

            seitenBreite = 793;
            seitenHoehe = 1122;
            ausrichtung = PageOrientation.Portrait;
        }
        #endregion Konstruktoren

        #region Funktionen
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        /// <summary>
        /// Both parameters are ignored, so every patient and appointment gets the same two report
        /// pages.
        /// </summary>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return lstBericht;
        }

        public override void ladeDaten(int patientIndex)
        {
            // A new list replaces the previous patient's records, so indexes used later refer only
            // to this patient.
            Patient pat = patienten[patientIndex];
            lstFussdoku = new FussdokuListe();
            foreach (Termin termin in pat.druckListe)
            {
                // One record is loaded per appointment from the master data and examination date,
                // with Signatur.LeererWert as the signature argument. Its position in lstFussdoku
                // matches the appointment's position in druckListe.
                lstFussdoku.Add(Fussdoku.ladeDatensatz(pat.stamm, termin.untersuchungsDatum, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur.LeererWert));
            }
            // For example, three dates in druckListe give anzahlTermine 3 and valid indexes 0 to 2
            // for ladeVm and holeDateiName.
            anzahlTermine = pat.druckListe.Count;
        }

        public override VmDruckBasis ladeVm(int indexPat, int index)
        {
            // index must lie within the list built by the latest ladeDaten call.
            return new VmDruckFussdokuDDG(patienten[indexPat], lstFussdoku[index]);
        }

        public override void aufraeumarbeiten()
        {

        }

        public override void ladeEinstellungen()
        {
        }

        public override string holeDateiName(int patient, int index)
        {
            // The file name carries the datumOriginal of that appointment's record.
            return ErstelleDateinamePatient(patienten[patient], lstFussdoku[index].datumOriginal);
        }
        #endregion Funktionen

        #region Word-Funktionen
        public override void ladeWordVorlage()
        {
        }

        public override void speichereGedruckteBriefe()
        {
        }
        #endregion Word-Funktionen
    }
}
