/*
 * Converts zus_profile records, which hold id_profil and bezeich, between the database entity,
 * zus_profileDBO and zus_profileDTO. Each conversion builds a new object of the target type and
 * assigns both fields directly. The list variants map every element through the matching
 * single-record method and keep the order. The class has no fields, so one instance can serve all
 * calls.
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
    public class DatenumwandlungServerZusammenfassungProfil : IDatenumwandlungDatenbankBasisDBO<zus_profile, zus_profileDBO>, IDatenumwandlungDBODTO<zus_profileDBO, zus_profileDTO>
    {
        public zus_profileDBO UmwandlungDatenbankBasisDBO(zus_profile datensatzBasis)
        {
            // Only id_profil and bezeich are assigned, so any other member of zus_profileDBO keeps
            // its default value.
            return new zus_profileDBO
            {
                id_profil = datensatzBasis.id_profil,
                bezeich = datensatzBasis.bezeich,
            };
        }
        public IList<zus_profileDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<zus_profile> listeDatensatzBasis)
        {
            // For example, two entities with id_profil 1 and 2 give two DBOs with id_profil 1 and
            // 2 in that order. A null source throws ArgumentNullException from ToList.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        public zus_profile UmwandlungDBODatenbankBasis(zus_profileDBO dboBasis)
        {
            return new zus_profile
            {
                id_profil = dboBasis.id_profil,
                bezeich = dboBasis.bezeich,
            };
        }
        public List<zus_profile> UmwandlungListeDBODatenbankBasis(List<zus_profileDBO> listeDboBasis)
        {
            // ConvertAll is applied directly to the given list without a ToList copy, and the list
            // itself is not changed.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        public zus_profileDBO UmwandlungDTODBO(zus_profileDTO dtoBasis)
        {
            return new zus_profileDBO
            {
                id_profil = dtoBasis.id_profil,
                bezeich = dtoBasis.bezeich,
            };
        }
        public List<zus_profileDBO> UmwandlungListeDTODBO(List<zus_profileDTO> listeDtoBasis)
        {
          // A null element in listeDtoBasis throws NullReferenceException when its id_profil is
          // read.
          return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }
        public zus_profileDTO UmwandlungDBODTO(zus_profileDBO dboBasis)
        {
            return new zus_profileDTO
            {
                id_profil = dboBasis.id_profil,
                bezeich = dboBasis.bezeich,
            };
        }
        public IList<zus_profileDTO> UmwandlungListeDBODTO(IList<zus_profileDBO> listeDboBasis)
        {
          // ToList makes a new list from listeDboBasis before conversion, so an empty input
          // returns an empty IList.
          return  listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
