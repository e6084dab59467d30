/*
 * Maps the KonvertierterWert member of nine fussdoku properties onto columns named after each
 * property. EF6 builds the model from these calls, so each mapped property reads and writes its
 * plain-named column.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationFussdoku : EntityTypeConfiguration<fussdoku>
    {
        public KonfigurationFussdoku()
            : base()
        {
            // For example d_sonst_li.KonvertierterWert goes to d_sonst_li rather than
            // d_sonst_li_KonvertierterWert. Any fussdoku property not listed keeps the composite
            // default.
            this.Property(e => e.d_sonst_li.KonvertierterWert).HasColumnName("d_sonst_li");
            this.Property(e => e.d_sonst_re.KonvertierterWert).HasColumnName("d_sonst_re");
            this.Property(e => e.diagnosen.KonvertierterWert).HasColumnName("diagnosen");
            this.Property(e => e.hausarzt.KonvertierterWert).HasColumnName("hausarzt");
            this.Property(e => e.laesi_text.KonvertierterWert).HasColumnName("laesi_text");
            this.Property(e => e.neur_sonst.KonvertierterWert).HasColumnName("neur_sonst");
            this.Property(e => e.op_text.KonvertierterWert).HasColumnName("op_text");
            this.Property(e => e.puls_sonst.KonvertierterWert).HasColumnName("puls_sonst");
            this.Property(e => e.ueberwarzt.KonvertierterWert).HasColumnName("ueberwarzt");
        }
    }
}
