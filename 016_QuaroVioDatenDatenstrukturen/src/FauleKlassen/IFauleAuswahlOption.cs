/*
 * Contract shared by the lazy option wrappers: the stored key, the long label, the text for the
 * Word doctor's letter and the underlying AuswahlOption.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Statische_Routinen;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen
{
    public interface IFauleAuswahlOption
    {
        string holeSpeicherwert();

        string holeBezeichnungLang();

        string erstelleTextWordArztbrief();

        AuswahlOption holeZugehoerigeOption();
    }
}
