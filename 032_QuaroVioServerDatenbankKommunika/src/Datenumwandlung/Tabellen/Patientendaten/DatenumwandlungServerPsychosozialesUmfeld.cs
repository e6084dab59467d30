/*
 * Converts psychsoz records between the database entity psychsoz, psychsozDBO and psychsozDTO,
 * with no direct method between entity and DTO. Each single-record method returns a new object
 * whose properties are assigned by name from the source. Each list method runs its single-record
 * method over the input with ConvertAll.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerPsychosozialesUmfeld : IDatenumwandlungDatenbankBasisDBO<psychsoz, psychsozDBO>, IDatenumwandlungDBODTO<psychsozDBO, psychsozDTO>
    {
        public psychsozDBO UmwandlungDatenbankBasisDBO(psychsoz datensatzBasis)
        {
            // All four initializers name the same properties in alphabetical order, from auf_dat
            // to vatjahre. Keeping that order makes an omitted property easy to spot, since it
            // would otherwise silently keep its default.
            return new psychsozDBO { auf_dat = datensatzBasis.auf_dat, aus_mutter = datensatzBasis.aus_mutter, aus_vater = datensatzBasis.aus_vater, ber_mutter = datensatzBasis.ber_mutter, ber_pat = datensatzBasis.ber_pat, ber_vater = datensatzBasis.ber_vater, geschwist = datensatzBasis.geschwist, lebenssit = datensatzBasis.lebenssit, muttjahre = datensatzBasis.muttjahre, pat_nr = datensatzBasis.pat_nr, schule = datensatzBasis.schule, schulerfol = datensatzBasis.schulerfol, signatur = datensatzBasis.signatur, sozk_famil = datensatzBasis.sozk_famil, staatlich = datensatzBasis.staatlich, substanz = datensatzBasis.substanz, vatjahre = datensatzBasis.vatjahre };
        }

        public IList<psychsozDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<psychsoz> listeDatensatzBasis)
        {
            // The result keeps the input order. An empty sequence returns an empty list, and a
            // null sequence makes ToList throw ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public psychsoz UmwandlungDBODatenbankBasis(psychsozDBO dboBasis)
        {
            // This is the reverse of the mapping above. pat_nr and auf_dat are carried over like
            // every other property, with no check or conversion of their values.
            return new psychsoz { auf_dat = dboBasis.auf_dat, aus_mutter = dboBasis.aus_mutter, aus_vater = dboBasis.aus_vater, ber_mutter = dboBasis.ber_mutter, ber_pat = dboBasis.ber_pat, ber_vater = dboBasis.ber_vater, geschwist = dboBasis.geschwist, lebenssit = dboBasis.lebenssit, muttjahre = dboBasis.muttjahre, pat_nr = dboBasis.pat_nr, schule = dboBasis.schule, schulerfol = dboBasis.schulerfol, signatur = dboBasis.signatur, sozk_famil = dboBasis.sozk_famil, staatlich = dboBasis.staatlich, substanz = dboBasis.substanz, vatjahre = dboBasis.vatjahre };
        }

        public List<psychsoz> UmwandlungListeDBODatenbankBasis(List<psychsozDBO> listeDboBasis)
        {
            // There is no ToList here: ConvertAll runs on the passed list, so a null argument
            // surfaces as NullReferenceException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        public psychsozDBO UmwandlungDTODBO(psychsozDTO dtoBasis)
        {
            // A null dtoBasis raises NullReferenceException on the first property read, as in
            // every single-record method of this class.
            return new psychsozDBO { auf_dat = dtoBasis.auf_dat, aus_mutter = dtoBasis.aus_mutter, aus_vater = dtoBasis.aus_vater, ber_mutter = dtoBasis.ber_mutter, ber_pat = dtoBasis.ber_pat, ber_vater = dtoBasis.ber_vater, geschwist = dtoBasis.geschwist, lebenssit = dtoBasis.lebenssit, muttjahre = dtoBasis.muttjahre, pat_nr = dtoBasis.pat_nr, schule = dtoBasis.schule, schulerfol = dtoBasis.schulerfol, signatur = dtoBasis.signatur, sozk_famil = dtoBasis.sozk_famil, staatlich = dtoBasis.staatlich, substanz = dtoBasis.substanz, vatjahre = dtoBasis.vatjahre };
        }

        public List<psychsozDBO> UmwandlungListeDTODBO(List<psychsozDTO> listeDtoBasis)
        {
            // ToList copies the list, and ConvertAll then builds the result from that copy.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public psychsozDTO UmwandlungDBODTO(psychsozDBO dboBasis)
        {
            return new psychsozDTO { auf_dat = dboBasis.auf_dat, aus_mutter = dboBasis.aus_mutter, aus_vater = dboBasis.aus_vater, ber_mutter = dboBasis.ber_mutter, ber_pat = dboBasis.ber_pat, ber_vater = dboBasis.ber_vater, geschwist = dboBasis.geschwist, lebenssit = dboBasis.lebenssit, muttjahre = dboBasis.muttjahre, pat_nr = dboBasis.pat_nr, schule = dboBasis.schule, schulerfol = dboBasis.schulerfol, signatur = dboBasis.signatur, sozk_famil = dboBasis.sozk_famil, staatlich = dboBasis.staatlich, substanz = dboBasis.substanz, vatjahre = dboBasis.vatjahre };
        }

        public IList<psychsozDTO> UmwandlungListeDBODTO(IList<psychsozDBO> listeDboBasis)
        {
            // The IList parameter has no ConvertAll, so ToList comes first.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
