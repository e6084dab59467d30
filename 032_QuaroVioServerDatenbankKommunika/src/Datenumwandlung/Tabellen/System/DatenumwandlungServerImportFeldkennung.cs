/*
 * Converts field-identifier records between hl7ident, hl7identDBO and hl7identDTO. Each conversion
 * creates a new object and copies eight properties by name: art, doppelt, dpv_ident, kennart,
 * lab_ident, lang, sortierung and tabelle. The list methods call the single-record conversions for
 * every element in input order. The DBO form sits between the other two, so moving a record
 * between hl7ident and hl7identDTO takes two calls. The class holds no fields.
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
    public class DatenumwandlungServerImportFeldkennung : IDatenumwandlungDatenbankBasisDBO<hl7ident, hl7identDBO>
                                                     , IDatenumwandlungDBODTO<hl7identDBO, hl7identDTO>
    {
        #region Konvertierungen: hl7ident <-> hl7identDBO

        public hl7identDBO UmwandlungDatenbankBasisDBO(hl7ident datensatzBasis)
        {
            // For example, an hl7ident whose sortierung is 4 becomes a DBO with sortierung 4, and
            // the other seven properties are copied alongside it. A property left out of this
            // initializer keeps the new object's starting value. A null argument throws
            // NullReferenceException.
            return new hl7identDBO() { art = datensatzBasis.art, doppelt = datensatzBasis.doppelt, dpv_ident = datensatzBasis.dpv_ident, kennart = datensatzBasis.kennart, lab_ident = datensatzBasis.lab_ident, lang = datensatzBasis.lang, sortierung = datensatzBasis.sortierung, tabelle = datensatzBasis.tabelle };
        }

        public global::System.Collections.Generic.IList<hl7identDBO> UmwandlungListeDatenbankBasisDBO(global::System.Collections.Generic.IEnumerable<hl7ident> listeDatensatzBasis)
        {
            // ToList runs the sequence once before conversion. A null sequence throws
            // ArgumentNullException; an empty one returns an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public hl7ident UmwandlungDBODatenbankBasis(hl7identDBO dboBasis)
        {
            return new hl7ident() { art = dboBasis.art, doppelt = dboBasis.doppelt, dpv_ident = dboBasis.dpv_ident, kennart = dboBasis.kennart, lab_ident = dboBasis.lab_ident, lang = dboBasis.lang, sortierung = dboBasis.sortierung, tabelle = dboBasis.tabelle };
        }

        public global::System.Collections.Generic.List<hl7ident> UmwandlungListeDBODatenbankBasis(global::System.Collections.Generic.List<hl7identDBO> listeDboBasis)
        {
            // ConvertAll is called without ToList, so a null list throws NullReferenceException.
            // The output has the same length and order as the input.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region Konvertierungen: hl7identDBO <-> hl7identDTO

        public hl7identDBO UmwandlungDTODBO(hl7identDTO dtoBasis)
        {
            return new hl7identDBO() { art = dtoBasis.art, doppelt = dtoBasis.doppelt, dpv_ident = dtoBasis.dpv_ident, kennart = dtoBasis.kennart, lab_ident = dtoBasis.lab_ident, lang = dtoBasis.lang, sortierung = dtoBasis.sortierung, tabelle = dtoBasis.tabelle };
        }

        public global::System.Collections.Generic.List<hl7identDBO> UmwandlungListeDTODBO(global::System.Collections.Generic.List<hl7identDTO> listeDtoBasis)
        {
            // The ToList copy and the ConvertAll result are both new lists, so later changes to
            // listeDtoBasis do not affect the returned list.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public hl7identDTO UmwandlungDBODTO(hl7identDBO dboBasis)
        {
            return new hl7identDTO() { art = dboBasis.art, doppelt = dboBasis.doppelt, dpv_ident = dboBasis.dpv_ident, kennart = dboBasis.kennart, lab_ident = dboBasis.lab_ident, lang = dboBasis.lang, sortierung = dboBasis.sortierung, tabelle = dboBasis.tabelle };
        }

        public global::System.Collections.Generic.IList<hl7identDTO> UmwandlungListeDBODTO(global::System.Collections.Generic.IList<hl7identDBO> listeDboBasis)
        {
            // The declared return type is IList, but the object returned is the List built by
            // ConvertAll, with one DTO per input DBO.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
