/*
 * Converts an HbA1c normal-range record between sdshba1c, sdshba1cDBO and sdshba1cDTO. Each
 * conversion builds a new object and copies seven properties by name: bestmeth, datum, hba1c_id,
 * hersteller, mittel, signatur and standard. The list methods delegate to the matching
 * single-record method for each element, in order. No state is kept between calls.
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
    public class DatenumwandlungServerHbA1cNormalbereich : IDatenumwandlungDatenbankBasisDBO<sdshba1c, sdshba1cDBO>
                                                     , IDatenumwandlungDBODTO<sdshba1cDBO, sdshba1cDTO>
    {
        #region Konvertierungen: sdshba1c <-> sdshba1cDBO

        public sdshba1cDBO UmwandlungDatenbankBasisDBO(sdshba1c datensatzBasis)
        {
            // For example, a record with hba1c_id 3 yields a DBO with hba1c_id 3 and the other six
            // properties equal. Any property missing from this initializer keeps the new object's
            // starting value. The same seven names must stay in sync in all four single-record
            // methods, or a round trip silently loses data.
            return new sdshba1cDBO() { bestmeth = datensatzBasis.bestmeth, datum = datensatzBasis.datum, hba1c_id = datensatzBasis.hba1c_id, hersteller = datensatzBasis.hersteller, mittel = datensatzBasis.mittel, signatur = datensatzBasis.signatur, standard = datensatzBasis.standard };
        }

        public global::System.Collections.Generic.IList<sdshba1cDBO> UmwandlungListeDatenbankBasisDBO(global::System.Collections.Generic.IEnumerable<sdshba1c> listeDatensatzBasis)
        {
            // ToList enumerates the sequence once; a null sequence throws ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public sdshba1c UmwandlungDBODatenbankBasis(sdshba1cDBO dboBasis)
        {
            return new sdshba1c() { bestmeth = dboBasis.bestmeth, datum = dboBasis.datum, hba1c_id = dboBasis.hba1c_id, hersteller = dboBasis.hersteller, mittel = dboBasis.mittel, signatur = dboBasis.signatur, standard = dboBasis.standard };
        }

        public global::System.Collections.Generic.List<sdshba1c> UmwandlungListeDBODatenbankBasis(global::System.Collections.Generic.List<sdshba1cDBO> listeDboBasis)
        {
            // A list of two DBOs becomes a new list of two records in the same order, and
            // listeDboBasis itself is not changed. Without ToList, a null list throws
            // NullReferenceException.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region Konvertierungen: sdshba1cDBO <-> sdshba1cDTO

        public sdshba1cDBO UmwandlungDTODBO(sdshba1cDTO dtoBasis)
        {
            return new sdshba1cDBO() { bestmeth = dtoBasis.bestmeth, datum = dtoBasis.datum, hba1c_id = dtoBasis.hba1c_id, hersteller = dtoBasis.hersteller, mittel = dtoBasis.mittel, signatur = dtoBasis.signatur, standard = dtoBasis.standard };
        }

        public global::System.Collections.Generic.List<sdshba1cDBO> UmwandlungListeDTODBO(global::System.Collections.Generic.List<sdshba1cDTO> listeDtoBasis)
        {
            // ToList first copies the list, and ConvertAll then returns a further new list, so the
            // result never is listeDtoBasis itself.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public sdshba1cDTO UmwandlungDBODTO(sdshba1cDBO dboBasis)
        {
            return new sdshba1cDTO() { bestmeth = dboBasis.bestmeth, datum = dboBasis.datum, hba1c_id = dboBasis.hba1c_id, hersteller = dboBasis.hersteller, mittel = dboBasis.mittel, signatur = dboBasis.signatur, standard = dboBasis.standard };
        }

        public global::System.Collections.Generic.IList<sdshba1cDTO> UmwandlungListeDBODTO(global::System.Collections.Generic.IList<sdshba1cDBO> listeDboBasis)
        {
            // The result is declared as IList but is built by ConvertAll as a new List whose
            // length equals the input's.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
