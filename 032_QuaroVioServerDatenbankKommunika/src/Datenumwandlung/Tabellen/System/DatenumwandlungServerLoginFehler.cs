#region "Datenumgebung"
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;

using System.Collections.Generic;
using System.Linq;
#endregion

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Stellt Funktionen für die Datenumweandlung der Database loginerr bereit.
    /// </summary>
    public class DatenumwandlungServerLoginFehler : IDatenumwandlungDatenbankBasisDBO<loginerr, loginerrDBO>,
                                                    IDatenumwandlungDBODTO<loginerrDBO, loginerrDTO>
    {
        #region "IDatenumwandlungDatenbankBasisDBO<loginerr, loginerrDBO>"

        /// <summary>
        /// Wandelt ein loginerr Datenbankobjekt in ein loginerrDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="datensatzBasis">Das Datenbankobjekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein Kommunikationsobjekt.</returns>
        public loginerrDBO UmwandlungDatenbankBasisDBO(loginerr datensatzBasis)
        {
            // renlenix_ben, pc_name and win_ben are stored as converter objects. Only their plain
            // text leaves this layer, so the service and transfer objects never hold encrypted
            // text. A record whose converter field is null throws here. le_id and zeitpnkt are not
            // converted.
            return new loginerrDBO
                   {
                           renlenix_ben = datensatzBasis.renlenix_ben.InitialerWert.Wert, //Verschlüsselung aufheben
                           le_id = datensatzBasis.le_id,
                           pc_name = datensatzBasis.pc_name.InitialerWert.Wert, //Verschlüsselung aufheben
                           win_ben = datensatzBasis.win_ben.InitialerWert.Wert, //Verschlüsselung aufheben
                           zeitpnkt = datensatzBasis.zeitpnkt
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von loginerr Datenbankobjekte in eine Liste von loginerrDBO
        /// Kommunikationsobjekt um.
        /// </summary>
        /// <param name="listeDatensatzBasis">Die Liste von Datenbankobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von loginerrDBO's.</returns>
        public IList<loginerrDBO> UmwandlungListeDatenbankBasisDBO(
            IEnumerable<loginerr> listeDatensatzBasis)
        {
            // The order of the records is kept, which matters if the caller sorted the failed
            // logins by zeitpnkt. Empty input gives an empty list, and a null element throws.
            return listeDatensatzBasis.ToList()
                                      .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion


        #region "IDatenumwandlungDBODatenbankBasis<loginerrDBO, loginerr>"

        /// <summary>
        /// Wandelt ein Datenbankkommunnikationsobjekt loginerrDBO in ein Datenbankobjekt loginerr um.
        /// </summary>
        /// <param name="dboBasis">Das loginerrDBO Objekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein loginerr Datenbankobjekt.</returns>
        public loginerr UmwandlungDBODatenbankBasis(loginerrDBO dboBasis)
        {
            // Each of the three text fields is wrapped in a new converter around its plain value,
            // so encryption happens only on the way into the database form. A new field that must
            // be encrypted needs the same wrapping here and the InitialerWert.Wert read in
            // UmwandlungDatenbankBasisDBO. Otherwise it is stored as plain text, or it cannot be
            // read back.
            return new loginerr
                   {
                           renlenix_ben = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.renlenix_ben)),
                           le_id = dboBasis.le_id,
                           pc_name = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.pc_name)),
                           win_ben = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.win_ben)),
                           zeitpnkt = dboBasis.zeitpnkt
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von loginerrDBO Kommunikationsobjekte in eine Liste von
        /// loginerr Datenbankobjekt um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von loginerrDBO Objekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von loginerr Datenbankobjekte um.</returns>
        public List<loginerr> UmwandlungListeDBODatenbankBasis(List<loginerrDBO> listeDboBasis)
        {
            // A new database object, with its own converters, is built for every element. Objects
            // in the result share no converter instances with each other.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion


        #region "IDatenumwandlungDBODTO<loginerrDBO, loginerrDTO>"

        /// <summary>
        /// Wandelt eine loginerrDTO Datenobjekt in einen loginerrDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="dtoBasis">Das loginerrDTO Datenübertragungsobjekt, welches umgewandelt
        /// werden soll.</param>
        /// <returns>Ein loginerrDBO Kommunikationsobjekt.</returns>
        public loginerrDBO UmwandlungDTODBO(loginerrDTO dtoBasis)
        {
            // Both objects carry plain text, so no converter is involved between transfer object
            // and service object. The values are only copied.
            return new loginerrDBO
                   {
                           renlenix_ben = dtoBasis.renlenix_ben,
                           le_id = dtoBasis.le_id,
                           pc_name = dtoBasis.pc_name,
                           win_ben = dtoBasis.win_ben,
                           zeitpnkt = dtoBasis.zeitpnkt
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von loginerrDTO Datenübertragungsobjekte in eine Liste von
        /// loginerrDBO Kommunikationsobjekte um.
        /// </summary>
        /// <param name="listeDtoBasis">Die Liste von loginerrDTO Datenübertragungsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von loginerrDBO Kommunikationsobjekte.</returns>
        public List<loginerrDBO> UmwandlungListeDTODBO(List<loginerrDTO> listeDtoBasis)
        {
            // ToList copies the input before conversion, so the caller's list is not modified.
            // Order and length are kept.
            return listeDtoBasis.ToList()
                                .ConvertAll(x => UmwandlungDTODBO(x));
        }


        /// <summary>
        /// Wandelt eine loginerrDBO Kommunikationsobjekt in einen loginerrDTO Datenobjekt um.
        /// </summary>
        /// <param name="dboBasis">Das loginerrDBO Kommunikationsobjekt, welches umgewandelt werden
        /// soll.</param>
        /// <returns>Ein loginerrDTO Datenobjekt.</returns>
        public loginerrDTO UmwandlungDBODTO(loginerrDBO dboBasis)
        {
            // Plain text is handed to the transfer object as it is. This is the only route by
            // which user names and PC names leave the service layer, and it applies no masking.
            return new loginerrDTO
                   {
                           renlenix_ben = dboBasis.renlenix_ben,
                           le_id = dboBasis.le_id,
                           pc_name = dboBasis.pc_name,
                           win_ben = dboBasis.win_ben,
                           zeitpnkt = dboBasis.zeitpnkt
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von loginerrDBO Kommunikationsobjekte in eine Liste von
        /// loginerrDTO Datenobjekte um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von loginerrDBO Kommunikationsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von loginerrDTO Datenobjekte.</returns>
        public IList<loginerrDTO> UmwandlungListeDBODTO(IList<loginerrDBO> listeDboBasis)
        {
            // Any IList is accepted. ToList turns it into a List so ConvertAll can be used. An
            // empty input gives an empty list.
            return listeDboBasis.ToList()
                                .ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
