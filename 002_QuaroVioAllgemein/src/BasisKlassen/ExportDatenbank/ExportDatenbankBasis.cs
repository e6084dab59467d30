/*
 * Serializable base for export file entries, holding a file name, a data folder and display names
 * derived from the file name. The KnownType list lets the listed subclasses pass through a
 * base-typed contract.
 */
using System.IO;
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.BasisKlassen.ExportDatenbank
{
    [DataContract]
    [KnownType(typeof(ExportDatenbankPatientendaten))]
    [KnownType(typeof(ExportDatenbankSystem))]
    [KnownType(typeof(ExportDatenbankStatistik))]
    [KnownType(typeof(ExportDatenbankCGM))]
    [KnownType(typeof(ExportDatenbankEigeneMaske))]
    public abstract class ExportDatenbankBasis
    {
        private string _nameDatei;
        private string _pfadMitDaten;
        [DataMember]
        public string nameDatei
        {get { return _nameDatei; }set { _nameDatei = value; }}

        [DataMember]
        public string pfadMitDaten
        {get { return _pfadMitDaten; }set { _pfadMitDaten = value; }}

        /// <summary>
        /// Strips the folder and the extension, so "export/daten.xml" gives "daten".
        /// </summary>
        public string nurDateiname 
        {
            get { return Path.GetFileNameWithoutExtension(this.nameDatei); }
        }

        public virtual string DateinameAnzeige 
        { 
            get { return nurDateiname; }
        }
    }
}
