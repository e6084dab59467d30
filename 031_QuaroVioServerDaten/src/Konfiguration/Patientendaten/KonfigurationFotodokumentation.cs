/*
 * Maps fotos.bemerkung's KonvertierterWert member to a column named bemerkung, replacing EF6's
 * default composite name bemerkung_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationFotodokumentation : EntityTypeConfiguration<fotos>
    {
        public KonfigurationFotodokumentation()
            : base()
        {
            this.Property(e => e.bemerkung.KonvertierterWert).HasColumnName("bemerkung");
        }
    }
}
