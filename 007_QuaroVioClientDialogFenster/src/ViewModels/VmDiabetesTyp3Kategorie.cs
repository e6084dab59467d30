/*
 * Offers the subtype categories loaded with the key "3" and allows confirming only once one of
 * them is selected.
 */
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmDiabetesTyp3Kategorie : VmDialogFensterAuswahlBasis
    {
        #region Felder
      
        /// <summary>
        /// Loaded once when the view model is created and never replaced.
        /// </summary>
        private readonly DiabUntertypKategorieListe _lstKategorien = DiabUntertypKategorie.ladeListe("3");
        private DiabUntertypKategorie _gewaehlteKategorie;

        #endregion

        #region Eigenschaften

        public DiabUntertypKategorieListe lstKategorien
        {
            get { return _lstKategorien; }
        }

        public DiabUntertypKategorie gewaehlteKategorie
        {
            get { return _gewaehlteKategorie; }
            set
            {
                _gewaehlteKategorie = value;
                HinweisEigenschaftGeaendert(nameof(gewaehlteKategorie));
            }
        }
        #endregion

        #region AbstrakteMethoden

        /// <summary>
        /// Returns true exactly when gewaehlteKategorie is not null.
        /// </summary>
        protected override bool kannAusgewaehltWerden()
        {
            if (gewaehlteKategorie != null)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
