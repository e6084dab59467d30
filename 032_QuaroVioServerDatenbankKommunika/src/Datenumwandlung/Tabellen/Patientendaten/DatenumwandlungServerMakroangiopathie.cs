/*
 * Converts vaskul records among the database entity vaskul, vaskulDBO and vaskulDTO by assigning
 * properties directly into a new object. The entity and the DTO never convert into each other
 * here: each direction passes through the DBO, one single-record method per step. Many properties
 * come in _li and _re pairs, and each member is copied to the property of the same name, so a pair
 * stays aligned only while both names appear in every method. The list methods delegate element by
 * element to the single-record methods and keep count and order.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerMakroangiopathie : IDatenumwandlungDatenbankBasisDBO<vaskul, vaskulDBO>, IDatenumwandlungDBODTO<vaskulDBO, vaskulDTO>
    {
        /// <summary>
        /// Creates the DBO from the entity with plain assignments. Nothing is computed from other
        /// properties: ratio_li and ratio_re, for instance, are taken as stored rather than
        /// derived. A property absent from this initializer keeps its default in the DBO. A null
        /// entity throws NullReferenceException.
        /// </summary>
        public vaskulDBO UmwandlungDatenbankBasisDBO(vaskul datensatzBasis)
        {
            vaskulDBO vaskulDBO = new vaskulDBO
            {
                ampu_kn_li = datensatzBasis.ampu_kn_li,
                ampu_kn_re = datensatzBasis.ampu_kn_re,
                ampu_ob_li = datensatzBasis.ampu_ob_li,
                ampu_ob_re = datensatzBasis.ampu_ob_re,
                ampu_un_li = datensatzBasis.ampu_un_li,
                ampu_un_re = datensatzBasis.ampu_un_re,
                arthrop_li = datensatzBasis.arthrop_li,
                arthrop_re = datensatzBasis.arthrop_re,
                auf_dat = datensatzBasis.auf_dat,
                bypass_li = datensatzBasis.bypass_li,
                bypass_re = datensatzBasis.bypass_re,
                claudicati = datensatzBasis.claudicati,
                geh_ohne = datensatzBasis.geh_ohne,
                pat_nr = datensatzBasis.pat_nr,
                puls_li = datensatzBasis.puls_li,
                puls_re = datensatzBasis.puls_re,
                ratio_li = datensatzBasis.ratio_li,
                ratio_re = datensatzBasis.ratio_re,
                signatur = datensatzBasis.signatur,
                ulk_ak_li = datensatzBasis.ulk_ak_li,
                ulk_ak_re = datensatzBasis.ulk_ak_re,
                ulk_geh_li = datensatzBasis.ulk_geh_li,
                ulk_geh_re = datensatzBasis.ulk_geh_re,
                wagner_li = datensatzBasis.wagner_li,
                wagner_re = datensatzBasis.wagner_re
            };
            return vaskulDBO;
        }

        public IList<vaskulDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<vaskul> listeDatensatzBasis)
        {
            // ToList() runs the source once and lets ConvertAll produce the DBO list. For example,
            // records A, B, C give DBOs for A, B, C in that order. An empty source gives an empty
            // list, a null source throws ArgumentNullException, and a null element throws in
            // UmwandlungDatenbankBasisDBO.
            List<vaskulDBO> listeMakroDBO = listeDatensatzBasis.ToList()
                .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));

            return listeMakroDBO;
        }

        /// <summary>
        /// Inverse of UmwandlungDatenbankBasisDBO over the same names, so converting an entity to a
        /// DBO and back produces a new entity with the same values in all listed properties. Any
        /// property added to these types has to be listed here too.
        /// </summary>
        public vaskul UmwandlungDBODatenbankBasis(vaskulDBO dboBasis)
        {
            vaskul vaskul = new vaskul
            {
                ampu_kn_li = dboBasis.ampu_kn_li,
                ampu_kn_re = dboBasis.ampu_kn_re,
                ampu_ob_li = dboBasis.ampu_ob_li,
                ampu_ob_re = dboBasis.ampu_ob_re,
                ampu_un_li = dboBasis.ampu_un_li,
                ampu_un_re = dboBasis.ampu_un_re,
                arthrop_li = dboBasis.arthrop_li,
                arthrop_re = dboBasis.arthrop_re,
                auf_dat = dboBasis.auf_dat,
                bypass_li = dboBasis.bypass_li,
                bypass_re = dboBasis.bypass_re,
                claudicati = dboBasis.claudicati,
                geh_ohne = dboBasis.geh_ohne,
                pat_nr = dboBasis.pat_nr,
                puls_li = dboBasis.puls_li,
                puls_re = dboBasis.puls_re,
                ratio_li = dboBasis.ratio_li,
                ratio_re = dboBasis.ratio_re,
                signatur = dboBasis.signatur,
                ulk_ak_li = dboBasis.ulk_ak_li,
                ulk_ak_re = dboBasis.ulk_ak_re,
                ulk_geh_li = dboBasis.ulk_geh_li,
                ulk_geh_re = dboBasis.ulk_geh_re,
                wagner_li = dboBasis.wagner_li,
                wagner_re = dboBasis.wagner_re
            };
            return vaskul;
        }

        public List<vaskul> UmwandlungListeDBODatenbankBasis(List<vaskulDBO> listeDboBasis)
        {
            // ConvertAll is applied straight to the List argument, so a null list throws
            // NullReferenceException before any element is converted.
            List<vaskul> listeMakro = listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
            return listeMakro;
        }

        /// <summary>
        /// Copies a DTO into a new DBO as it arrives, with no range checks on the wagner_li and
        /// wagner_re values or any other property. The result is exactly what the DTO carried
        /// within the listed set.
        /// </summary>
        public vaskulDBO UmwandlungDTODBO(vaskulDTO dtoBasis)
        {
            vaskulDBO vaskulDBO = new vaskulDBO
            {
                ampu_kn_li = dtoBasis.ampu_kn_li,
                ampu_kn_re = dtoBasis.ampu_kn_re,
                ampu_ob_li = dtoBasis.ampu_ob_li,
                ampu_ob_re = dtoBasis.ampu_ob_re,
                ampu_un_li = dtoBasis.ampu_un_li,
                ampu_un_re = dtoBasis.ampu_un_re,
                arthrop_li = dtoBasis.arthrop_li,
                arthrop_re = dtoBasis.arthrop_re,
                auf_dat = dtoBasis.auf_dat,
                bypass_li = dtoBasis.bypass_li,
                bypass_re = dtoBasis.bypass_re,
                claudicati = dtoBasis.claudicati,
                geh_ohne = dtoBasis.geh_ohne,
                pat_nr = dtoBasis.pat_nr,
                puls_li = dtoBasis.puls_li,
                puls_re = dtoBasis.puls_re,
                ratio_li = dtoBasis.ratio_li,
                ratio_re = dtoBasis.ratio_re,
                signatur = dtoBasis.signatur,
                ulk_ak_li = dtoBasis.ulk_ak_li,
                ulk_ak_re = dtoBasis.ulk_ak_re,
                ulk_geh_li = dtoBasis.ulk_geh_li,
                ulk_geh_re = dtoBasis.ulk_geh_re,
                wagner_li = dtoBasis.wagner_li,
                wagner_re = dtoBasis.wagner_re
            };
            return vaskulDBO;
        }

        public List<vaskulDBO> UmwandlungListeDTODBO(List<vaskulDTO> listeDtoBasis)
        {
            // Returns a new List of DBOs, one per DTO in the same order. An empty input returns an
            // empty list, and a null element throws inside UmwandlungDTODBO.
            List<vaskulDBO> listeMakroDBO = listeDtoBasis.ToList()
                .ConvertAll(x => UmwandlungDTODBO(x));

            return listeMakroDBO;
        }

        /// <summary>
        /// Pairs with UmwandlungDTODBO over the identical property list, so DBO to DTO to DBO
        /// preserves every listed value.
        /// </summary>
        public vaskulDTO UmwandlungDBODTO(vaskulDBO dboBasis)
        {
            vaskulDTO leber = new vaskulDTO
            {
                ampu_kn_li = dboBasis.ampu_kn_li,
                ampu_kn_re = dboBasis.ampu_kn_re,
                ampu_ob_li = dboBasis.ampu_ob_li,
                ampu_ob_re = dboBasis.ampu_ob_re,
                ampu_un_li = dboBasis.ampu_un_li,
                ampu_un_re = dboBasis.ampu_un_re,
                arthrop_li = dboBasis.arthrop_li,
                arthrop_re = dboBasis.arthrop_re,
                auf_dat = dboBasis.auf_dat,
                bypass_li = dboBasis.bypass_li,
                bypass_re = dboBasis.bypass_re,
                claudicati = dboBasis.claudicati,
                geh_ohne = dboBasis.geh_ohne,
                pat_nr = dboBasis.pat_nr,
                puls_li = dboBasis.puls_li,
                puls_re = dboBasis.puls_re,
                ratio_li = dboBasis.ratio_li,
                ratio_re = dboBasis.ratio_re,
                signatur = dboBasis.signatur,
                ulk_ak_li = dboBasis.ulk_ak_li,
                ulk_ak_re = dboBasis.ulk_ak_re,
                ulk_geh_li = dboBasis.ulk_geh_li,
                ulk_geh_re = dboBasis.ulk_geh_re,
                wagner_li = dboBasis.wagner_li,
                wagner_re = dboBasis.wagner_re
            };
            return leber;
        }

        public IList<vaskulDTO> UmwandlungListeDBODTO(IList<vaskulDBO> listeDboBasis)
        {
            // The new list is exposed as IList<vaskulDTO>. Changes a caller makes to it do not
            // reach listeDboBasis.
            List<vaskulDTO> listeMakroDTO = listeDboBasis.ToList().
                ConvertAll(x => UmwandlungDBODTO(x));
            return listeMakroDTO;
        }
    }
}
