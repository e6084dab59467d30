/*
 * Declares the one member each PostgreSQL exchange object must expose: a readable and writable
 * block of general database information.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch
{
    /// <summary>
    /// Interface für Datenaustausch via Postgresql
    /// </summary>
    public interface IDatenaustauschPsql
    {    
        [DataMember]
        AllgemeineInformationenDatenbank InformationenDatenbank { get; set; }
    }

}
