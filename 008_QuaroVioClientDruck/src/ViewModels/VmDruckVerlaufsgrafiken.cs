/*
 * Print view model for progress charts: holds chart element lists, a grouped list of those lists
 * and a reference text as plain settable properties, and builds the percentile hint for the
 * current patient. setzePercentilHinweis relies on percentilHinweis starting as an empty string,
 * so the hint is built at most once per instance.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using System.Collections.Generic;

namespace QuaroVio.Client.Druck.ViewModels
{
    public class VmDruckVerlaufsgrafiken: VmDruckBasis
    {
        #region Felder

        /// <summary>
        /// Starts empty so setzePercentilHinweis can tell the hint has not been built yet; it must
        /// not be set to null, since Equals is called on it.
        /// </summary>
        private string _percentilHinweis = string.Empty;
        private List<GrafikElementListe> _grafiken;
        private List<List<GrafikElementListe>> _grafikListe;
        private string _referenzText;

        #endregion Felder

        #region Eigenschaften

        public List<GrafikElementListe> grafiken
        {
            get
            {
                return _grafiken;
            }
            set
            {
                _grafiken = value;
            }
        }
        public List<List<GrafikElementListe>> grafikListe
        {
            get
            {
                return _grafikListe;
            }
            set
            {
                _grafikListe = value;
            }
        }

        /// <summary>
        /// Hinweis, ob der Percentil eingehalten wurde
        /// </summary>
        public string percentilHinweis
        {
            get { return _percentilHinweis; }
            set { _percentilHinweis = value; }
        }

        public string referenzText
        {
            get
            {
                return _referenzText;
            }
            set
            {
                _referenzText = value;
            }
        }

        #endregion Eigenschaften

        #region Methoden
        public void setzePercentilHinweis()
        {
            if(percentilHinweis.Equals(""))
            {
                // For sex D the hint becomes a single space, which is not empty and so also stops
                // later recomputation.
                if(patient.stamm.geschlechtFaul.Wert.geschlecht == QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.geschlecht.D)
                {
                    percentilHinweis = " ";
                    return;
                }
                string sdsBezeichnung = string.Empty;
                // Otherwise the sdsTabelle long name and the patient's long biological sex name
                // are filled into the wbMeldungPerzentil message.
                sdsBezeichnung = Diction.ladeDaten(false).sdsTabelle.bezeichnungLang;
                percentilHinweis = QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungPerzentil", sdsBezeichnung, patient.stamm.geschlechtFaul.holeBezeichnungLangGeschlechtBiologisch());
            }
        }

        #endregion Methoden
    }
}
