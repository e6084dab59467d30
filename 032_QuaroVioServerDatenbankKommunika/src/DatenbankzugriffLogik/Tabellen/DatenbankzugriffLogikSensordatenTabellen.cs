/*
 * Table access bound to TabellenFabrikSensordaten; all of its behaviour comes from the base class.
 */
using QuaroVio.Server.Daten.Datenbank.Fabriken.TabellenFabrik;

namespace QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen
{
    public class DatenbankzugriffLogikSensordatenTabellen : DatenbankzugriffLogikTabelleBasis<TabellenFabrikSensordaten>
    {
    }
}
