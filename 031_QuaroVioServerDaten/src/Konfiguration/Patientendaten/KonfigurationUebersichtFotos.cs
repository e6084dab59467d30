/*
 * Maps uebersicht_fotos.bemerkung's KonvertierterWert member to a plain bemerkung column, matching
 * the fotos table configuration.
 */
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationUebersichtFotos : EntityTypeConfiguration<uebersicht_fotos>
    {
        public KonfigurationUebersichtFotos()
            : base()
        {
            this.Property(e => e.bemerkung.KonvertierterWert).HasColumnName("bemerkung");
        }
    }
}
