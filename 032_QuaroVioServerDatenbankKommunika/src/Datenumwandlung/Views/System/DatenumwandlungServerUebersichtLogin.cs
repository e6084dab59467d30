/*
 * Converts rows of the uebersicht_login view between the database entity, the server DBO and the
 * contract DTO. Four fields (eingeschra, gesperrt, id and nutzerrech) are copied unchanged on
 * every path. benutzer and pwhash are handled differently: on the entity they are held as
 * converter objects, while the DBO and DTO carry them as plain strings. Only the entity-to-DBO and
 * DBO-to-entity methods unwrap and wrap those two fields, and the DBO and DTO exchange them as
 * they are. List methods apply the single-object methods to each element, and the class keeps no
 * state.
 */
namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using QuaroVio.Server.Daten.Datenbank.Views.System;
    using QuaroVio.Server.Daten.Kommunikation.Views.System;

    /// <summary>
    /// Datenumwandler Server View UebersichtLogin 
    /// </summary>
    /// <remarks>
    /// Datenumwandlung für die VIEW uebersicht_login
    /// </remarks>
    public class DatenumwandlungServerUebersichtLogin : IDatenumwandlungDatenbankBasisDBO<QuaroVio.Server.Daten.Datenbank.Views.System.uebersicht_login, QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_loginDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_loginDBO, QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_loginDTO>
    {
        #region Methoden

        /// <summary>
        /// Umwandlung eines VIEW-Datensatzes in ein Transferobjekt (Basis)
        /// </summary>
        public uebersicht_loginDBO UmwandlungDatenbankBasisDBO(uebersicht_login datensatzBasis)
        {
            // benutzer and pwhash are cast to WertKonvertierer over WertDatenbank<string>, and
            // their InitialerWert.Wert is read. The DBO therefore gets the string held as the
            // initial value, not the converter object itself.
            return new QuaroVio.Server.Daten.Kommunikation.Views.System.uebersicht_loginDBO()
            {
                benutzer = ((QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.WertKonvertierer<QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.benutzer).InitialerWert.Wert,
                eingeschra = datensatzBasis.eingeschra,
                gesperrt = datensatzBasis.gesperrt,
                id = datensatzBasis.id,
                nutzerrech = datensatzBasis.nutzerrech,
                pwhash = ((QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.WertKonvertierer<QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.pwhash).InitialerWert.Wert
            };
        }

        /// <summary>
        /// Umwandlung einer VIEW-Datensatzliste in eine Transferobjektliste (Liste)
        /// </summary>
        public IList<uebersicht_loginDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<uebersicht_login> listeDatensatzBasis)
        {
            // ToList materializes the rows, then UmwandlungDatenbankBasisDBO unwraps each one in
            // order. An empty sequence gives an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Datensatz (Basis)
        /// </summary>
        public uebersicht_login UmwandlungDBODatenbankBasis(uebersicht_loginDBO dboBasis)
        {
            // Each of the two string fields is wrapped first in a WertDatenbank<string> and then
            // in a new VerschluesselungTextKonvertierer, the shape the entity expects. The other
            // four fields are assigned directly.
            return new uebersicht_login()
            {
                benutzer = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.benutzer)),
                eingeschra = dboBasis.eingeschra,
                gesperrt = dboBasis.gesperrt,
                id = dboBasis.id,
                nutzerrech = dboBasis.nutzerrech,
                pwhash = new QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer.VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.pwhash))
            };
        }
        
        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektliste in eine Datensatzliste (Basis)
        /// </summary>
        public List<uebersicht_login> UmwandlungListeDBODatenbankBasis(List<uebersicht_loginDBO> listeDboBasis)
        {
            // Maps each DBO through UmwandlungDBODatenbankBasis, so every entity in the result
            // gets its own converter objects, even when two DBOs hold the same strings.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Umwandlung eines Datenkontrakt DTO in ein VIEW-Transferobjekt (Basis)
        /// </summary>
        public uebersicht_loginDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_loginDTO dtoBasis)
        {
            // A straight copy: benutzer and pwhash pass from DTO to DBO as strings with no
            // wrapping. Wrapping is done only by UmwandlungDBODatenbankBasis.
            return new uebersicht_loginDBO()
            {
                benutzer = dtoBasis.benutzer,
                eingeschra = dtoBasis.eingeschra,
                gesperrt = dtoBasis.gesperrt,
                id = dtoBasis.id,
                nutzerrech = dtoBasis.nutzerrech,
                pwhash = dtoBasis.pwhash
            };
        }

        /// <summary>
        /// Converts DTOs to DBOs one by one, keeping their order; the result is a new list.
        /// </summary>
        public List<uebersicht_loginDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_loginDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Umwandlung eines VIEW-Transferobjektes in ein Kontrakt-Transferobjekt (Basis)
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_loginDTO UmwandlungDBODTO(uebersicht_loginDBO dboBasis)
        {
            // The DBO's strings, pwhash included, go to the contract DTO exactly as they are held
            // in the DBO.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_loginDTO()
            {
                benutzer = dboBasis.benutzer,
                eingeschra = dboBasis.eingeschra,
                gesperrt = dboBasis.gesperrt,
                id = dboBasis.id,
                nutzerrech = dboBasis.nutzerrech,
                pwhash = dboBasis.pwhash
            };
        }

        /// <summary>
        /// ToList gives the IList input the ConvertAll method, and the output has one DTO per DBO
        /// in the same order.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Views.System.uebersicht_loginDTO> UmwandlungListeDBODTO(IList<uebersicht_loginDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }
}
