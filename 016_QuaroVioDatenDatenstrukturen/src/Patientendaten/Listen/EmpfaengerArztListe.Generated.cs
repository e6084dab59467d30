using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.Kopierer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Letter-recipient list serialized under the data contract name VFPData with an empty
    /// namespace.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class EmpfaengerArztListe : List<QuaroVio.Daten.Datenstrukturen.Patientendaten.EmpfaengerArzt>
    {

        #region Konstanten

        /// <summary>
        /// XML alias and procedure name the database loader uses for this list.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "arztbriefempfaenger";
        private const string BEZEICHNUNGPROZEDURARZTBRIEFEMPFAENGER = "ladeArztbriefempfaengerListe";

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor für Vererbung
        /// </summary>
        public EmpfaengerArztListe() { }

        #endregion

        /// <summary>
        /// Filtert die Liste anhand der eingegebenen Parameter
        /// </summary>
        /// <param name="feld">Nachname/Vorname</param>
        /// <param name="kriterium">Suchkriterium</param>
        /// <returns>gefilterte Liste, null wenn kein Kriterium gefunden wurde</returns>
        public EmpfaengerArztListe filterEmpfaenger(string feld, string kriterium)
        {
            string suchKriterium;
            EmpfaengerArztListe rueckgabe = null;
            try
            {
                // A null criterion throws here, gets reported, and null is returned.
                suchKriterium = kriterium.ToLower();
                List<EmpfaengerArzt> gefilterteErgebnisse = FindAll(emp =>
                {
                    // Case-insensitive prefix match on the chosen field; an unknown field name
                    // keeps every entry.
                    switch (feld)
                    {
                        case "Nachname":
                            return emp.nachname.ToLower().StartsWith(suchKriterium);
                        case "Vorname":
                            return emp.vorname.ToLower().StartsWith(suchKriterium);
                        default:
                            return true;
                    }
                });

                rueckgabe = this.konvertiereListe(gefilterteErgebnisse);

            }
            catch (Exception err)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(err);
            }
            return rueckgabe;
        }

        /// <summary>
        /// Sortierung der Liste nach dem Nachnamen
        /// </summary>
        public void sortiereNachname()
        {
            Sort((a, b) => a.nachname.CompareTo(b.nachname));
        }

        /// <summary>
        /// Überprüft, ob der übergebene Arzt bereits in der Liste vorhanden ist.
        /// </summary>
        /// <param name="arzt">Zu prüfender Arzt</param>
        /// <returns>Wenn nicht vorhanden: null, ansonsten wird der Arzt zurückgegeben der gefunden wurde</returns>
        public EmpfaengerArzt arztVorhanden(EmpfaengerArzt arzt)
        {
            // All six fields must be exactly equal, so a difference only in case counts as a
            // different doctor.
            return this.Where(x => x.nachname == arzt.nachname &&
                                   x.vorname == arzt.vorname &&
                                   x.institution == arzt.institution &&
                                   x.telefonnummer == arzt.telefonnummer &&
                                   x.plz == arzt.plz &&
                                   x.ort == arzt.ort).FirstOrDefault();
        }
        /// <summary>
        /// Überprüft ob ein Arzt anhand der ArztID chon in der Liste vorhanden ist.
        /// </summary>
        /// <param name="arztID">Zu prüfende Arzt-ID</param>
        /// <returns>true wenn vorhanden, false wenn nicht vorhanden</returns>
        public bool istArztVorhanden(int arztID)
        {
            // True when at least one entry has this doctor ID.
            return this.Where(ea => ea.arztID.Equals(arztID)).Count() > 0;
        }

        /// <summary>
        /// Konvertierung von List auf EmpfaengerArztListe
        /// </summary>
        /// <param name="lstArztbriefempfaenger">zu konvertierende List</param>
        /// <returns>konvertierte Liste vom Typ EmpfaengerArztListe</returns>
        private EmpfaengerArztListe konvertiereListe(List<EmpfaengerArzt> lstArztbriefempfaenger)
        {
            EmpfaengerArztListe rueckgabe = new EmpfaengerArztListe();

            foreach (EmpfaengerArzt emp in lstArztbriefempfaenger)
            {
                rueckgabe.Add(emp);
            }

            return rueckgabe;
        }

        /// <summary>
        /// Holt aus der Liste die EmpfaegerArzt-Liste anhand der ArztID 
        /// </summary>
        /// <param name="empfaengerArzt">Empfänger</param>
        /// <returns>gefundener EmpfaengerArzt Eintrag, falls nicht gefunden NULL</returns>
        public EmpfaengerArzt holeEmpfaenger(EmpfaengerArzt empfaengerArzt)
        {
            return this.Where(ea => ea.arztID.Equals(empfaengerArzt.arztID)).FirstOrDefault();
        }

        /// <summary>
        /// Holt aus der Liste die EmpfaegerArzt-Liste anhand der ArztID 
        /// </summary>
        /// <param name="arztID">ArztID</param>
        /// <returns>gefundener EmpfaengerArzt Eintrag, falls nicht gefunden NULL</returns>
        public EmpfaengerArzt holeEmpfaenger(int arztID)
        {
            return this.Where(ea => ea.arztID.Equals(arztID)).FirstOrDefault();
        }

        /// <summary>
        ///  Abgleich und Update der Empfänger Liste
        /// </summary>
        /// <param name="empfaengerArzt">Abzugleichender Empfänger</param>
        public void aktualisiereEmpfaenger(EmpfaengerArzt empfaengerArzt)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Only the first entry with this ID is replaced by a copy; an unknown ID adds
                // nothing.
                if (this[i].arztID == empfaengerArzt.arztID)
                {
                    this[i] = BasisDatenKopierer.erstelleKopie<EmpfaengerArzt>(empfaengerArzt);
                    return;
                }
            }
        }

        /// <summary>
        /// Kopiert die Inhalte der Empfängerliste aus der Datenbank in die bestehende Empfängerliste zum Setzen der Zuordnung
        /// </summary>
        /// <param name="lstPatientZugeordnet">Liste aus Datenbank</param>
        public void setzeZuordnung(EmpfaengerArztListe lstPatientZugeordnet)
        {

            try
            {
                // With no database assignment list, no flag is set.
                if (lstPatientZugeordnet == null)
                {
                    return;
                }

                // Flags are only set, never reset; an ID missing from this list makes Find return
                // null, which throws, and the error is reported with the remaining IDs skipped.
                lstPatientZugeordnet.ForEach(x => this.Find(y => y.arztID == x.arztID).istPatientZugeordnet = true);
            }
            catch (Exception err)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(err);
            }

        }

        /// <summary>
        /// Ladet Arztbriefempfaengerliste aus Verzeichnis
        /// </summary>
        /// <param name="pfad">Pfad in dem die Liste liegt</param>
        /// <returns>Empfaengerliste</returns>
        public static EmpfaengerArztListe ladeListeArztbriefempfaengerAbgleich(string pfad)
        {
            return EmpfaengerArztListe.ladeListeArztbriefempfaenger(pfad, "empfaengerabgleich");
        }

        /// <summary>
        /// Ladet Arztbriefempfaengerliste 
        /// </summary>
        /// <returns>Empfaengerliste</returns>
        public static EmpfaengerArztListe ladeListeArztbriefempfaenger()
        {
            // An empty path and the criterion "empfaengerliste" select the plain recipient list.
            return EmpfaengerArztListe.ladeListeArztbriefempfaenger("", "empfaengerliste");
        }

        /// <summary>
        /// ladet Empfaengerliste aus Verzeichnis
        /// </summary>
        /// <param name="pfad">Pfad des Verzeichnisses</param>
        /// <param name="krit">Kriterium Empfaengerliste oder aenderungsliste</param>
        /// <returns>Empfaengerliste mit oder ohne Patientenzugeordnet</returns>
        public static EmpfaengerArztListe ladeListeArztbriefempfaenger(string pfad, string krit)
        {
            DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt> behaelter = new DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt>();
            EmpfaengerArztListe lstArztbriefempfaenger = new EmpfaengerArztListe();
            behaelter.vfpFunktion = EmpfaengerArztListe.BEZEICHNUNGPROZEDURARZTBRIEFEMPFAENGER;
            behaelter.xmlDatenVertrag = EmpfaengerArztListe.BEZEICHNUNGXMLALIAS;
            //Finde Tabelle heraus
            behaelter.tabelle = SprachDateien.ladeZeichenKetten("tblArztbriefempfaenger");
            behaelter.verzeichnis = pfad;
            behaelter.kriterium = krit;
            // Whatever the loader returns is passed on unsorted and unchecked.
            lstArztbriefempfaenger = behaelter.ladeListe();

            return lstArztbriefempfaenger;
        }

        /// <summary>
        /// Ladet Empfaengerliste aus Verzeichnis
        /// </summary>
        /// <param name="patID">Ladet Empfaengerliste aus Patient</param>
        /// <returns>Empfaengerliste mit Patientenzuordnung</returns>
        public static EmpfaengerArztListe ladeListeArztbriefempfaenger(int patID, string krit = "")
        {

            EmpfaengerArztListe rueckgabe = new EmpfaengerArztListe();
            // -1 means no patient; an empty list comes back then without a database call.
            if (patID != -1)
            {
                try {
                    DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt> datenbehaelterVfp = new DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt>();
                    datenbehaelterVfp.xmlDatenVertrag = EmpfaengerArztListe.BEZEICHNUNGXMLALIAS;
                    //Finde Tabelle heraus
                    datenbehaelterVfp.tabelle = SprachDateien.ladeZeichenKetten("tblArztbriefempfaenger");
                    datenbehaelterVfp.vfpFunktion = EmpfaengerArztListe.BEZEICHNUNGPROZEDURARZTBRIEFEMPFAENGER;
                    datenbehaelterVfp.kriterium = krit;
                    datenbehaelterVfp.patient = patID;
                    rueckgabe = datenbehaelterVfp.ladeListe();




                // The loader's result can be null, and that null is returned.
                if (rueckgabe != null)
                {
                    rueckgabe.sortiereNachname();
                }

                }
                catch (Exception err ) {
                    QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(err);
                }
            }

            return rueckgabe;
        }

        /// <summary>
        /// Konvertiert die EmpfaengerArztListe in eine EmpfaengerListe
        /// </summary>
        public static implicit operator EmpfaengerListe(EmpfaengerArztListe liste)
        {
            EmpfaengerListe liste2 = new EmpfaengerListe();
            foreach (EmpfaengerArzt empfaenger in liste)
            {
                // Every doctor is added as a new Empfaenger built by the implicit conversion.
                liste2.Add((Empfaenger)empfaenger);
            }
            return liste2;
        }

    }
}
