/*
 * Maps the KonvertierterWert member of eleven dpv_arzt properties to columns with the plain
 * property names. Without these calls EF6 would build names such as a_ort_KonvertierterWert.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationEmpfaengerArzt : EntityTypeConfiguration<dpv_arzt>
    {
        public KonfigurationEmpfaengerArzt()
            : base()
        {
            // Each call configures one property on its own, so the order of these lines does not
            // change the mapping. A dpv_arzt property left out here keeps EF's composite column
            // name.
            this.Property(e => e.a_anrede.KonvertierterWert).HasColumnName("a_anrede");
            this.Property(e => e.a_fax.KonvertierterWert).HasColumnName("a_fax");
            this.Property(e => e.a_inst.KonvertierterWert).HasColumnName("a_inst");
            this.Property(e => e.a_land.KonvertierterWert).HasColumnName("a_land");
            this.Property(e => e.a_nname.KonvertierterWert).HasColumnName("a_nname");
            this.Property(e => e.a_ort.KonvertierterWert).HasColumnName("a_ort");
            this.Property(e => e.a_plz.KonvertierterWert).HasColumnName("a_plz");
            this.Property(e => e.a_strasse.KonvertierterWert).HasColumnName("a_strasse");
            this.Property(e => e.a_tel.KonvertierterWert).HasColumnName("a_tel");
            this.Property(e => e.a_titel.KonvertierterWert).HasColumnName("a_titel");
            this.Property(e => e.a_vname.KonvertierterWert).HasColumnName("a_vname");
        }
    }
}
