/*
 * Maps seven KonvertierterWert members of the view entity uebersicht_dpv_arzt to plain-named
 * columns. They are the same names as the dpv_arzt table configuration, minus a_fax, a_land, a_plz
 * and a_tel.
 */
using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
using System.Data.Entity.ModelConfiguration;

namespace QuaroVio.Server.Daten.Konfiguration.Patientendaten
{
    public class KonfigurationUebersichtEmpfaengerArzt : EntityTypeConfiguration<uebersicht_dpv_arzt>
    {
        public KonfigurationUebersichtEmpfaengerArzt()
            : base()
        {
            // Each line overrides EF6's default owner_member column name. For example
            // a_anrede_KonvertierterWert becomes a_anrede.
            this.Property(e => e.a_anrede.KonvertierterWert).HasColumnName("a_anrede");
            this.Property(e => e.a_inst.KonvertierterWert).HasColumnName("a_inst");
            this.Property(e => e.a_nname.KonvertierterWert).HasColumnName("a_nname");
            this.Property(e => e.a_ort.KonvertierterWert).HasColumnName("a_ort");
            this.Property(e => e.a_strasse.KonvertierterWert).HasColumnName("a_strasse");
            this.Property(e => e.a_titel.KonvertierterWert).HasColumnName("a_titel");
            this.Property(e => e.a_vname.KonvertierterWert).HasColumnName("a_vname");
        }
    }
}
