using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenbank.Basisklassen.Datenumwandlung
{
    /// <summary>
    /// Datenumwandlung DTO, wenn Tabellenransfer in BasisDaten umgewandelt werden soll
    /// </summary>
    /// <typeparam name="TDTO">DTO</typeparam>
    /// <typeparam name="TBasisDaten">BasisDaten</typeparam>
    public interface IDatenumwandlungDTOBasisDaten<TDTO, TBasisDaten>
        where TDTO : DTOBasis
        where TBasisDaten : Allgemein.BasisKlassen.IBasisDaten
    {
        /// <summary>
        /// Daten DB-Tabellen-Transfer in Datenklasse.
        /// </summary>
        /// <param name="dtoBasis">Tabellenransfer mit Daten.</param>
        /// <returns>Gefüllte Basisdatenklasse</returns>
        TBasisDaten UmwandlungDTOBasisDaten(TDTO dtoBasis);

        /// <summary>
        /// Mehrere Daten DB-Tabellen-Transfer in mehrere Basisdatenklassen.
        /// </summary>
        /// <param name="listeDtoBasis">Liste Tabellentransfer mit Daten.</param>
        /// <returns>Liste gefüllte Basisdatenklassen</returns>
        IList<TBasisDaten> UmwandlungListeDTOBasisDaten(IList<TDTO> listeDtoBasis);

        /// <summary>
        /// Daten Datenklasse in DB-Tabellen-Transfer.
        /// </summary>
        /// <param name="basisDaten">Basisdatenklasse mit Daten.</param>
        /// <returns>Gefüllte DTOBasis</returns>
        TDTO UmwandlungBasisDatenDTO(TBasisDaten basisDaten);

        /// <summary>
        /// Liste Datenklasse in Liste DB-Tabellen-Transfer umwandeln.
        /// </summary>
        /// <param name="listeBasisDaten">Liste Basisdatenklassen mit Daten.</param>
        /// <returns>Liste gefüllte DTOBasis</returns>
        IList<TDTO> UmwandlungListeBasisDatenDTO(IList<TBasisDaten> listeBasisDaten);
    }
}
