/*
 * Loads the ICD classification from an XML resource into a tree of view models and lets the user
 * pick a category as the patient's diagnosis. The constructor creates the root collection and then
 * loads the catalogue into a single root node. Moving to an element also updates the current level
 * through that element. Picking a category builds a Diagnose from it and sets the dialog result to
 * true.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.ICDKatalog;
using QuaroVio.Proxy.Befehle;
using Diagnose = QuaroVio.Daten.Datenstrukturen.Patientendaten.Diagnose;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Logik zur Darstellung und Auswahl der ICD-Klassifikation zur Diagnose des Patienten.
    /// </summary>
    [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
    public class VmICDKatalog : VmDialogFensterBasis
    {
        /// <summary>
        /// The tree view binds to a collection; it holds exactly the one root built in
        /// ladeICDKatalog.
        /// </summary>
        private ObservableCollection<VmTreeViewWurzel> _listeWurzel;
        private Diagnose _gewaehlteDiagnose;
        private VmTreeViewWurzel _treeViewWurzel;
        private VmTreeViewIcdBasis _aktuellesElement;
        private VmTreeViewIcdBasis _aktuelleEbene;
        private RelayCommand<VmTreeViewIcdBasis> _wechsleElementKommando;
        private RelayCommand<VmTreeViewKategorie> _diagnoseAuswahlKommando;

        public ObservableCollection<VmTreeViewWurzel> listeWurzel
        {
            get => _listeWurzel;
            set
            {
                _listeWurzel = value;
                HinweisEigenschaftGeaendert(nameof(listeWurzel));
            }
        }

        public Diagnose gewaehlteDiagnose
        {
            get => _gewaehlteDiagnose;
            private set { _gewaehlteDiagnose = value; }
        }

        public VmTreeViewWurzel treeViewWurzel
        {
            get => _treeViewWurzel;
            set
            {
                _treeViewWurzel = value;
                HinweisEigenschaftGeaendert(nameof(treeViewWurzel));
            }
        }

        public VmTreeViewIcdBasis aktuellesElement
        {
            get => _aktuellesElement;
            // Each switch also sets the current level from the element's ladeKlasseEbene; a null
            // value leaves the previous level as it is.
            set
            {
                _aktuellesElement = value;
                if (value != null)
                {
                    aktuelleEbene = value.ladeKlasseEbene();
                }

                HinweisEigenschaftGeaendert(nameof(aktuellesElement));
            }
        }

        public VmTreeViewIcdBasis aktuelleEbene
        {
            get => _aktuelleEbene;
            set
            {
                _aktuelleEbene = value;
                HinweisEigenschaftGeaendert(nameof(aktuelleEbene));
            }
        }

        public RelayCommand<VmTreeViewIcdBasis> WechsleElementKommando
        {
            get
            {
                // Both commands are created on first access and then cached for all later reads.
                if (_wechsleElementKommando == null)
                {
                    _wechsleElementKommando = new RelayCommand<VmTreeViewIcdBasis>(wechsleElement);
                }

                return _wechsleElementKommando;
            }
        }

        public RelayCommand<VmTreeViewKategorie> diagnoseAuswahlKommando
        {
            get
            {
                if (_diagnoseAuswahlKommando == null)
                {
                    _diagnoseAuswahlKommando = new RelayCommand<VmTreeViewKategorie>(diagnoseAuswaehlen);
                }

                return _diagnoseAuswahlKommando;
            }
        }


        /// <summary>
        /// Initialisierung der Klasse für die Bildung der TreeView
        /// </summary>
        public VmICDKatalog()
        {
            // The collection must exist before loading, because ladeICDKatalog adds the root to
            // it.
            listeWurzel = new ObservableCollection<VmTreeViewWurzel>();
            ladeICDKatalog();
        }

        /// <summary>
        /// Lade ICD-Klassifikation aus dem Klassifikations-Katalog
        /// Die Daten liegen in einer XML-Datei vor.
        /// </summary>
        private void ladeICDKatalog()
        {
            ClaML claML = new ClaML();

            XmlSerializer x = new XmlSerializer(typeof(ClaML));

            XmlReaderSettings settings = new XmlReaderSettings();
            // With Ignore, a DOCTYPE declaration in the file is skipped rather than making
            // XmlReader throw, which it does under the default Prohibit setting.
            settings.DtdProcessing = DtdProcessing.Ignore;

            // The catalogue is an embedded resource of that assembly; its name is built from the
            // user's saved language, so each language reads its own file.
            Assembly assembly = Assembly.Load("QuaroVio.Client.Allgemein.Xml");

            using (XmlReader reader = XmlReader.Create(assembly
                                                           .GetManifestResourceStream(SprachAbhaengigeFunktionen.holeNameRessourceSprachabhaengigMitNamensraum(BenutzerKonfiguration.LadeSpracheinstellung(),
                                                               "QuaroVio.Client.Allgemein.Xml",
                                                               "QuaroVio.Client.Allgemein.Xml",
                                                               "ICD.ICD10_claml_#<?>#",
                                                               ".xml")),
                       settings))
            {
                claML = x.Deserialize(reader) as ClaML;
            }

            treeViewWurzel = new VmTreeViewWurzel(claML);
            // Setting the root as the current element also fills aktuelleEbene through the
            // property setter.
            aktuellesElement = treeViewWurzel;
            listeWurzel.Add(treeViewWurzel);
        }

        private void wechsleElement(VmTreeViewIcdBasis obj)
        {
            aktuellesElement = obj;
        }

        /// <summary>
        /// Diagnose auswählen
        /// </summary>
        private void diagnoseAuswaehlen(VmTreeViewKategorie auswahl)
        {
            // The category's bezeichnung becomes the ICD code and its detailed label the
            // description.
            gewaehlteDiagnose = new Diagnose
            {
                icdCode = auswahl.bezeichnung,
                icdBeschriftung = auswahl.beschriftungAusfuehrlich
            };

            dialogErgebnis = true;
        }

        private void setzeAngabenDiagnose(Diagnose d)
        {
        }
    }
}
