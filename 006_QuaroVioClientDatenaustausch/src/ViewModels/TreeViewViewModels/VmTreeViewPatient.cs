/*
 * Represents one imported patient record as a node in the import tree view. Each node holds its
 * Stamm record, its parent VmTreeViewPatientList and the data path. Selecting a node is routed
 * through the parent list, which decides whether it becomes selected. Child appointment nodes are
 * loaded on demand. They are queried with the patient number that the import will use.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Datenaustausch.ViewModels.TreeViewViewModels
{
    /// <summary>
    /// VmTreeViewPatient
    /// </summary>
    public class VmTreeViewPatient : VmTreeViewItemBasis
    {
        /// <summary>
        /// The parent list is set once in the constructor. Every later attempt to select this node
        /// is passed to it.
        /// </summary>
        private VmTreeViewPatientListe _elternListe;

        private string _pfadMitDaten;
        /// <summary>
        /// pfadMitDaten
        /// </summary>
        public string pfadMitDaten
        {
            get { return _pfadMitDaten; }
            set
            {
                _pfadMitDaten = value;
            }
        }

        private readonly Stamm _patient;
        /// <summary>
        /// patient
        /// </summary>
        public Stamm patient
        {
            get { return _patient; }
        }

        private bool _istPatientSelektiert;
        /// <summary>
        /// istPatientSelektiert
        /// </summary>
        public bool istPatientSelektiert
        {
            get { return _istPatientSelektiert; }
            set
            {
                // Setting true stores the result of the parent's gleichePatientenAb, so the flag
                // can end up false. Setting false is stored directly. The change notification
                // fires in both cases.
                if (value)
                {
                    _istPatientSelektiert = _elternListe.gleichePatientenAb(this);
                }
                else
                {
                    _istPatientSelektiert = value;
                }
                HinweisEigenschaftGeaendert("istPatientSelektiert");
            }
        }

        /// <summary>
        /// patientennummerZugriffDatenbankImport
        /// </summary>
        public int patientennummerZugriffDatenbankImport
        {
            get
            {
                // A patient already assigned to a record (zugeordnet) is looked up by its new
                // number, any other by the number from the import data.
                if (patient.zugeordnet)
                {
                    return patient.neuePatientennummer;
                }
                return patient.patnummer;
            }
        }

        private bool _neuerPatient;
        public bool NeuerPatient
        {
            get { return _neuerPatient; }
            set { _neuerPatient = value; }
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pat"></param>
        /// <param name="listeEltern"></param>
        /// <param name="kinderNachladen"></param>
        /// <param name="pfadMitDaten"></param>
        public VmTreeViewPatient(Stamm pat, VmTreeViewPatientListe listeEltern, bool kinderNachladen, string pfadMitDaten) : 
            base(null, kinderNachladen)
        {
            // Both fields must be set before kurzAbgleichPatient, because that call receives this
            // node. The data path is assigned only afterwards.
            _patient = pat;
            _elternListe = listeEltern;
            _elternListe.kurzAbgleichPatient(this);

            _pfadMitDaten = pfadMitDaten;
        }

        /// <summary>
        /// ladeKinder
        /// </summary>
        protected override void ladeKinder()
        {
            // Appointments are read from the import data under _pfadMitDaten. Each one becomes a
            // child node with this patient as its parent.
            var tmpListeTermine = Verlauf.ladeAlleTermine(patientennummerZugriffDatenbankImport, _pfadMitDaten);
            tmpListeTermine.ForEach((x) =>
            {
                kinder.Add(new VmTreeViewTermin(x, this));
            }
            );
        }

    }
}
