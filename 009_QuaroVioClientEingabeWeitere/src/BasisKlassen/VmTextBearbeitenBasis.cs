/*
 * Generic base for view-models that edit a memo record with a label and a text. Derived classes
 * supply the dictionary key for the ribbon tab caption and the key of the message shown for
 * missing text. ValidiereDaten checks the record against these rules, and schliesseModul removes
 * this module's menu and workspace, then reactivates the previously active module.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.Allgemein.BasisKlassen;
//using QuaroVio.Daten.Datenstrukturen.Sprache;
//using QuaroVio.Daten.DatenstruktErweiterungsmethoden.Sprache;
using Prism.Events;
using System;
using System.Windows;

namespace QuaroVio.Client.EingabeWeitere.BasisKlassen
{
    public abstract class VmTextBearbeitenBasis<TMemoDatensatz> : VmEingabeWeitereBasis where TMemoDatensatz : IDatensatzMemo
    {
        protected modusBearbeitung artAufruf;

        /// <summary>
        /// Dictionary key that bezeichnungRibbonTab resolves on every read.
        /// </summary>
        protected abstract String schluesselWorterbuchRibbonTab { get; }

        /// <summary>
        /// Dictionary key of the stop message that ValidiereDaten shows when the text is empty or
        /// only whitespace.
        /// </summary>
        protected abstract string WoerterbucheintragKeinTextEingetragen { get; }

        private TMemoDatensatz _datensatz;
        /// <summary>
        /// Der Datensatz für den Memotext
        /// </summary>
        public TMemoDatensatz Datensatz
        {
            get { return this._datensatz; }
            set { this._datensatz = value; this.HinweisEigenschaftGeaendert("Datensatz"); }
        }

        /// <summary>
        /// Gets oder sets die überschrift info.
        /// </summary>
        private String _info;
        public String info
        {
            get { return this._info; }
            set { this._info = value; this.HinweisEigenschaftGeaendert("info"); }
        }

        public string bezeichnungRibbonTab
        {
            get
            {
                return SprachDateien.ladeZeichenKetten(this.schluesselWorterbuchRibbonTab);
            }
        }

        /// <summary>
        /// Gets erstellt die Sichtbarkeit des Info-Objektes.
        /// </summary>
        public Visibility SichtbarkeitInfo
        {
            get
            {
                // Whitespace-only info counts as empty and hides the info element; there is no
                // backing field, so the value is recomputed on each read.
                if (String.IsNullOrWhiteSpace(this.info))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmTextBearbeitenBasis()
        {
            // Starting with an empty string keeps the info element collapsed until some text is
            // set.
            this._info = String.Empty;
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(this.merkeVorherigesViewModel);
            this.eigenesMenue = "MnDatensatzMemoBearbeiten";
            this.eigenerArbeitsbereich = "FrmDatensatzMemoBearbeiten";
        }

        /// <summary>
        /// Validieren der Texteingabe
        /// </summary>
        /// <returns></returns>
        protected bool ValidiereDaten()
        {
            // Datensatz must be set before validating, because its Bezeichnung is read without a
            // null check; the label is checked before the text, so only the first failing rule's
            // message is shown.
            if (String.IsNullOrWhiteSpace(this.Datensatz.Bezeichnung))
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungBezeichnungLeer"));
                return false;
            }
            if (String.IsNullOrWhiteSpace(this.Datensatz.Text))
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten(this.WoerterbucheintragKeinTextEingetragen));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Methode zum Schließen des Moduls
        /// </summary>
        protected override void schliesseModul()
        {
            try
            {
                // Regions are removed before the previous module is activated; an exception in
                // either step is shown as an error instead of propagating.
                this.entferneRegionBeide(eigenesMenue, eigenerArbeitsbereich);
                this.aktiviereVorherigesModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }
    }
}
