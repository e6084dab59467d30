using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using System.Linq;
using System.Collections.Generic;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Umwandlung der BDT-Kennung.
    /// </summary>
    public class DatenumwandlungServerBdtKennung : IDatenumwandlungDatenbankBasisDBO<import_bdtverl, import_bdtverlDBO>, IDatenumwandlungDBODTO<import_bdtverlDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.import_bdtverlDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO

        /// <summary>
        /// Umwandlung vom Datensatz zur DBO-Klasse. 
        /// </summary>
        /// <param name="datensatzBasis">Die Basis des Datensatzes.</param>
        /// <returns>Das entsprechende import_bdtverl-Objekt.</returns>
        public import_bdtverlDBO UmwandlungDatenbankBasisDBO(import_bdtverl datensatzBasis)
        {
            // All seven fields of the import mapping are copied one to one, with no conversion or
            // check. Fields such as trenner and einheit keep whatever value the record holds,
            // including null.
            return new import_bdtverlDBO()
            {
                bdt_id = datensatzBasis.bdt_id,
                dpvbez = datensatzBasis.dpvbez,
                dpvident = datensatzBasis.dpvident,
                einheit = datensatzBasis.einheit,
                kennung = datensatzBasis.kennung,
                parameter = datensatzBasis.parameter,
                trenner = datensatzBasis.trenner
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von import_bdtverl in eine Lister von import_bdtverlDBO.
        /// </summary>
        /// <param name="listeDatensatzBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public IList<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.import_bdtverlDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<import_bdtverl> listeDatensatzBasis)
        {
            // A null sequence throws in ToList. An empty sequence gives an empty list. Order is
            // kept, so a caller that relies on the record order sees the same order in the DBO
            // list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion IDatenumwandlungDatenbankBasisDBO

        #region IDatenumwandlungDBODatenbankBasis

        /// <summary>
        /// Umwandlung eines import_bdtverlDBO zur Datenbankbasis. 
        /// </summary>
        /// <param name="dboBasis">Das einzuschließende import_bdtverlDBO-Objekt.</param>
        /// <returns>Das umgewandelte Basisobjekt.</returns>
        public import_bdtverl UmwandlungDBODatenbankBasis(import_bdtverlDBO dboBasis)
        {
            // This is the reverse of UmwandlungDatenbankBasisDBO with the same seven fields. Both
            // directions must list the same fields, or a value is lost on a round trip through the
            // DBO.
            return new import_bdtverl()
            {
                bdt_id = dboBasis.bdt_id,
                dpvbez = dboBasis.dpvbez,
                dpvident = dboBasis.dpvident,
                einheit = dboBasis.einheit,
                kennung = dboBasis.kennung,
                parameter = dboBasis.parameter,
                trenner = dboBasis.trenner
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von import_bdtverlDBO in eine Lister von import_bdtverl.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public List<import_bdtverl> UmwandlungListeDBODatenbankBasis(List<import_bdtverlDBO> listeDboBasis)
        {
            // ConvertAll runs on the list that was passed in, without a ToList copy, and returns a
            // new list. The list passed in stays unchanged.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion IDatenumwandlungDBODatenbankBasis

        #region IDatenumwandlungDBODTO

        /// <summary>
        /// Umwandlung eines import_bdtverl-Objektes vom Datentransfer, wie er nach der Servertransformation stehen bleibt.
        /// </summary>
        /// <param name="dtoBasis">Die transferierte Objektform.</param>
        /// <returns>Das neue Objekt.</returns>
        public import_bdtverlDBO UmwandlungDTODBO(import_bdtverlDTO dtoBasis)
        {
            // The DTO is taken over field by field without checks. A null dtoBasis throws a
            // NullReferenceException on the first access.
            return new import_bdtverlDBO()
            {
                bdt_id = dtoBasis.bdt_id,
                dpvbez = dtoBasis.dpvbez,
                dpvident = dtoBasis.dpvident,
                einheit = dtoBasis.einheit,
                kennung = dtoBasis.kennung,
                parameter = dtoBasis.parameter,
                trenner = dtoBasis.trenner
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von import_bdtverlDTO in eine Liste import_bdtverlDBO.
        /// </summary>
        /// <param name="listeDtoBasis">Die Liste von Basis-Transferobjekten.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public List<import_bdtverlDBO> UmwandlungListeDTODBO(List<import_bdtverlDTO> listeDtoBasis)
        {
            // ToList makes one more copy of a list that is already a List. The entries are
            // converted in the same order.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }


        /// <summary>
        /// Umwandlung eines transportierten import_bdtverl-DBO-Objektes in ein Datentranfertransportobjekt.
        /// </summary>
        /// <param name="dboBasis">Das dbo-Objekt.</param>
        /// <returns>Das umgewandelte DTO-Objekt.</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.import_bdtverlDTO UmwandlungDBODTO(import_bdtverlDBO dboBasis)
        {
            // The fields are the same as in UmwandlungDTODBO, so DBO to DTO and back gives equal
            // field values.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.import_bdtverlDTO()
            {
                bdt_id = dboBasis.bdt_id,
                dpvbez = dboBasis.dpvbez,
                dpvident = dboBasis.dpvident,
                einheit = dboBasis.einheit,
                kennung = dboBasis.kennung,
                parameter = dboBasis.parameter,
                trenner = dboBasis.trenner
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von import_bdtverlDBO in eine Lister von import_bdtverlDTO.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.import_bdtverlDTO> UmwandlungListeDBODTO(IList<import_bdtverlDBO> listeDboBasis)
        {
            // ToList makes ConvertAll usable on the IList. The result has one DTO for each DBO, in
            // the same order.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion IDatenumwandlungDBODTO
    }
}
