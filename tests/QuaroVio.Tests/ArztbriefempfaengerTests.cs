using System;
using System.IO;
using System.Linq;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Arztbriefempfänger eines Patienten: Server und Client je im eigenen Anwendungsbereich, der Client mit dem
    /// Wörterbuch, aus dem die Datenklassen (016) ihre Tabellennamen nehmen
    /// </summary>
    public class ArztbriefempfaengerTests
    {
        /// <summary>
        /// Das Datenblatt speichert die Empfänger des Patienten (EmpfaengerPatient, VmDatenblatt.speichernDerDaten)
        /// und lädt sie wieder (VmDatenblatt, VmPatientSuche): es kommen die zugeordneten Ärzte nach Namen, nicht
        /// die übrigen; ein zweites Speichern ersetzt die Zuordnung, die Zuordnung aus dem Import eines anderen
        /// Patienten (ImportAbgleichPatientGesamtBasis) lässt sie stehen; die Übersicht hat alle Ärzte.
        /// </summary>
        [Fact]
        public void DatenblattLaedtDieGespeichertenEmpfaengerDesPatienten()
        {
            using (Testserver server = new Testserver())
            {
                string[] ergebnis = Testumgebung.erstelleClient<ClientArztbriefempfaenger>().speichereUndLadeEmpfaenger(server.adresse);

                Assert.Equal(new[] { "Berg, Zahn", "Berg, Zahn", "Zahn", "Otto", "Zahn, Berg, Otto" }, ergebnis);
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: Anwendung mit Wörterbuch, dann die Aufrufe von Datenblatt, Patientensuche, Import und
    /// Übersicht der Arztbriefempfänger
    /// </summary>
    public class ClientArztbriefempfaenger : MarshalByRefObject
    {
        private const int PATIENT = 12, PATIENTIMPORT = 13;

        public string[] speichereUndLadeEmpfaenger(string adresse)
        {
            Testumgebung.starteAnwendung();
            Testumgebung.verbinde(adresse, new Signatur("KLINIK1"));
            try
            {
                EmpfaengerArzt zahn = speichereArzt("Zahn"), berg = speichereArzt("Berg"), otto = speichereArzt("Otto");
                EmpfaengerPatient.speichereListeArztbriefempfaenger(PATIENT, new EmpfaengerArztListe { zahn, berg });
                string datenblatt = namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENT, string.Empty));
                string suche = namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENT, "empfaengersuche"));

                EmpfaengerPatient.speichereListeArztbriefempfaenger(PATIENT, new EmpfaengerArztListe { zahn });
                EmpfaengerPatient.speichereEmpfaengerZuordnung(new EmpfaengerPatientListe { new EmpfaengerPatient { patnummer = PATIENTIMPORT, arztID = otto.arztID } });
                return new[] { datenblatt, suche, namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENT, string.Empty)),
                               namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENTIMPORT, string.Empty)), namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger()) };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// ein Arzt, wie der Client ihn aus einer Antwort liest (der Konstruktor verlangt das Land der laufenden
        /// WPF-Anwendung), gespeichert wie in der Verwaltung der Arztbriefempfänger
        /// </summary>
        private static EmpfaengerArzt speichereArzt(string nachname)
        {
            EmpfaengerArzt arzt = new DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt>
            {
                xmlErgebnis = "<VFPData><arztbriefempfaenger><a_id>" + EmpfaengerArzt.holeNeueArztID() + "</a_id><a_nname>" + nachname + "</a_nname></arztbriefempfaenger></VFPData>"
            }.ladeListeDirekt().Single();
            EmpfaengerArzt.speichereEmpfaenger(arzt);
            return arzt;
        }

        private static string namen(EmpfaengerArztListe liste)
        {
            return string.Join(", ", liste.Select(x => x.nachname));
        }
    }
}
