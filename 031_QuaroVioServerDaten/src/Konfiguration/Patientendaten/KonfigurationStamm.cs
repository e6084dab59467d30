/*
 * Maps the KonvertierterWert member of 32 diabetik properties to columns carrying each property's
 * own name, for EF6 model building. The pattern is the same for every entry: the expression picks
 * the nested member and HasColumnName overrides EF6's default owner_member column name. Anyone
 * adding a new diabetik property of the same shape needs a matching line here, or EF will look for
 * a composite column name such as newprop_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten; 
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationStamm : EntityTypeConfiguration<diabetik>
    {
        public KonfigurationStamm()
            : base()
        {
            // Each Property call configures one nested member independently, so the sequence of
            // these lines has no effect on the resulting mapping.
            this.Property(e => e.adr_notiz.KonvertierterWert).HasColumnName("adr_notiz");
            this.Property(e => e.adrzusatz.KonvertierterWert).HasColumnName("adrzusatz");
            this.Property(e => e.chronkrank.KonvertierterWert).HasColumnName("chronkrank");
            this.Property(e => e.email.KonvertierterWert).HasColumnName("email");
            // geb_dat, tod_dat, hvgeb_dat and gueltigvon are mapped through the same
            // KonvertierterWert member as the text-like fields. This configuration gives them no
            // type-specific treatment.
            this.Property(e => e.geb_dat.KonvertierterWert).HasColumnName("geb_dat");
            this.Property(e => e.geb_name.KonvertierterWert).HasColumnName("geb_name");
            this.Property(e => e.gueltigvon.KonvertierterWert).HasColumnName("gueltigvon");
            this.Property(e => e.handy.KonvertierterWert).HasColumnName("handy");
            this.Property(e => e.hvgeb_dat.KonvertierterWert).HasColumnName("hvgeb_dat");
            this.Property(e => e.hvname.KonvertierterWert).HasColumnName("hvname");
            this.Property(e => e.hvvorname.KonvertierterWert).HasColumnName("hvvorname");
            this.Property(e => e.kgueltig.KonvertierterWert).HasColumnName("kgueltig");
            // Worked case: without this line the column EF6 would use for
            // kis_patid.KonvertierterWert is kis_patid_KonvertierterWert; with it, the column is
            // kis_patid.
            this.Property(e => e.kis_patid.KonvertierterWert).HasColumnName("kis_patid");
            this.Property(e => e.kkassenr.KonvertierterWert).HasColumnName("kkassenr");
            this.Property(e => e.kstatus1.KonvertierterWert).HasColumnName("kstatus1");
            this.Property(e => e.kstatus2.KonvertierterWert).HasColumnName("kstatus2");
            this.Property(e => e.kversnr.KonvertierterWert).HasColumnName("kversnr");
            this.Property(e => e.kvknr.KonvertierterWert).HasColumnName("kvknr");
            this.Property(e => e.mukogeno.KonvertierterWert).HasColumnName("mukogeno");
            this.Property(e => e.name.KonvertierterWert).HasColumnName("name");
            this.Property(e => e.ort.KonvertierterWert).HasColumnName("ort");
            this.Property(e => e.strasse.KonvertierterWert).HasColumnName("strasse");
            this.Property(e => e.tel.KonvertierterWert).HasColumnName("tel");
            this.Property(e => e.titel.KonvertierterWert).HasColumnName("titel");
            this.Property(e => e.tod_dat.KonvertierterWert).HasColumnName("tod_dat");
            this.Property(e => e.vkbespers.KonvertierterWert).HasColumnName("vkbespers");
            this.Property(e => e.vkdmpkz.KonvertierterWert).HasColumnName("vkdmpkz");
            this.Property(e => e.vkversart.KonvertierterWert).HasColumnName("vkversart");
            this.Property(e => e.vorname.KonvertierterWert).HasColumnName("vorname");
            this.Property(e => e.vorsatzwor.KonvertierterWert).HasColumnName("vorsatzwor");
            this.Property(e => e.wop.KonvertierterWert).HasColumnName("wop");
            // Last of the 32 mappings. Properties of diabetik not named in this constructor keep
            // EF's conventions.
            this.Property(e => e.zustellanw.KonvertierterWert).HasColumnName("zustellanw");
        }

    }



}
