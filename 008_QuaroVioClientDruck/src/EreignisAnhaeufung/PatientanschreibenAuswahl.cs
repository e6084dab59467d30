/*
 * Prints patient letters, one for each course record in the patient's print list whose hbA1c is
 * above zero. ladeEinstellungen loads the settings into _diction along with the address alignment,
 * and ladeDaten fills lstVerlauf. ladeVm then builds the letter view model from the record, the
 * letterhead and, when DiabetespassPatientenanschreiben is on, a diabetes passport block for the
 * record's quarter. So ladeEinstellungen and ladeDaten must run before ladeVm. eigenerSeitenAufbau
 * is false, and baueSeitenauf throws NotSupportedException.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy.BriefkopfFunktionen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Klasse zur Verwaltung des Ausdrucks der Patientenanschreiben
    /// </summary>
    public class PatientanschreibenAuswahl : DruckAuswahlBasis
    {

        #region Eigenschaften

        #region private
        private VmDruckPatientenanschreiben _aktvm;
        private string _ausrichtungAdresse;
        /// <summary>
        /// Settings loaded in ladeEinstellungen; ladeVm reads DiabetespassPatientenanschreiben from
        /// them, so this stays null until ladeEinstellungen has run.
        /// </summary>
        private Diction _diction;
        private Briefkopf _briefkopf;
        /// <summary>
        /// Filled by ladeDaten; ladeVm and holeDateiName index into it, so its positions, not
        /// druckListe positions, count as the print index.
        /// </summary>
        private VerlaufListe _lstVerlauf;
        #endregion private

        #region public

        public VerlaufListe lstVerlauf
        {
            get { return _lstVerlauf; }
            set { _lstVerlauf = value; }
        }
        #endregion

        #endregion Eigenschaften

        #region Konstruktoren
        public PatientanschreibenAuswahl() : base()
        {
            const string BERICHT = @"QuaroVio.Client.Berichte.BerichtDateien.Patientenanschreiben.xaml";
            const string DRUCKAUSGABE = @"wbPatientenanschreibenHbA1c";

            base.patientenbezogen = true;
            base.eigenerSeitenAufbau = false;
            base.termineZusammengefasst = false;

            _hatBriefkopf = true;
            // The letterhead is created once per instance from the signature in the application
            // properties. The 'as' cast yields null when that property is missing or holds another
            // type.
            _briefkopf = new Briefkopf(Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] as Signatur);

            //Gibt an welche BerichtsDatei an Ausdruck benutzt wird
            base.lstBericht.Add(BERICHT);
            base.druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);
            base.artAusgabe = AuflistungenAusgaben.artAusgaben.patientenanschreiben;

            #region Druck
            base.seitenBreite = 793;
            base.seitenHoehe = 1122;
            base.ausrichtung = PageOrientation.Portrait;
            #endregion
        }
        #endregion Konstruktoren

        #region Methoden
        /// <summary>
        /// Element 0 is a header entry built from the passport type's field definitions, followed
        /// by one entry for each data set that PassWert.ladeDaten returns for the patient and year.
        /// ladeVm indexes this list by quarter number, so quarter 3 reads element 3.
        /// </summary>
        private List<ListeDiabetesPassAnzeige> erstelleAnzeigeListe(ArtPass artDiabetesPass, int jahr, int patientennummer)
        {
            List<ListeDiabetesPassAnzeige> lstErgebnis = new List<ListeDiabetesPassAnzeige>();
            ListeDiabetesPassAnzeige listeDiabetespass = new ListeDiabetesPassAnzeige(artDiabetesPass.abstandOben);
            listeDiabetespass.fuegeHinzu(ArtPassFelder.ladeListe(artDiabetesPass.schluessel));
            lstErgebnis.Add(listeDiabetespass);

            // The field definitions are loaded a second time only to collect the passFeld values
            // that PassWert.ladeDaten searches for.
            ArtPassFelderListe felderBasis = ArtPassFelder.ladeListe(artDiabetesPass.schluessel);
            PassFelderListe felderSuche = new PassFelderListe();
            felderSuche.AddRange(felderBasis.Select(x => x.passFeld).ToList());

            PassWert.ladeDaten(patientennummer, jahr, felderSuche).ForEach(x =>
            {
                ListeDiabetesPassAnzeige listeDiabetespass_1 = new ListeDiabetesPassAnzeige(artDiabetesPass.abstandOben);
                listeDiabetespass_1.fuegeHinzu(x);
                lstErgebnis.Add(listeDiabetespass_1);

            });

            // Example: entries with quartal 1 and 2, where only the second has values, set the
            // flag to true; entries with quartal 0 or below are not considered.
            lstErgebnis[0].SindWerteVorhanden = lstErgebnis.Where(x => x.quartal > 0).Any(x => x.werteVorhanden);

            return lstErgebnis;
        }

        public override int holeAnzahlAusdruck()
        {
            return base.anzahlAusdruck;
        }
        public override List<string> ladeBerichte(int patient, int index)
        {
            return base.lstBericht;
        }

        /// <summary>
        /// Each print list entry is looked up by master data, examination date, type and signature,
        /// and missing records or records with hbA1c of 0 or below are skipped. Example: three
        /// entries, one without a record and one with hbA1c 0, give anzahlTermine = 1.
        /// </summary>
        public override void ladeDaten(int patientIndex)
        {
            Patient pat = patienten[patientIndex];

            lstVerlauf = new VerlaufListe();
            foreach (var item in pat.druckListe)
            {
                Verlauf verlauf = Verlauf.ladeDatensatz(pat.stamm, item.untersuchungsDatum, item.art, item.signatur);

                if (verlauf != null && verlauf.hbA1c > 0)
                {
                    lstVerlauf.Add(verlauf);
                }
            }
            anzahlTermine = lstVerlauf.Count;
        }

        public override VmDruckBasis ladeVm(int patient, int index)
        {
            var pat = patienten[patient];
            // Uses _ausrichtungAdresse from ladeEinstellungen and a freshly loaded letterhead; the
            // recipient is the patient's own master data.
            VmDruckPatientenanschreiben vm = new VmDruckPatientenanschreiben(lstVerlauf[index], pat)
            {
                briefkopf = _briefkopf.ladeBriefkopf(),
                ausrichtungAdresse = _ausrichtungAdresse,
                empfaenger = pat.stamm
            };

            if (_diction.DiabetespassPatientenanschreiben)
            {
                DateTime datum = lstVerlauf[index].untersuchungsdatum;
                // The passport type is the most recent one for the age group based on the
                // patient's age at the examination date, not at today's date.
                ArtPass artDiabetesPass = ArtPass.ladeListe().HoleAktuellstenPass(ArtPass.ErmittleAltersgruppe(BasisEingabe.berechneAlter(datum, patienten[patient].stamm.geburtsdatum)));
                // Quarter of the examination date, used below as the index into lstErgebnis, where
                // element 0 is the header entry.
                int quartal = ErweiterungenDatum.Quartal(datum);
                List<ListeDiabetesPassAnzeige> lstErgebnis = this.erstelleAnzeigeListe(artDiabetesPass, datum.Year, patienten[patient].stamm.patnummer);

                DiabetesPassAuswahl diabetesPass = new DiabetesPassAuswahl { artDiabetesPass = artDiabetesPass };
                // listePass is cleared first so that it holds only the one selected quarter entry.
                diabetesPass.listePass.Clear();
                diabetesPass.jahrAnzeige = datum.Year;
                diabetesPass.vorschau = false;
                diabetesPass.listePass.Add(lstErgebnis[quartal]);
                // The embedded passport is built with one copy, no preview and no document export.
                diabetesPass.anzahlAusdruck = 1;
                diabetesPass.ausgabeUeberWord = false;
                vm.vmDruckDiabetesPass = diabetesPass.ladeVmDruckDiabetesPass(patienten[patient]);
                vm.UeberschriftDiabetespass = SprachDateien.ladeWoerterbuchEintragAusEnum(artDiabetesPass.AltersgruppePatient);
                vm.SichtbarkeitDiabetespass = Visibility.Visible;
            }
            else
            {
                // Hidden keeps the passport area's layout space in WPF, unlike Collapsed.
                vm.SichtbarkeitDiabetespass = Visibility.Hidden;
            }
            // erstelleInhalt runs only after every property, including the passport block, has
            // been set.
            vm.erstelleInhalt();

            this._aktvm = vm;


            return vm;
        }

        public override List<PageContent> baueSeitenauf()
        {
            throw new NotSupportedException();
        }

        public override string holeDateiName(int patient, int index)
        {
            // The file name is built from the patient and the record's datumOriginal at the same
            // index as ladeVm.
            return base.ErstelleDateinamePatient(patienten[patient], lstVerlauf[index].datumOriginal);
        }

        public override void aufraeumarbeiten()
        {
        }

        public override void ladeEinstellungen()
        {
            // Must run before ladeVm, which dereferences _diction and uses the alignment
            // abbreviation derived here.
            _diction = Diction.ladeDaten();
            _ausrichtungAdresse = Ausrichtung.holeBezeichnungKurzAusrichtungAdresse(_diction.ausrichtungAdresse);
        }

        public override void ladeWordVorlage()
        {
        }

        public override void setzeUeberschriftenCSV()
        {
            throw new NotSupportedException();
        }

        public override void erstelleCSV(int patient, int index)
        {
            throw new NotSupportedException();
        }

        public override string erstelleWordSerienbrief()
        {
            throw new NotSupportedException();
        }

        public override void speichereGedruckteBriefe()
        {
        }

        public override bool setzeWordDatei(object wordDatei)
        {
            throw new NotSupportedException();
        }

        public override void schliesseWord()
        {
            throw new NotSupportedException();
        }
        #endregion Methoden

    }

}
