/*
 * Maps verw_verlauf.medikament's KonvertierterWert member to a column named medikament instead of
 * medikament_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationVerwandteVerlauf : EntityTypeConfiguration<verw_verlauf>
    {
        public KonfigurationVerwandteVerlauf()
            : base()
        {
            this.Property(e => e.medikament.KonvertierterWert).HasColumnName("medikament");
        }
    }
}
