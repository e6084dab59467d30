/*
 * Gathers one patient's integrity findings with optional master data (Stamm) and tracks whether
 * the patient is selected and how its cleanup ended. The selection and outcome setters signal
 * changes through the inherited HinweisEigenschaftGeaendert with the property name. PruefungBasis
 * creates one of these per patient number. It sets IstSelektiert through bulk selection and writes
 * BereinigungErfolgreich during cleanup.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetPatient : BasisEingabe
    {
        /// <summary>
        /// This number is kept apart from the records' own numbers, so the caller of the
        /// constructor must keep the two matching.
        /// </summary>
        private int _patientennummer;
        private Stamm _stammdaten;
        /// <summary>
        /// The field starts as an empty list, but the constructor replaces it with the passed list
        /// instance itself, not a copy.
        /// </summary>
        private DatenintegritaetDatensatzListe _lstDatensaetze = new DatenintegritaetDatensatzListe();
        private bool _istSelektiert;
        /// <summary>
        /// Holds the enum's default value until a cleanup run assigns an outcome.
        /// </summary>
        private AuflistungenDatenintegritaet.Erfolgsmeldung _bereinigungErfolgreich;

        public int Patientennummer
        {
            get { return _patientennummer; }
            set { _patientennummer = value; }
        }

        public Stamm Stammdaten
        {
            get { return _stammdaten; }
            set { _stammdaten = value; }
        }

        public DatenintegritaetDatensatzListe ListeDatensaetze
        {
            get { return _lstDatensaetze; }
            set { _lstDatensaetze = value; }
        }

        public bool IstSelektiert
        {
            get { return _istSelektiert; }
            set
            {
                _istSelektiert = value;
                HinweisEigenschaftGeaendert("IstSelektiert");
            }
        }

        public AuflistungenDatenintegritaet.Erfolgsmeldung BereinigungErfolgreich
        {
            get { return _bereinigungErfolgreich; }
            set
            {
                _bereinigungErfolgreich = value;
                HinweisEigenschaftGeaendert("BereinigungErfolgreich");
            }
        }

        public string TextDarstellung
        {
            get
            {
                // The number always appears after the localized short label, for example 'label:
                // 17'. With master data, it is wrapped in parentheses after bezeichnungName;
                // without master data, it stands alone.
                var kurzeBezeichnungPatnum = SprachDateien.ladeZeichenKetten("wbPatientennummerKurz") + ": " + Patientennummer;
                if (Stammdaten != null)
                {
                    return Stammdaten.bezeichnungName + " (" + kurzeBezeichnungPatnum + ")";
                }
                return kurzeBezeichnungPatnum;
            }
        }

        public DatenintegritaetPatient(int patientennummer, Stamm stamm, DatenintegritaetDatensatzListe lstDatensaetze)
        {
            Patientennummer = patientennummer;
            Stammdaten = stamm;
            ListeDatensaetze = lstDatensaetze;
        }
    }
}
