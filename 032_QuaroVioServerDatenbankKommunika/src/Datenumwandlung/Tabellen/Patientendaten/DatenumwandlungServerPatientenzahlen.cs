/*
 * Converts patient-count records between three shapes: the database entity pat_zahlen, the
 * intermediate pat_zahlenDBO and the transfer object pat_zahlenDTO. Each single-record method
 * returns a new object whose properties are assigned one by one from the source. Each list method
 * runs its single-record method over every element with ConvertAll and keeps the input order. No
 * method goes straight from entity to DTO, so that path takes two calls through the DBO.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerPatientenzahlen : IDatenumwandlungDatenbankBasisDBO<pat_zahlen, pat_zahlenDBO>, IDatenumwandlungDBODTO<pat_zahlenDBO, pat_zahlenDTO>
    {
        public pat_zahlenDBO UmwandlungDatenbankBasisDBO(pat_zahlen datensatzBasis)
        {
            // The same six properties appear in all four initializers. A property added to the
            // types but left out of any initializer keeps its default in that direction.
            return new pat_zahlenDBO { anz_t1 = datensatzBasis.anz_t1, anz_t2 = datensatzBasis.anz_t2, anz_t3 = datensatzBasis.anz_t3, jahr = datensatzBasis.jahr, pz_id = datensatzBasis.pz_id, signatur = datensatzBasis.signatur };
        }

        public IList<pat_zahlenDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<pat_zahlen> listeDatensatzBasis)
        {
            // An empty sequence yields an empty list. A null sequence makes ToList throw
            // ArgumentNullException, and a null element fails inside the lambda when its
            // properties are read.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public pat_zahlen UmwandlungDBODatenbankBasis(pat_zahlenDBO dboBasis)
        {
            return new pat_zahlen { anz_t1 = dboBasis.anz_t1, anz_t2 = dboBasis.anz_t2, anz_t3 = dboBasis.anz_t3, jahr = dboBasis.jahr, pz_id = dboBasis.pz_id, signatur = dboBasis.signatur };
        }

        public List<pat_zahlen> UmwandlungListeDBODatenbankBasis(List<pat_zahlenDBO> listeDboBasis)
        {
            // ConvertAll is called on the given list directly, without ToList. A null list
            // therefore raises NullReferenceException rather than ArgumentNullException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        public pat_zahlenDBO UmwandlungDTODBO(pat_zahlenDTO dtoBasis)
        {
            return new pat_zahlenDBO { anz_t1 = dtoBasis.anz_t1, anz_t2 = dtoBasis.anz_t2, anz_t3 = dtoBasis.anz_t3, jahr = dtoBasis.jahr, pz_id = dtoBasis.pz_id, signatur = dtoBasis.signatur };
        }

        public List<pat_zahlenDBO> UmwandlungListeDTODBO(List<pat_zahlenDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public pat_zahlenDTO UmwandlungDBODTO(pat_zahlenDBO dboBasis)
        {
            return new pat_zahlenDTO { anz_t1 = dboBasis.anz_t1, anz_t2 = dboBasis.anz_t2, anz_t3 = dboBasis.anz_t3, jahr = dboBasis.jahr, pz_id = dboBasis.pz_id, signatur = dboBasis.signatur };
        }

        public IList<pat_zahlenDTO> UmwandlungListeDBODTO(IList<pat_zahlenDBO> listeDboBasis)
        {
            // IList has no ConvertAll, so ToList first turns the argument into a List. Because of
            // this the method also accepts arrays.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
