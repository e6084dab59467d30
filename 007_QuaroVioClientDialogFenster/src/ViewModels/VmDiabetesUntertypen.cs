/*
 * Backs a dialog for choosing a diabetes subtype. The constructor loads the categories for the
 * given type's Arabic numeral, depending also on the monogen flag, and keeps both flags for the
 * view. It then adjusts one label for SWEET centres. Confirming is possible once a subtype is
 * selected.
 */
using System.Linq;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.AuswahlOptionen.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmDiabetesUntertypen : VmDialogFensterAuswahlBasis
    {
        #region Felder

        private DiabUntertypKategorieListe _lstKategorien;


        private DiabUntertyp _ausgewaehlterUntertyp;
        private DiabTyp _diabetesTyp;

        private bool _ansichtMonogen;
        private bool _anzeigeHinweisDokumentation;
        #endregion

        #region Eigenschaften

        public DiabUntertypKategorieListe lstKategorien
        {
            get { return _lstKategorien; }
            // No change notification; the list is assigned only in the constructor, before any
            // binding reads it.
            private set { _lstKategorien = value;}
        }

        public DiabUntertyp ausgewaehlterUntertyp
        {
            get { return _ausgewaehlterUntertyp; }
            set
            {
                // Bound views see two changes, first null and then the new value, even when the
                // same subtype is set again.
                _ausgewaehlterUntertyp = null;
                HinweisEigenschaftGeaendert(nameof(ausgewaehlterUntertyp));
                _ausgewaehlterUntertyp = value;
                HinweisEigenschaftGeaendert(nameof(ausgewaehlterUntertyp));
            }
        }
        public DiabTyp diabetesTyp
        {
            get { return _diabetesTyp; }
            private set
            {
                _diabetesTyp = value;
            }
        }

        public bool ansichtMonogen
        {
            get { return _ansichtMonogen; }
            private set
            {
                _ansichtMonogen = value;
                HinweisEigenschaftGeaendert(nameof(ansichtMonogen));
            }
        }

        public bool anzeigeHinweisDokumentation
        {
            get { return _anzeigeHinweisDokumentation; }
            private set
            {
                _anzeigeHinweisDokumentation = value;
                HinweisEigenschaftGeaendert(nameof(anzeigeHinweisDokumentation));
            }
        }
        #endregion

        #region Konstruktoren

        public VmDiabetesUntertypen(DiabTyp diabTyp, bool monogen, bool hinweisDokumentation)
        {
            diabetesTyp = diabTyp;
            ansichtMonogen = monogen;
            anzeigeHinweisDokumentation = hinweisDokumentation;
            // The category list depends on both the type's numeral and the monogen flag.
            lstKategorien = DiabUntertypKategorie.ladeListe(DiabTyp.holeZifferArabisch(diabTyp), monogen);

            // Only for SWEET centres and numeral "0": in each category, the first subtype with the
            // dictionary key wbAutoimmunitaetT1D gets its long label replaced by the text of
            // wbAutoimmunitaetT1DSWEET; categories without it are skipped.
            if (istSWEETZentrum && (DiabTyp.holeZifferArabisch(diabTyp) == "0"))
            {
                foreach (DiabUntertypKategorie kategorieUntertypen in lstKategorien)
                {
                    DiabUntertyp untertT1DSWEET = kategorieUntertypen.untertypen.Where(x => x.woerterbuchLang == "wbAutoimmunitaetT1D").FirstOrDefault();

                    if (untertT1DSWEET != null)
                    {
                        untertT1DSWEET.bezeichnungLang = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbAutoimmunitaetT1DSWEET");
                    }
                }
            }
        }

        #endregion

        #region AbstrakteMethoden

        /// <summary>
        /// Returns true exactly when a subtype is selected.
        /// </summary>
        protected override bool kannAusgewaehltWerden()
        {
            if (ausgewaehlterUntertyp != null)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
