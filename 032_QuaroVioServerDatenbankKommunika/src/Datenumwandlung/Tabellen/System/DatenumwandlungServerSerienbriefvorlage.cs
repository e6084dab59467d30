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
    /// Stellt Funktionen für die Datenumweandlung der Database serienbriefe bereit.
    /// </summary>
    public class DatenumwandlungServerSerienbriefvorlage : IDatenumwandlungDatenbankBasisDBO<serienbriefe, serienbriefeDBO>,
                                                           IDatenumwandlungDBODTO<serienbriefeDBO, serienbriefeDTO>
    {
        #region "IDatenumwandlungDatenbankBasisDBO<serienbriefe, serienbriefeDBO>"

        /// <summary>
        /// Wandelt ein serienbriefe Datenbankobjekt in ein serienbriefeDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="datensatzBasis">Das Datenbankobjekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein Kommunikationsobjekt.</returns>
        public serienbriefeDBO UmwandlungDatenbankBasisDBO(serienbriefe datensatzBasis)
        {
            // bezeich and inhalt leave this layer as plain text read from the converter. sb_id is
            // copied unchanged. A record whose converter field is null throws on this read.
            return new serienbriefeDBO
                   {
                           bezeich = datensatzBasis.bezeich.InitialerWert.Wert, //Verschlüsselung aufheben
                           inhalt = datensatzBasis.inhalt.InitialerWert.Wert, //Verschlüsselung aufheben
                           sb_id = datensatzBasis.sb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von serienbriefe Datenbankobjekte in eine Liste von serienbriefeDBO
        /// Kommunikationsobjekt um.
        /// </summary>
        /// <param name="listeDatensatzBasis">Die Liste von Datenbankobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von serienbriefeDBO's.</returns>
        public IList<serienbriefeDBO> UmwandlungListeDatenbankBasisDBO(
            IEnumerable<serienbriefe> listeDatensatzBasis)
        {
            // The input is copied once by ToList, and each element is mapped in order. A null
            // sequence or a null element throws.
            return listeDatensatzBasis.ToList()
                                      .ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }

        #endregion


        #region "IDatenumwandlungDBODatenbankBasis<serienbriefeDBO, serienbriefe>"

        /// <summary>
        /// Wandelt ein Datenbankkommunnikationsobjekt serienbriefeDBO in ein Datenbankobjekt serienbriefe um.
        /// </summary>
        /// <param name="dboBasis">Das serienbriefeDBO Objekt, welches umgewandelt werden soll.</param>
        /// <returns>Ein serienbriefe Datenbankobjekt.</returns>
        public serienbriefe UmwandlungDBODatenbankBasis(serienbriefeDBO dboBasis)
        {
            // Both text fields are wrapped in fresh converters, so they are stored encrypted.
            // sb_id stays unencrypted because it is copied directly. A field added later must be
            // wrapped here and unwrapped in UmwandlungDatenbankBasisDBO, or it is not stored
            // encrypted or cannot be read back.
            return new serienbriefe
                   {
                           bezeich = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.bezeich)),
                           inhalt = new VerschluesselungTextKonvertierer(new WertDatenbank<string>(dboBasis.inhalt)),
                           sb_id = dboBasis.sb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von serienbriefeDBO Kommunikationsobjekte in eine Liste von
        /// serienbriefe Datenbankobjekt um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von serienbriefeDBO Objekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von serienbriefe Datenbankobjekte um.</returns>
        public List<serienbriefe> UmwandlungListeDBODatenbankBasis(List<serienbriefeDBO> listeDboBasis)
        {
            // The result is a new list, and the caller's list is not modified. Each element gets
            // its own converter instances.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }

        #endregion


        #region "IDatenumwandlungDBODTO<serienbriefeDBO, serienbriefeDTO>"

        /// <summary>
        /// Wandelt eine serienbriefeDTO Datenobjekt in einen serienbriefeDBO Kommunikationsobjekt um.
        /// </summary>
        /// <param name="dtoBasis">Das serienbriefeDTO Datenübertragungsobjekt, welches umgewandelt
        /// werden soll.</param>
        /// <returns>Ein serienbriefeDBO Kommunikationsobjekt.</returns>
        public serienbriefeDBO UmwandlungDTODBO(serienbriefeDTO dtoBasis)
        {
            // Between the transfer object and the service object both text fields remain plain
            // text, so they are only copied.
            return new serienbriefeDBO
                   {
                           bezeich = dtoBasis.bezeich,
                           inhalt = dtoBasis.inhalt,
                           sb_id = dtoBasis.sb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von serienbriefeDTO Datenübertragungsobjekte in eine Liste von
        /// serienbriefeDBO Kommunikationsobjekte um.
        /// </summary>
        /// <param name="listeDtoBasis">Die Liste von serienbriefeDTO Datenübertragungsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von serienbriefeDBO Kommunikationsobjekte.</returns>
        public List<serienbriefeDBO> UmwandlungListeDTODBO(List<serienbriefeDTO> listeDtoBasis)
        {
            // ToList duplicates a list that is already a List before converting. The order of the
            // templates is kept.
            return listeDtoBasis.ToList()
                                .ConvertAll(x => UmwandlungDTODBO(x));
        }


        /// <summary>
        /// Wandelt eine serienbriefeDBO Kommunikationsobjekt in einen serienbriefeDTO Datenobjekt um.
        /// </summary>
        /// <param name="dboBasis">Das serienbriefeDBO Kommunikationsobjekt, welches umgewandelt werden
        /// soll.</param>
        /// <returns>Ein serienbriefeDTO Datenobjekt.</returns>
        public serienbriefeDTO UmwandlungDBODTO(serienbriefeDBO dboBasis)
        {
            // This is the reverse of UmwandlungDTODBO. Both methods must list the same fields, or
            // a round trip loses data.
            return new serienbriefeDTO
                   {
                           bezeich = dboBasis.bezeich,
                           inhalt = dboBasis.inhalt,
                           sb_id = dboBasis.sb_id
                   };
        }


        /// <summary>
        /// Wandelt eine Liste von serienbriefeDBO Kommunikationsobjekte in eine Liste von
        /// serienbriefeDTO Datenobjekte um.
        /// </summary>
        /// <param name="listeDboBasis">Die Liste von serienbriefeDBO Kommunikationsobjekte, welche
        /// umgewandelt werden sollen.</param>
        /// <returns>Eine Liste von serienbriefeDTO Datenobjekte.</returns>
        public IList<serienbriefeDTO> UmwandlungListeDBODTO(IList<serienbriefeDBO> listeDboBasis)
        {
            // ToList turns the IList into a List for ConvertAll. An empty input gives an empty
            // list.
            return listeDboBasis.ToList()
                                .ConvertAll(x => UmwandlungDBODTO(x));
        }

        #endregion
    }
}
