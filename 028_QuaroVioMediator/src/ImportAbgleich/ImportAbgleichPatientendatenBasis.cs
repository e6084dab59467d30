using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using System;
using System.Collections.Generic;
using System.Reflection;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Funktionen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Basisklasse für Datensätze auf Patientenklassenbasis (Stamm, Verlauf etc.)
    /// </summary>
    public abstract class ImportAbgleichPatientendatenBasis :ImportAbgleichDatenBasis
    {
        protected override string WoerterbuchschluesselBezeichnungPerson
        {
            get { return "wbPatient"; }
        }

        public ImportAbgleichPatientendatenBasis() { }
        public ImportAbgleichPatientendatenBasis(artImport artImport) : base(artImport) { }
        /// <summary>
        /// Erstellt den String für die Anzeige des Zusatzes möglicher doppelter Datensätze
        /// </summary>
        /// <param name="wbSchluesselBeschriftung">Wörterbuchschlüssel der Beschriftung</param>
        /// <param name="zusatz">Zusatzobjekt, vorzugsweise der Datensatzzusatz zur Datensatzprüfung auf doppelten Eintrag</param>
        /// <returns>fertiger String</returns>
        protected string ErstelleDatenabgleichDatumZusatz(string wbSchluesselBeschriftung, Object zusatz)
        {
            string beschriftung = SprachDateien.ladeZeichenKetten(wbSchluesselBeschriftung);
            // Example: ", Date: 12.03." ; a null add-on leaves only the label and a trailing colon
            // and space.
            return ", " + beschriftung + ": " + (zusatz != null ? zusatz.ToString() : null);
        }

        /// <summary>
        /// Gleichet den zu übernehmenden Datensatz an den zu löschenden an.
        /// </summary>
        /// <param name="stamm">Datenobjekt des Stammdatensatzes</param>
        /// <param name="datenImport">importierter Datenobjekt</param>
        /// <param name="datenDatenbank">bereits vorhandenes Datenobjekt</param>
        protected void listenAbgleich(Stamm stamm, BasisUntersuchungsdatenPatient datenImport, BasisUntersuchungsdatenPatient datenDatenbank)
        {
            listenAbgleich(stamm, datenImport, datenDatenbank, String.Empty);
        }

        /// <summary>
        /// Gleichet den zu übernehmenden Datensatz an den zu löschenden an.
        /// </summary>
        /// <param name="stamm">Datenobjekt des Stammdatensatzes</param>
        /// <param name="datenImport">importierter Datenobjekt</param>
        /// <param name="datenDatenbank">bereits vorhandenes Datenobjekt</param>
        /// <param name="abgleichZusatz">Zusatz zu Datenabgleichen</param>
        protected void listenAbgleich(Stamm stamm, BasisUntersuchungsdatenPatient datenImport, BasisUntersuchungsdatenPatient datenDatenbank, String abgleichZusatz)
        {
            // The examination date of the imported record is used as the reconciliation date shown
            // to the user.
            FuehreDatenangleichPatientDurch(datenImport, datenDatenbank, stamm, datenImport.untersuchungsdatum, abgleichZusatz);
        }

        /// <summary>
        /// Gleicht einen Untersuchungsdatensatz mit einem bereits vorhandenen Datensatz desselben Untersuchungsdatums ab.
        /// </summary>
        /// <param name="t">Datenstrukturtyp des Datensatzes</param>
        /// <param name="typKlassenListe">Typ der Klassenliste</param>
        /// <param name="b">Untersuchungsdatenobjekt</param>
        /// <param name="stamm">Stammdatenobjekt des Patienten</param>
        protected void abgleichUntersuchungsdatensaetze(System.Type t, System.Type typKlassenListe, QuaroVio.Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient b, QuaroVio.Daten.Datenstrukturen.Patientendaten.Stamm stamm)
        {
            //Wen die neue PatientID größer 0 ist, wir untersucht, ob in Tabelle t bereits ein Datensatz für die aktuelle Patienten- und Untersuchungsnummer vorhanden ist.
            //Ist dies der Fall, müssen evtl. beide Datensätze geangleicht werden.

            if (stamm.neuePatientennummer > 0 && (bool)b.GetType().GetMethod("istDatensatzVorhanden").Invoke(null, new object[] { stamm.patnummer, b.untersuchungsdatum }))
            {
                BasisUntersuchungsdatenPatient untersuchungSave = LadeDatensatzDatenbank(typKlassenListe, t, stamm, b.untersuchungsdatum);

                listenAbgleich(stamm, b, untersuchungSave);
            }

            // The original date is set whether or not a duplicate was found, so every record saved
            // through this path has it filled in.
            if (b.datumOriginal == DateTime.MinValue) b.datumOriginal = b.untersuchungsdatum;
        }

        /// <summary>
        /// Führt Datenabgleich durch
        /// </summary>
        /// <param name="objektImport">zu speicherndes Datenobjekt</param>
        /// <param name="objektDatenbank">bereits existierendes Datenobjekt</param>
        /// <param name="stamm">Datenobjekt des Stammdatensatzes</param>
        /// <param name="datum">Termin der Erstellung des Datensatzes</param>
        protected void FuehreDatenangleichPatientDurch(BasisEingabe objektImport, BasisEingabe objektDatenbank, Stamm stamm, DateTime datum, string abgleichZusatz)
        {
            DatenabgleichListe listeDatenabgleich = objektImport.abgleichDaten(objektDatenbank, stamm, grossKleinIgnorieren);
            listeDatenabgleich.terminAbgleich = datum;
            listeDatenabgleich.TerminZusatz = abgleichZusatz;
            FuehreDatenangleichPatientDurch(listeDatenabgleich, objektImport, objektDatenbank, stamm);
        }

        /// <summary>
        /// Führt den Datenabgleich durch
        /// </summary>
        /// <param name="listeDatenabgleich">Liste der zu prüfenden Eigenschaften der Datensätze</param>
        /// <param name="objektImport">zu speicherndes Objekt</param>
        /// <param name="objektDatenbank">bereits existierendes Datenobjekt</param>
        /// <param name="stamm">Stamm</param>
        protected void FuehreDatenangleichPatientDurch(DatenabgleichListe listeDatenabgleich, BasisEingabe objektImport, BasisEingabe objektDatenbank, Stamm stamm)
        {
            FuehreDatenangleichDurch(listeDatenabgleich, objektImport, objektDatenbank, stamm.bezeichnungName);
        }

        /// <summary>
        /// Führt den Datenabgleich durch, zum einen ist der Aufruf mit einem speziellen Merkmal für die hinzugefügte Eigenschaft
        /// </summary>
        /// <param name="objektImport">basisobjekt aus Import</param>
        /// <param name="objektDatenbank">basisobjekt aus lokaler Datenbank</param>
        /// <param name="stamm">Stamm</param>
        /// <param name="merkmalZusatz">Signatur</param>
        /// <param name="datum">Zeitstempel</param>
        protected void FuehreDatenangleichMerkmalPatientDurch(BasisEingabe objektImport, BasisEingabe objektDatenbank, Stamm stamm, DateTime datum, string merkmalZusatz)
        {
            DatenabgleichListe listeDatenabgleich = objektImport.abgleichDaten(objektDatenbank, stamm, grossKleinIgnorieren);
            listeDatenabgleich.terminAbgleich = datum;

            // The feature add-on is only set when a question can come up, because it only changes
            // what the dialog shows.
            if (SollDatenabgleichErfolgen(listeDatenabgleich))
            {
                listeDatenabgleich.SetzeMerkmalZusatz(merkmalZusatz);
            }

            FuehreDatenangleichDurch(listeDatenabgleich, objektImport, objektDatenbank, stamm.bezeichnungName);
        }

        protected KlassenListeAttribute HoleKlassenListeAttribut(Type t)
        {
            KlassenListeAttribute klassenListeAttrib = null;

            // With several KlassenListeAttribute instances, the last one found wins; the result is
            // null if the type has none.
            foreach (Attribute attr in t.GetCustomAttributes(false))
            {
                if (attr is KlassenListeAttribute)
                {
                    klassenListeAttrib = (KlassenListeAttribute)attr;
                }
            }

            return klassenListeAttrib;
        }

        /// <summary>
        /// Speichert Untersuchungsdatensätze
        /// </summary>
        /// <param name="t">Datenstrukturtyp des Datensatzes</param>
        /// <param name="typKlassenListe">Typ der KlassenListe, um ein einzelnes Element der Klassenliste zu erstellen</param>
        /// <param name="b">Zu speicherndes Untersuchungsdatenobjekt</param>
        /// <param name="stamm">Stammdatenobjekt für Patienten</param>
        protected void speichereUntersuchungsdatensaetze(System.Type t, System.Type typKlassenListe, BasisUntersuchungsdatenPatient b, Stamm stamm)
        {
            MethodInfo aufrufSpeicherung = typeof(DatenbehaelterUntersuchungsdaten).GetMethod("datenSpeichern").MakeGenericMethod(typKlassenListe, t);
            // datenSpeichern must be a static generic method taking the list type and record type
            // as type arguments.
            aufrufSpeicherung.Invoke(null, new object[] { b, stamm });
        }
        
        protected BasisUntersuchungsdatenPatient LadeDatensatzDatenbank(Type typKlassenListe, Type t, Stamm stamm, DateTime datum)
        {
            MethodInfo untersuchungLaden = typeof(DatenbehaelterUntersuchungsdaten).GetMethod("terminLaden", new Type[] { typeof(Stamm), typeof(DateTime), typeof(Signatur) }).MakeGenericMethod(typKlassenListe, t);
            // An empty signature loads the record for this date without narrowing it by signature.
            object untersuchungsdatensatzJetzt = untersuchungLaden.Invoke(null, new object[] { stamm, datum, Signatur.LeererWert });
            
            return (BasisUntersuchungsdatenPatient)untersuchungsdatensatzJetzt;
        }

        protected List<BasisUntersuchungsdatenPatient> LadeListeDatensaetze(System.Type typKlassenListe, Type typ, Object[] uebergabeListeDatenImport)
        {
            MethodInfo aktualisiereUntersuchungsdaten = typeof(DatenbehaelterUntersuchungsdaten).GetMethod("untersuchungsdatenLaden", new Type[] { typeof(QuaroVio.Daten.Datenstrukturen.Patientendaten.Stamm), typeof(String) });
            // Exactly four arguments select the overload with three strings; any other count uses
            // the one with Stamm and a single string, so the array has to match one of them.
            if (uebergabeListeDatenImport.Length == 4)
            {
                aktualisiereUntersuchungsdaten = typeof(DatenbehaelterUntersuchungsdaten).GetMethod("untersuchungsdatenLaden", new Type[] { typeof(QuaroVio.Daten.Datenstrukturen.Patientendaten.Stamm), typeof(String), typeof(String), typeof(String) });
            }
            object untersuchungsdatensatzListe = aktualisiereUntersuchungsdaten.MakeGenericMethod(typKlassenListe, typ).Invoke(null, uebergabeListeDatenImport);

            // The cast throws InvalidCastException if the loader returns a list of the concrete
            // record type instead of the base type.
            return (List<BasisUntersuchungsdatenPatient>)untersuchungsdatensatzListe;
        }
    }
}
