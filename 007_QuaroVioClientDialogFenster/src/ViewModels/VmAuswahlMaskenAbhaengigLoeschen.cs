using QuaroVio.Daten.Allgemein.Auswahllisten;
using QuaroVio.Allgemein.Enumerationen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für die Auswahl der Untermasken für das Löschen
    /// </summary>
    public class VmAuswahlMaskenAbhaengigLoeschen : VmAuswahlMaskenAbhaengigBasis
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lstMasken">Liste der Masken, die zur Auswahl stehen</param>
        public VmAuswahlMaskenAbhaengigLoeschen(BasisUntersuchungsdatenPatientListe lstMasken)
            : base(lstMasken)
        {
            // For deletion, the sub-forms start out unselected, so the user must choose each one
            // explicitly.
            standardWertAusgewaehlt = false;
            beschriftungTitelFenster = ladeZeichenKetten("wbTerminLoeschen");
            beschriftungFenster = ladeZeichenKetten("wbMeldungLoeschenUntermaske");
        }
    }
}
