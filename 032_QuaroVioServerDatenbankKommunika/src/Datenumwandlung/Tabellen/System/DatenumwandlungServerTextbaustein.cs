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
    /// Stellt Funktionen für die Datenumweandlung der Database textbau bereit.
    /// </summary>
    public class DatenumwandlungServerTextbaustein : IDatenumwandlungDatenbankBasisDBO<textbau, textbauDBO>,
                                                     IDatenumwandlungDBODTO<textbauDBO, textbauDTO>
    {
        #region "IDatenumwandlungDatenbankBasisDBO<textbau, textbauDBO>"

        /// <summary>
        /// Wandelt ein textbau Datenbankobjekt in ein textbauDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="datensatzBasis">Das Datenbankobjekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein Kommunikationsobjekt.</returns>
        public textbauDBO UmwandlungDatenbankBasisDBO(textbau datensatzBasis)
        {
            // bezeich and inhalt are read as plain text from their converters. kontext and tb_id
            // are not encrypted and are copied directly. A null converter field throws here.
            return new textbauDBO
                   {
                           bezeich = datensatzBasis.bezeich.InitialerWert.Wert, //Verschlüsselung aufheben
                           inhalt = datensatzBasis.inhalt.InitialerWert.Wert, //Verschlüsselung aufheben
                           kontext = datensatzBasis.kontext,
                           tb_id = datensatzBasis.tb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von textbau Datenbankobjekte in eine Liste von textbauDBO
        /// Kommunikationsobjekt um.
        /// </summary>
        /// <param name="listeDatensatzBasis">Die Liste von Datenbankobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von textbauDBO's.</returns>
        public IList<textbauDBO> UmwandlungListeDatenbankBasisDBO(
            IEnumerable<textbau> listeDatensatzBasis)
        {
            // The order of the records and their count are kept. The caller's sequence is copied
            // by ToList and is not changed.
            return listeDatensatzBasis.ToList()
                                      .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion


        #region "IDatenumwandlungDBODatenbankBasis<textbauDBO, textbau>"

        /// <summary>
        /// Wandelt ein Datenbankkommunnikationsobjekt textbauDBO in ein Datenbankobjekt textbau um.
        /// </summary>
        /// <param name="dboBasis">Das textbauDBO Objekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein textbau Datenbankobjekt.</returns>
        public textbau UmwandlungDBODatenbankBasis(textbauDBO dboBasis)
        {
            // Only bezeich and inhalt are wrapped for encryption, and kontext stays readable in
            // the database form. A field that should be encrypted must also be wrapped here, and
            // unwrapped in UmwandlungDatenbankBasisDBO.
            return new textbau
                   {
                           bezeich = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.bezeich)),
                           inhalt = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.inhalt)),
                           kontext = dboBasis.kontext,
                           tb_id = dboBasis.tb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von textbauDBO Kommunikationsobjekte in eine Liste von
        /// textbau Datenbankobjekt um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von textbauDBO Objekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von textbau Datenbankobjekte um.</returns>
        public List<textbau> UmwandlungListeDBODatenbankBasis(List<textbauDBO> listeDboBasis)
        {
            // A new list with new converter instances is built for every element. A null element
            // throws.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion


        #region "IDatenumwandlungDBODTO<textbauDBO, textbauDTO>"

        /// <summary>
        /// Wandelt eine textbauDTO Datenobjekt in einen textbauDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="dtoBasis">Das textbauDTO Datenübertragungsobjekt, welches umgewandelt
        /// werden soll.</param>
        /// <returns>Ein textbauDBO Kommunikationsobjekt.</returns>
        public textbauDBO UmwandlungDTODBO(textbauDTO dtoBasis)
        {
            // Transfer object and service object share field names and plain text values, so the
            // fields are copied one to one.
            return new textbauDBO
                   {
                           bezeich = dtoBasis.bezeich,
                           inhalt = dtoBasis.inhalt,
                           kontext = dtoBasis.kontext,
                           tb_id = dtoBasis.tb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von textbauDTO Datenübertragungsobjekte in eine Liste von
        /// textbauDBO Kommunikationsobjekte um.
        /// </summary>
        /// <param name="listeDtoBasis">Die Liste von textbauDTO Datenübertragungsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von textbauDBO Kommunikationsobjekte.</returns>
        public List<textbauDBO> UmwandlungListeDTODBO(List<textbauDTO> listeDtoBasis)
        {
            // ToList copies the input first, so the caller's list is not modified.
            return listeDtoBasis.ToList()
                                .ConvertAll(x => UmwandlungDTODBO(x));
        }


        /// <summary>
        /// Wandelt eine textbauDBO Kommunikationsobjekt in einen textbauDTO Datenobjekt um.
        /// </summary>
        /// <param name="dboBasis">Das textbauDBO Kommunikationsobjekt, welches umgewandelt werden
        /// soll.</param>
        /// <returns>Ein textbauDTO Datenobjekt.</returns>
        public textbauDTO UmwandlungDBODTO(textbauDBO dboBasis)
        {
            // This mirrors UmwandlungDTODBO. A field change must be made in both methods, or
            // values are lost between client and service.
            return new textbauDTO
                   {
                           bezeich = dboBasis.bezeich,
                           inhalt = dboBasis.inhalt,
                           kontext = dboBasis.kontext,
                           tb_id = dboBasis.tb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von textbauDBO Kommunikationsobjekte in eine Liste von
        /// textbauDTO Datenobjekte um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von textbauDBO Kommunikationsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von textbauDTO Datenobjekte.</returns>
        public IList<textbauDTO> UmwandlungListeDBODTO(IList<textbauDBO> listeDboBasis)
        {
            // ToList turns the IList into a List for ConvertAll, and the order is kept. An empty
            // input gives an empty list.
            return listeDboBasis.ToList()
                                .ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
