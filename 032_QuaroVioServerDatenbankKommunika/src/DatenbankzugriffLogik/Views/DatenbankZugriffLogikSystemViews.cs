/*
 * Read-only view access through ViewFabrikSystem, inheriting only the load methods.
 */
using QuaroVio.Server.Daten.Datenbank.Fabriken.ViewFabrik;

namespace QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Views
{
    public class DatenbankzugriffLogikSystemViews : DatenbankzugriffLogikRessourceBasis<ViewFabrikSystem>
    {
    }
}
