using QuaroVio.Daten.Datenbank.Datentransfer.Basisklassen;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using System.Collections.Generic;
using System.Linq;
using DatenAllgBasis = QuaroVio.Server.Allgemein.Basisklassen;
using DatenKommPatDBO = QuaroVio.Server.Daten.Kommunikation.Views.Patientendaten;
using DatenDBDBO = QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.Patientendaten
{
    /// <summary>
    /// Datenumwandlungsklasse von einer Datenbank-Datenobjekts <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> nach einem Datenbankobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> und zurück
    /// </summary>
    public class DatenumwandlungServerUebersichtEmpfaengerArzt : IDatenumwandlungDatenbankBasisDBO<DatenDBDBO.uebersicht_dpv_arzt, DatenKommPatDBO.uebersicht_dpv_arztDBO>, IDatenumwandlungDBODTO<DatenKommPatDBO.uebersicht_dpv_arztDBO, uebersicht_dpv_arztDTO>
    {
        
        /// <summary>
        /// Methode wandelt ein Datenobjekt <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="datensatzBasis">Rückgabewert von <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> aus der Datenbank-Datenschicht, das in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public DatenKommPatDBO.uebersicht_dpv_arztDBO UmwandlungDatenbankBasisDBO(DatenDBDBO.uebersicht_dpv_arzt datensatzBasis)
        {
            // All seven name and address fields are converter objects that must be cast the same
            // way. a_id is not wrapped, which is why it has no cast. If any single cast fails, the
            // whole row fails, even when the other six fields would convert.
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_a_anrede = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.a_anrede;
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_a_inst = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.a_inst;
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_a_nname = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.a_nname;
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_a_ort = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.a_ort;
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_a_strasse = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.a_strasse;
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_a_titel = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.a_titel;
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_a_vname = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.a_vname;

            // Each text field takes InitialerWert.Wert of its converter. A converter without an
            // initial value makes this object initializer throw, and the DBO is not created at
            // all. a_id is copied directly.
            return new DatenKommPatDBO.uebersicht_dpv_arztDBO
            {
                a_anrede = wert_a_anrede.InitialerWert.Wert,
                a_id = datensatzBasis.a_id,
                a_inst = wert_a_inst.InitialerWert.Wert,
                a_nname = wert_a_nname.InitialerWert.Wert,
                a_ort = wert_a_ort.InitialerWert.Wert,
                a_strasse = wert_a_strasse.InitialerWert.Wert,
                a_titel = wert_a_titel.InitialerWert.Wert,
                a_vname = wert_a_vname.InitialerWert.Wert,
            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht in eine Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="listeDatensatzBasis">Übergabewert für die Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht, die in eine Liste von Objekte <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenbank-Datenobjekten<see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public IList<DatenKommPatDBO.uebersicht_dpv_arztDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<DatenDBDBO.uebersicht_dpv_arzt> listeDatensatzBasis)
        {
            // The source is enumerated once and the rows are mapped in order. An exception for one
            // row stops the conversion of the whole list.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Methode wandelt ein Datenbank-Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht um
        /// </summary>
        /// <param name="dboBasis">Übergabewert für ein Datenbank-Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, das in ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht umgewandelt werden soll</param>
        /// <returns>ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht</returns>
        public DatenDBDBO.uebersicht_dpv_arzt UmwandlungDBODatenbankBasis(DatenKommPatDBO.uebersicht_dpv_arztDBO dboBasis)
        {
            // Each of the seven text fields gets its own WertDatenbank and
            // VerschluesselungTextKonvertierer, matching the seven casts on read. A new text field
            // must be wrapped here and cast on read, or it breaks the round trip. a_id stays
            // unwrapped.
            return new DatenDBDBO.uebersicht_dpv_arzt
            {
                a_anrede = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.a_anrede)),
                a_id = dboBasis.a_id,
                a_inst = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.a_inst)),
                a_nname = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.a_nname)),
                a_ort = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.a_ort)),
                a_strasse = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.a_strasse)),
                a_titel = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.a_titel)),
                a_vname = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.a_vname)),
            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht um
        /// </summary>
        /// <param name="listeDboBasis">die Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, die in eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht umgewandelt werden soll</param>
        /// <returns>die Liste von <see cref="DatenDBDBO.uebersicht_dpv_arzt"/> der Datenbank-Datenschicht</returns>
        public List<DatenDBDBO.uebersicht_dpv_arzt> UmwandlungListeDBODatenbankBasis(List<DatenKommPatDBO.uebersicht_dpv_arztDBO> listeDboBasis)
        {
            // No copy is made before ConvertAll, and a null list throws a NullReferenceException.
            // The output list keeps the order of the input.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Methode wandelt ein Datenobjekt <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer der Datenbank-Kommunikation in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenobjekt für Datenbankabfragen an die Datenbank-Datenschicht um
        /// </summary>
        /// <param name="dtoBasis">Übergabewert <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, das in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datenbankabfragen umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datenbankabfragen</returns>
        public DatenKommPatDBO.uebersicht_dpv_arztDBO UmwandlungDTODBO(uebersicht_dpv_arztDTO dtoBasis)
        {
            // All eight fields are copied as they are, with the address data still in plain text.
            return new DatenKommPatDBO.uebersicht_dpv_arztDBO
            {
                a_anrede = dtoBasis.a_anrede,
                a_id = dtoBasis.a_id,
                a_inst = dtoBasis.a_inst,
                a_nname = dtoBasis.a_nname,
                a_ort = dtoBasis.a_ort,
                a_strasse = dtoBasis.a_strasse,
                a_titel = dtoBasis.a_titel,
                a_vname = dtoBasis.a_vname,
            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenobjekten <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in eine Liste von Datenobjekten <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="listeDtoBasis">Übergabewert <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, die in eine Liste von Datenobjekten <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenobjekten <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public List<DatenKommPatDBO.uebersicht_dpv_arztDBO> UmwandlungListeDTODBO(List<uebersicht_dpv_arztDTO> listeDtoBasis)
        {
            // ToList makes a shallow copy of the list before mapping.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }
        
        /// <summary>
        /// Methode wandelt ein Datenbank-Datenobjekt <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datenbankabfragen der Datenbank-Kommunikation in ein Datenobjekt <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer um
        /// </summary>
        /// <param name="dboBasis">Übergabewert <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datenbankabfragen innerhalb der Datenbank-Kommunikation, das in ein Datenobjekt <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer</returns>
        public uebersicht_dpv_arztDTO UmwandlungDBODTO(DatenKommPatDBO.uebersicht_dpv_arztDBO dboBasis)
        {
            // The DTO receives the physician's title, name, institution and address as plain text.
            return new uebersicht_dpv_arztDTO
            {
                a_anrede = dboBasis.a_anrede,
                a_id = dboBasis.a_id,
                a_inst = dboBasis.a_inst,
                a_nname = dboBasis.a_nname,
                a_ort = dboBasis.a_ort,
                a_strasse = dboBasis.a_strasse,
                a_titel = dboBasis.a_titel,
                a_vname = dboBasis.a_vname,
            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datenbankabfragen der Datenbank-Kommunikation in eine Liste von Datenobjekten <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer um
        /// </summary>
        /// <param name="listeDboBasis">Übergabewert <see cref="DatenKommPatDBO.uebersicht_dpv_arztDBO"/> der Datenschicht für Datenbankabfragen innerhalb der Datenbank-Kommunikation, das in eine Liste von Datenobjekten <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenobjekten <see cref="uebersicht_dpv_arztDTO"/> der Datenschicht für Datentransfer</returns>
        public IList<uebersicht_dpv_arztDTO> UmwandlungListeDBODTO(IList<DatenKommPatDBO.uebersicht_dpv_arztDBO> listeDboBasis)
        {
            // ToList turns the IList into a List so that ConvertAll can be used, keeping order and
            // count.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

    }
}
