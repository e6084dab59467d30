/*
 * Maps the view-entity uebersicht_betr_arzt's ba_name KonvertierterWert member to a plain ba_name
 * column, like the betr_arzt table mapping.
 */
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationUebersichtBetreuenderArzt : EntityTypeConfiguration<uebersicht_betr_arzt>
    {
        public KonfigurationUebersichtBetreuenderArzt()
            : base()
        {
            this.Property(e => e.ba_name.KonvertierterWert).HasColumnName("ba_name");
        }
    }
}
