/*
 * Holds the license agreement record (installation date, agreement flag and date, user and
 * version) mapped to the lizenzvertrag data contract. It loads and saves that record through
 * DatenbehaelterDBF against the table named by the tblSystemLizenz language string. Both dates are
 * kept as DateTime? and reach serialization only through string properties that convert with
 * Umrechner. pruefeAblaufLizenzvertrag measures the days since installation against a 30-day
 * period, shows a warning or an error message, and returns whether use may continue.
 */
using System;
using QuaroVio.Allgemein.Funktionen;
using System.Runtime.Serialization;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContract(Name = "lizenzvertrag", Namespace = "")]
    public class Lizenzvertrag : BasisDaten
    {
        /// <summary>
        /// Serialized form of datumInstallation. Reading and writing both go through Umrechner, so
        /// the string and the DateTime? value never diverge.
        /// </summary>
        [DataMember(Name = "installdat")]
        public string _datInstallation
        {
            get { return Umrechner.holeDatum(datumInstallation); }
            set { datumInstallation = Umrechner.setzeDatum(value); }
        }

        private DateTime? _datumInstallation;
        public DateTime? datumInstallation
        {
            get { return _datumInstallation; }
            set { _datumInstallation = value; }
        }

        private bool _zustimmung;
        [DataMember(Name = "agreement")]
        public bool zustimmung
        {
            get { return _zustimmung; }
            set { _zustimmung = value; }
        }

        private string _benutzer;
        [DataMember(Name = "user")]
        public string benutzer
        {
            get { return _benutzer; }
            set { _benutzer = value; }
        }

        /// <summary>
        /// Serialized form of datumZustimmung, converted the same way as installdat.
        /// </summary>
        [DataMember(Name = "agreedate")]
        public string _datZustimmung
        {
            get { return Umrechner.holeDatum(datumZustimmung); }
            set { datumZustimmung = Umrechner.setzeDatum(value); }
        }

        private DateTime? _datumZustimmung;
        public DateTime? datumZustimmung
        {
            get { return _datumZustimmung; }
            set { _datumZustimmung = value; }
        }

        private string _version;
        [DataMember(Name = "version")]
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Requires datumInstallation to have a value, because casting a null DateTime? to DateTime
        /// throws InvalidOperationException.
        /// </summary>
        public bool pruefeAblaufLizenzvertrag()
        {
            // Counts whole days since installation. For example, an installation 10 days ago gives
            // testdauer 10 and 20 remaining days.
            int testdauer = (DateTime.Today - (DateTime)datumInstallation).Days;
            int tageTestPeriodeVerbleibend = DAUERTESTPERIODE - testdauer;

            // Zero remaining days still counts as inside the period and returns true. Only a
            // negative count, from day 31 on, returns false.
            if (tageTestPeriodeVerbleibend >= 0)
            {
                // Uses the singular message key for 0 or 1 remaining days and the plural key for
                // more.
                string testtage = tageTestPeriodeVerbleibend > 1 ? "wbTage" : "wbTag";

                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungLizenzvertragAnzahlTageTesten", tageTestPeriodeVerbleibend, SprachDateien.ladeZeichenKetten(testtage)), "Testversion von DPV");
                return true;
            }
            else
            {
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbLizenzvertragTestperiodeUeberschritten"), SprachDateien.ladeZeichenKetten("wbTestperiodeUeberschritten"));
                return false;
            }
        }

        public static Lizenzvertrag holeLizenzvertrag()
        {
            DatenbehaelterDBF<LizenzvertragListe, Lizenzvertrag> db = new DatenbehaelterDBF<LizenzvertragListe, Lizenzvertrag> { vfpFunktion = "ladelizenzvertrag", xmlDatenVertrag = BEZEICHNUNGXMLALIAS, tabelle = _bezeichnungTabelle };
            return db.ladeDatensatz();
        }

        public static void speichereDatensatz(Lizenzvertrag datensatz)
        {
            DatenbehaelterDBF<LizenzvertragListe, Lizenzvertrag> db = new DatenbehaelterDBF<LizenzvertragListe, Lizenzvertrag>
            {
                vfpFunktion = "speichesystemmenue",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle
            };
            // The save call expects a list, so the single record is wrapped in a one-element
            // LizenzvertragListe.
            LizenzvertragListe lst = new LizenzvertragListe() { datensatz };
            db.speichereDatensatz(lst);
        }

        /// <summary>
        /// Resolved once from the language files when the class is first used, and shared by
        /// loading and saving.
        /// </summary>
        private static string _bezeichnungTabelle = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("tblSystemLizenz");
        private const string BEZEICHNUNGXMLALIAS = "lizenzvertrag";
        private const int DAUERTESTPERIODE = 30;
    }
}
