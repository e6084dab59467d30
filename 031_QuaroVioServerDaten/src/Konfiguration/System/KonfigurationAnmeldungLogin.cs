/*
 * Maps the KonvertierterWert member of benutzer and pwhash on the view entity anmeldung_login to
 * columns with those plain names.
 */
using QuaroVio.Server.Daten.Datenbank.Views.System;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.System
{
    public class KonfigurationAnmeldungLogin : EntityTypeConfiguration<anmeldung_login>
    {
        public KonfigurationAnmeldungLogin()
            : base()
        {
            this.Property(e => e.benutzer.KonvertierterWert).HasColumnName("benutzer");
            this.Property(e => e.pwhash.KonvertierterWert).HasColumnName("pwhash");
        }
    }
}
