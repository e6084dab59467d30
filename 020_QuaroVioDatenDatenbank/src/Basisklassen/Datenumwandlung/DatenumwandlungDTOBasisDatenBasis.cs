using System;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Basisklassen.Datenumwandlung
{
    /// <summary>
    /// Datenumwandlung DTO, wenn Tabellenransfer in BasisDaten umgewandelt werden soll
    /// </summary>
    /// <typeparam name="TDTO">DTO</typeparam>
    /// <typeparam name="TBasisDaten">BasisDaten</typeparam>
    public abstract class DatenumwandlungDTOBasisDatenBasis<TDTO, TBasisDaten> : IDatenumwandlungDTOBasisDaten<TDTO, TBasisDaten>
        where TDTO : DTOBasis
        where TBasisDaten : Allgemein.BasisKlassen.IBasisDaten
    {
        /// <summary>
        /// Wert in Datenbank ist vom Typ int bzw. int? und wird als Parameter TEnumeration übergeben und bei Gefundenen zurückgegeben und ansonsten standardWert zurückgeben.
        /// </summary>
        /// <typeparam name="TEnumeration">Enumeration, das für BasisDatenKlasse verwendet wird.</typeparam>
        /// <param name="wertEnumDatenbank">Wert in Datenbank bzw. im Transfer</param>
        /// <param name="standardWert">Standardwert, falls wertEnumDatenbank NULL ist.</param>
        /// <returns>Gefundenen TEnumeration bzw. standardWert</returns>
        protected TEnumeration HoleEnumAuspraegung<TEnumeration>(int? wertEnumDatenbank, TEnumeration standardWert) where TEnumeration : Enum
        {
            // A database NULL never reaches the scan and always maps to standardWert.
            if (!wertEnumDatenbank.HasValue)
            {
                return standardWert;
            }

            // Enum.GetValues yields members in ascending value order. If two members share a
            // value, the first one returned wins.
            foreach (TEnumeration enumeration in Enum.GetValues(typeof(TEnumeration)))
            {
                // The cast through object unboxes, so it only works for enums whose underlying
                // type is int. Any other underlying type throws InvalidCastException here.
                if ((int)(object)enumeration == wertEnumDatenbank)
                {
                    return enumeration;
                }
            }

            // A number with no matching member, for example 99 when only 0 to 3 exist, also falls
            // back to standardWert.
            return standardWert;
        }

        /// <summary>
        /// Wert in Datenbank ist vom Datentyp string bzw. nvarchar(50) und wird EnumMemberAttribut als Parameter TEnumeration übergeben und bei Gefundenen zurückgegeben und ansonsten standardWert zurückgeben.
        /// </summary>
        /// <typeparam name="TEnumeration">Enumeration, das für BasisDatenKlasse verwendet wird.</typeparam>
        /// <param name="wertEnumDatenbank">Wert in Datenbank bzw. im Transfer</param>
        /// <param name="standardWert">Standardwert, falls wertEnumDatenbank nicht EnumMemberAttribute ist.</param>
        /// <returns>Gefundenen TEnumeration bzw. standardWert</returns>
        protected TEnumeration HoleEnumAuspraegungAttribut<TEnumeration>(string wertEnumDatenbank, TEnumeration standardWert) where TEnumeration : Enum
        {
            // Null, empty and whitespace-only strings all map to standardWert without any
            // reflection.
            if (String.IsNullOrWhiteSpace(wertEnumDatenbank))
            {
                return standardWert;
            }

            // The comparison is exact and case-sensitive, so "abc" does not match "ABC". Members
            // without EnumMemberAttribute are never matched, and on duplicate attribute values the
            // first field found is used.
            FieldInfo field = typeof(TEnumeration).GetFields().Where(x => Attribute.IsDefined(x, typeof(EnumMemberAttribute)) && ((EnumMemberAttribute)Attribute.GetCustomAttribute(x, typeof(EnumMemberAttribute))).Value == wertEnumDatenbank).FirstOrDefault();
            if (field != null)
            {
                // Enum fields are static, so GetValue returns the constant whatever instance is
                // passed. Assembly.Load throws if that assembly cannot be loaded.
                object enumerationKlasse = Assembly.Load("QuaroVio.Allgemein").CreateInstance(typeof(TEnumeration).ToString());
                return (TEnumeration)field.GetValue(enumerationKlasse);
            }

            return standardWert;
        }

        /// <summary>
        /// Wert des EnumMemberAttribute der Ausprägung, ansonsten Wert des EnumMemberAttribute von standardWert.
        /// </summary>
        /// <typeparam name="TEnumeration">Enumeration, das für BasisDatenKlasse verwendet wird.</typeparam>
        /// <param name="enumeration">Ausprägung, deren Speicherwert gesucht wird.</param>
        /// <param name="standardWert">Standardwert, falls enumeration kein EnumMemberAttribute hat.</param>
        /// <returns>Speicherwert für die Datenbank</returns>
        protected string HoleSpeicherwertEnumMemberAttribut<TEnumeration>(TEnumeration enumeration, TEnumeration standardWert)
            where TEnumeration : Enum
        {
            // ToString returns a member name only for a defined value. An undefined value or a
            // flag combination yields a number or a comma list, so no field is found.
            FieldInfo field = typeof(TEnumeration).GetField(enumeration.ToString());

            if (field != null)
            {
                EnumMemberAttribute attribute = field.GetCustomAttribute<EnumMemberAttribute>();
                if (attribute != null)
                {
                    return attribute.Value;
                }
            }

            // This stops the recursion. If the standard value itself has no attribute, the result
            // is null rather than an endless loop.
            if (enumeration.Equals(standardWert))
            {
                return null;
            }

            // Recurses at most once, because the second call passes standardWert for both
            // arguments and so ends at the check above.
            return HoleSpeicherwertEnumMemberAttribut(standardWert, standardWert);
        }

        /// <summary>
        /// Daten DB-Tabellen-Transfer in Datenklasse.
        /// </summary>
        /// <param name="dtoBasis">Tabellenransfer mit Daten.</param>
        /// <returns>Gefüllte Basisdatenklasse</returns>
        public abstract TBasisDaten UmwandlungDTOBasisDaten(TDTO dtoBasis);

        /// <summary>
        /// Mehrere Daten DB-Transfer in mehrere Basisdatenklassen.
        /// </summary>
        /// <param name="listeDtoBasis">Liste Tabellentransfer mit Daten.</param>
        /// <returns>Liste gefüllte Basisdatenklassen</returns>
        public abstract IList<TBasisDaten> UmwandlungListeDTOBasisDaten(IList<TDTO> listeDtoBasis);

        /// <summary>
        /// Daten Datenklasse in DB-Tabellen-Transfer.
        /// </summary>
        /// <param name="basisDaten">Basisdatenklasse mit Daten.</param>
        /// <returns>Gefüllte DTOBasis</returns>
        public abstract TDTO UmwandlungBasisDatenDTO(TBasisDaten basisDaten);

        /// <summary>
        /// Liste Datenklasse in Liste DB-Tabellen-Transfer umwandeln.
        /// </summary>
        /// <param name="listeBasisDaten">Liste Basisdatenklassen mit Daten.</param>
        /// <returns>Liste gefüllte DTOBasis</returns>
        public abstract IList<TDTO> UmwandlungListeBasisDatenDTO(IList<TBasisDaten> listeBasisDaten);

    }
}
