using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Daten.Basisklassen;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    public partial class IntialisierungInhaltEinheitParameter : InitialisierungInhaltDatenbankTabelleBasis
    {
    }
}
