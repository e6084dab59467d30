/*
 * Selection dialog view model for a relative. It exposes the relationship types and multiple-birth
 * options, loaded once per instance, and holds the relative being edited. The choice can only be
 * confirmed once a relationship is set.
 */
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte;

using Microsoft.Xaml.Behaviors;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmVerwandteBeziehung : VmDialogFensterAuswahlBasis
    {
        #region Eigenschaftvariablen

        /// <summary>
        /// Field initializers run before the constructor body, so both lists exist before
        /// verwandtePatient is assigned.
        /// </summary>
        private readonly VerwandteBeziehungListe _lstBeziehung = VerwandteBeziehung.ladeListe();
        private readonly GeschwisterMehrlingListe _lstMehrling = GeschwisterMehrling.ladeListe();
        private VerwandtePatient _verwandtePatient;

        #endregion Eigenschaftvariablen

        #region Eigenschaften

        public VerwandteBeziehungListe lstBeziehung
        {
            get { return _lstBeziehung; }
        }

        public GeschwisterMehrlingListe lstMehrling
        {
            get { return _lstMehrling; }
        }

        public VerwandtePatient verwandtePatient
        {
            get { return _verwandtePatient; }
            set
            {
                _verwandtePatient = value;
                HinweisEigenschaftGeaendert("verwandtePatient");
            }
        }

        #endregion Eigenschaften

        #region Konstruktoren

        public VmVerwandteBeziehung(VerwandtePatient tmpVerwandter) : base()
        {
            // A null argument is replaced by a fresh VerwandtePatient. This keeps verwandtePatient
            // non-null after construction, so kannAusgewaehltWerden can read its beziehung.
            if (tmpVerwandter == null)
                tmpVerwandter = new VerwandtePatient();

            verwandtePatient = tmpVerwandter;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Overrides the base class's selection check. It returns true only when
        /// istBeziehungAngegeben accepts the current beziehung.
        /// </summary>
        protected override bool kannAusgewaehltWerden()
        {
            return VerwandteBeziehung.istBeziehungAngegeben(verwandtePatient.beziehung);
        }
        #endregion Methoden
    }
}
