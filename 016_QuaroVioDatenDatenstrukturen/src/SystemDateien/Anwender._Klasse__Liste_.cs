/*
 * Models a user account read from and written to XML. It holds name, stored password value, two
 * rights flags, id, date of the last password-complexity reminder, signature text, failed-login
 * count and lock flag. The rights setters refuse combinations: restricted rights and nutzerRechte
 * cannot both be switched on. While an account is being edited, nutzerRechte cannot be cleared
 * when no current user is set in the application properties. The static members load, save and
 * delete records through DatenbehaelterDBF by their id. AnwenderListe checks for duplicate names,
 * sorts by name and computes the next free id.
 */
#region Using-Anweisungen
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
#endregion

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    #region Anwender (Klasse):
    /// <summary>
    /// The contract name equals XMLALIAS, which each static data method passes to the container as
    /// xmlDatenVertrag.
    /// </summary>
    [DataContract(Name = "vfpanwender", Namespace = "")]
    public class Anwender : BasisEingabe
    {
        #region Datenvariablen
        private string _benutzername;
        private string _passwort;
        private bool _rechteEingeschraenkt;
        private bool _nutzerRechte;
        private int _id;
        private Nullable<DateTime> _datumLetzteErinnerungKomplexitaetPasswort;
        private string _unterschriftArztbrief;
        private int _anzahlFehlversuchePassworteingabe;
        private bool _istAnwenderGesperrt;

        /// <summary>
        /// These two have no DataMember, so they exist only in memory and are never read from or
        /// written to storage.
        /// </summary>
        private bool _benutzerWirdBearbeitet;
        private string _benutzernameEingabe;
        #endregion

        #region Statische Variablen
        private const string XMLALIAS = "vfpanwender";
        /// <summary>
        /// Number of whole days after a reminder before SollKomplexitaetPasswortGeprueftWerden asks
        /// again.
        /// </summary>
        private const int TAGEPRUEFUNGKOMPLEXITAET = 30;
        #endregion

        #region Eigenschaften
        [DataMember(Name = "benutzer")]
        [ZeichenkettenKonvertierungAttribute]
        public string benutzername
        {
            get
            {
                return _benutzername;
            }
            set
            {
                _benutzername = value;
            }
        }

        [DataMember(Name = "pwhash")]
        public string passwort
        {
            get
            {
                return _passwort;
            }
            set
            {
                _passwort = value;
            }
        }

        [DataMember(Name = "eingeschra")]
        public bool rechteEingeschraenkt
        {
            get
            {
                return _rechteEingeschraenkt;
            }
            set
            {
                // Switching the restriction on while nutzerRechte is set shows a warning and
                // stores false instead. Both notifications are raised because dateneingabe is
                // derived from this flag.
                if (value && nutzerRechte)
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungRechteKonflikt"));
                    value = false;
                }
                _rechteEingeschraenkt = value;
                HinweisEigenschaftGeaendert("dateneingabe");
                HinweisEigenschaftGeaendert("rechteEingeschraenkt");
            }
        }

        /// <summary>
        /// Members without Order are read in alphabetical element order, so "eingeschra" is set
        /// before "nutzerrech". While loading, the checks below are skipped because
        /// benutzerWirdBearbeitet is false, so a stored record with both flags true loads
        /// unchanged.
        /// </summary>
        [DataMember(Name = "nutzerrech")]
        public bool nutzerRechte
        {
            get
            {
                return _nutzerRechte;
            }
            set
            {
                // The two checks apply only while benutzerWirdBearbeitet is true.
                if (benutzerWirdBearbeitet)
                {
                    if (value && rechteEingeschraenkt)
                    {
                        MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungRechteKonflikt"));
                        value = false;
                    }
                    // With no current user in the application properties, clearing nutzerRechte is
                    // refused with a warning and the value is forced back to true.
                    if (!value && ((Anwender)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender] == null))
                    {
                        MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungRechteErsterAnwender"));
                        value = true;
                    }
                }
                _nutzerRechte = value;
            }
        }


        [DataMember(Name = "id")]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// A string view of the reminder date used only for serialization, converted by Umrechner.
        /// Its setter goes through the typed property, so loading also raises the change
        /// notification.
        /// </summary>
        [DataMember(Name = "errkompl")]
        public string DatumLetzteErinnerungKomplexitaetPasswortSrl
        {
            get { return Umrechner.holeDatum(DatumLetzteErinnerungKomplexitaetPasswort); }
            set { DatumLetzteErinnerungKomplexitaetPasswort = Umrechner.setzeDatum(value); }
        }
        public Nullable<DateTime> DatumLetzteErinnerungKomplexitaetPasswort
        {
            get { return this._datumLetzteErinnerungKomplexitaetPasswort; }
            set
            {
                this._datumLetzteErinnerungKomplexitaetPasswort = value;
                this.HinweisEigenschaftGeaendert("DatumLetzteErinnerungKomplexitaetPasswort");
            }
        }

        [DataMember(Name = "uschrift")]
        [ZeichenkettenKonvertierungAttribute]
        public string UnterschriftArztbrief
        {
            get { return this._unterschriftArztbrief; }
            set
            {
                this._unterschriftArztbrief = value;
                this.HinweisEigenschaftGeaendert("UnterschriftArztbrief");
            }
        }

        [DataMember(Name = "anzfalsch")]
        public int AnzahlFehlversuchePassworteingabe
        {
            get { return _anzahlFehlversuchePassworteingabe; }
            set
            {
                _anzahlFehlversuchePassworteingabe = value;
                this.HinweisEigenschaftGeaendert("AnzahlFehlversuchePassworteingabe");
            }
        }

        [DataMember(Name = "gesperrt")]
        public bool IstAnwenderGesperrt
        {
            get { return _istAnwenderGesperrt; }
            set
            {
                _istAnwenderGesperrt = value;
                this.HinweisEigenschaftGeaendert("IstAnwenderGesperrt");
            }
        }

        public bool benutzerWirdBearbeitet
        {
            get
            {
                return _benutzerWirdBearbeitet;
            }
            set
            {
                _benutzerWirdBearbeitet = value;
            }
        }

        /// <summary>
        /// Reads as the inverse of rechteEingeschraenkt. The setter ignores the value passed: any
        /// assignment clears an existing restriction and, through that setter, notifies both
        /// properties. When the account is not restricted, nothing changes.
        /// </summary>
        public bool dateneingabe
        {
            get { return !rechteEingeschraenkt; }
            set
            {
                if (_rechteEingeschraenkt)
                    rechteEingeschraenkt = false;  // Bei Veränderung dieser Eigenschaft soll der umgekehrte Wert gesetzt werden.
            }
        }

        public string BenutzernameEingabe
        {
            get { return this._benutzernameEingabe; }
            set { _benutzernameEingabe = value; }
        }
        #endregion

        #region Funktionen

        /// <summary>
        /// True only with nutzerRechte set and no restriction. Example: nutzerRechte true and
        /// rechteEingeschraenkt false gives true.
        /// </summary>
        public bool adminrechteVorhanden
        {
            get
            {
                return (nutzerRechte && !rechteEingeschraenkt);
            }
        }


        /// <summary>
        /// No stored date means the check is due. Otherwise TimeSpan.Days counts whole elapsed days
        /// against local time. For example, 30 days and 23 hours gives 30, which is not above 30,
        /// so false; 31 days gives true.
        /// </summary>
        public bool SollKomplexitaetPasswortGeprueftWerden()
        {
            if (!DatumLetzteErinnerungKomplexitaetPasswort.HasValue)
            {
                return true;
            }
            return ((DateTime.Now - DatumLetzteErinnerungKomplexitaetPasswort.Value).Days > TAGEPRUEFUNGKOMPLEXITAET);
        }


        /// <summary>
        /// Prefers the name typed at login. A null, empty or whitespace entry falls back to the
        /// stored benutzername.
        /// </summary>
        public string HoleBenutzernameProtokollierungFehlanmeldung()
        {
            if (string.IsNullOrWhiteSpace(BenutzernameEingabe))
            {
                return this.benutzername;
            }
            else
            {
                return BenutzernameEingabe;
            }
        }
        #endregion

        #region Statische Funktionen
        /// <summary>
        /// Reads all accounts through the "datenzugriff" procedure from the table named by the
        /// resource "tblSystemAnmeldung". Accounts are then sorted by name, and a null result is
        /// passed through unchanged.
        /// </summary>
        public static AnwenderListe ladeAnmeldeDaten()
        {
            AnwenderListe lstAnwender = new DatenbehaelterDBF<AnwenderListe, Anwender>
              {
                  vfpFunktion = "datenzugriff",
                  xmlDatenVertrag = XMLALIAS,
                  tabelle = SprachDateien.ladeZeichenKetten("tblSystemAnmeldung")
              }.ladeListe();

            if (lstAnwender != null)
                lstAnwender = lstAnwender.sortiereBenutzername();

            return lstAnwender;
        }

        /// <summary>
        /// Wraps the one account in a list and saves it. The container is told that the record is
        /// identified by the field "id" with the account's id as its value.
        /// </summary>
        public static void speichereAnwender(Anwender anwender)
        {
            DatenbehaelterDBF<AnwenderListe, Anwender> datenbehaelter = new DatenbehaelterDBF<AnwenderListe, Anwender>();
            datenbehaelter.xmlDatenVertrag = XMLALIAS;
            datenbehaelter.tabelle = SprachDateien.ladeZeichenKetten("tblSystemAnmeldung");
            datenbehaelter.vfpFunktion = "speicheredatensatz";
            datenbehaelter.patient = anwender.id;
            datenbehaelter.bezeichnungID = "id";

            AnwenderListe lstTmp = new AnwenderListe { anwender };
            datenbehaelter.speichereDatensatz(lstTmp);
        }

        /// <summary>
        /// A null account is ignored. Otherwise the count and lock are reset and the whole account
        /// is saved at once, including any other values changed on it.
        /// </summary>
        public static void SetzeFehlanmeldungenZurueck(Anwender anwender)
        {
            if (anwender == null)
            {
                return;
            }
            anwender.AnzahlFehlversuchePassworteingabe = 0;
            anwender.IstAnwenderGesperrt = false;
            Anwender.speichereAnwender(anwender);
        }

        /// <summary>
        /// Deletes the stored record whose "id" equals the account's id. The account must not be
        /// null, since its id is read directly.
        /// </summary>
        public static void loescheAnwender(Anwender anwender)
        {
            new DatenbehaelterDBF<AnwenderListe, Anwender>
            {
                vfpFunktion = "loeschedatensatz",
                xmlDatenVertrag = XMLALIAS,
                tabelle = SprachDateien.ladeZeichenKetten("tblSystemAnmeldung"),
                patient = anwender.id,
                bezeichnungID = "id"
            }.loescheDatensatz();
        }

        /// <summary>
        /// Copies only name, id, password value, both rights flags and the signature. The date,
        /// failed count, lock and editing state keep their defaults. On the new object nutzerRechte
        /// is still false and benutzerWirdBearbeitet is false when the flags are assigned, so both
        /// flags copy over unchanged.
        /// </summary>
        public static Anwender kopiereAnwender(Anwender original)
        {
            Anwender neuerAnwender = new Anwender
            {
                benutzername = original.benutzername,
                id = original.id,
                passwort = original.passwort,
                rechteEingeschraenkt = original.rechteEingeschraenkt,
                nutzerRechte = original.nutzerRechte,
                UnterschriftArztbrief = original.UnterschriftArztbrief
            };
            return neuerAnwender;
        }
        #endregion
    }
    #endregion

    #region AnwenderListe (Liste):
    /// <summary>
    /// Names the XML root element VFPData; each child is read as an Anwender.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class AnwenderListe : List<Anwender>
    {

        #region Funktionen
        /// <summary>
        /// True when another account, one with a different id, has the same name after trimming and
        /// lowercasing. For example, " Admin " with id 2 against "admin" with id 1 gives true. Both
        /// names must be non-null.
        /// </summary>
        public bool pruefeNamen(Anwender anwender)
        {
            return (this.Where(x => (x.benutzername.Trim().ToLower() == anwender.benutzername.Trim().ToLower() && x.id != anwender.id)).ToList().Count > 0);
        }

        /// <summary>
        /// Returns a new list ordered by benutzername with the default culture-aware comparer.
        /// Equal names keep their relative order, and the original list is left as it is.
        /// </summary>
        public AnwenderListe sortiereBenutzername()
        {
            AnwenderListe lstSortiert = new AnwenderListe();
            foreach (var auswahl in this.OrderBy(a => a.benutzername))
            {
                lstSortiert.Add(auswahl);
            }
            return lstSortiert;
        }

        /// <summary>
        /// Loads all accounts from storage on every call and returns the highest id plus one, or 1
        /// when there are none. Example: ids 1, 2, 5 give 6. The load must not return null, because
        /// Count is read directly.
        /// </summary>
        public static int neueAnwenderID()
        {
            AnwenderListe anwender = Anwender.ladeAnmeldeDaten();
            if (anwender.Count == 0)
                return 1;
            else
                return anwender.Max(x => x.id) + 1;
        }
        #endregion

        #region ctor
        /// <summary>
        /// Standardkonstruktor (Standardkonstruktor)
        /// </summary>
        public AnwenderListe()
            : base() { }
        #endregion

    }
    #endregion
}
