/*
 * Merges duplicate examination records of a single data type using the inherited load, compare and
 * reflective save steps unchanged.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Funktionen.Formatierungen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchung : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungEinDatentypBasis
    {
        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchung()
        {
        }      
    }
}
