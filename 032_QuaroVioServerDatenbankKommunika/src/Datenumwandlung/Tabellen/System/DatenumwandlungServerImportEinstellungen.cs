/*
 * Converts import-settings records between import_einstell, import_einstellDBO and
 * import_einstellDTO. Each single-record method creates a new target object and copies fifteen
 * properties by name, from art through zeitraum. The list methods apply the matching single-record
 * method to each element and keep the order. Data can therefore travel from DTO to DBO to
 * import_einstell, or the reverse, through two calls, with the DBO as the shared middle form. The
 * class keeps no state, so no call order is required.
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
    public class DatenumwandlungServerImportEinstellungen : IDatenumwandlungDatenbankBasisDBO<import_einstell, import_einstellDBO>
                                                     , IDatenumwandlungDBODTO<import_einstellDBO, import_einstellDTO>
    {
        #region Konvertierungen: import_einstell <-> import_einstellDBO

        public import_einstellDBO UmwandlungDatenbankBasisDBO(import_einstell datensatzBasis)
        {
            // All fifteen properties appear in each of the four single-record initializers. When a
            // property is added to one of the types, it has to be added to every initializer that
            // targets or reads it; otherwise the new object keeps its starting value for it.
            // Passing null throws NullReferenceException on the first property read.
            return new import_einstellDBO() { art = datensatzBasis.art, endung = datensatzBasis.endung, filterdiab = datensatzBasis.filterdiab, filtereinr = datensatzBasis.filtereinr, grkligno = datensatzBasis.grkligno, impdir_m = datensatzBasis.impdir_m, labausschl = datensatzBasis.labausschl, loesch = datensatzBasis.loesch, pat_adt = datensatzBasis.pat_adt, pfad = datensatzBasis.pfad, pfversch = datensatzBasis.pfversch, protanzeig = datensatzBasis.protanzeig, verarbeit = datensatzBasis.verarbeit, xslt_datei = datensatzBasis.xslt_datei, zeitraum = datensatzBasis.zeitraum };
        }

        public global::System.Collections.Generic.IList<import_einstellDBO> UmwandlungListeDatenbankBasisDBO(global::System.Collections.Generic.IEnumerable<import_einstell> listeDatensatzBasis)
        {
            // The sequence is turned into a List once with ToList before ConvertAll runs, so a
            // lazily built sequence is enumerated a single time. A null sequence throws
            // ArgumentNullException, and an empty one gives an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        public import_einstell UmwandlungDBODatenbankBasis(import_einstellDBO dboBasis)
        {
            // This mirrors UmwandlungDatenbankBasisDBO property for property, so a record
            // converted to a DBO and back carries the same fifteen values.
            return new import_einstell() { art = dboBasis.art, endung = dboBasis.endung, filterdiab = dboBasis.filterdiab, filtereinr = dboBasis.filtereinr, grkligno = dboBasis.grkligno, impdir_m = dboBasis.impdir_m, labausschl = dboBasis.labausschl, loesch = dboBasis.loesch, pat_adt = dboBasis.pat_adt, pfad = dboBasis.pfad, pfversch = dboBasis.pfversch, protanzeig = dboBasis.protanzeig, verarbeit = dboBasis.verarbeit, xslt_datei = dboBasis.xslt_datei, zeitraum = dboBasis.zeitraum };
        }

        public global::System.Collections.Generic.List<import_einstell> UmwandlungListeDBODatenbankBasis(global::System.Collections.Generic.List<import_einstellDBO> listeDboBasis)
        {
            // Unlike the other list methods, there is no ToList step: ConvertAll works directly on
            // listeDboBasis, and a null list throws NullReferenceException. Three input DBOs give
            // three records in the same order.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion

        #region Konvertierungen: import_einstellDBO <-> import_einstellDTO

        public import_einstellDBO UmwandlungDTODBO(import_einstellDTO dtoBasis)
        {
            // This is the inbound half of the DTO path; its result is the input that
            // UmwandlungDBODatenbankBasis expects.
            return new import_einstellDBO() { art = dtoBasis.art, endung = dtoBasis.endung, filterdiab = dtoBasis.filterdiab, filtereinr = dtoBasis.filtereinr, grkligno = dtoBasis.grkligno, impdir_m = dtoBasis.impdir_m, labausschl = dtoBasis.labausschl, loesch = dtoBasis.loesch, pat_adt = dtoBasis.pat_adt, pfad = dtoBasis.pfad, pfversch = dtoBasis.pfversch, protanzeig = dtoBasis.protanzeig, verarbeit = dtoBasis.verarbeit, xslt_datei = dtoBasis.xslt_datei, zeitraum = dtoBasis.zeitraum };
        }

        public global::System.Collections.Generic.List<import_einstellDBO> UmwandlungListeDTODBO(global::System.Collections.Generic.List<import_einstellDTO> listeDtoBasis)
        {
            // ToList copies the List before ConvertAll, so the returned list is separate from
            // listeDtoBasis even when it is empty.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        public import_einstellDTO UmwandlungDBODTO(import_einstellDBO dboBasis)
        {
            return new import_einstellDTO() { art = dboBasis.art, endung = dboBasis.endung, filterdiab = dboBasis.filterdiab, filtereinr = dboBasis.filtereinr, grkligno = dboBasis.grkligno, impdir_m = dboBasis.impdir_m, labausschl = dboBasis.labausschl, loesch = dboBasis.loesch, pat_adt = dboBasis.pat_adt, pfad = dboBasis.pfad, pfversch = dboBasis.pfversch, protanzeig = dboBasis.protanzeig, verarbeit = dboBasis.verarbeit, xslt_datei = dboBasis.xslt_datei, zeitraum = dboBasis.zeitraum };
        }

        public global::System.Collections.Generic.IList<import_einstellDTO> UmwandlungListeDBODTO(global::System.Collections.Generic.IList<import_einstellDBO> listeDboBasis)
        {
            // Each element is passed to UmwandlungDBODTO. A null element therefore throws
            // NullReferenceException during the conversion, and no partial list is returned.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
