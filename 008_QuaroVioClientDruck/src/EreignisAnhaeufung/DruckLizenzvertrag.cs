/*
 * Prints the license agreement, which is not tied to a patient. ladeDaten fixes the run to a
 * single printout, ladeVm creates a fresh view model and stores it in _aktvm, and baueSeitenauf
 * takes the license text from that view model, so ladeVm must run before baueSeitenauf. The file
 * name comes from ErstelleDateinameDatumVersion without any patient data. The CSV calls and the
 * other document-export calls throw NotSupportedException.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.ViewModels;
using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Klasse zum Drucken des Lizenzvertrags
    /// </summary>
    public class DruckLizenzvertrag : DruckAuswahlEigenerSeitenaufbauBasis
    {
        #region Eigenschaften

        #region private
        /// <summary>
        /// Set in ladeVm and read by baueSeitenauf for the license text.
        /// </summary>
        private ViewModels.VmDruckLizenzvertrag _aktvm;
        #endregion private

        #endregion Eigenschaften

        #region Konstruktoren

        /// <summary>
        /// Klasse zum Drucken des Lizenzvertrags
        /// </summary>
        public DruckLizenzvertrag() : base()
        {
            const string DRUCKAUSGABE = @"wbLizenzvertrag";
            const string BERICHT = @"QuaroVio.Client.Berichte.BerichtDateien.Lizenzvertrag.xaml";

            // The output is not per patient, so the patient index arguments of the overrides below
            // are ignored.
            base.patientenbezogen = false;
            base.eigenerSeitenAufbau = true;
            //Gibt an welche BerichtsDatei an Ausdruck benutzt wird
            base.lstBericht.Add(BERICHT);
            //Gibt die Anzahl an Kopien an, die jeweils bei dermAufruf des Druckdialogs vorgegeben wird
            base.anzahlAusdruck = 1;

            base.artAusgabe = AuflistungenAusgaben.artAusgaben.lizenzvertrag;

            base.druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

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

        public override void ladeDaten(int patIndex)
        {
            // Exactly one printout, regardless of patIndex.
            anzahlTermine = 1;

        }
        public override List<string> ladeBerichte(int patient, int index)
        {
            return base.lstBericht;
        }

        public override VmDruckBasis ladeVm(int patIndex, int index)
        {
            // Builds a new view model on every call; neither index argument is used.
            ViewModels.VmDruckLizenzvertrag vm = new ViewModels.VmDruckLizenzvertrag();

            _aktvm = vm;

            return vm;
        }

        public override List<PageContent> baueSeitenauf()
        {
            _listeElemente = ErstelleListeElemente(BerechneHoeheFusszeileSeitenangabe());

            //Erstelle UserControl für Block
            var vorlage = new Lizenzvertrag(_aktvm.LizenzText);
            // The whole license text goes in as one block with its text block, so
            // fuegeBemerkungHinzu can spread it across lines.
            fuegeBemerkungHinzu(vorlage, vorlage.txtblckBemerkung);

            _listeElemente.pruefungen();
            // FuegeZeilenZusammen runs after pruefungen, the same order as in the tabular history
            // printout.
            _listeElemente.FuegeZeilenZusammen();

            //Erstellt die zum Druck benötigten Seiten
            return this.ErstelleListeSeiteninhalt(_aktvm);
        }

        public override void aufraeumarbeiten()
        {
        }

        public override void ladeEinstellungen()
        {
            // The only setting this class changes is the header height of 50 used by the base
            // layout.
            _hoeheKopfzeile = 50;
        }

        /// <summary>
        /// Ignores both arguments; the name is the same for every call.
        /// </summary>
        public override string holeDateiName(int patient, int index)
        {
            string name = base.ErstelleDateinameDatumVersion();

            return name;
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
        /// No header control for this printout; the base layout receives null.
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
