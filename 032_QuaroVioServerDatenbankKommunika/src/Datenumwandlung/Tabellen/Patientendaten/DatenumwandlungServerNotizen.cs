/*
 * Converts patient note records between the table type patmemo, patmemoDBO and patmemoDTO, copying
 * six properties by name. Only notiz differs. On patmemo it is held as a converter object, which
 * UmwandlungDBODatenbankBasis creates from the plain string and UmwandlungDatenbankBasisDBO
 * unwraps again. Between DBO and DTO all properties, notiz included, are copied as they are. The
 * list methods map each element in order through List.ConvertAll.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Server.Daten.Datenbank.Tabellen;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenzugriff.Patientendaten;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerNotizen : IDatenumwandlungDatenbankBasisDBO<patmemo, patmemoDBO>, IDatenumwandlungDBODTO<patmemoDBO, patmemoDTO>
    {
        public patmemoDBO UmwandlungDatenbankBasisDBO(patmemo datensatzBasis)
        {
            patmemoDBO dbo = new patmemoDBO()
            {
                auf_dat = datensatzBasis.auf_dat,
                gespraeche = datensatzBasis.gespraeche,
                notiz = ((WertKonvertierer<QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.notiz).InitialerWert.Wert,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                telefon = datensatzBasis.telefon
            };
            return dbo;
        }

        public IList<patmemoDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<patmemo> listeDatensatzBasis)
        {
            // ToList enumerates the input once so that ConvertAll can map it. An empty input gives
            // an empty list.
            return listeDatensatzBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDatenbankBasisDBO(x);
            });

        }

        public patmemo UmwandlungDBODatenbankBasis(patmemoDBO dboBasis)
        {
            patmemo @base = new patmemo()
            {
                auf_dat = dboBasis.auf_dat,
                gespraeche = dboBasis.gespraeche,
                notiz = new VerschluesselungTextKonvertierer(new QuaroVio.Server.Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.notiz)),
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                telefon = dboBasis.telefon
            };
            return @base;
        }

        public List<patmemo> UmwandlungListeDBODatenbankBasis(List<patmemoDBO> listeDboBasis)
        {
            // Calls ConvertAll directly on the given list and returns a new list; the input is not
            // modified.
            return listeDboBasis.ConvertAll(x =>
            {
                return UmwandlungDBODatenbankBasis(x);
            });
        }

        /// <summary>
        /// notiz is taken over as a plain string. Wrapping it happens only in
        /// UmwandlungDBODatenbankBasis.
        /// </summary>
        public patmemoDBO UmwandlungDTODBO(patmemoDTO dtoBasis)
        {
            patmemoDBO dbo = new patmemoDBO()
            {
                auf_dat = dtoBasis.auf_dat,
                gespraeche = dtoBasis.gespraeche,
                notiz = dtoBasis.notiz,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                telefon = dtoBasis.telefon
            };
            return dbo;
        }

        public List<patmemoDBO> UmwandlungListeDTODBO(List<patmemoDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDTODBO(x);
            });
        }

        public patmemoDTO UmwandlungDBODTO(patmemoDBO dboBasis)
        {
            // notiz is copied as the same plain string held by the DBO.
            patmemoDTO dto = new patmemoDTO()
            {
                auf_dat = dboBasis.auf_dat,
                gespraeche = dboBasis.gespraeche,
                notiz = dboBasis.notiz,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                telefon = dboBasis.telefon
            };
            return dto;
        }

        public IList<patmemoDTO> UmwandlungListeDBODTO(IList<patmemoDBO> listeDboBasis)
        {
            return listeDboBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDBODTO(x);
            });
        }
    }
}
