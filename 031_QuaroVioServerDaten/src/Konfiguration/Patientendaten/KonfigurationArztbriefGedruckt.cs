/*
 * Maps briefdat.uschrift's KonvertierterWert member to a column named uschrift instead of EF6's
 * default composite name uschrift_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationArztbriefGedruckt : EntityTypeConfiguration<briefdat>
    {
        public KonfigurationArztbriefGedruckt()
            : base()
        {
            this.Property(e => e.uschrift.KonvertierterWert).HasColumnName("uschrift");
        }
    }
}
