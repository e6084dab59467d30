/*
 * A hook that runs once for each converted record, with its source DBO and resulting DTO, for
 * example to load extra data into the DTO.
 */
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen
{
    public interface IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis>
        where TDBOBasis : DBOBasis
        where TDTOBasis : DTOBasis
    {
        void ZusatzAktionUmwandlung(TDBOBasis quellDBO, TDTOBasis zielDTO);
    }
}
