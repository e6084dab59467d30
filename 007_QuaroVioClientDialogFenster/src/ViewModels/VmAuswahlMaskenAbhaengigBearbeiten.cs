using QuaroVio.Daten.Allgemein.Auswahllisten;
using QuaroVio.Allgemein.Enumerationen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für die Auswahl der Untermasken für die Datumsänderung
    /// </summary>
    public class VmAuswahlMaskenAbhaengigBearbeiten : VmAuswahlMaskenAbhaengigBasis
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lstMasken">Liste der Masken, die zur Auswahl stehen</param>
        public VmAuswahlMaskenAbhaengigBearbeiten(BasisUntersuchungsdatenPatientListe lstMasken)
            : base(lstMasken)
        {
            // When the date changes, the dependent sub-forms start out selected, so they are
            // adjusted unless the user deselects them.
            standardWertAusgewaehlt = true;
            beschriftungTitelFenster = ladeZeichenKetten("wbUntersuchungsdatumAenderung");
            beschriftungFenster = ladeZeichenKetten("wbMeldungDatumAendernUntermaskeAnpassung");
        }
    }
}
