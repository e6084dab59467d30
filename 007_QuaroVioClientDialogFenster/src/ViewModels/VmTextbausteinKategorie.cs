/*
 * Lets the user pick a category for a text module. ladeListeNurKategorien loads the category list
 * once when the object is created, and the list is exposed read-only. The constructor keeps the
 * given text module and preselects the given category.
 */
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Runtime.CompilerServices;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmTextbausteinKategorie : VmDialogFensterAuswahlBasis
    {
        #region Eigenschaften – XAML
        public TextbausteineKategorieListe lstTextbausteineKategorie
        {
            get { return _lstTextbausteineKategorie; }
        }

        private TextbausteineKategorie _ausgewaehlteKategorie;

        public TextbausteineKategorie ausgewaehlteKategorie
        {
            get { return _ausgewaehlteKategorie; }
            set
            {
                _ausgewaehlteKategorie = value;
                HinweisEigenschaftGeaendert("ausgewaehlteKategorie");
            }
        }

        private Textbaustein _textbaustein;

        public Textbaustein textbaustein
        {
            get { return _textbaustein; }
            set
            {
                _textbaustein = value;
                HinweisEigenschaftGeaendert("textbaustein");
            }
        }

        #endregion Eigenschaften – XAML

        #region private Felder

        /// <summary>
        /// readonly and without change notification: the list stays fixed for the lifetime of the
        /// dialog.
        /// </summary>
        private readonly TextbausteineKategorieListe _lstTextbausteineKategorie = TextbausteineKategorie.ladeListeNurKategorien();

        #endregion // private Felder

        #region Konstruktoren

        public VmTextbausteinKategorie(TextbausteineKategorie kat, Textbaustein tbs)
        {
            textbaustein = tbs;
            // Set after textbaustein; the category list already exists at this point because field
            // initialisers run before the constructor body.
            ausgewaehlteKategorie = kat;
        }

        #endregion // Konstruktoren
    }
}
