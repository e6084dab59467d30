/*
 * Maps the KonvertierterWert member of four verw_stamm properties to plain-named columns.
 * chronkrank and geb_dat reuse the column names also mapped for diabetik.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationVerwandteStamm : EntityTypeConfiguration<verw_stamm>
    {
        /// <summary>
        /// There is no explicit base() call; the parameterless base constructor runs anyway.
        /// </summary>
        public KonfigurationVerwandteStamm()
        {
            this.Property(e => e.chronkrank.KonvertierterWert).HasColumnName("chronkrank");
            this.Property(e => e.geb_dat.KonvertierterWert).HasColumnName("geb_dat");
            this.Property(e => e.ver_name.KonvertierterWert).HasColumnName("ver_name");
            this.Property(e => e.ver_vornam.KonvertierterWert).HasColumnName("ver_vornam");
        }
    }
}
