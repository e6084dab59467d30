/*
 * Copies one record's fifteen fields between three shapes: the database entity hyperthy,
 * hyperthyDBO and hyperthyDTO. Every path goes through the DBO: entity to DBO and back, and DTO to
 * DBO and back, with no direct entity-to-DTO method. Each list method sends every element through
 * its single-record counterpart, so a field added to the types must be added to all four
 * initializers.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerHyperthyreose : 
        IDatenumwandlungDatenbankBasisDBO<hyperthy, hyperthyDBO>,
        IDatenumwandlungDBODTO<hyperthyDBO, hyperthyDTO>
    {

        /// <summary>
        /// Builds a new DBO by assigning each property by name; a null argument throws when its
        /// first property is read.
        /// </summary>
        public hyperthyDBO UmwandlungDatenbankBasisDBO(hyperthy datensatzBasis)
        {
            return new hyperthyDBO
            {
                auf_dat=datensatzBasis.auf_dat,erstdiagno=datensatzBasis.erstdiagno,hyper_dat=datensatzBasis.hyper_dat,hyperfuz=datensatzBasis.hyperfuz,pat_nr=datensatzBasis.pat_nr,signatur=datensatzBasis.signatur,symp_durch=datensatzBasis.symp_durch,symp_exoph=datensatzBasis.symp_exoph,symp_gewic=datensatzBasis.symp_gewic,symp_herz=datensatzBasis.symp_herz,symp_hochw=datensatzBasis.symp_hochw,symp_klin=datensatzBasis.symp_klin,symp_schla=datensatzBasis.symp_schla,symp_schwi=datensatzBasis.symp_schwi,symp_strum=datensatzBasis.symp_strum
            };
        }

        public IList<hyperthyDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<hyperthy> listeDatensatzBasis)
        {
            // ToList reads the sequence once into a List so that ConvertAll can be used; order and
            // count are kept, and an empty input gives an empty list.
            return listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Mirror of the entity-to-DBO copy, with the same fifteen properties, so a round trip
        /// keeps every field.
        /// </summary>
        public hyperthy UmwandlungDBODatenbankBasis(hyperthyDBO dboBasis)
        {
            return new hyperthy()
            {
                auf_dat=dboBasis.auf_dat,erstdiagno=dboBasis.erstdiagno,hyper_dat=dboBasis.hyper_dat,hyperfuz=dboBasis.hyperfuz,pat_nr=dboBasis.pat_nr,signatur=dboBasis.signatur,symp_durch=dboBasis.symp_durch,symp_exoph=dboBasis.symp_exoph,symp_gewic=dboBasis.symp_gewic,symp_herz=dboBasis.symp_herz,symp_hochw=dboBasis.symp_hochw,symp_klin=dboBasis.symp_klin,symp_schla=dboBasis.symp_schla,symp_schwi=dboBasis.symp_schwi,symp_strum=dboBasis.symp_strum
            };
        }

        public List<hyperthy> UmwandlungListeDBODatenbankBasis(List<hyperthyDBO> listeDboBasis)
        {
            // The parameter is already a List, so ConvertAll runs on it directly and returns a new
            // list in the same order.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        public hyperthyDBO UmwandlungDTODBO(hyperthyDTO dtoBasis)
        {
            return new hyperthyDBO()
            {
                auf_dat=dtoBasis.auf_dat,erstdiagno=dtoBasis.erstdiagno,hyper_dat=dtoBasis.hyper_dat,hyperfuz=dtoBasis.hyperfuz,pat_nr=dtoBasis.pat_nr,signatur=dtoBasis.signatur,symp_durch=dtoBasis.symp_durch,symp_exoph=dtoBasis.symp_exoph,symp_gewic=dtoBasis.symp_gewic,symp_herz=dtoBasis.symp_herz,symp_hochw=dtoBasis.symp_hochw,symp_klin=dtoBasis.symp_klin,symp_schla=dtoBasis.symp_schla,symp_schwi=dtoBasis.symp_schwi,symp_strum=dtoBasis.symp_strum
            };
        }

        public List<hyperthyDBO> UmwandlungListeDTODBO(List<hyperthyDTO> listeDtoBasis)
        {
            // ToList copies the incoming list before converting it, which leaves the caller's list
            // unchanged.
            return listeDtoBasis.ToList()
                .ConvertAll(x => UmwandlungDTODBO(x));
        }

        public hyperthyDTO UmwandlungDBODTO(hyperthyDBO dboBasis)
        {
            return new hyperthyDTO()
            {
                auf_dat=dboBasis.auf_dat,erstdiagno=dboBasis.erstdiagno,hyper_dat=dboBasis.hyper_dat,hyperfuz=dboBasis.hyperfuz,pat_nr=dboBasis.pat_nr,signatur=dboBasis.signatur,symp_durch=dboBasis.symp_durch,symp_exoph=dboBasis.symp_exoph,symp_gewic=dboBasis.symp_gewic,symp_herz=dboBasis.symp_herz,symp_hochw=dboBasis.symp_hochw,symp_klin=dboBasis.symp_klin,symp_schla=dboBasis.symp_schla,symp_schwi=dboBasis.symp_schwi,symp_strum=dboBasis.symp_strum
            };
        }

        /// <summary>
        /// IList has no ConvertAll method, so the input is first copied to a List.
        /// </summary>
        public IList<hyperthyDTO> UmwandlungListeDBODTO(IList<hyperthyDBO> listeDboBasis)
        {
            return listeDboBasis.ToList()
                .ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
