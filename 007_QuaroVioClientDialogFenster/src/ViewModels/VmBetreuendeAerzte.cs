/*
 * Manages the list of attending doctors (BetreuenderArzt) on the data-grid editing base: it loads
 * records, edits copies, validates and saves, and deletes after confirmation. A new record takes
 * its ID from holeNeueIDBetreuenderArzt at creation, so cancelling a new entry returns that ID
 * through setzeIDZurueckBetreuenderArzt. Saving validates against the other doctors' names and
 * reloads the list on success.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Funktionen.Kopierer;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmBetreuendeAerzte : VmDataGridBearbeitenBasis
    {
        #region Überschriebene Attribute

        /// <summary>
        /// Beschriftungstitel des Fenster der Eingabemaske.
        /// </summary>
        public override string beschriftungTitel
        {
            get
            {
                return ladeZeichenKetten("wbArztBetreuenderPlural");
            }
        }

        /// <summary>
        /// Quelle für die Vektorgrafik auf der Schnaltfläche der Eingabemaske.
        /// </summary>
        public override string quelleVektor
        {
            get { return "vktArztBetreuend"; }
        }

        /// <summary>
        /// name des schüsselwortes für der Button-Beschriftung
        /// </summary>
        protected override string textBeschriftungButton
        {
            get
            {
                return "wbArztBetreuenderAkkusativ";
            }
        }

        #endregion Überschriebene Attribute

        #region Standardkonstruktor

        public VmBetreuendeAerzte()
        {
            // The list is loaded on construction.
            initialisiere();
        }

        #endregion Standardkonstruktor

        #region Überschrieben Methoden

        protected override void speichereDaten()
        {
            BetreuenderArzt betreuenderArzt = datensatzBearbeitung as BetreuenderArzt;

            // Collects the other doctors' names in lowercase without surrounding spaces, leaving
            // out the edited record by id so re-saving it does not clash with itself; for example
            // " ABC " becomes "abc".
            List<string> betreuendeAerzte = (from BetreuenderArzt x in listeDaten where !x.idBetreuenderArzt.Equals(betreuenderArzt.idBetreuenderArzt) select x.bezeichnungArzt.ToLower().Trim()).ToList();

            // The doctor is saved and the list reloaded only if validierung returns true;
            // otherwise nothing is stored.
            if (betreuenderArzt.validierung(true, betreuendeAerzte))
            {
                BetreuenderArzt.speichereBetreuendenArzt(betreuenderArzt);
                initialisiere();
            }
        }

        protected override BasisEingabe erstelleKopieSelektiertesElement()
        {
            // Editing works on the object created by BasisDatenKopierer.erstelleKopie.
            return BasisDatenKopierer.erstelleKopie<BetreuenderArzt>((BasisDaten)datensatzSelektiert);
        }

        protected override List<BasisEingabe> ladeDaten()
        {
            return BetreuenderArzt.ladeBetreuendeAerzte().Cast<BasisEingabe>().ToList();
        }

        protected override BasisEingabe erstelleNeuenDatensatz()
        {
            // The ID is reserved as soon as the new record is created, not at save time.
            return new BetreuenderArzt(BetreuenderArzt.holeNeueIDBetreuenderArzt());
        }

        protected override void datensatzAnlegenPost()
        {
            setzeValidierungErlaubt();
        }

        protected override void datensatzBearbeitenPost()
        {
            setzeValidierungErlaubt();
        }

        protected override void datensatzBearbeitenZusatzPost()
        {
            setzeValidierungErlaubt();
        }

        protected override void setzeValidierungErlaubt()
        {
            datensatzBearbeitung.validierungErlaubt = true;
        }

        protected override void loescheDatensatz()
        {
            BetreuenderArzt betreuenderArzt = datensatzSelektiert as BetreuenderArzt;

            // The question defaults to No; only Yes deletes the doctor and reloads the list.
            if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungBetreuenderArztLoeschen", betreuenderArzt.bezeichnungArzt), string.Empty,
                MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                BetreuenderArzt.loescheDatensatz(betreuenderArzt);
                initialisiere();
            }
        }

        protected override void eingabeAbbrechen()
        {
            // Only a new, unsaved record returns its ID; an edited record keeps its ID.
            if (_modusBearbeitung == modusBearbeitung.neu)
            {
                //Die erstellte ID soll für einen nicht gespeicherten
                //neuen Gegenstand wieder zurückgesetzt werden.
                BetreuenderArzt.setzeIDZurueckBetreuenderArzt((datensatzBearbeitung as BetreuenderArzt).idBetreuenderArzt);
            }
            base.eingabeAbbrechen();
        }

        #endregion Überschrieben Methoden
    }
}
