/*
 * Converts a version record between its database entity type, its DBO type and its DTO type,
 * copying auf_dat, signatur and version1 unchanged in every direction. Each single-record method
 * builds a fresh target object with an object initializer. Each list method feeds every element
 * through the matching single-record method with List.ConvertAll, so the two always map the same
 * fields. The class holds no state, so one instance can serve any number of conversions.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerDPVVersion : IDatenumwandlungDatenbankBasisDBO<version, versionDBO>,
        IDatenumwandlungDBODTO<versionDBO, versionDTO>
    {
        public versionDBO UmwandlungDatenbankBasisDBO(version datensatzBasis)
        {
            versionDBO rueckgabeDatensatz = new versionDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
                signatur = datensatzBasis.signatur,
                version1 = datensatzBasis.version1
            };

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// ToList throws ArgumentNullException on a null sequence, and a null element fails at its
        /// first member access inside UmwandlungDatenbankBasisDBO. Order and count are kept: three
        /// versions in give three DBOs in the same order, and an empty sequence gives an empty
        /// list.
        /// </summary>
        public IList<versionDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<version> listeDatensatzBasis)
        {
            IList<versionDBO> rueckgabeDatensatz = listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return rueckgabeDatensatz;
        }

        public version UmwandlungDBODatenbankBasis(versionDBO dboBasis)
        {
            version rueckgabeDatensatz = new version()
            {
                auf_dat = dboBasis.auf_dat,
                signatur = dboBasis.signatur,
                version1 = dboBasis.version1
            };

            return rueckgabeDatensatz;
        }

        /// <summary>
        /// ConvertAll runs on the argument itself, so a null list throws NullReferenceException
        /// here rather than ArgumentNullException. The result is still a new list.
        /// </summary>
        public List<version> UmwandlungListeDBODatenbankBasis(List<versionDBO> listeDboBasis)
        {
            List<version> rueckgabeDatensatz = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));

            return rueckgabeDatensatz;
        }

        public versionDBO UmwandlungDTODBO(versionDTO dtoBasis)
        {
            versionDBO rueckgabeDatensatz = new versionDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                signatur = dtoBasis.signatur,
                version1 = dtoBasis.version1
            };

            return rueckgabeDatensatz;
        }

        public List<versionDBO> UmwandlungListeDTODBO(List<versionDTO> listeDtoBasis)
        {
            List<versionDBO> rueckgabeDatensatz =
                listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO((x)));

            return rueckgabeDatensatz;
        }

        public versionDTO UmwandlungDBODTO(versionDBO dboBasis)
        {
            return new versionDTO()
            {
                auf_dat = dboBasis.auf_dat,
                signatur = dboBasis.signatur,
                version1 = dboBasis.version1
            };
        }

        public IList<versionDTO> UmwandlungListeDBODTO(IList<versionDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
