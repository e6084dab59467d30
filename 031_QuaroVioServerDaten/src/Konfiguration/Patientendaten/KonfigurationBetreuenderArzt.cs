/*
 * Maps betr_arzt.ba_name's KonvertierterWert member to a column named ba_name instead of EF6's
 * default composite name ba_name_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationBetreuenderArzt : EntityTypeConfiguration<betr_arzt>
    {
        public KonfigurationBetreuenderArzt()
            : base()
        {
            this.Property(e => e.ba_name.KonvertierterWert).HasColumnName("ba_name");
        }
    }
}
