/*
 * Binds the KonvertierterWert inside the bezeich and inhalt members of the uebersicht_serienbriefe
 * view to columns named bezeich and inhalt, instead of EF6's default complex-type naming.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using System.Data.Entity.ModelConfiguration;


namespace QuaroVio.Server.Daten.Konfiguration.System
{
    public class KonfigurationUebersichtSerienbriefe : EntityTypeConfiguration<uebersicht_serienbriefe>
    {
        public KonfigurationUebersichtSerienbriefe()
        {
            this.Property(e => e.bezeich.KonvertierterWert).HasColumnName("bezeich");
            this.Property(e => e.inhalt.KonvertierterWert).HasColumnName("inhalt");
        }
    }
}
