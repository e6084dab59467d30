/*
 * Moves records of the mitbetr table between the database entity mitbetr, the intermediate
 * mitbetrDBO and the transfer object mitbetrDTO. Every conversion creates a new object and assigns
 * the same property list by name, in alphabetical order, so the four initializers can be compared
 * against each other. The list methods wrap the single-record methods with ConvertAll and return
 * new lists in input order. A DTO reaches the entity only through UmwandlungDTODBO followed by
 * UmwandlungDBODatenbankBasis. The opposite path is UmwandlungDatenbankBasisDBO followed by
 * UmwandlungDBODTO.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerPsychologischPsychiatrischeMitbetreuung : IDatenumwandlungDatenbankBasisDBO<mitbetr, mitbetrDBO>, IDatenumwandlungDBODTO<mitbetrDBO, mitbetrDTO>
    {
        public mitbetrDBO UmwandlungDatenbankBasisDBO(mitbetr datensatzBasis)
        {
            // The psych_, sonst_ and team_ groups each carry the suffixes a, b, bf, s and sf, and
            // the richt_ group has e and g as well. Any property missed in this initializer is
            // left at its default in the DBO. A null datensatzBasis throws NullReferenceException
            // on the first property read.
            return new mitbetrDBO { anfangsber = datensatzBasis.anfangsber, auf_dat = datensatzBasis.auf_dat, dauerbetr = datensatzBasis.dauerbetr, diagnostik = datensatzBasis.diagnostik, ende = datensatzBasis.ende, endefuz = datensatzBasis.endefuz, mitbetr1 = datensatzBasis.mitbetr1, pat_nr = datensatzBasis.pat_nr, psych_a = datensatzBasis.psych_a, psych_b = datensatzBasis.psych_b, psych_bf = datensatzBasis.psych_bf, psych_s = datensatzBasis.psych_s, psych_sf = datensatzBasis.psych_sf, richt_a = datensatzBasis.richt_a, richt_b = datensatzBasis.richt_b, richt_bf = datensatzBasis.richt_bf, richt_e = datensatzBasis.richt_e, richt_g = datensatzBasis.richt_g, richt_s = datensatzBasis.richt_s, richt_sf = datensatzBasis.richt_sf, signatur = datensatzBasis.signatur, sonst_a = datensatzBasis.sonst_a, sonst_b = datensatzBasis.sonst_b, sonst_bf = datensatzBasis.sonst_bf, sonst_s = datensatzBasis.sonst_s, sonst_sf = datensatzBasis.sonst_sf, start = datensatzBasis.start, startfuz = datensatzBasis.startfuz, team_a = datensatzBasis.team_a, team_b = datensatzBasis.team_b, team_bf = datensatzBasis.team_bf, team_s = datensatzBasis.team_s, team_sf = datensatzBasis.team_sf, therapie = datensatzBasis.therapie, wgpsych = datensatzBasis.wgpsych };
        }

        public IList<mitbetrDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<mitbetr> listeDatensatzBasis)
        {
            // An empty sequence gives an empty list. A null sequence makes ToList throw
            // ArgumentNullException, and a null element fails when the lambda reads its
            // properties.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public mitbetr UmwandlungDBODatenbankBasis(mitbetrDBO dboBasis)
        {
            // This is the mirror of UmwandlungDatenbankBasisDBO. A property dropped from only one
            // of the two initializers is lost on a round trip through both methods.
            return new mitbetr { anfangsber = dboBasis.anfangsber, auf_dat = dboBasis.auf_dat, dauerbetr = dboBasis.dauerbetr, diagnostik = dboBasis.diagnostik, ende = dboBasis.ende, endefuz = dboBasis.endefuz, mitbetr1 = dboBasis.mitbetr1, pat_nr = dboBasis.pat_nr, psych_a = dboBasis.psych_a, psych_b = dboBasis.psych_b, psych_bf = dboBasis.psych_bf, psych_s = dboBasis.psych_s, psych_sf = dboBasis.psych_sf, richt_a = dboBasis.richt_a, richt_b = dboBasis.richt_b, richt_bf = dboBasis.richt_bf, richt_e = dboBasis.richt_e, richt_g = dboBasis.richt_g, richt_s = dboBasis.richt_s, richt_sf = dboBasis.richt_sf, signatur = dboBasis.signatur, sonst_a = dboBasis.sonst_a, sonst_b = dboBasis.sonst_b, sonst_bf = dboBasis.sonst_bf, sonst_s = dboBasis.sonst_s, sonst_sf = dboBasis.sonst_sf, start = dboBasis.start, startfuz = dboBasis.startfuz, team_a = dboBasis.team_a, team_b = dboBasis.team_b, team_bf = dboBasis.team_bf, team_s = dboBasis.team_s, team_sf = dboBasis.team_sf, therapie = dboBasis.therapie, wgpsych = dboBasis.wgpsych };
        }

        public List<mitbetr> UmwandlungListeDBODatenbankBasis(List<mitbetrDBO> listeDboBasis)
        {
            // ConvertAll runs on the argument itself, without ToList. A null list therefore throws
            // NullReferenceException instead of ArgumentNullException. The caller's list is left
            // unchanged.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        public mitbetrDBO UmwandlungDTODBO(mitbetrDTO dtoBasis)
        {
            // Each property pair must stay assignment-compatible between mitbetrDTO and
            // mitbetrDBO, or this initializer stops compiling.
            return new mitbetrDBO { anfangsber = dtoBasis.anfangsber, auf_dat = dtoBasis.auf_dat, dauerbetr = dtoBasis.dauerbetr, diagnostik = dtoBasis.diagnostik, ende = dtoBasis.ende, endefuz = dtoBasis.endefuz, mitbetr1 = dtoBasis.mitbetr1, pat_nr = dtoBasis.pat_nr, psych_a = dtoBasis.psych_a, psych_b = dtoBasis.psych_b, psych_bf = dtoBasis.psych_bf, psych_s = dtoBasis.psych_s, psych_sf = dtoBasis.psych_sf, richt_a = dtoBasis.richt_a, richt_b = dtoBasis.richt_b, richt_bf = dtoBasis.richt_bf, richt_e = dtoBasis.richt_e, richt_g = dtoBasis.richt_g, richt_s = dtoBasis.richt_s, richt_sf = dtoBasis.richt_sf, signatur = dtoBasis.signatur, sonst_a = dtoBasis.sonst_a, sonst_b = dtoBasis.sonst_b, sonst_bf = dtoBasis.sonst_bf, sonst_s = dtoBasis.sonst_s, sonst_sf = dtoBasis.sonst_sf, start = dtoBasis.start, startfuz = dtoBasis.startfuz, team_a = dtoBasis.team_a, team_b = dtoBasis.team_b, team_bf = dtoBasis.team_bf, team_s = dtoBasis.team_s, team_sf = dtoBasis.team_sf, therapie = dtoBasis.therapie, wgpsych = dtoBasis.wgpsych };
        }

        public List<mitbetrDBO> UmwandlungListeDTODBO(List<mitbetrDTO> listeDtoBasis)
        {
            // ToList copies the incoming List, and ConvertAll then builds the result from that
            // copy.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public mitbetrDTO UmwandlungDBODTO(mitbetrDBO dboBasis)
        {
            return new mitbetrDTO { anfangsber = dboBasis.anfangsber, auf_dat = dboBasis.auf_dat, dauerbetr = dboBasis.dauerbetr, diagnostik = dboBasis.diagnostik, ende = dboBasis.ende, endefuz = dboBasis.endefuz, mitbetr1 = dboBasis.mitbetr1, pat_nr = dboBasis.pat_nr, psych_a = dboBasis.psych_a, psych_b = dboBasis.psych_b, psych_bf = dboBasis.psych_bf, psych_s = dboBasis.psych_s, psych_sf = dboBasis.psych_sf, richt_a = dboBasis.richt_a, richt_b = dboBasis.richt_b, richt_bf = dboBasis.richt_bf, richt_e = dboBasis.richt_e, richt_g = dboBasis.richt_g, richt_s = dboBasis.richt_s, richt_sf = dboBasis.richt_sf, signatur = dboBasis.signatur, sonst_a = dboBasis.sonst_a, sonst_b = dboBasis.sonst_b, sonst_bf = dboBasis.sonst_bf, sonst_s = dboBasis.sonst_s, sonst_sf = dboBasis.sonst_sf, start = dboBasis.start, startfuz = dboBasis.startfuz, team_a = dboBasis.team_a, team_b = dboBasis.team_b, team_bf = dboBasis.team_bf, team_s = dboBasis.team_s, team_sf = dboBasis.team_sf, therapie = dboBasis.therapie, wgpsych = dboBasis.wgpsych };
        }

        public IList<mitbetrDTO> UmwandlungListeDBODTO(IList<mitbetrDBO> listeDboBasis)
        {
            // IList offers no ConvertAll, which is why ToList comes first. Any IList
            // implementation, such as an array, is accepted.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
