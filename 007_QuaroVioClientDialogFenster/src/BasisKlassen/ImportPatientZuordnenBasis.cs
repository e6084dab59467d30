/*
 * Declares an empty subclass of SteuerElementBasis that adds nothing beyond a public parameterless
 * constructor.
 */
using QuaroVio.Client.DialogFenster.DatenModel.CsvZuordnung;
using QuaroVio.Client.Allgemein.BasisKlassen.Steuerelemente;

namespace QuaroVio.Client.DialogFenster.BasisKlassen;

public class ImportPatientZuordnenBasis : SteuerElementBasis {
    public ImportPatientZuordnenBasis() {}
}
