/*
 * Carries a DictionaryDiagnosen selection, which stays null until a caller assigns it.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class DiagnosenAusahl
    {
        public DictionaryDiagnosen listeDiagnosen { get; set; }
    }
}
