/*
 * Declares what an integrity-check record must provide: the patient number it belongs to and a
 * method that builds its check text.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public interface IDatenintegritaetDatensatzBasis
    {
        #region Eigenschaften

        int Patientennummer { get; }

        #endregion
        #region Methoden

        string ErstelleTextPruefung();
        #endregion
    }
}
