/*
 * Converts briefdat records between three shapes: the database entity briefdat, the intermediate
 * briefdatDBO and the transfer object briefdatDTO. Each single-record method builds a new target
 * object with an object initializer that copies the same property set. Each list method passes
 * every element through the matching single-record method. Entity and DTO never convert directly:
 * a DTO reaches the entity as DTO to DBO to entity, and an entity goes out the reverse way. The
 * class holds no fields, so calls need no particular order.
 */
using QuaroVio.Server.Allgemein.Daten.Datenbank;
using QuaroVio.Server.Datenbank.Kommunikation.Schnittstellen;
using QuaroVio.Server.Datenbank.Kommunikation.Funktionen.Transformierung;
using QuaroVio.Server.Datenbank.Kommunikation.Funktionen.Transformierung.Basis;
using QuaroVio.Server.Datenbank.Kommunikation.Funktionen.Transformierung.Zeichenketten;
using QuaroVio.Server.Allgemein.Daten.ZeichenArt;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.ServiceModel;
using System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Linq;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Allgemein.Basisklassen;


namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    public class DatenumwandlungServerArztbriefGedruckt : IDatenumwandlungDatenbankBasisDBO
        <briefdat, briefdatDBO>, IDatenumwandlungDBODTO<briefdatDBO, briefdatDTO>
    {
        public briefdatDBO UmwandlungDatenbankBasisDBO(briefdat datensatzBasis)
        {
            // Every property is copied as is except uschrift. On the entity it is a wrapper
            // object, and the DBO receives the plain string read through InitialerWert.Wert.
            return new briefdatDBO
            {
                adressaten = datensatzBasis.adressaten,
                aggregiert = datensatzBasis.aggregiert,
                anzahl = datensatzBasis.anzahl,
                auf_dat = datensatzBasis.auf_dat,
                brief_id = datensatzBasis.brief_id,
                inhexcl = datensatzBasis.inhexcl,
                pat_nr = datensatzBasis.pat_nr,
                signatur = datensatzBasis.signatur,
                termin = datensatzBasis.termin,
                unters_bis = datensatzBasis.unters_bis,
                uschrift = datensatzBasis.uschrift.InitialerWert.Wert,
                vorschau = datensatzBasis.vorschau,
                ziel = datensatzBasis.ziel,
                zielopt = datensatzBasis.zielopt
            };
        }

        public IList<briefdatDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<briefdat> listeDatensatzBasis)
        {

            // ToList materialises the sequence once, and ConvertAll returns a new list of the same
            // length and order. An empty input gives an empty list, and a null sequence makes
            // ToList throw ArgumentNullException.
            return listeDatensatzBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDatenbankBasisDBO(x);
            });
        }

        public briefdat UmwandlungDBODatenbankBasis(briefdatDBO dboBasis)
        {
            // uschrift is wrapped twice here, first in a WertDatenbank<String> and then in a
            // VerschluesselungTextKonvertierer. This reverses the unwrapping in
            // UmwandlungDatenbankBasisDBO, so an entity to DBO to entity round trip yields a new
            // wrapper instance rather than the original one.
            return new briefdat
            {
                adressaten = dboBasis.adressaten,
                aggregiert = dboBasis.aggregiert,
                anzahl = dboBasis.anzahl,
                auf_dat = dboBasis.auf_dat,
                brief_id = dboBasis.brief_id,
                inhexcl = dboBasis.inhexcl,
                pat_nr = dboBasis.pat_nr,
                signatur = dboBasis.signatur,
                termin = dboBasis.termin,
                unters_bis = dboBasis.unters_bis,
                uschrift = new VerschluesselungTextKonvertierer(new WertDatenbank<String>(dboBasis.uschrift)),
                vorschau = dboBasis.vorschau,
                ziel = dboBasis.ziel,
                zielopt = dboBasis.zielopt
            };
        }

        public List<briefdat> UmwandlungListeDBODatenbankBasis(List<briefdatDBO> listeDboBasis)
        {
            // Unlike the other list methods, this one calls ConvertAll on the caller's list
            // without copying it first. The result is still a separate list, with one entity per
            // DBO in the same order.
            return listeDboBasis.ConvertAll(x =>
            {
                return UmwandlungDBODatenbankBasis(x);
            });
        }
        public briefdatDBO UmwandlungDTODBO(briefdatDTO dtoBasis)
        {
            // DTO and DBO both hold uschrift as a plain string, so this hop and UmwandlungDBODTO
            // copy every property, uschrift included, unchanged.
            return new briefdatDBO
            {
                adressaten = dtoBasis.adressaten,
                aggregiert = dtoBasis.aggregiert,
                anzahl = dtoBasis.anzahl,
                auf_dat = dtoBasis.auf_dat,
                brief_id = dtoBasis.brief_id,
                inhexcl = dtoBasis.inhexcl,
                pat_nr = dtoBasis.pat_nr,
                signatur = dtoBasis.signatur,
                termin = dtoBasis.termin,
                unters_bis = dtoBasis.unters_bis,
                uschrift = dtoBasis.uschrift,
                vorschau = dtoBasis.vorschau,
                ziel = dtoBasis.ziel,
                zielopt = dtoBasis.zielopt
            };
        }

        public List<briefdatDBO> UmwandlungListeDTODBO(List<briefdatDTO> listeDtoBasis)
        {
            return listeDtoBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDTODBO(x);
            });
        }

        public briefdatDTO UmwandlungDBODTO(briefdatDBO dboBasis)
        {
            return new briefdatDTO
            {
                 adressaten = dboBasis.adressaten,
                 aggregiert = dboBasis.aggregiert,
                 anzahl = dboBasis.anzahl,
                 auf_dat = dboBasis.auf_dat,
                 brief_id = dboBasis.brief_id,
                 inhexcl = dboBasis.inhexcl,
                 pat_nr = dboBasis.pat_nr,
                 signatur = dboBasis.signatur,
                 termin = dboBasis.termin,
                 unters_bis = dboBasis.unters_bis,
                 uschrift = dboBasis.uschrift,
                 vorschau = dboBasis.vorschau,
                 ziel = dboBasis.ziel,
                 zielopt = dboBasis.zielopt
            };
        }

        public IList<briefdatDTO> UmwandlungListeDBODTO(IList<briefdatDBO> listeDboBasis)
        {
            // The method is declared to return IList, but the object built is a List<briefdatDTO>
            // made from a copy of the input. Two DBOs yield two DTOs in the same positions.
            return listeDboBasis.ToList().ConvertAll(x =>
            {
                return UmwandlungDBODTO(x);
            });
        }
    }
}
