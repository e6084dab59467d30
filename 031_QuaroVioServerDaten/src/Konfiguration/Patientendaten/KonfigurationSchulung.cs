/*
 * Maps schulung.sch_komm's KonvertierterWert member to a column named sch_komm instead of
 * sch_komm_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationSchulung : EntityTypeConfiguration<schulung>
    {
        public KonfigurationSchulung()
            : base()
        {
            this.Property(e => e.sch_komm.KonvertierterWert).HasColumnName("sch_komm");
        }
    }
}
