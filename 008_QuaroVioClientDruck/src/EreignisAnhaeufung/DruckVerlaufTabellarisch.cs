/*
 * Prints a patient's tabular history. All rows of lstVerlaufTabelle go into one printout under a
 * heading that shows the patient's master data and the list's feature label. lstVerlaufTabelle is
 * assigned from outside: ladeDaten only checks whether it holds rows, ladeVm stores the patient's
 * view model in _aktvm, and baueSeitenauf builds the heading from _aktvm and the list, so ladeVm
 * must run first. When the base layout splits a row's value into lines, erstelleZeileninhalt
 * creates the follow-up row controls, with the date kept only on the first line.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.Strukturen;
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
    /// Klasse zur Verwaltung des Ausdrucks des tabellarischen Verlaufs
    /// </summary>
    public class DruckVerlaufTabellarisch : DruckAuswahlEigenerSeitenaufbauBasis
    {

        #region Eigenschaften

        #region private
        /// <summary>
        /// Dictionary key whose loaded text erstelleBeschriftung turns into the output label.
        /// </summary>
        private const string DRUCKAUSGABE = @"wbVerlaufTabellarisch";
        private ViewModels.VmDruckVerlaufTabellarisch _aktvm;
        /// <summary>
        /// Not filled anywhere in this class; callers must set lstVerlaufTabelle before ladeDaten,
        /// baueSeitenauf and holeDateiName.
        /// </summary>
        private QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.VerlaufTabelleListe _lstVerlaufTabelle;
        #endregion private

        #region public

        public VerlaufTabelleListe lstVerlaufTabelle
        {
            get { return _lstVerlaufTabelle; }
            set { _lstVerlaufTabelle = value; }
        }
        #endregion

        #endregion Eigenschaften

        #region Konstruktoren
        /// <summary>
        /// Klasse zum Drucken des tabellarischen Verlaufs
        /// </summary>
        public DruckVerlaufTabellarisch() : base()
        {
            const string BERICHT = @"QuaroVio.Client.Berichte.BerichtDateien.DruckVerlaufTabellarisch.xaml";

            base.patientenbezogen = true;
            base.eigenerSeitenAufbau = true;
            // The whole list goes into one printout rather than one per entry, matching ladeDaten,
            // which reports at most one printout.
            base.termineZusammengefasst = true;
            //Gibt an welche BerichtsDatei an Ausdruck benutzt wird
            base.lstBericht.Add(BERICHT);
            // Safe to call here because erstelleBeschriftung uses only the constant, not _aktvm or
            // the list.
            base.druckausgabe = erstelleBeschriftung();
            base.artAusgabe = AuflistungenAusgaben.artAusgaben.verlaufTabellarisch;
            //Gibt die Anzahl an Kopien an, die jeweils bei derAufruf des Druckdialogs vorgegeben wird
            base.anzahlAusdruck = 1;

            #region Druck
            base.seitenBreite = 793;
            base.seitenHoehe = 1122;
            base.ausrichtung = PageOrientation.Portrait;
            #endregion
        }
        /// <summary>
        /// Needs _aktvm and lstVerlaufTabelle to be set. Builds a new heading control on each call
        /// with fixed left and right margins, keeps the control's own top and bottom margins, and
        /// then sizes it with GroesseSetzen.
        /// </summary>
        private VerlaufTabellarischUeberschrift ladeUeberschrift()
        {
            VerlaufTabellarischUeberschrift ueberschrift = new VerlaufTabellarischUeberschrift
            {
                stamm = _aktvm.patient.stamm,
                Merkmal = this.lstVerlaufTabelle.BeschriftungMerkmal
            };

            // Thickness is a struct, so the whole margin is replaced; Top and Bottom are copied
            // from the current margin to preserve them.
            ueberschrift.Margin = new Thickness()
            {
                Left = 68.03,
                Right = 75,
                Top = ueberschrift.Margin.Top,
                Bottom = ueberschrift.Margin.Bottom

            };

            AusgabeIndivduellGesamtListe.GroesseSetzen(ueberschrift);

            return ueberschrift;
        }
        private string erstelleBeschriftung()
        {
            // Example: a loaded text "A (B)" becomes "A_B", because " (" turns into an underscore
            // and ")" is removed.
            return SprachDateien.ladeZeichenKetten(DRUCKAUSGABE).Replace(" (", "_").Replace(")", string.Empty);
        }
        #endregion Konstruktoren

        #region Methoden
        public override int holeAnzahlAusdruck()
        {
            return base.anzahlAusdruck;
        }

        public override void ladeDaten(int patientIndex)
        {
            // A null or empty list gives 0 printouts, otherwise 1, regardless of how many rows it
            // holds.
            anzahlTermine = (lstVerlaufTabelle == null || lstVerlaufTabelle.Count <= 0) ? 0 : 1;

        }

        public override List<string> ladeBerichte(int patient, int index)
        {
            return base.lstBericht;
        }


        /// <summary>
        /// indexTermin is unused because all rows share one printout.
        /// </summary>
        public override VmDruckBasis ladeVm(int indexPatient, int indexTermin)
        {
            ViewModels.VmDruckVerlaufTabellarisch vm = new ViewModels.VmDruckVerlaufTabellarisch();

            vm.patient = patienten[indexPatient];

            _aktvm = vm;

            return vm;
        }

        public override List<PageContent> baueSeitenauf()
        {
            //Wenn eine andere Überschrift zum Einsatz kommen soll
            _kopfzeile = ladeUeberschrift();

            // The heading is kept in _kopfzeile, and its height including margin is passed along
            // with the footer height, so the element list reserves space for both on each page.
            _listeElemente = ErstelleListeElemente(BerechneHoeheFusszeileSeitenangabe(),
                                          QuaroVio.Allgemein.Erweiterungen.ErweiterungenFrameworkElement.berechneHoeheMitMargin(_kopfzeile));


            // Each row becomes its own element, and its value text block goes to
            // fuegeBemerkungHinzu; this is the path by which long values reach
            // erstelleZeileninhalt as separate lines.
            foreach (VerlaufTabelle tabelle in lstVerlaufTabelle)
            {
                var vorlage = new VerlaufTabellarischElement(tabelle);

                fuegeBemerkungHinzu(vorlage, vorlage.txtblckWert);
            }

            _listeElemente.pruefungen();

            // Lines are merged only after pruefungen has run over the complete list.
            _listeElemente.FuegeZeilenZusammen();

            //Erstellt die zum Druck benötigten Seiten
            return this.ErstelleListeSeiteninhalt(null);
        }

        public override void aufraeumarbeiten()
        {
        }

        public override void ladeEinstellungen()
        {
        }

        public override string holeDateiName(int patient, int index)
        {

                // The file name is built from the patient and the list's feature label; index is
                // ignored.
                return base.ErstelleDateinamePatient(patienten[patient],lstVerlaufTabelle.BeschriftungMerkmal);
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
        /// Returns a newly built heading, separate from the one kept in _kopfzeile, so like
        /// ladeUeberschrift it depends on _aktvm.
        /// </summary>
        protected override UserControl ErstelleKopfzeile()
        {
            return ladeUeberschrift();
        }

        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            return this.ErstelleFusszeileSeitenangabe(zaehler);
        }
        /// <summary>
        /// Receives one line of text split from userControlOriginal. If the text is unchanged, the
        /// original control is returned. Otherwise, for a VerlaufTabellarischElement, a trailing
        /// newline is removed and recorded in HatZeilenumbruch, and the new control is marked as
        /// flowing text. For any other control type the result is null.
        /// </summary>
        protected override UserControlBasisBemerkung erstelleZeileninhalt(int zeile, string text, Type typ, UserControlBasisBemerkung userControlOriginal)
        {
            UserControlBasisBemerkung userControl = null;
            if (text != userControlOriginal.wert)
            {
                VerlaufTabellarischElement element =  userControlOriginal as VerlaufTabellarischElement;
                if (element != null)
                {
                    bool hatZeilenumbruch = false;
                    // Example: "abc\n" becomes "abc" with HatZeilenumbruch true, while "abc" stays
                    // as it is with false.
                    if (text.EndsWith("\n"))
                    {
                        hatZeilenumbruch = true;
                        text = text.Substring(0, text.Length - "\n".Length);

                    }
                    if (zeile == 0)
                        userControl = new VerlaufTabellarischElement(text, element.VerlaufTabelle.datum);
                    else
                        userControl = new VerlaufTabellarischElement(text, null);
                    userControl.HatZeilenumbruch = hatZeilenumbruch;
                    userControl.IstFliesstext = true;
                }
            }
            else
                userControl = userControlOriginal;


            return userControl;
        }

        #endregion Methoden
    }
}
