/*
 * Binds the KonvertierterWert inside the benutzer and pwhash members of the uebersicht_login view
 * to columns with those plain names, instead of EF6's default complex-type naming.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using System.Data.Entity.ModelConfiguration;


namespace QuaroVio.Server.Daten.Konfiguration.System
{
    public class KonfigurationUebersichtLogin : EntityTypeConfiguration<uebersicht_login>
    {
        public KonfigurationUebersichtLogin()
        {
            this.Property(e => e.benutzer.KonvertierterWert).HasColumnName("benutzer");
            this.Property(e => e.pwhash.KonvertierterWert).HasColumnName("pwhash");
        }
    }
}
