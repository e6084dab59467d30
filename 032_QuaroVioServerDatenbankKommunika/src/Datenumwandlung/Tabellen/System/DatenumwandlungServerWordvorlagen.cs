/*
 * Converts dpv_docvorlagen records between the database entity, dpv_docvorlagenDBO and
 * dpv_docvorlagenDTO. Every single-record method creates a new target object and assigns the same
 * six fields, vrl_id, vrlname, vrlbesch, vrlpfad, geloescht and reihfolg, without changing any
 * value. A field added to one of the types must be added to all four object initializers, or it
 * keeps its default value in the converted object. The list methods delegate to the single-record
 * methods element by element and keep the input order.
 */
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Kartei;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Kunde;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Kartei;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Kunde;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Kartei;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Kunde;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Kartei;
using QuaroVio.Datenbank.Verwaltung.Tabellen.Kunde;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System
{
    public class DatenumwandlungServerWordvorlagen : IDatenumwandlungDatenbankBasisDBO<dpv_docvorlagen, dpv_docvorlagenDBO>, IDatenumwandlungDBODTO<dpv_docvorlagenDBO, dpv_docvorlagenDTO>
    {
        public dpv_docvorlagenDBO UmwandlungDatenbankBasisDBO(dpv_docvorlagen datensatzBasis)
        {
            // geloescht is passed through as a plain field, so records that carry it are converted
            // like any other; nothing here filters them out.
            return new dpv_docvorlagenDBO
            {
                vrl_id = datensatzBasis.vrl_id,
                vrlname = datensatzBasis.vrlname,
                vrlbesch = datensatzBasis.vrlbesch,
                vrlpfad = datensatzBasis.vrlpfad,
                geloescht = datensatzBasis.geloescht,
                reihfolg = datensatzBasis.reihfolg,
            };
        }
        public IList<dpv_docvorlagenDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<dpv_docvorlagen> listeDatensatzBasis)
        {
            // For example, a source of three entities gives a list of three DBOs in the same
            // order. A null source throws ArgumentNullException from ToList.
            return listeDatensatzBasis.ToList().ConvertAll(x => UmwandlungDatenbankBasisDBO(x));
        }
        public dpv_docvorlagen UmwandlungDBODatenbankBasis(dpv_docvorlagenDBO dboBasis)
        {
            return new dpv_docvorlagen
            {
                vrl_id = dboBasis.vrl_id,
                vrlname = dboBasis.vrlname,
                vrlbesch = dboBasis.vrlbesch,
                vrlpfad = dboBasis.vrlpfad,
                geloescht = dboBasis.geloescht,
                reihfolg = dboBasis.reihfolg,
            };
        }
        public List<dpv_docvorlagen> UmwandlungListeDBODatenbankBasis(List<dpv_docvorlagenDBO> listeDboBasis)
        {
            // ConvertAll is called on the given list itself, so a null list throws
            // NullReferenceException here instead of the ArgumentNullException thrown by the
            // ToList-based methods.
            return listeDboBasis.ConvertAll(x => UmwandlungDBODatenbankBasis(x));
        }
        public dpv_docvorlagenDBO UmwandlungDTODBO(dpv_docvorlagenDTO dtoBasis)
        {
            return new dpv_docvorlagenDBO
            {
                vrl_id = dtoBasis.vrl_id,
                vrlname = dtoBasis.vrlname,
                vrlbesch = dtoBasis.vrlbesch,
                vrlpfad = dtoBasis.vrlpfad,
                geloescht = dtoBasis.geloescht,
                reihfolg = dtoBasis.reihfolg,
            };
        }
        public List<dpv_docvorlagenDBO> UmwandlungListeDTODBO(List<dpv_docvorlagenDTO> listeDtoBasis)
        {
          // ToList copies the incoming List first, so the caller's list is left untouched during
          // conversion; each DTO element must be non-null.
          return listeDtoBasis.ToList().ConvertAll(x => UmwandlungDTODBO(x));
        }
        public dpv_docvorlagenDTO UmwandlungDBODTO(dpv_docvorlagenDBO dboBasis)
        {
            return new dpv_docvorlagenDTO
            {
                vrl_id = dboBasis.vrl_id,
                vrlname = dboBasis.vrlname,
                vrlbesch = dboBasis.vrlbesch,
                vrlpfad = dboBasis.vrlpfad,
                geloescht = dboBasis.geloescht,
                reihfolg = dboBasis.reihfolg,
            };
        }
        public IList<dpv_docvorlagenDTO> UmwandlungListeDBODTO(IList<dpv_docvorlagenDBO> listeDboBasis)
        {
          // The result is a List built by ConvertAll and returned as IList.
          return  listeDboBasis.ToList().ConvertAll(x => UmwandlungDBODTO(x));
        }
    }
}
