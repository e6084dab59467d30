/*
 * Merges two doctor-letter recipients: the server transfer runs first and its returned path is
 * kept for later cleanup, then the import-matching object's aerzteZusammenspielen receives both
 * doctors.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.ImportAbgleich;

namespace QuaroVio.Mediator.Zusammenfuehren
{
    public class ZusammenfuehrenArztbriefempfaenger : ZusammenfuehrenDoppelterDatenBasis<ImportAbgleichZusammenfuehrenArztbriefempfaenger>
    {
        public ZusammenfuehrenArztbriefempfaenger() : base()
        { }

        public void aerzteZusammenspielen(EmpfaengerArzt arztA, EmpfaengerArzt arztB)
        {
            int idA = arztA.arztID;
            int idB = arztB.arztID;

            _datenpfad = TransferZusammenfuehren("zusammenfuehrenarzt", idA, idB);

            _importAbgleichObjekt.aerzteZusammenspielen(arztA, arztB);
        }
    }
}
