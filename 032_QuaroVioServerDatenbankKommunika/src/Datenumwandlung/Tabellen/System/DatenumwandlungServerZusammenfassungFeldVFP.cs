/*
 * Converts zus_felder records between the database entity, zus_felderDBO and zus_felderDTO by
 * assigning id_profil, position, schluessel and trenner one to one into a new object. The two
 * interfaces split the work into two hops, entity to DBO and DBO to DTO, each with a way back.
 * This class has no direct entity-to-DTO method, so a DBO is always the middle step. The list
 * methods run the single-record method for each element and return a new list in input order.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Kartei;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Kunde;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Kartei;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Kunde;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Kartei;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Kunde;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Kartei;
using QuaroVio.Datenbank.Verwaltung.Tabellen.Kunde;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    public class DatenumwandlungServerZusammenfassungFeldVFP : IDatenumwandlungDatenbankBasisDBO<zus_felder, zus_felderDBO>, IDatenumwandlungDBODTO<zus_felderDBO, zus_felderDTO>
    {
        public zus_felderDBO UmwandlungDatenbankBasisDBO(zus_felder datensatzBasis)
        {
            // position is assigned unchanged, and neither the single-record nor the list methods
            // sort or renumber by it.
            return new zus_felderDBO
            {
                id_profil = datensatzBasis.id_profil,
                position = datensatzBasis.position,
                schluessel = datensatzBasis.schluessel,
                trenner = datensatzBasis.trenner,
            };
        }
        public IList<zus_felderDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<zus_felder> listeDatensatzBasis)
        {
            // Empty input gives an empty list, while a null element throws NullReferenceException
            // inside UmwandlungDatenbankBasisDBO.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        public zus_felder UmwandlungDBODatenbankBasis(zus_felderDBO dboBasis)
        {
            return new zus_felder
            {
                id_profil = dboBasis.id_profil,
                position = dboBasis.position,
                schluessel = dboBasis.schluessel,
                trenner = dboBasis.trenner,
            };
        }
        public List<zus_felder> UmwandlungListeDBODatenbankBasis(List<zus_felderDBO> listeDboBasis)
        {
            // No ToList copy is made here, and a null listeDboBasis throws NullReferenceException
            // at the ConvertAll call.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        public zus_felderDBO UmwandlungDTODBO(zus_felderDTO dtoBasis)
        {
            return new zus_felderDBO
            {
                id_profil = dtoBasis.id_profil,
                position = dtoBasis.position,
                schluessel = dtoBasis.schluessel,
                trenner = dtoBasis.trenner,
            };
        }
        public List<zus_felderDBO> UmwandlungListeDTODBO(List<zus_felderDTO> listeDtoBasis)
        {
          return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }
        public zus_felderDTO UmwandlungDBODTO(zus_felderDBO dboBasis)
        {
            return new zus_felderDTO
            {
                id_profil = dboBasis.id_profil,
                position = dboBasis.position,
                schluessel = dboBasis.schluessel,
                trenner = dboBasis.trenner,
            };
        }
        public IList<zus_felderDTO> UmwandlungListeDBODTO(IList<zus_felderDBO> listeDboBasis)
        {
          // Returns a List typed as IList whose element count always equals that of listeDboBasis.
          return  listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
