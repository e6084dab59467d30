using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Datenaustausch.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels.Transfer;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Datenaustausch.ViewModels.TreeViewViewModels
{
    /// <summary>
    /// Liste der importierten Patienten des Datenimports. Sie gleicht jeden Patienten mit den
    /// Patienten der Datenbank ab: beim Anlegen kurz (gibt es einen ähnlichen Patienten?), beim
    /// Markieren vollständig (zuordnen, neu anlegen oder übergehen). Die Zuordnung wird in den
    /// Importdaten gespeichert, wo der Import sie liest (neuePatientennummer > 0: Patient der
    /// Datenbank wird ergänzt, sonst neu angelegt).
    /// </summary>
    public class VmTreeViewPatientListe : List<VmTreeViewPatient>
    {
        private readonly VmDatenimport _vmDatenimport;

        /// <summary>
        /// Stammdaten der Patienten in der Datenbank, beim ersten Abgleich geladen
        /// </summary>
        private StammListe _listePatientenDatenbank;

        /// <summary>
        /// Beim Markieren aller Patienten "alle übergehen" gewählt: weitere ähnliche Patienten werden
        /// bis zum Ende dieses Markierens ohne Nachfrage übergangen
        /// </summary>
        private bool _allePatientenUebergehenGewaehlt;

        private bool _allePatientenNeuAnlegenGewaehlt;

        /// <summary>
        /// "alle neu anlegen" gewählt: ähnliche Patienten werden ohne Nachfrage neu angelegt
        /// </summary>
        public bool allePatientenNeuAnlegenGewaehlt
        {
            get { return _allePatientenNeuAnlegenGewaehlt; }
            set { _allePatientenNeuAnlegenGewaehlt = value; }
        }

        private StammListe listePatientenDatenbank
        {
            get
            {
                if (_listePatientenDatenbank == null)
                {
                    _listePatientenDatenbank = Stamm.ladeStammdatenAbgleich() ?? new StammListe();
                }
                return _listePatientenDatenbank;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="vmDatenimport"></param>
        public VmTreeViewPatientListe(VmDatenimport vmDatenimport)
        {
            _vmDatenimport = vmDatenimport;
        }

        /// <summary>
        /// Kurzer Abgleich beim Anlegen des Patienten: ohne ähnlichen Patienten in der Datenbank ist
        /// er ein neuer Patient
        /// </summary>
        /// <param name="patient"></param>
        public void kurzAbgleichPatient(VmTreeViewPatient patient)
        {
            AuflistungenStammdaten.scoreVergleichAehnlichkeit tmpAehnlichkeit;
            patient.NeuerPatient = ermittlePatientDatenbank(patient.patient, out tmpAehnlichkeit) == null;
        }

        /// <summary>
        /// Abgleich beim Markieren eines Patienten. Gibt false zurück, wenn der Patient nicht
        /// importiert werden soll (übergangen oder die Zuordnung abgebrochen).
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        public bool gleichePatientenAb(VmTreeViewPatient patient)
        {
            // Vom Datenimport-Administrator zugeordnete Patienten behalten ihre Zuordnung
            if (patient.patient.zugeordnet)
            {
                return true;
            }

            AuflistungenStammdaten.scoreVergleichAehnlichkeit tmpAehnlichkeit =
                AuflistungenStammdaten.scoreVergleichAehnlichkeit.keine;
            Stamm tmpPatientDatenbank = patient.NeuerPatient ? null : ermittlePatientDatenbank(patient.patient, out tmpAehnlichkeit);

            if (tmpPatientDatenbank == null || allePatientenNeuAnlegenGewaehlt)
            {
                speichereZuordnung(patient, 0, AuflistungenPatiententransfer.artZuordnungTransfer.unbekannt);
                return true;
            }

            // Gleiche Stammdaten (oder gleiche KIS-Nummer): der Patient ist in der Datenbank gefunden
            if (tmpAehnlichkeit == AuflistungenStammdaten.scoreVergleichAehnlichkeit.gleich)
            {
                speichereZuordnung(patient, tmpPatientDatenbank.patnummer, AuflistungenPatiententransfer.artZuordnungTransfer.datenbank);
                return true;
            }

            if (_allePatientenUebergehenGewaehlt)
            {
                return false;
            }

            var tmpVmZuordnen = new VmPatientenZuordnen(patient.patient, _vmDatenimport.artDesImports, _vmDatenimport.allePatientenMarkierenGeklickt);
            if (new FnstrPatientenZuordnen { DataContext = tmpVmZuordnen }.ShowDialog() != true)
            {
                return false;
            }

            switch (tmpVmZuordnen.artZusfuehren)
            {
                case AuflistungenImport.artZusammenfuehren.zuordnen:
                    // Der Anwender bestätigt im Vergleich beider Patienten, dass es derselbe ist
                    if (!AufrufZusammenfuehrenDaten.rufeAbgleichPatientenAuf(tmpPatientDatenbank, patient.patient, tmpAehnlichkeit))
                    {
                        return false;
                    }
                    speichereZuordnung(patient, tmpPatientDatenbank.patnummer, AuflistungenPatiententransfer.artZuordnungTransfer.manuell);
                    return true;
                case AuflistungenImport.artZusammenfuehren.neuanlegenAlle:
                    allePatientenNeuAnlegenGewaehlt = true;
                    speichereZuordnung(patient, 0, AuflistungenPatiententransfer.artZuordnungTransfer.unbekannt);
                    return true;
                case AuflistungenImport.artZusammenfuehren.neuanlegen:
                    speichereZuordnung(patient, 0, AuflistungenPatiententransfer.artZuordnungTransfer.unbekannt);
                    return true;
                case AuflistungenImport.artZusammenfuehren.uebergehenAlle:
                    _allePatientenUebergehenGewaehlt = true;
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Patientennummern (aus den Importdaten) der markierten Patienten, kommagetrennt
        /// </summary>
        /// <returns></returns>
        public string erstelleListeSelektiertePatientennummern()
        {
            return string.Join(",", this.Where(x => x.istPatientSelektiert).Select(x => x.patient.patnummer));
        }

        /// <summary>
        /// Alle Patienten markieren; jeder Patient wird dabei abgeglichen
        /// </summary>
        public void allePatientenMarkieren()
        {
            ForEach(x => x.istPatientSelektiert = true);
            _allePatientenUebergehenGewaehlt = false;
        }

        /// <summary>
        /// Ist mindestens ein Patient zum Import markiert
        /// </summary>
        /// <returns></returns>
        public bool patientenFuerImportAusgewaehlt()
        {
            return this.Any(x => x.istPatientSelektiert);
        }

        /// <summary>
        /// Anzahl der Patienten in der Datenbank
        /// </summary>
        /// <returns></returns>
        public int HoleAnzahlPatientenInDatenbank()
        {
            return listePatientenDatenbank.Count;
        }

        /// <summary>
        /// Anzahl der markierten Patienten, die der Import neu anlegt (keinem Patienten der Datenbank
        /// zugeordnet)
        /// </summary>
        /// <returns></returns>
        public int HoleAnzahlPatientenNeuanlage()
        {
            return this.Count(x => x.istPatientSelektiert && x.patient.neuePatientennummer <= 0);
        }

        /// <summary>
        /// Patienten ohne ADT-Daten (nur aus ORU-Nachrichten) aus der Liste nehmen
        /// </summary>
        public void entfernePatientNurOruNachrichten()
        {
            RemoveAll(x => !x.patient.hl7ImportDatenAusADT);
        }

        /// <summary>
        /// Ähnlichster Patient der Datenbank (gleich vor wahrscheinlich gleich vor vielleicht gleich),
        /// null, wenn keiner ähnlich ist
        /// </summary>
        private Stamm ermittlePatientDatenbank(Stamm patientImport, out AuflistungenStammdaten.scoreVergleichAehnlichkeit aehnlichkeit)
        {
            Stamm ergebnis = null;
            aehnlichkeit = AuflistungenStammdaten.scoreVergleichAehnlichkeit.keine;
            foreach (Stamm tmpPatientDatenbank in listePatientenDatenbank)
            {
                var tmpAehnlichkeit = Stamm.stammDatenIdentisch(patientImport, tmpPatientDatenbank);
                if (rangAehnlichkeit(tmpAehnlichkeit) > rangAehnlichkeit(aehnlichkeit))
                {
                    ergebnis = tmpPatientDatenbank;
                    aehnlichkeit = tmpAehnlichkeit;
                }
            }
            return ergebnis;
        }

        private static int rangAehnlichkeit(AuflistungenStammdaten.scoreVergleichAehnlichkeit aehnlichkeit)
        {
            switch (aehnlichkeit)
            {
                case AuflistungenStammdaten.scoreVergleichAehnlichkeit.gleich:
                    return 3;
                case AuflistungenStammdaten.scoreVergleichAehnlichkeit.wahrscheinlichGleich:
                    return 2;
                case AuflistungenStammdaten.scoreVergleichAehnlichkeit.vielleichtGleich:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Zuordnung am Patienten setzen und in den Importdaten speichern, wenn sie sich ändert
        /// </summary>
        private static void speichereZuordnung(VmTreeViewPatient patient, int patientennummerDatenbank, AuflistungenPatiententransfer.artZuordnungTransfer artZuordnung)
        {
            if (patient.patient.neuePatientennummer == patientennummerDatenbank && patient.patient.artZugeordnet == artZuordnung)
            {
                return;
            }
            patient.patient.neuePatientennummer = patientennummerDatenbank;
            patient.patient.artZugeordnet = artZuordnung;
            Stamm.speicherePatientImport(patient.patient, patient.pfadMitDaten);
        }
    }
}
