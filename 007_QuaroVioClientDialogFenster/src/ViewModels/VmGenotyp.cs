/*
 * Lets the user pick genotypes from a two-level list and returns the choice as a string. The field
 * initializer loads the list before the constructor runs. The constructor gives every genotype a
 * reference to the whole outer list and then marks the genotypes named in the given string.
 * Confirming turns the current marks back into a string and sets the dialog result.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Kultur;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Mukoviszidose;
using System.Diagnostics.CodeAnalysis;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// https://visualstudiomagazin.de/Artikel/2019/02/MVVM-mit-Prism-Teil7
    /// </summary>
    [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
    public class VmGenotyp: VmDialogFensterAuswahlBasis
    {
        private readonly GenotypMukoviszidoseListeListe _lstGenotypen = GenotypMukoviszidoseListeListe.ladeGenotypen();
        public GenotypMukoviszidoseListeListe lstGenotypen
        {
            get { return _lstGenotypen; }
        }

        private string _ausgewaehlteGenotypen;
        public string ausgewaehlteGenotypen
        {
            get => _ausgewaehlteGenotypen;
            set { _ausgewaehlteGenotypen = value; }
        }

        /// <summary>
        /// Klasse für die Auswahl des Genotyps
        /// ausgelesene Daten werden als Zeichenkette zurückgegeben
        /// </summary>
        /// <param name="genotyp">Übergeben ausgewählten Genotypen</param>
        public VmGenotyp(string genotyp)
        {
            // über alle Genotypen laufen und die übergeordnete Liste zuweisen
            foreach (GenotypMukoviszidoseListe lstGenotypMukoviszidose in lstGenotypen)
            {
                foreach (GenotypMukoviszidose genotypmuk in lstGenotypMukoviszidose)
                {
                    // Each entry gets the outer list, not only its own group, so it can reach
                    // entries in every group.
                    genotypmuk.lstLstGenotypMukoviszidose = _lstGenotypen;
                }
            }

            // übergebene Genotypen als ausgewählt kennzeichnen
            _lstGenotypen.setzeAusgewaehlteGenotypen(genotyp);
        }

        #region Methoden für die Statusleiste

        protected override void auswaehlen()
        {
            // The result string is built only at confirmation, so changes made before that do not
            // reach ausgewaehlteGenotypen.
            ausgewaehlteGenotypen = _lstGenotypen.ausgewaehlteGenotypen();
            dialogErgebnis = true;
        }

        protected override bool kannAusgewaehltWerden()
        {
            // Confirmation stays disabled until at least one genotype is marked.
            return (_lstGenotypen.holeAnzahlSelektierungen() > 0);
        }

        #endregion
    }
}
