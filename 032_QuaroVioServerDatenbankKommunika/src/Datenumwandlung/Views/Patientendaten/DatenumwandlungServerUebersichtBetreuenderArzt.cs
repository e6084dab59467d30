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
    /// Datenumwandlungsklasse von einer Datenbank-Datenobjekts <see cref="DatenDBDBO.uebersicht_betr_arzt"/> nach einem Datenbankobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> und zurück
    /// </summary>
    public class DatenumwandlungServerUebersichtBetreuenderArzt : IDatenumwandlungDatenbankBasisDBO<DatenDBDBO.uebersicht_betr_arzt, DatenKommPatDBO.uebersicht_betr_arztDBO>, IDatenumwandlungDBODTO<DatenKommPatDBO.uebersicht_betr_arztDBO, uebersicht_betr_arztDTO>
    {
        
        /// <summary>
        /// Methode wandelt ein Datenobjekt <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="datensatzBasis">Rückgabewert von <see cref="DatenDBDBO.uebersicht_betr_arzt"/> aus der Datenbank-Datenschicht, das in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public DatenKommPatDBO.uebersicht_betr_arztDBO UmwandlungDatenbankBasisDBO(DatenDBDBO.uebersicht_betr_arzt datensatzBasis)
        {
            // The name column holds a converter object rather than plain text. The explicit cast
            // assumes ba_name holds a WertKonvertierer over WertDatenbank<string> and string; if
            // it holds anything else, this line fails before any DBO is built.
            WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string> wert_ba_name = (WertKonvertierer<DatenAllgBasis.WertDatenbank<string>, string>)datensatzBasis.ba_name;
            
            // Only InitialerWert.Wert is passed on, meaning the string the converter holds as its
            // initial value. If InitialerWert is null, reading Wert throws a
            // NullReferenceException, so every row must come with a filled converter.
            return new DatenKommPatDBO.uebersicht_betr_arztDBO
            {
                ba_id = datensatzBasis.ba_id,
                ba_name = wert_ba_name.InitialerWert.Wert,
            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht in eine Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="listeDatensatzBasis">Übergabewert für die Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht, die in eine Liste von Objekte <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenbank-Datenobjekten<see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public IList<DatenKommPatDBO.uebersicht_betr_arztDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<DatenDBDBO.uebersicht_betr_arzt> listeDatensatzBasis)
        {
            // The source is enumerated once by ToList and the rows are then mapped in order. Each
            // element goes through the cast in the single mapping, so one row of an unexpected
            // type makes the whole list conversion fail.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Methode wandelt ein Datenbank-Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht um
        /// </summary>
        /// <param name="dboBasis">Übergabewert für ein Datenbank-Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, das in ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht umgewandelt werden soll</param>
        /// <returns>ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht</returns>
        public DatenDBDBO.uebersicht_betr_arzt UmwandlungDBODatenbankBasis(DatenKommPatDBO.uebersicht_betr_arztDBO dboBasis)
        {
            // The plain name is wrapped in a WertDatenbank and then in a
            // VerschluesselungTextKonvertierer, so the row carries the converter that is cast back
            // when the row is read. This has to stay the counterpart of the cast on read. A null
            // ba_name is passed into WertDatenbank unchanged.
            return new DatenDBDBO.uebersicht_betr_arzt
            {
                ba_id = dboBasis.ba_id,
                ba_name = new VerschluesselungTextKonvertierer(
                    new DatenAllgBasis.WertDatenbank<string>(dboBasis.ba_name)),
            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht um
        /// </summary>
        /// <param name="listeDboBasis">die Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, die in eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht umgewandelt werden soll</param>
        /// <returns>die Liste von <see cref="DatenDBDBO.uebersicht_betr_arzt"/> der Datenbank-Datenschicht</returns>
        public List<DatenDBDBO.uebersicht_betr_arzt> UmwandlungListeDBODatenbankBasis(List<DatenKommPatDBO.uebersicht_betr_arztDBO> listeDboBasis)
        {
            // No copy of the input list is made, and a null list throws a NullReferenceException.
            // Every element is wrapped for encrypted storage by the single mapping.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Methode wandelt ein Datenobjekt <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer der Datenbank-Kommunikation in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenobjekt für Datenbankabfragen an die Datenbank-Datenschicht um
        /// </summary>
        /// <param name="dtoBasis">Übergabewert <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, das in ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datenbankabfragen umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datenbankabfragen</returns>
        public DatenKommPatDBO.uebersicht_betr_arztDBO UmwandlungDTODBO(uebersicht_betr_arztDTO dtoBasis)
        {
            // The name stays plain text between the DTO and the DBO. Wrapping happens only when
            // the DBO is turned into a database row.
            return new DatenKommPatDBO.uebersicht_betr_arztDBO
            {
                ba_id = dtoBasis.ba_id,
                ba_name = dtoBasis.ba_name,

            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenobjekten <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in eine Liste von Datenobjekten <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="listeDtoBasis">Übergabewert <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, die in eine Liste von Datenobjekten <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenobjekten <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public List<DatenKommPatDBO.uebersicht_betr_arztDBO> UmwandlungListeDTODBO(List<uebersicht_betr_arztDTO> listeDtoBasis)
        {
            // ToList makes a shallow copy of the list, and ConvertAll then builds new DBOs in the
            // same order.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }
        
        /// <summary>
        /// Methode wandelt ein Datenbank-Datenobjekt <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datenbankabfragen der Datenbank-Kommunikation in ein Datenobjekt <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer um
        /// </summary>
        /// <param name="dboBasis">Übergabewert <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datenbankabfragen innerhalb der Datenbank-Kommunikation, das in ein Datenobjekt <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer</returns>
        public uebersicht_betr_arztDTO UmwandlungDBODTO(DatenKommPatDBO.uebersicht_betr_arztDBO dboBasis)
        {
            // ba_name is handed to the DTO as plain text. Anything that receives this DTO gets the
            // readable physician name.
            return new uebersicht_betr_arztDTO
            {
                ba_id = dboBasis.ba_id,
                ba_name = dboBasis.ba_name,

            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datenbankabfragen der Datenbank-Kommunikation in eine Liste von Datenobjekten <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer um
        /// </summary>
        /// <param name="listeDboBasis">Übergabewert <see cref="DatenKommPatDBO.uebersicht_betr_arztDBO"/> der Datenschicht für Datenbankabfragen innerhalb der Datenbank-Kommunikation, das in eine Liste von Datenobjekten <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenobjekten <see cref="uebersicht_betr_arztDTO"/> der Datenschicht für Datentransfer</returns>
        public IList<uebersicht_betr_arztDTO> UmwandlungListeDBODTO(IList<DatenKommPatDBO.uebersicht_betr_arztDBO> listeDboBasis)
        {
            // Converts the IList into a List for ConvertAll. An empty input gives an empty list,
            // and a null input throws an ArgumentNullException from ToList.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

    }
}
