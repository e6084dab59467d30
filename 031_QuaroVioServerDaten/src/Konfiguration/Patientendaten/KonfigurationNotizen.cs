/*
 * Maps patmemo.notiz's KonvertierterWert member to a column named notiz, overriding EF6's
 * composite default name.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationNotizen : EntityTypeConfiguration<patmemo>
    {
        public KonfigurationNotizen()
            : base()
        {
            this.Property(e => e.notiz.KonvertierterWert).HasColumnName("notiz");
        }

    }



}
