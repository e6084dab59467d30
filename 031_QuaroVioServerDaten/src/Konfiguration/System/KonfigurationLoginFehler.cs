/*
 * Binds the KonvertierterWert inside the dpv_ben, pc_name and win_ben members of loginerr to
 * columns with those plain names. Without this, EF6 would expect names such as
 * dpv_ben_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using System.Data.Entity.ModelConfiguration;


namespace QuaroVio.Server.Daten.Konfiguration.System
{
    public class KonfigurationLoginFehler : EntityTypeConfiguration<loginerr>
    {
        public KonfigurationLoginFehler()
        {
            this.Property(e => e.dpv_ben.KonvertierterWert).HasColumnName("dpv_ben");
            this.Property(e => e.pc_name.KonvertierterWert).HasColumnName("pc_name");
            this.Property(e => e.win_ben.KonvertierterWert).HasColumnName("win_ben");
        }
    }
}
