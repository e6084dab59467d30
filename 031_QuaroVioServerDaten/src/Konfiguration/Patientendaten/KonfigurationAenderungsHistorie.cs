/*
 * Maps the KonvertierterWert member of three aenderng properties, alterwert, anwender and
 * wertlang, onto columns that carry each property's own name for the Entity Framework 6 model.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationAenderungsHistorie : EntityTypeConfiguration<aenderng>
    {
        public KonfigurationAenderungsHistorie()
            : base()
        {
            // EF6 would otherwise name a complex-type column owner_member, here
            // alterwert_KonvertierterWert; HasColumnName keeps it as alterwert.
            this.Property(e => e.alterwert.KonvertierterWert).HasColumnName("alterwert");
            this.Property(e => e.anwender.KonvertierterWert).HasColumnName("anwender");
            this.Property(e => e.wertlang.KonvertierterWert).HasColumnName("wertlang");
        }
    }
}
