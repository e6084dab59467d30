/*
 * Binds the KonvertierterWert inside the bezeich and inhalt members of serienbriefe to columns
 * named bezeich and inhalt, instead of EF6's default bezeich_KonvertierterWert style.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using System.Data.Entity.ModelConfiguration;


namespace QuaroVio.Server.Daten.Konfiguration.System
{
    public class KonfigurationSerienbriefvorlage : EntityTypeConfiguration<serienbriefe>
    {
        public KonfigurationSerienbriefvorlage()
        {
            this.Property(e => e.bezeich.KonvertierterWert).HasColumnName("bezeich");
            this.Property(e => e.inhalt.KonvertierterWert).HasColumnName("inhalt");
        }
    }
}
