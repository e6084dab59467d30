/*
 * Table access bound to TabellenFabrikSystem; all of its behaviour comes from the base class.
 */
using QuaroVio.Server.Daten.Datenbank.Fabriken.TabellenFabrik;

namespace QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen
{
    public class DatenbankZugriffLogikSystemTabellen : DatenbankzugriffLogikTabelleBasis<TabellenFabrikSystem>
    {
    }
}
