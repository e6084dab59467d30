/*
 * Maps kickcovid.e_spange's KonvertierterWert member to a plain e_spange column.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationKickCovid : EntityTypeConfiguration<kickcovid>
    {
        /// <summary>
        /// There is no explicit base() here; C# still calls the parameterless base constructor
        /// first.
        /// </summary>
        public KonfigurationKickCovid()
        {
            this.Property(e => e.e_spange.KonvertierterWert).HasColumnName("e_spange");
        }
    }
}
