/*
 * Converts login records between three forms: the database record anmeldung_login, whose benutzer
 * and pwhash fields hold converter objects; the plain anmeldung_loginDBO; and the
 * anmeldung_loginDTO. Reading unwraps the two text fields to strings, and writing wraps them in
 * new VerschluesselungTextKonvertierer objects. The gesperrt and id fields are copied as they are.
 * DBO and DTO carry the same four fields, so converting between them is a one-to-one copy.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Views.System;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Kommunikation.Views.System;
using QuaroVio.Server.Daten.Datenbank.Views.System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.System
{
    public class DatenumwandlungServerAnmeldungLogin: IDatenumwandlungDatenbankBasisDBO<anmeldung_login, anmeldung_loginDBO>,
        IDatenumwandlungDBODTO<anmeldung_loginDBO, anmeldung_loginDTO>
    {
        #region Funktionen - Datenbank-DBO
        public anmeldung_loginDBO UmwandlungDatenbankBasisDBO(anmeldung_login datensatzBasis)
        {
            anmeldung_loginDBO datensatzDBO = new anmeldung_loginDBO();
            // The cast throws InvalidCastException if benutzer holds a converter of any other
            // type; the string is then taken from InitialerWert.Wert.
            datensatzDBO.benutzer = ((WertKonvertierer<Server.Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.benutzer).InitialerWert.Wert;
            datensatzDBO.gesperrt = datensatzBasis.gesperrt;
            datensatzDBO.id = datensatzBasis.id;
            datensatzDBO.pwhash = ((WertKonvertierer<Server.Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.pwhash).InitialerWert.Wert;
            return datensatzDBO;
        }
        public IList<anmeldung_loginDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<anmeldung_login> listeDatensatzBasis)
        {
            // ToList is needed because ConvertAll exists only on List<T>. A null sequence throws
            // ArgumentNullException, and the result is a new list in input order.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        public anmeldung_login UmwandlungDBODatenbankBasis(anmeldung_loginDBO dboBasis)
        {
            // Each text field gets a new VerschluesselungTextKonvertierer around a new
            // WertDatenbank<string>, so no converter instance is shared between records.
            return new anmeldung_login { benutzer = new VerschluesselungTextKonvertierer(new Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.benutzer)), gesperrt = dboBasis.gesperrt, id = dboBasis.id, pwhash = new VerschluesselungTextKonvertierer(new Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.pwhash)) };
        }
        public List<anmeldung_login> UmwandlungListeDBODatenbankBasis(List<anmeldung_loginDBO> listeDboBasis)
        {
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        #endregion

        #region Funktionen - DBO-DTO
        public anmeldung_loginDBO UmwandlungDTODBO(anmeldung_loginDTO dtoBasis)
        {
            return new anmeldung_loginDBO { benutzer = dtoBasis.benutzer, gesperrt = dtoBasis.gesperrt, id = dtoBasis.id, pwhash = dtoBasis.pwhash };
        }
        public List<anmeldung_loginDBO> UmwandlungListeDTODBO(List<anmeldung_loginDTO> listeDtoBasis)
        {
            return listeDtoBasis.ConvertAll(x => UmwandlungDTODBO(x));
        }
        public anmeldung_loginDTO UmwandlungDBODTO(anmeldung_loginDBO dboBasis)
        {
            return new anmeldung_loginDTO { benutzer = dboBasis.benutzer, gesperrt = dboBasis.gesperrt, id = dboBasis.id, pwhash = dboBasis.pwhash };
        }
        public IList<anmeldung_loginDTO> UmwandlungListeDBODTO(IList<anmeldung_loginDBO> listeDboBasis)
        {
            // IList has no ConvertAll, so the input is first copied to a List; the order is kept.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
        #endregion
    }
}
