using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using System.Collections.Generic;
using System.Windows.Documents;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using System.Windows.Controls;
using System.Windows;
using System.Printing;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.Statics;
using QuaroVio.Client.Berichte.Funktionen;

using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Client.Berichte.Fenster.Dialoge;
using QuaroVio.Client.Berichte.Fenster.Sonstige;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Klasse für die Verlaufsgrafiken
    /// </summary>
    public class VerlaufsgrafikenAuswahl : DruckAuswahlBasis
    {

        #region private Variablen

        /// <summary>
        /// private Variable für profil
        /// </summary>
        private GrafikProfil _profil;
        /// <summary>
        /// private Variable für profilId
        /// </summary>
        private int _profilId;
        /// <summary>
        /// private Konstante für Bericht
        /// </summary>
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.Grafiken.xaml";

        /// <summary>
        /// private Konstante für die DruckAusgabe'
        /// </summary>
        private const string DRUCKAUSGABE = "wbPatientengrafik";
        #endregion


        #region public Funktionen
        /// <summary>
        /// property für profilId
        /// </summary>
        public int profilId
        {
            get
            {
                return _profilId;
            }
            set
            {
                _profilId = value;
            }
        }
        #endregion

        #region public Grundfunktionen


        /// <summary>
        /// Konstruktor
        /// </summary>
        public VerlaufsgrafikenAuswahl()
        {
            // One printout per patient; each patient is printed separately rather than as one
            // combined list.
            patientenbezogen = true;
            termineZusammengefasst = false;
            eigenerSeitenAufbau = false;
            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);
            lstBericht.Add(BERICHT);
            // Page size is given in device-independent units (1/96 inch); 1122 by 793 is an A4
            // sheet lying on its side, matching the landscape orientation below.
            seitenBreite = 1122;
            seitenHoehe = 793;
            ausrichtung = PageOrientation.Landscape;
        }

        /// <summary>
        /// Funktion, um Anzahl Ausdrucke pro Auswahl zu holen
        /// </summary>
        /// <returns></returns>
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        /// <summary>
        /// Funktion, um Termindaten für den passenden Patienten aus den Datenbank holen
        /// </summary>
        /// <param name="patient"></param>
        public override void ladeDaten(int patient)
        {
            // The list is rebuilt on every call, so charts from a previous load never carry over.
            // Requires ladeEinstellungen to have run first, otherwise _profil is not set.
            patienten[patient].grafikListe = new List<GrafikElementListe>();
            // One chart list per chart parameter of the profile, in profile order; an empty
            // profile gives an empty list and no charts.
            foreach (GrafikParameter grafikParameter in _profil.lstGrafikParameter)
            {
                var lstGrafik = GrafikElement.ladeDaten(patienten[patient].stamm, grafikParameter);
                patienten[patient].grafikListe.Add(lstGrafik);
            }
            // The whole chart set fits one printout, so each patient always gets exactly one page
            // pass.
            anzahlTermine = 1;
        }

        /// <summary>
        /// Funktion, um den ViewModel vom Druck je nach Patient und Termin zu bestimmen
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="termin"></param>
        public override VmDruckBasis ladeVm(int patient, int index)
        {
            VmDruckVerlaufsgrafiken vm = new VmDruckVerlaufsgrafiken();
            vm.patient = patienten[patient];
            vm.grafiken = patienten[patient].grafikListe;
            vm.grafikListe = new List<List<GrafikElementListe>>();
            List<GrafikElementListe> grafikListe = new List<GrafikElementListe>();
            // Charts are grouped in pairs for the report layout: with five charts the groups are
            // [1,2], [3,4], [5]. Null entries are skipped and do not count toward a pair.
            foreach (GrafikElementListe grafikElementListe in vm.grafiken)
            {
                if (grafikElementListe != null)
                {
                    grafikListe.Add(grafikElementListe);
                    // A single chart with a percentile setting is enough to show the percentile
                    // note for the whole page.
                    if (!string.IsNullOrEmpty(grafikElementListe.grafikParameter.grafikParameterXML.percentil))
                    {
                        vm.setzePercentilHinweis();
                    }
                    if (grafikListe.Count % 2 == 0)
                    {
                        vm.grafikListe.Add(grafikListe);
                        grafikListe = new List<GrafikElementListe>();
                    }
                }
            }
            // A leftover odd chart forms its own last group; the count can only be 0 or 1 here
            // because full pairs are flushed inside the loop.
            if (grafikListe.Count == 1)
            {
                vm.grafikListe.Add(grafikListe);
            }
            return vm;
        }

        /// <summary>
        /// Funktion, um Liste der passenden Berichten je nach Patient und Termin zurückzugeben
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return lstBericht;
        }
        #endregion


        #region public Funktion für WPF-Ausdruck über SpecialPrintControl

        /// <summary>
        /// Funktion für Aufräumarbeiten vor dem Druck
        /// </summary>
        public override void aufraeumarbeiten()
        {

        }
        #endregion

        #region public Funktion für Word-Ausdruck über SpecialPrintControl

        /// <summary>
        /// Funktion, um Einstellungen für Word-Ausdruck zu laden
        /// </summary>
        public override void ladeEinstellungen()
        {
            // Must run before ladeDaten and holeDateiName, which both read the loaded profile.
            _profil = GrafikProfil.ladeProfil(profilId);
        }

        /// <summary>
        /// Funktion, um den DateiName zu bestimmen – wird bei Word- und CSV-Ausdruck benötigt
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public override string holeDateiName(int patient, int index)
        {
            // The profile name becomes part of the file name, so every patient's file is tagged
            // with the same chart profile.
            return ErstelleDateinamePatient(patienten[patient], _profil.profilName);
        }

        /// <summary>
        /// Funktion, um Wordvorlage zu laden
        /// </summary>
        public override void ladeWordVorlage()
        {
            //nicht notwendig
        }

        /// <summary>
        /// Funktion, um gedruckte Briefe zu speichern
        /// </summary>
        public override void speichereGedruckteBriefe()
        {

        }
        #endregion
    }
}
