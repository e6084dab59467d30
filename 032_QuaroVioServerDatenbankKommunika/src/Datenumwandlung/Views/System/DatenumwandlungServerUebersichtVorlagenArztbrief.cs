using QuaroVio.Daten.Datenbank.Datentransfer.Basisklassen;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.System;
using System.Collections.Generic;
using System.Linq;
using DatenKommSystemDBO = QuaroVio.Server.Daten.Kommunikation.Views.System;
using DatenDBDBO = QuaroVio.Server.Daten.Datenbank.Views.System;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Views.System
{
    /// <summary>
    /// Datenumwandlungsklasse von einer Datenbank-Datenobjekts <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> nach einem Datenbankobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> und zurück
    /// </summary>
    public class DatenumwandlungServerUebersichtVorlagenArztbrief : IDatenumwandlungDatenbankBasisDBO<DatenDBDBO.uebersicht_vorlagen_arztbrief, DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO>, IDatenumwandlungDBODTO<DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO, uebersicht_vorlagen_arztbriefDTO>
    {

        /// <summary>
        /// Methode wandelt ein Datenobjekt <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht in ein Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="datensatzBasis">Rückgabewert von <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> aus der Datenbank-Datenschicht, das in ein Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO UmwandlungDatenbankBasisDBO(DatenDBDBO.uebersicht_vorlagen_arztbrief datensatzBasis)
        {
            // Copies the six template fields one to one, with no conversion and no encryption,
            // because template rows hold no patient or physician data. A field added to the row,
            // the DBO or the DTO has to be added to all four single mappings of this class, or it
            // is silently dropped on that path. A null row throws a NullReferenceException here.
            return new DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO
            {
                reihfolg = datensatzBasis.reihfolg,
                vorlage_vorhanden = datensatzBasis.vorlage_vorhanden,
                vrl_id = datensatzBasis.vrl_id,
                vrlbesch = datensatzBasis.vrlbesch,
                vrlname = datensatzBasis.vrlname,
                vrlpfad = datensatzBasis.vrlpfad,

            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht in eine Liste von Datenbank-Datenobjekten <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="listeDatensatzBasis">Übergabewert für die Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht, die in eine Liste von Objekte <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenbank-Datenobjekten<see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public IList<DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<DatenDBDBO.uebersicht_vorlagen_arztbrief> listeDatensatzBasis)
        {
            // ToList enumerates the source exactly once before mapping, so a lazy query runs a
            // single time and the result is detached from it. The order of the input is kept and
            // an empty input gives an empty list. A null source throws an ArgumentNullException,
            // and a null element throws inside the single mapping.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Methode wandelt ein Datenbank-Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht um
        /// </summary>
        /// <param name="dboBasis">Übergabewert für ein Datenbank-Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, das in ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht umgewandelt werden soll</param>
        /// <returns>ein Datenbank-Datenobjekt <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht</returns>
        public DatenDBDBO.uebersicht_vorlagen_arztbrief UmwandlungDBODatenbankBasis(DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO dboBasis)
        {
            // This is the reverse of the mapping from the database row and must stay field for
            // field symmetric with it. Otherwise a row read and written back would lose or change
            // values such as the order position in reihfolg.
            return new DatenDBDBO.uebersicht_vorlagen_arztbrief
            {
                reihfolg = dboBasis.reihfolg,
                vorlage_vorhanden = dboBasis.vorlage_vorhanden,
                vrl_id = dboBasis.vrl_id,
                vrlbesch = dboBasis.vrlbesch,
                vrlname = dboBasis.vrlname,
                vrlpfad = dboBasis.vrlpfad,

            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht um
        /// </summary>
        /// <param name="listeDboBasis">die Liste von Datenbank-Datenobjekten <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, die in eine Liste von Datenbank-Datenobjekten <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht umgewandelt werden soll</param>
        /// <returns>die Liste von <see cref="DatenDBDBO.uebersicht_vorlagen_arztbrief"/> der Datenbank-Datenschicht</returns>
        public List<DatenDBDBO.uebersicht_vorlagen_arztbrief> UmwandlungListeDBODatenbankBasis(List<DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO> listeDboBasis)
        {
            // ConvertAll is called directly on the passed list, so no copy is made first. A null
            // list throws a NullReferenceException rather than an ArgumentNullException. The
            // result is a new list in the same order and the input list is left unchanged.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Methode wandelt ein Datenobjekt <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer der Datenbank-Kommunikation in ein Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenobjekt für Datenbankabfragen an die Datenbank-Datenschicht um
        /// </summary>
        /// <param name="dtoBasis">Übergabewert <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, das in ein Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datenbankabfragen umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datenbankabfragen</returns>
        public DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO UmwandlungDTODBO(uebersicht_vorlagen_arztbriefDTO dtoBasis)
        {
            // The DTO arrives over the WCF boundary and is copied field by field without
            // validation. Any checks on the values, for example on vrlpfad, must happen before
            // this call or after it.
            return new DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO
            {
                reihfolg = dtoBasis.reihfolg,
                vorlage_vorhanden = dtoBasis.vorlage_vorhanden,
                vrl_id = dtoBasis.vrl_id,
                vrlbesch = dtoBasis.vrlbesch,
                vrlname = dtoBasis.vrlname,
                vrlpfad = dtoBasis.vrlpfad,

            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenobjekten <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation in eine Liste von Datenobjekten <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation um
        /// </summary>
        /// <param name="listeDtoBasis">Übergabewert <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation, die in eine Liste von Datenobjekten <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenobjekten <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datentransfer innerhalb der Datenbank-Kommunikation</returns>
        public List<DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO> UmwandlungListeDTODBO(List<uebersicht_vorlagen_arztbriefDTO> listeDtoBasis)
        {
            // The parameter is already a List, so ToList only adds a shallow copy of the list
            // before ConvertAll. The mapped objects are new instances in either case.
            return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Methode wandelt ein Datenbank-Datenobjekt <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datenbankabfragen der Datenbank-Kommunikation in ein Datenobjekt <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer um
        /// </summary>
        /// <param name="dboBasis">Übergabewert <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datenbankabfragen innerhalb der Datenbank-Kommunikation, das in ein Datenobjekt <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer umgewandelt werden soll</param>
        /// <returns>ein Datenobjekt <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer</returns>
        public uebersicht_vorlagen_arztbriefDTO UmwandlungDBODTO(DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO dboBasis)
        {
            // The DTO gets the same six fields as the DBO. A field that exists only on one side is
            // never transferred.
            return new uebersicht_vorlagen_arztbriefDTO
            {
                reihfolg = dboBasis.reihfolg,
                vorlage_vorhanden = dboBasis.vorlage_vorhanden,
                vrl_id = dboBasis.vrl_id,
                vrlbesch = dboBasis.vrlbesch,
                vrlname = dboBasis.vrlname,
                vrlpfad = dboBasis.vrlpfad,

            };
        }

        /// <summary>
        /// Methode wandelt eine Liste von Datenbank-Datenobjekten <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datenbankabfragen der Datenbank-Kommunikation in eine Liste von Datenobjekten <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer um
        /// </summary>
        /// <param name="listeDboBasis">Übergabewert <see cref="DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO"/> der Datenschicht für Datenbankabfragen innerhalb der Datenbank-Kommunikation, das in eine Liste von Datenobjekten <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer umgewandelt werden soll</param>
        /// <returns>eine Liste von Datenobjekten <see cref="uebersicht_vorlagen_arztbriefDTO"/> der Datenschicht für Datentransfer</returns>
        public IList<uebersicht_vorlagen_arztbriefDTO> UmwandlungListeDBODTO(IList<DatenKommSystemDBO.uebersicht_vorlagen_arztbriefDBO> listeDboBasis)
        {
            // ToList turns the IList into a List so that ConvertAll can be used. The order is kept
            // and an empty input gives an empty list.
            return listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }

    }
}
