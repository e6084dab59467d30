/*
 * Declares the two conversion contracts that one converter class implements together: DTO to and
 * from DBO, and database object to and from DBO. The load paths use the list conversions, while
 * the write paths use the single-object conversions.
 */
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Collections.Generic;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung
{
    public interface IDatenumwandlungDBODTO<TDBO, TDTO>
        where TDBO : DBOBasis
        where TDTO : DTOBasis
    {
        TDBO UmwandlungDTODBO(TDTO dtoBasis);

        System.Collections.Generic.List<TDBO> UmwandlungListeDTODBO(System.Collections.Generic.List<TDTO> listeDtoBasis);

        TDTO UmwandlungDBODTO(TDBO dboBasis);

        /// <summary>
        /// The list load pairs this result with its input by index, so the output must keep the
        /// input order and must not be longer than the input.
        /// </summary>
        System.Collections.Generic.IList<TDTO> UmwandlungListeDBODTO(System.Collections.Generic.IList<TDBO> listeDboBasis);

    }

    public interface IDatenumwandlungDatenbankBasisDBO<TDatenbankBasis, TDBO>
        where TDatenbankBasis : DatenbankBasis
        where TDBO : DBOBasis
    {


        TDBO UmwandlungDatenbankBasisDBO(TDatenbankBasis datensatzBasis);

        System.Collections.Generic.IList<TDBO> UmwandlungListeDatenbankBasisDBO(System.Collections.Generic.IEnumerable<TDatenbankBasis> listeDatensatzBasis);

        TDatenbankBasis UmwandlungDBODatenbankBasis(TDBO dboBasis);

        System.Collections.Generic.List<TDatenbankBasis> UmwandlungListeDBODatenbankBasis(System.Collections.Generic.List<TDBO> listeDboBasis);
    }
}
