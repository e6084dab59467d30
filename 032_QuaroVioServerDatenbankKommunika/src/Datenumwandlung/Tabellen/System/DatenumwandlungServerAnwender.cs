using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using System.Linq;
using System.Collections.Generic;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    /// <summary>
    /// Serverseitige Umwandlung der Anwenderobjekte.
    /// </summary>
    public class DatenumwandlungServerAnwender : IDatenumwandlungDatenbankBasisDBO<login, loginDBO>, IDatenumwandlungDBODTO<QuaroVio.Server.Daten.Kommunikation.Tabellen.System.loginDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.loginDTO>
    {
        #region IDatenumwandlungDatenbankBasisDBO

        /// <summary>
        /// Umwandlung vom Datensatz zur DBO-Klasse. 
        /// </summary>
        /// <param name="datensatzBasis">Die Basis des Datensatzes.</param>
        /// <returns>Das entsprechende login-Objekt.</returns>
        public loginDBO UmwandlungDatenbankBasisDBO(login datensatzBasis)
        {
            // The cast assumes that benutzer, pwhash and uschrift on the record hold a
            // WertKonvertierer<WertDatenbank<string>, string>. If another type is stored there, an
            // InvalidCastException is thrown. InitialerWert.Wert reads the stored string. The
            // other fields are copied unchanged.
            return new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.loginDBO()
            {
                anzfalsch = datensatzBasis.anzfalsch,
                benutzer = ((WertKonvertierer<WertDatenbank<string>, string>)datensatzBasis.benutzer).InitialerWert.Wert,
                eingeschra = datensatzBasis.eingeschra,
                errkompl = datensatzBasis.errkompl,
                gesperrt = datensatzBasis.gesperrt,
                id = datensatzBasis.id,
                nutzerrech = datensatzBasis.nutzerrech,
                pwhash = ((WertKonvertierer<WertDatenbank<string>, string>)datensatzBasis.pwhash).InitialerWert.Wert,
                uschrift = ((WertKonvertierer<WertDatenbank<string>, string>)datensatzBasis.uschrift).InitialerWert.Wert
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von login in eine Lister von loginDBO.
        /// </summary>
        /// <param name="listeDatensatzBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public IList<loginDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<login> listeDatensatzBasis)
        {
            // A null element reaches UmwandlungDatenbankBasisDBO and throws there, because that
            // method reads its fields without checking for null. Order and count are kept.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion IDatenumwandlungDatenbankBasisDBO

        #region IDatenumwandlungDBODatenbankBasis

        /// <summary>
        /// Umwandlung eines login-DBO zur Datenbankbasis. 
        /// </summary>
        /// <param name="dboBasis">Das einzuschließende loginDBO-Objekt.</param>
        /// <returns>Das umgewandelte Basisobjekt.</returns>
        public login UmwandlungDBODatenbankBasis(loginDBO dboBasis)
        {
            // The name, the password hash and the signature are each wrapped in a
            // VerschluesselungTextKonvertierer around a WertDatenbank<string>.
            // UmwandlungDatenbankBasisDBO reads these wrappers back with its cast, so changing the
            // wrapper type here breaks that reverse mapping. The counter and flag fields are
            // copied as they are.
            return new login()
            {
                anzfalsch = dboBasis.anzfalsch,
                benutzer = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.benutzer)),
                eingeschra = dboBasis.eingeschra,
                errkompl = dboBasis.errkompl,
                gesperrt = dboBasis.gesperrt,
                id = dboBasis.id,
                nutzerrech = dboBasis.nutzerrech,
                pwhash = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.pwhash)),
                uschrift = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.uschrift))
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von loginDBO in eine Lister von login.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public List<login> UmwandlungListeDBODatenbankBasis(List<loginDBO> listeDboBasis)
        {
            // A new wrapper object is built for each entry. No object from the source list is
            // reused in the result.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion IDatenumwandlungDBODatenbankBasis

        #region IDatenumwandlungDBODTO

        /// <summary>
        /// Umwandlung eines login-Objektes vom Datentransfer, wie er nach der Servertransformation stehen bleibt.
        /// </summary>
        /// <param name="dtoBasis">Die transferierte Objektform.</param>
        /// <returns>Das neue Objekt.</returns>
        public loginDBO UmwandlungDTODBO(loginDTO dtoBasis)
        {
            // Between the DTO and the DBO no wrapper is applied: benutzer, pwhash and uschrift are
            // copied as plain strings. Wrapping happens only on the way to and from the database
            // record.
            return new QuaroVio.Server.Daten.Kommunikation.Tabellen.System.loginDBO()
            {
                anzfalsch = dtoBasis.anzfalsch,
                benutzer = dtoBasis.benutzer,
                eingeschra = dtoBasis.eingeschra,
                errkompl = dtoBasis.errkompl,
                gesperrt = dtoBasis.gesperrt,
                id = dtoBasis.id,
                nutzerrech = dtoBasis.nutzerrech,
                pwhash = dtoBasis.pwhash,
                uschrift = dtoBasis.uschrift
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von loginDTO in eine Liste loginDBO.
        /// </summary>
        /// <param name="listeDtoBasis">Die Liste von Basis-Transferobjekten.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public List<loginDBO> UmwandlungListeDTODBO(List<loginDTO> listeDtoBasis)
        {
            // ToList copies a list that is already a List before converting it. Order and count
            // are kept, and an empty list gives an empty result.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }


        /// <summary>
        /// Umwandlung eines login-DBO-Objektes in ein Datentransferobjekt.
        /// </summary>
        /// <param name="dboBasis">Das DBO-Objekt.</param>
        /// <returns>Das neue Objekt.</returns>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.loginDTO UmwandlungDBODTO(loginDBO dboBasis)
        {
            // The password hash and the signature are copied into the transfer object unchanged,
            // so they are sent in the same form in which the DBO holds them.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.loginDTO()
            {
                anzfalsch = dboBasis.anzfalsch,
                benutzer = dboBasis.benutzer,
                eingeschra = dboBasis.eingeschra,
                errkompl = dboBasis.errkompl,
                gesperrt = dboBasis.gesperrt,
                id = dboBasis.id,
                nutzerrech = dboBasis.nutzerrech,
                pwhash = dboBasis.pwhash,
                uschrift = dboBasis.uschrift
            };
        }

        /// <summary>
        /// Umwandlung einer Liste von loginDBO in eine Lister von loginDTO.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von Basisdatensätzen.</param>
        /// <returns>Die umgewandelte Liste.</returns>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.loginDTO> UmwandlungListeDBODTO(IList<loginDBO> listeDboBasis)
        {
            // ToList makes ConvertAll usable on the IList parameter. Each entry is converted by
            // UmwandlungDBODTO.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion IDatenumwandlungDBODTO
    }
}
