/*
 * Maps watchdog records between three shapes: the database entity watchdog, the intermediate
 * watchdogDBO and the transfer type watchdogDTO, through the two conversion interfaces the class
 * implements. Each single-record method builds a new object of the target type and assigns wd_id
 * and aktiv one to one. Each list method applies the matching single-record method to every
 * element and returns a new list in the same order. The class keeps no state, so its methods can
 * be called in any order.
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
    public class DatenumwandlungServerWatchdogDefinitionVFP : IDatenumwandlungDatenbankBasisDBO<watchdog, watchdogDBO>, IDatenumwandlungDBODTO<watchdogDBO, watchdogDTO>
    {
        public watchdogDBO UmwandlungDatenbankBasisDBO(watchdog datensatzBasis)
        {
            // No conversion or validation happens here, and a null datensatzBasis throws a
            // NullReferenceException when its first field is read.
            return new watchdogDBO
            {
                wd_id = datensatzBasis.wd_id,
                aktiv = datensatzBasis.aktiv,
            };
        }
        public IList<watchdogDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<watchdog> listeDatensatzBasis)
        {
            // ToList enumerates the source once into a new List so that ConvertAll can be used. A
            // null source throws ArgumentNullException, an empty one yields an empty list, and a
            // null element fails inside the single-record method.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        public watchdog UmwandlungDBODatenbankBasis(watchdogDBO dboBasis)
        {
            return new watchdog
            {
                wd_id = dboBasis.wd_id,
                aktiv = dboBasis.aktiv,
            };
        }
        public List<watchdog> UmwandlungListeDBODatenbankBasis(List<watchdogDBO> listeDboBasis)
        {
            // Unlike the other list methods, ConvertAll runs directly on the passed list without
            // ToList first. The result is still a new list, and the input list is left unchanged.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        public watchdogDBO UmwandlungDTODBO(watchdogDTO dtoBasis)
        {
            return new watchdogDBO
            {
                wd_id = dtoBasis.wd_id,
                aktiv = dtoBasis.aktiv,
            };
        }
        public List<watchdogDBO> UmwandlungListeDTODBO(List<watchdogDTO> listeDtoBasis)
        {
          return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }
        public watchdogDTO UmwandlungDBODTO(watchdogDBO dboBasis)
        {
            return new watchdogDTO
            {
                wd_id = dboBasis.wd_id,
                aktiv = dboBasis.aktiv,
            };
        }
        public IList<watchdogDTO> UmwandlungListeDBODTO(IList<watchdogDBO> listeDboBasis)
        {
          return  listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
