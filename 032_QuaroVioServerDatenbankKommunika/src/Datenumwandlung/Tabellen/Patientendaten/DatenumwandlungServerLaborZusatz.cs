/*
 * Copies laborz1 records field by field between three shapes: the database entity laborz1, the
 * intermediate laborz1DBO and the transfer object laborz1DTO. No method converts between entity
 * and DTO directly. Entity to DTO takes UmwandlungDatenbankBasisDBO and then UmwandlungDBODTO, and
 * DTO to entity takes UmwandlungDTODBO and then UmwandlungDBODatenbankBasis. Each list method
 * applies the matching single-record method to every element. The class has no fields, so one
 * instance can serve any number of calls in any order.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Implements both conversion interfaces for one record type, so a single instance can be
    /// handed to code that expects either the entity/DBO converter or the DBO/DTO converter.
    /// </summary>
    public class DatenumwandlungServerLaborZusatz : IDatenumwandlungDatenbankBasisDBO<laborz1, laborz1DBO>, IDatenumwandlungDBODTO<laborz1DBO, laborz1DTO>
    {
        /// <summary>
        /// Builds a new DBO and assigns each listed property straight from the entity, with no
        /// conversion, check or default. A property not named in the initializer keeps its type's
        /// default value, so a property added to these types must be added here and in the three
        /// other single-record methods or it is lost at that step. A null argument throws
        /// NullReferenceException at the first property read.
        /// </summary>
        public laborz1DBO UmwandlungDatenbankBasisDBO(laborz1 datensatzBasis)
        {
            laborz1DBO laborzDBO = new laborz1DBO
            {
                ak_endom = datensatzBasis.ak_endom,
                ak_igages = datensatzBasis.ak_igages,
                ak_tgaigg = datensatzBasis.ak_tgaigg,
                amylase = datensatzBasis.amylase,
                apob = datensatzBasis.apob,
                auf_dat = datensatzBasis.auf_dat,
                ck = datensatzBasis.ck,
                crp = datensatzBasis.crp,
                cys_c = datensatzBasis.cys_c,
                eisen = datensatzBasis.eisen,
                ery = datensatzBasis.ery,
                exthbmw = datensatzBasis.exthbmw,
                exthbsd = datensatzBasis.exthbsd,
                ferritin = datensatzBasis.ferritin,
                harnsaeure = datensatzBasis.harnsaeure,
                hb = datensatzBasis.hb,
                hcy = datensatzBasis.hcy,
                hk = datensatzBasis.hk,
                leuko = datensatzBasis.leuko,
                lipase = datensatzBasis.lipase,
                lpa = datensatzBasis.lpa,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                transferrn = datensatzBasis.transferrn,
                vit_b12 = datensatzBasis.vit_b12,
                vit_d = datensatzBasis.vit_d
            };
            return laborzDBO;
        }

        public IList<laborz1DBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<laborz1> listeDatensatzBasis)
        {
            // ConvertAll exists only on List<T>, so ToList() first materializes the sequence, and
            // a deferred query passed in runs here, once. The result keeps count and order: three
            // entities in give three DBOs at indexes 0 to 2 in the same order, and an empty
            // sequence gives an empty list. A null sequence throws ArgumentNullException from
            // ToList, and a null element throws inside UmwandlungDatenbankBasisDBO.
            List<laborz1DBO> listeLaborZusatzDBO = listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return listeLaborZusatzDBO;
        }

        /// <summary>
        /// Reverse of UmwandlungDatenbankBasisDBO over the same property list, so entity to DBO to
        /// entity yields a new entity with equal values in every listed property.
        /// </summary>
        public laborz1 UmwandlungDBODatenbankBasis(laborz1DBO dboBasis)
        {
            laborz1 laborz = new laborz1
            {
                ak_endom = dboBasis.ak_endom,
                ak_igages = dboBasis.ak_igages,
                ak_tgaigg = dboBasis.ak_tgaigg,
                amylase = dboBasis.amylase,
                apob = dboBasis.apob,
                auf_dat = dboBasis.auf_dat,
                ck = dboBasis.ck,
                crp = dboBasis.crp,
                cys_c = dboBasis.cys_c,
                eisen = dboBasis.eisen,
                ery = dboBasis.ery,
                exthbmw = dboBasis.exthbmw,
                exthbsd = dboBasis.exthbsd,
                ferritin = dboBasis.ferritin,
                harnsaeure = dboBasis.harnsaeure,
                hb = dboBasis.hb,
                hcy = dboBasis.hcy,
                hk = dboBasis.hk,
                leuko = dboBasis.leuko,
                lipase = dboBasis.lipase,
                lpa = dboBasis.lpa,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                transferrn = dboBasis.transferrn,
                vit_b12 = dboBasis.vit_b12,
                vit_d = dboBasis.vit_d
            };
            return laborz;
        }

        public List<laborz1> UmwandlungListeDBODatenbankBasis(List<laborz1DBO> listeDboBasis)
        {
            // The parameter is already a List<T>, so ConvertAll is called on it directly. A null
            // list therefore throws NullReferenceException here, not the ArgumentNullException
            // that ToList raises in the other list methods.
            List<laborz1> listeLaborZ = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
            return listeLaborZ;
        }

        /// <summary>
        /// Fills a DBO from a received DTO. No property is validated or range-checked here, so the
        /// values the DTO carries, pat_nr and signatur included, reach the DBO unchanged.
        /// </summary>
        public laborz1DBO UmwandlungDTODBO(laborz1DTO dtoBasis)
        {
            laborz1DBO laborzDBO = new laborz1DBO
            {
                ak_endom = dtoBasis.ak_endom,
                ak_igages = dtoBasis.ak_igages,
                ak_tgaigg = dtoBasis.ak_tgaigg,
                amylase = dtoBasis.amylase,
                apob = dtoBasis.apob,
                auf_dat = dtoBasis.auf_dat,
                ck = dtoBasis.ck,
                crp = dtoBasis.crp,
                cys_c = dtoBasis.cys_c,
                eisen = dtoBasis.eisen,
                ery = dtoBasis.ery,
                exthbmw = dtoBasis.exthbmw,
                exthbsd = dtoBasis.exthbsd,
                ferritin = dtoBasis.ferritin,
                harnsaeure = dtoBasis.harnsaeure,
                hb = dtoBasis.hb,
                hcy = dtoBasis.hcy,
                hk = dtoBasis.hk,
                leuko = dtoBasis.leuko,
                lipase = dtoBasis.lipase,
                lpa = dtoBasis.lpa,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                transferrn = dtoBasis.transferrn,
                vit_b12 = dtoBasis.vit_b12,
                vit_d = dtoBasis.vit_d
            };
            return laborzDBO;
        }

        public List<laborz1DBO> UmwandlungListeDTODBO(List<laborz1DTO> listeDtoBasis)
        {
            List<laborz1DBO> listeLaborZDBO = listeDtoBasis.ToList()
                .ConvertAll(x => UmwandlungDTODBO(x));

            return listeLaborZDBO;
        }

        /// <summary>
        /// Forms the DBO/DTO pair together with UmwandlungDTODBO. Both copy the same properties, so
        /// DBO to DTO to DBO keeps every listed value.
        /// </summary>
        public laborz1DTO UmwandlungDBODTO(laborz1DBO dboBasis)
        {
            laborz1DTO laborz = new laborz1DTO
            {
                ak_endom = dboBasis.ak_endom,
                ak_igages = dboBasis.ak_igages,
                ak_tgaigg = dboBasis.ak_tgaigg,
                amylase = dboBasis.amylase,
                apob = dboBasis.apob,
                auf_dat = dboBasis.auf_dat,
                ck = dboBasis.ck,
                crp = dboBasis.crp,
                cys_c = dboBasis.cys_c,
                eisen = dboBasis.eisen,
                ery = dboBasis.ery,
                exthbmw = dboBasis.exthbmw,
                exthbsd = dboBasis.exthbsd,
                ferritin = dboBasis.ferritin,
                harnsaeure = dboBasis.harnsaeure,
                hb = dboBasis.hb,
                hcy = dboBasis.hcy,
                hk = dboBasis.hk,
                leuko = dboBasis.leuko,
                lipase = dboBasis.lipase,
                lpa = dboBasis.lpa,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                transferrn = dboBasis.transferrn,
                vit_b12 = dboBasis.vit_b12,
                vit_d = dboBasis.vit_d
            };
            return laborz;
        }

        public IList<laborz1DTO> UmwandlungListeDBODTO(IList<laborz1DBO> listeDboBasis)
        {
            // The List is returned as IList<laborz1DTO> and is a new list, so adding or removing
            // items in it leaves listeDboBasis untouched.
            List<laborz1DTO> listeLaborZDTO = listeDboBasis.ToList().
                ConvertAll(x => UmwandlungDBODTO(x));
            return listeLaborZDTO;           
        }
    }
}
