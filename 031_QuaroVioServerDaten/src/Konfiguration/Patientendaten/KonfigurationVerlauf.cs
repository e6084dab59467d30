/*
 * Maps the KonvertierterWert member of six verlauf properties to columns named after each
 * property, replacing EF6's composite defaults.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationVerlauf : EntityTypeConfiguration<verlauf>
    {
        public KonfigurationVerlauf()
            : base()
        {
            // For example akut_krank.KonvertierterWert maps to akut_krank rather than
            // akut_krank_KonvertierterWert. Any verlauf property not listed keeps the default
            // name.
            this.Property(e => e.akut_krank.KonvertierterWert).HasColumnName("akut_krank");
            this.Property(e => e.auftr_nr.KonvertierterWert).HasColumnName("auftr_nr");
            this.Property(e => e.ind_anam.KonvertierterWert).HasColumnName("ind_anam");
            this.Property(e => e.kommentar.KonvertierterWert).HasColumnName("kommentar");
            this.Property(e => e.wbf_a1.KonvertierterWert).HasColumnName("wbf_a1");
            this.Property(e => e.wbf_a2.KonvertierterWert).HasColumnName("wbf_a2");
        }
    }
}
