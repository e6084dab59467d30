/*
 * Merges duplicate Schulung records together with their BlutzuckerMessgeraet companion records,
 * then saves both in one call to Schulung.speichereSchulung using the
 * "speicheredatensatzzusammenfuehren" tag.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeSchulung : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungZweiDatentypenBasis
    {
        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeSchulung()
        {
            _typZusatz = typeof(BlutzuckerMessgeraet);
        }

        protected override void SpeichereZuBehaltendenDatensatz(BasisUntersuchungsdatenPatient datensatzWirdGespeichert)
        {
            Schulung.speichereSchulung((Schulung)datensatzWirdGespeichert, (BlutzuckerMessgeraet)_datensatzZusatzWirdGespeichert, string.Empty, "speicheredatensatzzusammenfuehren");
        }
    }
}
