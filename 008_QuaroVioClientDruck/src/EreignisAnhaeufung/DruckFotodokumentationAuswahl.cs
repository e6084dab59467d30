/*
 * Prints a patient's photo documentation, with each entry of the patient's print list becoming its
 * own printout. ladeDaten walks the patient's druckListe, loads a preview image for each photo
 * record and fills lstFotodokumentation, whose count becomes anzahlTermine. ladeVm wraps the entry
 * at a given index in a view model and keeps it in _aktvm, which baueSeitenauf then lays out as a
 * photo block plus a remark block. So ladeDaten must run before ladeVm and holeDateiName, and
 * ladeVm before baueSeitenauf. The CSV calls and the other document-export calls throw
 * NotSupportedException.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Klasse zur Verwaltung des Ausdrucks der Fotodokumentation
    /// </summary>
    public class DruckFotodokumentationAuswahl : DruckAuswahlEigenerSeitenaufbauBasis
    {
        #region Eigenschaften

        #region private
        /// <summary>
        /// View model of the entry last passed to ladeVm; baueSeitenauf reads its photo record and
        /// patient, so pages always reflect the most recently loaded index.
        /// </summary>
        private ViewModels.VmDruckFotodokumentation _aktvm;
        private QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.FotodokumentationListe _lstFotodokumentation;
        #endregion private

        #region public

        /// <summary>
        /// Rebuilt on every ladeDaten call. Position i matches position i of the patient's
        /// druckListe, because entries are added even when their photo record is null, which keeps
        /// the indices used by ladeVm and holeDateiName aligned.
        /// </summary>
        public FotodokumentationListe lstFotodokumentation
        {
            get { return _lstFotodokumentation; }
            set { _lstFotodokumentation = value; }
        }
        #endregion

        #endregion Eigenschaften

        #region Konstruktoren
        /// <summary>
        /// Klasse zum Drucken der Fotodokumentation eines Patienten
        /// </summary>
        public DruckFotodokumentationAuswahl() : base()
        {
            // Flags read by the base class: output is per patient, and eigenerSeitenAufbau set to
            // true goes with the baueSeitenauf override below.
            base.patientenbezogen = true;
            base.eigenerSeitenAufbau = true;
            //Gibt an welche BerichtsDatei an Ausdruck benutzt wird
            const string BERICHT = @"QuaroVio.Client.Berichte.BerichtDateien.DruckFotodokumentation.xaml";
            base.lstBericht.Add(BERICHT);
            const string DRUCKAUSGABE = @"";
            base.druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);
            base.artAusgabe = AuflistungenAusgaben.artAusgaben.fotodokumentation;
            //Gibt die Anzahl an Kopien an, die jeweils bei dermAufruf des Druckdialogs vorgegeben wird
            base.anzahlAusdruck = 1;

            #region Druck
            base.seitenBreite = 793;
            base.seitenHoehe = 1122;
            base.ausrichtung = PageOrientation.Portrait;
            #endregion
        }
        #endregion Konstruktoren

        #region Methoden
        public override int holeAnzahlAusdruck()
        {
            return base.anzahlAusdruck;
        }
        /// <summary>
        /// The same report list is returned for every patient and index; both arguments are
        /// ignored.
        /// </summary>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return base.lstBericht;
        }

        /// <summary>
        /// Example: a druckListe of three entries, the middle one without a photo record, gives a
        /// list of three with null in the middle and anzahlTermine = 3.
        /// </summary>
        public override void ladeDaten(int patientIndex)
        {
            Patient pat = patienten[patientIndex];

            lstFotodokumentation = new FotodokumentationListe();
            foreach(var item in pat.druckListe)
            {
                // Only non-null records load a preview; a null record is still added so list
                // positions stay in step with druckListe.
                if (item.fotodokumentation != null)
                    item.fotodokumentation.LadeBildvorschau();
                lstFotodokumentation.Add(item.fotodokumentation);
            }

            anzahlTermine = pat.druckListe.Count;
        }

        public override VmDruckBasis ladeVm(int indexPat, int index)
        {
            // index must lie in 0 to anzahlTermine - 1 from the last ladeDaten call for the same
            // patient.
            ViewModels.VmDruckFotodokumentation vm = new ViewModels.VmDruckFotodokumentation(lstFotodokumentation[index]);

            vm.patient = patienten[indexPat];
            // seite is one-based: index 0 of three entries gives page 1 of 3.
            vm.seite = index + 1;
            vm.seiten = anzahlTermine;

            _aktvm = vm;

            return vm;
        }

        public override List<PageContent> baueSeitenauf()
        {
            // Starts a fresh element list on each call, reserving the footer height that
            // BerechneHoeheFusszeileSeitenangabe reports.
            _listeElemente = ErstelleListeElemente(BerechneHoeheFusszeileSeitenangabe());

            // For an entry without a photo record nothing is added, and the pages are built from
            // the empty element list.
            if (_aktvm.fotodokumentation != null)
            {
                //Erstelle UserControl für Block
                var vorlage = new FotodokumentationDruck(_aktvm.fotodokumentation, _aktvm.patient);
                _listeElemente.ElementDazu(vorlage);
                var bemerkung = new FotodokumentationBemerkung(_aktvm.fotodokumentation.FotoBemerkung);
                // The remark is passed together with its text block to fuegeBemerkungHinzu, and
                // pruefungen runs only after both blocks are in the list.
                fuegeBemerkungHinzu(bemerkung, bemerkung.txtblckBemerkung);

                _listeElemente.pruefungen();
            }


            //Erstellt die zum Druck benötigten Seiten
            return this.ErstelleListeSeiteninhalt(_aktvm);
        }

        public override void aufraeumarbeiten()
        {
        }

        public override void ladeEinstellungen()
        {
        }

        /// <summary>
        /// Besides returning the name, this overwrites base.druckausgabe with the photo prefix plus
        /// the record's image designation, so the label changes with each index. Without a record,
        /// today's date and an empty photo name go into the file name.
        /// </summary>
        public override string holeDateiName(int patient, int index)
        {
            Fotodokumentation foto = lstFotodokumentation[index];

            base.druckausgabe = SprachDateien.ladeZeichenKetten("wbFoto");
            DateTime untersuchungsdatum = DateTime.Today;
            string fotoname = String.Empty;
            if (foto != null)
            {
                base.druckausgabe += foto.holeBezeichnungBildDateinamen();
                untersuchungsdatum = foto.untersuchungsdatum;
                fotoname = foto.FotoName;
            }

            return ErstelleDateinamePatient(patienten[patient], fotoname, untersuchungsdatum);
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

        /// <summary>
        /// No header for this printout; the base layout receives null.
        /// </summary>
        protected override UserControl ErstelleKopfzeile()
        {
            return null;
        }

        /// <summary>
        /// The footer shows the page number for counter zaehler; its height was reserved in
        /// baueSeitenauf.
        /// </summary>
        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            return this.ErstelleFusszeileSeitenangabe(zaehler);
        }
        #endregion Methoden
    }
}
