/*
 * Converts CGMS records between three shapes: the database entity cgms, the server-side cgmsDBO
 * and the transfer object cgmsDTO. Each single-record method builds a new target object and copies
 * the same 18 properties one to one by plain assignment, with no conversion, validation or
 * defaults. The list methods apply the matching single-record method to each element in order. DBO
 * is the hub: entity and DTO are never converted directly into each other, so a DTO bound for
 * storage goes DTO to DBO to entity.
 */
using QuaroVio.Server.Allgemein.Datenumwandlung;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Implements both converter interfaces on one stateless class, so an instance can be shared. A
    /// property added to any of the three types must be added to every mapping below, or it
    /// silently keeps its default value after conversion.
    /// </summary>
    public class DatenumwandlungServerCGMS : IDatenumwandlungDatenbankBasisDBO<cgms, cgmsDBO>,
                                           IDatenumwandlungDBODTO<cgmsDBO, cgmsDTO>
    {
        /// <summary>
        /// A null argument throws a NullReferenceException on the first property read; there is no
        /// null check.
        /// </summary>
        public cgmsDBO UmwandlungDatenbankBasisDBO(cgms datensatzBasis)
        {
            return new cgmsDBO
                {
                    auf_dat = datensatzBasis.auf_dat,
                    geraet = datensatzBasis.geraet,
                    hoch_gl = datensatzBasis.hoch_gl,
                    indikation = datensatzBasis.indikation,
                    mittelwert = datensatzBasis.mittelwert,
                    nied_gluk = datensatzBasis.nied_gluk,
                    pat_nr = datensatzBasis.pat_nr,
                    rech_gl = datensatzBasis.rech_gl,
                    rech_glh = datensatzBasis.rech_glh,
                    rech_gln = datensatzBasis.rech_gln,
                    scanstag = datensatzBasis.scanstag,
                    shoch_gl = datensatzBasis.shoch_gl,
                    signatur = datensatzBasis.signatur,
                    snied_gluk = datensatzBasis.snied_gluk,
                    tir = datensatzBasis.tir,
                    varkoeff = datensatzBasis.varkoeff,
                    zhoch_gl = datensatzBasis.zhoch_gl,
                    znied_gl = datensatzBasis.znied_gl
                };
        }

        /// <summary>
        /// ToList enumerates the source exactly once, which is needed because ConvertAll exists
        /// only on List&lt;T&gt;; a null source throws ArgumentNullException. An empty source gives
        /// an empty list, and duplicates become separate new objects.
        /// </summary>
        public IList<cgmsDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<cgms> listeDatensatzBasis)
        {
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Reverse of UmwandlungDatenbankBasisDBO over the same 18 properties, so an entity to DBO
        /// to entity round trip keeps every mapped value.
        /// </summary>
        public cgms UmwandlungDBODatenbankBasis(cgmsDBO dboBasis)
        {
            return new cgms
            {
                auf_dat = dboBasis.auf_dat,
                geraet = dboBasis.geraet,
                hoch_gl = dboBasis.hoch_gl,
                indikation = dboBasis.indikation,
                mittelwert = dboBasis.mittelwert,
                nied_gluk = dboBasis.nied_gluk,
                pat_nr = dboBasis.pat_nr,
                rech_gl = dboBasis.rech_gl,
                rech_glh = dboBasis.rech_glh,
                rech_gln = dboBasis.rech_gln,
                scanstag = dboBasis.scanstag,
                shoch_gl = dboBasis.shoch_gl,
                signatur = dboBasis.signatur,
                snied_gluk = dboBasis.snied_gluk,
                tir = dboBasis.tir,
                varkoeff = dboBasis.varkoeff,
                zhoch_gl = dboBasis.zhoch_gl,
                znied_gl = dboBasis.znied_gl
            };
        }

        /// <summary>
        /// ConvertAll is called directly on the argument, so a null list throws
        /// NullReferenceException. The result is a new list, and the input list is left unchanged.
        /// </summary>
        public List<cgms> UmwandlungListeDBODatenbankBasis(List<cgmsDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Used on the way in from the transfer side; a DTO is never turned into an entity directly
        /// and must go through this DBO first.
        /// </summary>
        public cgmsDBO UmwandlungDTODBO(cgmsDTO dtoBasis)
        {
            return new cgmsDBO
            {
                auf_dat = dtoBasis.auf_dat,
                geraet = dtoBasis.geraet,
                hoch_gl = dtoBasis.hoch_gl,
                indikation = dtoBasis.indikation,
                mittelwert = dtoBasis.mittelwert,
                nied_gluk = dtoBasis.nied_gluk,
                pat_nr = dtoBasis.pat_nr,
                rech_gl = dtoBasis.rech_gl,
                rech_glh = dtoBasis.rech_glh,
                rech_gln = dtoBasis.rech_gln,
                scanstag = dtoBasis.scanstag,
                shoch_gl = dtoBasis.shoch_gl,
                signatur = dtoBasis.signatur,
                snied_gluk = dtoBasis.snied_gluk,
                tir = dtoBasis.tir,
                varkoeff = dtoBasis.varkoeff,
                zhoch_gl = dtoBasis.zhoch_gl,
                znied_gl = dtoBasis.znied_gl
            };
        }

        /// <summary>
        /// Produces one new DBO per DTO in the same order, so a result index matches the input
        /// index.
        /// </summary>
        public List<cgmsDBO> UmwandlungListeDTODBO(List<cgmsDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Mirror of UmwandlungDTODBO, so a DBO to DTO to DBO round trip keeps all 18 properties.
        /// </summary>
        public cgmsDTO UmwandlungDBODTO(cgmsDBO dboBasis)
        {
            return new cgmsDTO
            {
                auf_dat = dboBasis.auf_dat,
                geraet = dboBasis.geraet,
                hoch_gl = dboBasis.hoch_gl,
                indikation = dboBasis.indikation,
                mittelwert = dboBasis.mittelwert,
                nied_gluk = dboBasis.nied_gluk,
                pat_nr = dboBasis.pat_nr,
                rech_gl = dboBasis.rech_gl,
                rech_glh = dboBasis.rech_glh,
                rech_gln = dboBasis.rech_gln,
                scanstag = dboBasis.scanstag,
                shoch_gl = dboBasis.shoch_gl,
                signatur = dboBasis.signatur,
                snied_gluk = dboBasis.snied_gluk,
                tir = dboBasis.tir,
                varkoeff = dboBasis.varkoeff,
                zhoch_gl = dboBasis.zhoch_gl,
                znied_gl = dboBasis.znied_gl
            };
        }

        /// <summary>
        /// IList&lt;T&gt; has no ConvertAll, so ToList first copies the input into a List&lt;T&gt;.
        /// A null argument throws ArgumentNullException.
        /// </summary>
        public IList<cgmsDTO> UmwandlungListeDBODTO(IList<cgmsDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
