/*
 * Maps the KonvertierterWert member of four kostentraeger properties, k_name, k_ort, k_plz and
 * k_strasse, to columns named after each property rather than EF6's property_KonvertierterWert
 * defaults.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationKostentraeger : EntityTypeConfiguration<kostentraeger>
    {
        public KonfigurationKostentraeger()
        {
            this.Property(e => e.k_name.KonvertierterWert).HasColumnName("k_name");
            this.Property(e => e.k_ort.KonvertierterWert).HasColumnName("k_ort");
            this.Property(e => e.k_plz.KonvertierterWert).HasColumnName("k_plz");
            this.Property(e => e.k_strasse.KonvertierterWert).HasColumnName("k_strasse");
        }
    }
}
