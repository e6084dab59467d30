/*
 * Binds the KonvertierterWert inside the benutzer, pwhash and uschrift members of login to columns
 * named after those members. Without this, EF6 would use the default complex-type names, such as
 * benutzer_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using System.Data.Entity.ModelConfiguration;


namespace QuaroVio.Server.Daten.Konfiguration.System
{
    public class KonfigurationAnwender : EntityTypeConfiguration<login>
    {
        public KonfigurationAnwender()
        {
            this.Property(e => e.benutzer.KonvertierterWert).HasColumnName("benutzer");
            this.Property(e => e.pwhash.KonvertierterWert).HasColumnName("pwhash");
            this.Property(e => e.uschrift.KonvertierterWert).HasColumnName("uschrift");
        }
    }
}
