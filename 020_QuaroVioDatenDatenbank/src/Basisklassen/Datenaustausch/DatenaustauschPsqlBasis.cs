using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch
{
    /// <summary>
    /// Grundlage des Datenaustausch
    /// </summary>
    [DataContract]
    public abstract class DatenaustauschPsqlBasis : IDatenaustauschPsql
    {
        /// <summary>
        /// Allgemeine Informationen
        /// </summary>
        [DataMember]
        public AllgemeineInformationenDatenbank InformationenDatenbank { get; set; }
    }
}
