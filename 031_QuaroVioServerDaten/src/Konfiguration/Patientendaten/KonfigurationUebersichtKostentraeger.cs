/*
 * Maps the KonvertierterWert member of k_name and k_ort on the view entity
 * uebersicht_kostentraeger to plain-named columns. It covers only two of the four kostentraeger
 * mappings.
 */
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationUebersichtKostentraeger : EntityTypeConfiguration<uebersicht_kostentraeger>
    {
        public KonfigurationUebersichtKostentraeger()
            : base()
        {
            this.Property(e => e.k_name.KonvertierterWert).HasColumnName("k_name");
            this.Property(e => e.k_ort.KonvertierterWert).HasColumnName("k_ort");
        }
    }
}
