/*
 * Abstract base for progress-note input sub-masks. It offers two fixed selection lists, which are
 * loaded once per instance at construction. It also holds the Verlauf, LaborZusatz and Termin
 * records that derived view models read and write. Here validation always returns true and the
 * dependent sub-mask hook does nothing, so derived classes override either one as needed.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Medikation;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Patient.ViewModels
{
    public abstract class VmBasisVerlauf : VmEingabeUntermaskenBasis
    {
        #region Felder
        /// <summary>
        /// Liste des Aufnahmegrundes
        /// </summary>
        private readonly GrundAufnahmeListe _lstAufnahmeGrund = GrundAufnahme.ladeListe();

        /// <summary>
        /// Liste des Bewusstseinsgrades
        /// </summary>
        private readonly BewusstseinListe _lstBewusstsein = Bewusstsein.ladeListe();
        /// <summary>
        /// Current progress record. Derived classes read its patient number and examination date
        /// when they build appointment lists, so it must be set before those methods run.
        /// </summary>
        private Verlauf _verlauf;

        private LaborZusatz _laborZusatz;

        private Termin _termin;
        #endregion Felder

        #region Eigenschaften

        /// <summary>
        /// Liste des Aufnahmegrundes
        /// </summary>
        public GrundAufnahmeListe lstAufnahmeGrund
        {
            get
            {
                return _lstAufnahmeGrund;
            }
        }

        /// <summary>
        /// Liste des Bewusstseinsgrades
        /// </summary>
        public BewusstseinListe lstBewusstsein
        {
            get
            {
                return _lstBewusstsein;
            }
        }

        public Verlauf verlauf
        {
            get
            {
                return _verlauf;
            }
            // None of these setters raises a change notification. A bound view therefore sees a
            // replaced record only when it reads the property again.
            set
            {
                _verlauf = value;
            }
        }

        public LaborZusatz laborZusatz
        {
            get
            {
                return _laborZusatz;
            }
            set
            {
                _laborZusatz = value;
            }
        }

        public Termin termin
        {
            get
            {
                return _termin;
            }
            set
            {
                _termin = value;
            }
        }


        #endregion Eigenschaften

        #region Methoden

        public VmBasisVerlauf()
        {
        }

        /// <summary>
        /// Empty hook that derived classes can override to load sub-masks belonging to the same
        /// examination.
        /// </summary>
        protected virtual void holeAbhaengigeUntermasken()
        {
        }

        public override bool validiereDaten()
        {
            return true;
        }


        #endregion Methoden
    }
}
