/*
 * Maps diabetik rows to CSV and narrows the base class rules by overriding three hook methods,
 * each marking a fixed group of members as ignored. The base class decides when each hook runs,
 * and the constructor only forwards both flags to it. None of the overrides calls its base
 * version, so for these three hooks only the members listed here are ignored.
 */
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungStamm : DatenbankCsvZuordnungBasis<diabetik>
    {
        public CsvZuordnungStamm(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }

        /// <summary>
        /// Ignores the 29 members listed below whenever the base class invokes this hook. Adding a
        /// member here drops it from every export that runs this hook. Each call passes true as the
        /// second Map argument, and new entries should follow the same pattern.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map(m => m.adr_notiz, true).Ignore();
            Map(m => m.adrzusatz, true).Ignore();
            Map(m => m.email, true).Ignore();
            Map(m => m.geb_dat, true).Ignore();
            Map(m => m.geb_name, true).Ignore();
            Map(m => m.gueltigvon, true).Ignore();
            Map(m => m.handy, true).Ignore();
            Map(m => m.hvgeb_dat, true).Ignore();
            Map(m => m.hvname, true).Ignore();
            Map(m => m.hvvorname, true).Ignore();
            Map(m => m.kgueltig, true).Ignore();
            Map(m => m.kis_patid, true).Ignore();
            Map(m => m.kkassenr, true).Ignore();
            Map(m => m.kstatus1, true).Ignore();
            Map(m => m.kstatus2, true).Ignore();
            Map(m => m.kversnr, true).Ignore();
            Map(m => m.kvknr, true).Ignore();
            Map(m => m.name, true).Ignore();
            Map(m => m.ort, true).Ignore();
            Map(m => m.strasse, true).Ignore();
            Map(m => m.tel, true).Ignore();
            Map(m => m.titel, true).Ignore();
            Map(m => m.vkbespers, true).Ignore();
            Map(m => m.vkdmpkz, true).Ignore();
            Map(m => m.vkversart, true).Ignore();
            Map(m => m.vorname, true).Ignore();
            Map(m => m.vorsatzwor, true).Ignore();
            Map(m => m.wop, true).Ignore();
            Map(m => m.zustellanw, true).Ignore();
        }

        /// <summary>
        /// Ignores only geb_jahr and geb_monat, and only when the base class invokes this hook, so
        /// they are kept apart from the general list.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugDPV()
        {
            Map(m => m.geb_jahr, true).Ignore();
            Map(m => m.geb_monat, true).Ignore();
        }

        /// <summary>
        /// Ignores checksum, aktdat and pat_alter. Keeping them in their own hook lets the base
        /// class apply them only in the cases where it calls this hook.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugSWEET()
        {
            Map(m => m.checksum, true).Ignore();
            Map(m => m.aktdat, true).Ignore();
            Map(m => m.pat_alter, true).Ignore();
        }
    }
}
