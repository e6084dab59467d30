/*
 * Copies the same nine fields of one record between three shapes: the database type sono_sd, the
 * intermediate sono_sdDBO and the transfer type sono_sdDTO. sono_sdDBO is the hub, since no method
 * goes straight between sono_sd and sono_sdDTO, so such a conversion takes two calls through the
 * DBO. The class keeps no state, so its methods can be called in any order and on any instance.
 * Each list method builds a new list by calling the matching single-record method once per
 * element.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Allgemein.Logger;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerSonographieSchilddruese : IDatenumwandlungDatenbankBasisDBO<sono_sd, sono_sdDBO>, IDatenumwandlungDBODTO<sono_sdDBO, sono_sdDTO>
    {
        public sono_sdDBO UmwandlungDatenbankBasisDBO(sono_sd datensatzBasis)
        {
            // All four single-record mappers list the same nine properties, so a property added to
            // the types must be added to every initializer. Otherwise it is dropped in that
            // direction and left at its default.
            sono_sdDBO datensatzDbo = new sono_sdDBO
            {
                auf_dat = datensatzBasis.auf_dat,
                echogen = datensatzBasis.echogen,
                knoten = datensatzBasis.knoten,
                pat_nr = datensatzBasis.pat_nr,
                perfussion = datensatzBasis.perfussion,
                signatur = datensatzBasis.signatur,
                vol_lap_li = datensatzBasis.vol_lap_li,
                vol_lap_re = datensatzBasis.vol_lap_re,
                zysten = datensatzBasis.zysten
            };
            return datensatzDbo;
        }

        public IList<sono_sdDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<sono_sd> listeDatensatzBasis)
        {
            // ToList copies the sequence into a new List so that ConvertAll can run on any
            // IEnumerable. A null argument throws, and a null element fails inside
            // UmwandlungDatenbankBasisDBO when its fields are read.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public sono_sd UmwandlungDBODatenbankBasis(sono_sdDBO dboBasis)
        {
            sono_sd datensatzBasis = new sono_sd()
            {
                auf_dat = dboBasis.auf_dat,
                echogen = dboBasis.echogen,
                knoten = dboBasis.knoten,
                pat_nr = dboBasis.pat_nr,
                perfussion = dboBasis.perfussion,
                signatur = dboBasis.signatur,
                vol_lap_li = dboBasis.vol_lap_li,
                vol_lap_re = dboBasis.vol_lap_re,
                zysten = dboBasis.zysten
            };
            return datensatzBasis;
        }

        public List<sono_sd> UmwandlungListeDBODatenbankBasis(List<sono_sdDBO> listeDboBasis)
        {
            // ConvertAll returns a new list of the same length and order and leaves the input list
            // unchanged.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        public sono_sdDBO UmwandlungDTODBO(sono_sdDTO dtoBasis)
        {
            // This is the reverse of UmwandlungDBODTO with the same field set, so a record sent
            // through both comes back with equal field values.
            sono_sdDBO dboBasis = new sono_sdDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                echogen = dtoBasis.echogen,
                knoten = dtoBasis.knoten,
                pat_nr = dtoBasis.pat_nr,
                perfussion = dtoBasis.perfussion,
                signatur = dtoBasis.signatur,
                vol_lap_li = dtoBasis.vol_lap_li,
                vol_lap_re = dtoBasis.vol_lap_re,
                zysten = dtoBasis.zysten
            };
            return dboBasis;
        }

        public List<sono_sdDBO> UmwandlungListeDTODBO(List<sono_sdDTO> listeDtoBasis)
        {
            return listeDtoBasis.ConvertAll(x => UmwandlungDTODBO(x));
        }

        public sono_sdDTO UmwandlungDBODTO(sono_sdDBO dboBasis)
        {
            sono_sdDTO dtoBasis = new sono_sdDTO()
            {
                auf_dat = dboBasis.auf_dat,
                echogen = dboBasis.echogen,
                knoten = dboBasis.knoten,
                pat_nr = dboBasis.pat_nr,
                perfussion = dboBasis.perfussion,
                signatur = dboBasis.signatur,
                vol_lap_li = dboBasis.vol_lap_li,
                vol_lap_re = dboBasis.vol_lap_re,
                zysten = dboBasis.zysten
            };
            return dtoBasis;
        }

        public IList<sono_sdDTO> UmwandlungListeDBODTO(IList<sono_sdDBO> listeDboBasis)
        {
            // The parameter is an IList rather than a List, hence the ToList copy before
            // ConvertAll.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
