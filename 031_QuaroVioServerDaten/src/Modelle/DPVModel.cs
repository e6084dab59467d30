/*
 * An Entity Framework 6 context that maps the server's database tables and views to entity sets,
 * grouped into DDG tables, patient records and system settings. The caller passes a connection in
 * through the constructor. OnModelCreating builds the model from two sources: separate
 * configuration classes for many entity types, and fluent relationship rules written inline. Most
 * patient data hangs off verlauf, whose dependents share its composite key (auf_dat, pat_nr) or
 * point at it, and nearly every relationship here cascades deletes. Removing one verlauf entry
 * therefore removes all data recorded for it.
 */
namespace QuaroVio.Server.Daten.Modelle {
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    using QuaroVio.Server.Daten.Konfiguration.Patientendaten;
    using QuaroVio.Server.Daten.Konfiguration.System;
    using QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;
    using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
    using QuaroVio.Server.Daten.Datenbank.Views.Patientendaten;
    using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
    using QuaroVio.Server.Daten.Datenbank.Views.System;

    /// <summary>
    /// Each instance tracks the entities it loads, so changes made through one context are written
    /// only by that context's SaveChanges. The compiled model is shared by every instance of this
    /// type.
    /// </summary>
    public class DPVModel : DbContext {

        #region Konstruktoren
        /// <summary>
        /// The string goes unchanged to DbContext, which treats it either as a full connection
        /// string or as "name=..." pointing at an entry in the application configuration. Nothing
        /// here checks it, so a wrong value surfaces only when the first query opens the
        /// connection.
        /// </summary>
        public DPVModel(string verbindung) : base(verbindung) { }
        #endregion

        #region DbSets

        /// <summary>
        /// DbContext fills every public DbSet property with a setter when it is constructed, so
        /// these are never null on a new instance. They are virtual so a test can replace them. The
        /// ddg sets come first, followed by patient data and then system data, in the same order as
        /// the using directives.
        /// </summary>
        public virtual DbSet<ddg04data> ddg04data { get; set; }
        public virtual DbSet<ddg04mesg> ddg04mesg { get; set; }
        public virtual DbSet<ddg04pat> ddg04pat { get; set; }
        public virtual DbSet<ddg04schul> ddg04schul { get; set; }
        public virtual DbSet<ddg04stat> ddg04stat { get; set; }
        public virtual DbSet<ddgagfuss> ddgagfuss { get; set; }

        /// <summary>
        /// Patient data sets begin here. The uebersicht_ entries pair with a base set of the same
        /// stem, for example uebersicht_fotos with fotos. Each one has its own configuration class
        /// registered below.
        /// </summary>
        public virtual DbSet<aenderng> aenderng { get; set; }
        public virtual DbSet<aktschw> aktschw { get; set; }
        public virtual DbSet<augenbef> augenbef { get; set; }
        public virtual DbSet<bariatr> bariatr { get; set; }
        public virtual DbSet<basalrate> basalrate { get; set; }
        public virtual DbSet<betr_arzt> betr_arzt { get; set; }
        /// <summary>
        /// Each uebersicht_ set maps to its own entity type with its own configuration. Entities
        /// read through it are tracked separately from those read through betr_arzt.
        /// </summary>
        public virtual DbSet<uebersicht_betr_arzt> uebersicht_betr_arzt { get; set; }
        public virtual DbSet<briefdat> briefdat { get; set; }
        public virtual DbSet<cgms> cgms { get; set; }
        public virtual DbSet<cgmszuord> cgmszuord { get; set; }
        public virtual DbSet<coping> coping { get; set; }
        public virtual DbSet<ct> ct { get; set; }
        public virtual DbSet<diab_verw> diab_verw { get; set; }
        public virtual DbSet<diabetik> diabetik { get; set; }
        public virtual DbSet<diagnosen> diagnosen { get; set; }
        public virtual DbSet<dpv_arzt> dpv_arzt { get; set; }
        public virtual DbSet<uebersicht_dpv_arzt> uebersicht_dpv_arzt { get; set; }
        public virtual DbSet<dssperre> dssperre { get; set; }
        public virtual DbSet<fotos> fotos { get; set; }
        public virtual DbSet<uebersicht_fotos> uebersicht_fotos { get; set; }
        public virtual DbSet<freiins> freiins { get; set; }
        public virtual DbSet<fussdoku> fussdoku { get; set; }
        public virtual DbSet<gehirn> gehirn { get; set; }
        public virtual DbSet<herz> herz { get; set; }
        public virtual DbSet<hyperthy> hyperthy { get; set; }
        public virtual DbSet<ict> ict { get; set; }
        public virtual DbSet<impfung> impfung { get; set; }
        public virtual DbSet<inklusion> inklusion { get; set; }
        public virtual DbSet<kickcovid> kickcovid { get; set; }
        public virtual DbSet<kostentraeger> kostentraeger { get; set; }
        public virtual DbSet<uebersicht_kostentraeger> uebersicht_kostentraeger { get; set; }
        public virtual DbSet<laborz1> laborz1 { get; set; }
        public virtual DbSet<leber> leber { get; set; }
        public virtual DbSet<medikat> medikat { get; set; }
        public virtual DbSet<minimalins> minimalins { get; set; }
        public virtual DbSet<mischins> mischins { get; set; }
        public virtual DbSet<mitbetr> mitbetr { get; set; }
        public virtual DbSet<mukovis> mukovis { get; set; }
        public virtual DbSet<neuropat> neuropat { get; set; }
        public virtual DbSet<pat_zahlen> pat_zahlen { get; set; }
        public virtual DbSet<uebersicht_pat_zahlen> uebersicht_pat_zahlen { get; set; }
        public virtual DbSet<patgeraet> patgeraet { get; set; }
        public virtual DbSet<patmemo> patmemo { get; set; }
        public virtual DbSet<patrr> patrr { get; set; }
        public virtual DbSet<psychsoz> psychsoz { get; set; }
        public virtual DbSet<pumpe> pumpe { get; set; }
        public virtual DbSet<reha> reha { get; set; }
        public virtual DbSet<rrlang> rrlang { get; set; }
        public virtual DbSet<schulung> schulung { get; set; }
        public virtual DbSet<sono_sd> sono_sd { get; set; }
        public virtual DbSet<stat3> stat3 { get; set; }
        public virtual DbSet<struktur> struktur { get; set; }
        public virtual DbSet<uebersicht_struktur> uebersicht_struktur { get; set; }
        public virtual DbSet<teste> teste { get; set; }
        public virtual DbSet<therapps> therapps { get; set; }
        public virtual DbSet<transfer_empfaenger> transfer_empfaenger { get; set; }
        public virtual DbSet<uebersicht_transfer_empfaenger> uebersicht_transfer_empfaenger { get; set; }
        public virtual DbSet<ualbumin> ualbumin { get; set; }
        public virtual DbSet<uberweis> uberweis { get; set; }
        public virtual DbSet<vaskul> vaskul { get; set; }
        public virtual DbSet<verlauf> verlauf { get; set; }
        /// <summary>
        /// The version set is named after the entity type it holds, like every other set here. It
        /// is ordinary table data, not metadata of the context.
        /// </summary>
        public virtual DbSet<version> version { get; set; }
        public virtual DbSet<verw_stamm> verw_stamm { get; set; }
        public virtual DbSet<verw_verlauf> verw_verlauf { get; set; }

        /// <summary>
        /// System data sets begin here: user accounts and logins, templates, unit definitions and
        /// similar settings that are not tied to a patient.
        /// </summary>
        public virtual DbSet<diction> diction { get; set; }
        public virtual DbSet<dispense> dispense { get; set; }
        public virtual DbSet<dpv_docvorlagen> dpv_docvorlagen { get; set; }
        public virtual DbSet<uebersicht_vorlagen_arztbrief> uebersicht_vorlagen_arztbrief { get; set; }
        public virtual DbSet<einheitdef> einheitdef { get; set; }
        public virtual DbSet<einheitendefinition> einheitendefinition { get; set; }
        public virtual DbSet<uebersicht_einheiten> uebersicht_einheiten { get; set; }
        public virtual DbSet<em_element> em_element { get; set; }
        public virtual DbSet<em_reiterdef> em_reiterdef { get; set; }
        public virtual DbSet<em_tabdef> em_tabdef { get; set; }
        public virtual DbSet<uebersicht_em_tabdef> uebersicht_em_tabdef { get; set; }
        public virtual DbSet<gr_profile> gr_profile { get; set; }
        public virtual DbSet<uebersicht_profile_grafik> uebersicht_profile_grafik { get; set; }
        public virtual DbSet<gr_profile_graf> gr_profile_graf { get; set; }
        public virtual DbSet<hl7ident> hl7ident { get; set; }
        public virtual DbSet<import_bdtverl> import_bdtverl { get; set; }
        public virtual DbSet<import_einstell> import_einstell { get; set; }
        public virtual DbSet<licence> licence { get; set; }
        public virtual DbSet<login> login { get; set; }
        public virtual DbSet<uebersicht_login> uebersicht_login { get; set; }
        public virtual DbSet<anmeldung_login> anmeldung_login { get; set; }
        public virtual DbSet<loginerr> loginerr { get; set; }
        public virtual DbSet<registry> registry { get; set; }
        public virtual DbSet<sdshba1c> sdshba1c { get; set; }
        public virtual DbSet<uebersicht_sdshba1c> uebersicht_sdshba1c { get; set; }
        public virtual DbSet<serienbriefe> serienbriefe { get; set; }
        public virtual DbSet<uebersicht_serienbriefe> uebersicht_serienbriefe { get; set; }
        public virtual DbSet<textbau> textbau { get; set; }
        public virtual DbSet<uebersicht_textbau> uebersicht_textbau { get; set; }
        public virtual DbSet<umlaute> umlaute { get; set; }
        public virtual DbSet<watchdog> watchdog { get; set; }
        public virtual DbSet<zus_felder> zus_felder { get; set; }
        public virtual DbSet<zus_profile> zus_profile { get; set; }
        public virtual DbSet<uebersicht_profile_zusammenfassung> uebersicht_profile_zusammenfassung { get; set; }

        #endregion

        /// <summary>
        /// EF6 calls this once per context type and caches the model for the lifetime of the
        /// application domain. Changes here take effect only after a restart, and anything that
        /// depends on a particular instance has no effect.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder) {
            // Calls the base implementation first, so everything below is added on top of the
            // default conventions.
            base.OnModelCreating(modelBuilder);

            // These register patient data mappings kept in separate EntityTypeConfiguration
            // classes. EF merges them with the fluent rules below into one model. A type
            // configured both there and here receives both sets of settings, so a conflicting
            // setting in one place can override the other.
            modelBuilder.Configurations.Add(new KonfigurationAenderungsHistorie());
            modelBuilder.Configurations.Add(new KonfigurationBetreuenderArzt());
            modelBuilder.Configurations.Add(new KonfigurationUebersichtBetreuenderArzt());
            modelBuilder.Configurations.Add(new KonfigurationArztbriefGedruckt());
            modelBuilder.Configurations.Add(new KonfigurationStamm());
            modelBuilder.Configurations.Add(new KonfigurationEmpfaengerArzt());
            modelBuilder.Configurations.Add(new KonfigurationUebersichtEmpfaengerArzt());
            modelBuilder.Configurations.Add(new KonfigurationFotodokumentation());
            modelBuilder.Configurations.Add(new KonfigurationUebersichtFotos());
            modelBuilder.Configurations.Add(new KonfigurationFussdoku());
            modelBuilder.Configurations.Add(new KonfigurationKickCovid());
            modelBuilder.Configurations.Add(new KonfigurationKostentraeger());
            modelBuilder.Configurations.Add(new KonfigurationUebersichtKostentraeger());
            modelBuilder.Configurations.Add(new KonfigurationNotizen());
            modelBuilder.Configurations.Add(new KonfigurationSchulung());
            modelBuilder.Configurations.Add(new KonfigurationVerlauf());
            modelBuilder.Configurations.Add(new KonfigurationVerwandteStamm());
            modelBuilder.Configurations.Add(new KonfigurationVerwandteVerlauf());

            // Same pattern for the system data mappings: logins, serial letter templates and text
            // modules, each with a matching configuration for its uebersicht_ view.
            modelBuilder.Configurations.Add(new KonfigurationAnwender());
            modelBuilder.Configurations.Add(new KonfigurationUebersichtLogin());
            modelBuilder.Configurations.Add(new KonfigurationAnmeldungLogin());
            modelBuilder.Configurations.Add(new KonfigurationLoginFehler());
            modelBuilder.Configurations.Add(new KonfigurationSerienbriefvorlage());
            modelBuilder.Configurations.Add(new KonfigurationUebersichtSerienbriefe());
            modelBuilder.Configurations.Add(new KonfigurationTextbaustein());
            modelBuilder.Configurations.Add(new KonfigurationUebersichtTextbausteine());

            // One-to-zero-or-one with a shared primary key: a cgmszuord row uses its diabetik key
            // as both its own key and its foreign key, so each patient has at most one.
            // WillCascadeOnDelete() without an argument means true. Deleting the diabetik row
            // removes its cgmszuord row, both in the database and for instances already loaded in
            // the context.
            modelBuilder.Entity<diabetik>()
                .HasOptional(e => e.cgmszuord)
                .WithRequired(e => e.diabetik)
                .WillCascadeOnDelete();

            // Many-to-many without an entity class for the join table. EF writes and deletes rows
            // in dpv_patientendaten.dpv_arzt_stamm itself, using pat_nr for the diabetik side and
            // a_id for the dpv_arzt side. Example: adding two doctors to one patient's dpv_arzt
            // collection and saving inserts two rows with the same pat_nr.
            modelBuilder.Entity<diabetik>()
                .HasMany(e => e.dpv_arzt)
                .WithMany(e => e.diabetik)
                .Map(m => m.ToTable("dpv_arzt_stamm", "dpv_patientendaten").MapLeftKey("pat_nr").MapRightKey("a_id"));

            // fussdoku references up to two photos, one through fotoidli and one through fotoidre.
            // Each column needs its own navigation pair, here fussdoku/fotos, and below
            // fussdoku1/fotos1. Both keys are optional, so a record may have no photo, but
            // deleting a photo deletes every fussdoku row that refers to it through this column.
            modelBuilder.Entity<fotos>()
                .HasMany(e => e.fussdoku)
                .WithOptional(e => e.fotos)
                .HasForeignKey(e => e.fotoidli)
                .WillCascadeOnDelete();

            // Second link for the fotoidre column. A fussdoku row that refers to one photo through
            // both columns is reached by both cascades when that photo is deleted.
            modelBuilder.Entity<fotos>()
                .HasMany(e => e.fussdoku1)
                .WithOptional(e => e.fotos1)
                .HasForeignKey(e => e.fotoidre)
                .WillCascadeOnDelete();

            // basalrate rows are required children of pumpe, keyed by (auf_dat, pat_nr). EF pairs
            // composite foreign key properties with the principal key by position, so this order
            // must match the column order of pumpe's key. Deleting a pumpe entry removes all its
            // basal rate rows.
            modelBuilder.Entity<pumpe>()
                .HasMany(e => e.basalrate)
                .WithRequired(e => e.pumpe)
                .HasForeignKey(e => new { e.auf_dat, e.pat_nr })
                .WillCascadeOnDelete();

            // From here on each verlauf entry may own at most one row in each of these tables. The
            // row's primary key equals the verlauf key, so no separate foreign key is named. The
            // navigation names on verlauf, such as cgms1, mitbetr1 and pumpe1, are the ones EF
            // uses and must stay as they are.
            modelBuilder.Entity<verlauf>().HasOptional(e => e.aktschw).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.augenbef).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.bariatr).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.cgms1).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.coping).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.ct).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            
            // Unlike the one-to-one tables, diagnosen allows many rows per verlauf entry and an
            // optional foreign key. A diagnosis whose auf_dat or pat_nr is null belongs to no
            // entry, but once linked it is deleted together with that entry.
            modelBuilder.Entity<verlauf>()
                .HasMany(e => e.diagnosen)
                .WithOptional(e => e.verlauf)
                .HasForeignKey(e => new { e.auf_dat, e.pat_nr })
                .WillCascadeOnDelete();

            // Photos follow the same optional, cascading pattern as diagnoses. Deleting a verlauf
            // entry deletes its photos, and through the two rules above also the fussdoku rows
            // that reference those photos.
            modelBuilder.Entity<verlauf>()
                .HasMany(e => e.fotos)
                .WithOptional(e => e.verlauf)
                .HasForeignKey(e => new { e.auf_dat, e.pat_nr })
                .WillCascadeOnDelete();

            // freiins names its date column datum instead of auf_dat. The link is still
            // positional: datum pairs with the first verlauf key column and pat_nr with the
            // second. Every freiins row must belong to an existing verlauf entry.
            modelBuilder.Entity<verlauf>()
                .HasMany(e => e.freiins)
                .WithRequired(e => e.verlauf)
                .HasForeignKey(e => new { e.datum, e.pat_nr })
                .WillCascadeOnDelete();

            // Further one-to-zero-or-one tables sharing the verlauf key. Adding a new table of
            // this kind needs a line here as well as a navigation property on verlauf, or EF will
            // not know which end is the principal.
            modelBuilder.Entity<verlauf>().HasOptional(e => e.fussdoku).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.gehirn).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.herz).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.hyperthy).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.ict).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.impfung).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.inklusion).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.kickcovid).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.laborz1).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.leber).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.medikat).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.minimalins).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.mischins).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.mitbetr1).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.mukovis).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.neuropat).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.patgeraet).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.patmemo).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.patrr).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.psychsoz).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.pumpe1).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.reha).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.rrlang).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.schulung).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.sono_sd).WithRequired(e => e.verlauf).WillCascadeOnDelete();

            // stat3 is the other one-to-many table keyed by (auf_dat, pat_nr) whose foreign key is
            // required. Any number of stat3 rows can exist per entry, and none can exist without
            // one.
            modelBuilder.Entity<verlauf>()
                .HasMany(e => e.stat3)
                .WithRequired(e => e.verlauf)
                .HasForeignKey(e => new { e.auf_dat, e.pat_nr })
                .WillCascadeOnDelete();

            // The last one-to-one tables. Together with those above, deleting a verlauf entry
            // cascades into every table listed, so a single removal can delete many rows.
            modelBuilder.Entity<verlauf>().HasOptional(e => e.teste).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.therapps).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.ualbumin).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.uberweis).WithRequired(e => e.verlauf).WillCascadeOnDelete();
            modelBuilder.Entity<verlauf>().HasOptional(e => e.vaskul).WithRequired(e => e.verlauf).WillCascadeOnDelete();

            // em_element rows point to their em_reiterdef through reit_id. A null reit_id leaves
            // an element unassigned, but deleting a reiterdef also deletes its elements.
            modelBuilder.Entity<em_reiterdef>()
                .HasMany(e => e.em_element)
                .WithOptional(e => e.em_reiterdef)
                .HasForeignKey(e => e.reit_id)
                .WillCascadeOnDelete();

            // No foreign key property is named here, so EF finds the column by its own
            // conventions. Deleting an em_tabdef cascades to its em_reiterdef rows and from there
            // to their em_element rows.
            modelBuilder.Entity<em_tabdef>()
                .HasMany(e => e.em_reiterdef)
                .WithOptional(e => e.em_tabdef)
                .WillCascadeOnDelete();

        }
    }
}
