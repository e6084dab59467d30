/*
 * Converts a graphics-profile record between three shapes: gr_profile, gr_profileDBO and
 * gr_profileDTO. Each conversion builds a new target object and copies abstandard, id, id_templat
 * and name by name. A round trip from gr_profile through DBO to DTO and back therefore yields the
 * same four values. The list methods call the single-record methods element by element and keep
 * the input order. The class has no fields, so its methods can be called in any order and one
 * instance can be reused.
 */
using System.Linq;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Allgemein;
using QuaroVio.Server.Allgemein.Datenbank;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.BasisDefinitionen.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    public class DatenumwandlungServerGrafikProfil : IDatenumwandlungDatenbankBasisDBO<gr_profile, gr_profileDBO>
                                                     , IDatenumwandlungDBODTO<gr_profileDBO, gr_profileDTO>
    {
        #region Konvertierungen: gr_profile <-> gr_profileDBO

        public gr_profileDBO UmwandlungDatenbankBasisDBO(gr_profile datensatzBasis)
        {
            // Only these four properties are carried over. A property added to gr_profile or
            // gr_profileDBO but not listed here keeps whatever value a new gr_profileDBO starts
            // with. A null datensatzBasis throws NullReferenceException on the first read.
            return new gr_profileDBO() { abstandard = datensatzBasis.abstandard, id = datensatzBasis.id, id_templat = datensatzBasis.id_templat, name = datensatzBasis.name };
        }

        public global::System.Collections.Generic.IList<gr_profileDBO> UmwandlungListeDatenbankBasisDBO(global::System.Collections.Generic.IEnumerable<gr_profile> listeDatensatzBasis)
        {
            // ToList enumerates the source once before converting, so a lazily evaluated sequence
            // runs a single time. A null source throws ArgumentNullException, and an empty one
            // yields an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public gr_profile UmwandlungDBODatenbankBasis(gr_profileDBO dboBasis)
        {
            return new gr_profile() { abstandard = dboBasis.abstandard, id = dboBasis.id, id_templat = dboBasis.id_templat, name = dboBasis.name };
        }

        public global::System.Collections.Generic.List<gr_profile> UmwandlungListeDBODatenbankBasis(global::System.Collections.Generic.List<gr_profileDBO> listeDboBasis)
        {
            // ConvertAll is called directly, so a null list throws NullReferenceException here
            // rather than ArgumentNullException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region Konvertierungen: gr_profileDBO <-> gr_profileDTO

        public gr_profileDBO UmwandlungDTODBO(gr_profileDTO dtoBasis)
        {
            return new gr_profileDBO() { abstandard = dtoBasis.abstandard, id = dtoBasis.id, id_templat = dtoBasis.id_templat, name = dtoBasis.name };
        }

        public global::System.Collections.Generic.List<gr_profileDBO> UmwandlungListeDTODBO(global::System.Collections.Generic.List<gr_profileDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public gr_profileDTO UmwandlungDBODTO(gr_profileDBO dboBasis)
        {
            return new gr_profileDTO() { abstandard = dboBasis.abstandard, id = dboBasis.id, id_templat = dboBasis.id_templat, name = dboBasis.name };
        }

        public global::System.Collections.Generic.IList<gr_profileDTO> UmwandlungListeDBODTO(global::System.Collections.Generic.IList<gr_profileDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
