/*
 * Dialog view model for watchdog notices. The constructor groups the given watchdog definitions
 * into categories, drops the empty ones and sets the heading note from the patient master data. It
 * then picks one random dog image template from a list shared application-wide. Without master
 * data, nothing is prepared.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Allgemein.Funktionen.Rueckumwandlung;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmWatchdog : VmDialogFensterBasis
    {
        #region Variablen

        private WatchdogKategorieListe _lstKategorien;
        private ControlTemplate _vektorHund;

        #endregion Variablen

        #region Eigenschaften

        public WatchdogKategorieListe lstKategorien
        {
            get { return _lstKategorien; }
            // Plain setter with no change notification; within this class, only the constructor
            // sets it.
            set { _lstKategorien = value; }
        }

        public ControlTemplate vektorHund
        {
            get { return _vektorHund; }
            set
            {
                _vektorHund = value;
                HinweisEigenschaftGeaendert("vektorHund");
            }
        }

        #endregion Eigenschaften

        #region Konstruktoren

        public VmWatchdog(WatchdogDefinitionVFPListe lstWatchdog, Stamm stamm) : base()
        {
            // With a null stamm the constructor returns at once, leaving lstKategorien and
            // vektorHund both null.
            if (stamm == null)
                return;

            // Empty categories are removed before the heading is set, so setzeHinweisUeberschrift
            // sees only the remaining categories.
            lstKategorien = WatchdogKategorie.ladeListe(lstWatchdog);
            lstKategorien.entferneLeereKategorien();
            lstKategorien.setzeHinweisUeberschrift(stamm.dmpTeilnahmeFaul);

            setzeVektorHund();
        }

        #endregion Konstruktoren

        #region Methoden

        private void setzeVektorHund()
        {
            // The shared list's entries are turned into strings with ToString, and each string is
            // the key of a ControlTemplate resource.
            List<object> lstHunde = (List<object>)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.lstErscheinungsbildWatchdog];



            // With an empty list no template is loaded, and vektorHund keeps its current value,
            // which is null when called from the constructor. With three entries the chosen index
            // is 0, 1 or 2.
            if (lstHunde.Count > 0)
            {
                // Zufallszahl wird generiert (zwischen 0 und Anzahl Einträge-1, da die Liste bei 0 anfängt).
                int zufallszahl = Zufallszahl.holeZufalligszahl(0, lstHunde.Count - 1);

                // In unserer Liste an ControlTemplates wird nach der Zufallszahl geschaut und der entsprechende Eintrag geholt.
                string schluessel = lstHunde[zufallszahl].ToString();

                // Aus den Ressourcen wird der entsprechende ControlTemplate-Eintrag geladen.
                this.vektorHund = SprachDateien.ladeRessource<ControlTemplate>(schluessel);
            }
        }

        #endregion Methoden
    }
}
