#region "Datenumgebung"
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;

using System.Collections.Generic;
using System.Linq;
#endregion

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Stellt Funktionen für die Datenumweandlung der Database licence bereit.
    /// </summary>
    public class DatenumwandlungServerLizenzvertrag : IDatenumwandlungDatenbankBasisDBO<licence, licenceDBO>,
                                                      IDatenumwandlungDBODTO<licenceDBO, licenceDTO>
    {
        #region "IDatenumwandlungDatenbankBasisDBO<licence, licenceDBO>"

        /// <summary>
        /// Wandelt ein licence Datenbankobjekt in ein licenceDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="datensatzBasis">Das Datenbankobjekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein Kommunikationsobjekt.</returns>
        public licenceDBO UmwandlungDatenbankBasisDBO(licence datensatzBasis)
        {
            // Every field is copied one to one, so this mapping and the other three in this class
            // must list the same five fields. A field added to the table but left out here reaches
            // the service object as its default value. A null record throws on the first property
            // read.
            return new licenceDBO
                   {
                           agreedate = datensatzBasis.agreedate,
                           agreement = datensatzBasis.agreement,
                           benutzer = datensatzBasis.benutzer,
                           installdat = datensatzBasis.installdat,
                           version = datensatzBasis.version
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von licence Datenbankobjekte in eine Liste von licenceDBO
        /// Kommunikationsobjekt um.
        /// </summary>
        /// <param name="listeDatensatzBasis">Die Liste von Datenbankobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von licenceDBO's.</returns>
        public IList<licenceDBO> UmwandlungListeDatenbankBasisDBO(
            IEnumerable<licence> listeDatensatzBasis)
        {
            // ToList copies the input into a new list, so ConvertAll never changes the caller's
            // sequence. Order is kept, and an empty input gives an empty list. A null sequence
            // throws before any conversion starts.
            return listeDatensatzBasis.ToList()
                                      .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion


        #region "IDatenumwandlungDBODatenbankBasis<licenceDBO, licence>"

        /// <summary>
        /// Wandelt ein Datenbankkommunnikationsobjekt licenceDBO in ein Datenbankobjekt licence um.
        /// </summary>
        /// <param name="dboBasis">Das licenceDBO Objekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein licence Datenbankobjekt.</returns>
        public licence UmwandlungDBODatenbankBasis(licenceDBO dboBasis)
        {
            // This is the reverse of the read mapping above and copies the same five fields
            // unchanged. No value is checked or converted, so a value that is out of range for the
            // database column passes through here as it is.
            return new licence
                   {
                           agreedate = dboBasis.agreedate,
                           agreement = dboBasis.agreement,
                           benutzer = dboBasis.benutzer,
                           installdat = dboBasis.installdat,
                           version = dboBasis.version
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von licenceDBO Kommunikationsobjekte in eine Liste von
        /// licence Datenbankobjekt um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von licenceDBO Objekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von licence Datenbankobjekte um.</returns>
        public List<licence> UmwandlungListeDBODatenbankBasis(List<licenceDBO> listeDboBasis)
        {
            // ConvertAll runs on the caller's list and returns a new list of the same length, in
            // the same order. The input list itself is left unchanged. A null element throws as
            // soon as its properties are read.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion


        #region "IDatenumwandlungDBODTO<licenceDBO, licenceDTO>"

        /// <summary>
        /// Wandelt eine licenceDTO Datenobjekt in einen licenceDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="dtoBasis">Das licenceDTO Datenübertragungsobjekt, welches umgewandelt
        /// werden soll.</param>
        /// <returns>Ein licenceDBO Kommunikationsobjekt.</returns>
        public licenceDBO UmwandlungDTODBO(licenceDTO dtoBasis)
        {
            // The transfer object and the service object carry the same fields with the same
            // meaning. A plain copy in each direction is therefore enough, and nothing is
            // converted on the way.
            return new licenceDBO
                   {
                           agreedate = dtoBasis.agreedate,
                           agreement = dtoBasis.agreement,
                           benutzer = dtoBasis.benutzer,
                           installdat = dtoBasis.installdat,
                           version = dtoBasis.version
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von licenceDTO Datenübertragungsobjekte in eine Liste von
        /// licenceDBO Kommunikationsobjekte um.
        /// </summary>
        /// <param name="listeDtoBasis">Die Liste von licenceDTO Datenübertragungsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von licenceDBO Kommunikationsobjekte.</returns>
        public List<licenceDBO> UmwandlungListeDTODBO(List<licenceDTO> listeDtoBasis)
        {
            // ToList makes a copy of a list that is already a List. It is not needed for the
            // conversion, but removing it changes nothing, because ConvertAll does not modify its
            // source either.
            return listeDtoBasis.ToList()
                                .ConvertAll(x => UmwandlungDTODBO(x));
        }


        /// <summary>
        /// Wandelt eine licenceDBO Kommunikationsobjekt in einen licenceDTO Datenobjekt um.
        /// </summary>
        /// <param name="dboBasis">Das licenceDBO Kommunikationsobjekt, welches umgewandelt werden
        /// soll.</param>
        /// <returns>Ein licenceDTO Datenobjekt.</returns>
        public licenceDTO UmwandlungDBODTO(licenceDBO dboBasis)
        {
            // This mirrors UmwandlungDTODBO field by field. If one of the two methods gains or
            // loses a field, the other must change too, or a round trip drops that value.
            return new licenceDTO
                   {
                           agreedate = dboBasis.agreedate,
                           agreement = dboBasis.agreement,
                           benutzer = dboBasis.benutzer,
                           installdat = dboBasis.installdat,
                           version = dboBasis.version
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von licenceDBO Kommunikationsobjekte in eine Liste von
        /// licenceDTO Datenobjekte um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von licenceDBO Kommunikationsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von licenceDTO Datenobjekte.</returns>
        public IList<licenceDTO> UmwandlungListeDBODTO(IList<licenceDBO> listeDboBasis)
        {
            // The input is taken as IList, so ToList first turns it into a List to reach
            // ConvertAll. An empty input gives an empty list.
            return listeDboBasis.ToList()
                                .ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
