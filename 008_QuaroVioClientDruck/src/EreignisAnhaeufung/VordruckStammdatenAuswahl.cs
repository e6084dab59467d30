/*
 * Prints a blank master-data form or a patient's master-data form, where the value of artFormular
 * selects the report files and the label through an attribute on that enum value. Each patient
 * gets one printout. ladeBerichte looks up the report files for the current form type. ladeVm
 * passes the patient, the blank-form flag and the application's stored signature to a plain
 * VmDruckBasis. holeDateiName derives the output name from the form label or from the patient.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Interfaces;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Logik für die Auswahl der Vordrucke zu den Stammdaten.
    /// </summary>
    public class VordruckStammdatenAuswahl : DruckAuswahlBasis
    {
        #region Felder
        /// <summary>
        /// Feld des Vordrucks.
        /// </summary>
        private AuflistungenAusgaben.artFormular _artFormular;
        #endregion Felder

        #region Eigenschaften
        /// <summary>
        /// Eigenschaft des Vordrucks.
        /// </summary>
        public AuflistungenAusgaben.artFormular artFormular
        {
            get { return _artFormular; }
            set { _artFormular = value; }
        }

        /// <summary>
        /// Das Formular wird leer (ohne Patientendaten) gedruckt
        /// </summary>
        public bool blankoDruck { get; set; }
        #endregion Eigenschaften

        #region Konstruktoren
        /// <summary>
        /// Konstrukor zum initialisieren eigener Werte.
        /// </summary>
        public VordruckStammdatenAuswahl()
        {
            // Neither lstBericht nor druckausgabe is set here; ladeBerichte and holeDateiName fill
            // them from the form attribute later.
            patientenbezogen = true;
            eigenerSeitenAufbau = false;

            anzahlAusdruck = 1;

            artAusgabe = AuflistungenAusgaben.artAusgaben.vordruckStammdaten;

            seitenBreite = 793;
            seitenHoehe = 1122;
            ausrichtung = PageOrientation.Portrait;
        }
        #endregion Konstruktoren

        #region private Funktionen
        /// <summary>
        /// Funktion zum laden der Attribute des gegebenen Vordrucks.
        /// </summary>
        /// <returns>Atrribute.</returns>
        private VordruckStammdatenAuswahlAttribute holeArtFormularAttribut()
        {
            // Reads the attribute of the current artFormular value on every call, so a changed
            // artFormular takes effect right away.
            return SprachDateien.ladeAttribut<AuflistungenAusgaben.artFormular, VordruckStammdatenAuswahlAttribute>(artFormular);
        }
        #endregion private Funktionen

        #region Funktionen
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        public override void ladeDaten(int patIndex)
        {
            anzahlTermine = 1;
        }

        public override List<string> ladeBerichte(int patIndex, int index)
        {
            // lstBericht is replaced on every call, and both parameters are ignored.
            lstBericht = holeArtFormularAttribut().lstBerichtsdateien;

            return lstBericht;
        }

        public override VmDruckBasis ladeVm(int patIndex, int index)
        {
            // The signature is read from the application-wide properties, so it must have been
            // stored there before printing.
            return new VmDruckBasis
            {
                patient = patienten[patIndex],
                blankoDruck = blankoDruck,
                Signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]
            };
        }

        public override void aufraeumarbeiten()
        {

        }

        public override void ladeEinstellungen()
        {

        }

        public override string holeDateiName(int patient, int index)
        {
            VordruckStammdatenAuswahlAttribute artFormAt = holeArtFormularAttribut();

            // druckausgabe is overwritten as a side effect. The form label is the result only when
            // the patient has no stamm, otherwise the patient-based name replaces it. With neither
            // an attribute nor a stamm, the result is an empty string.
            druckausgabe = string.Empty;

            if (artFormAt != null)
            {
                druckausgabe = artFormAt.Beschriftung;
            }

            if (patienten[patient].stamm != null)
            {
                druckausgabe = ErstelleDateinamePatient(patienten[patient]);
            }
            return druckausgabe;
        }
        #endregion Funktionen

        #region Word-Funktionen
        public override void ladeWordVorlage()
        {

        }

        public override void speichereGedruckteBriefe()
        {

        }
        #endregion Word-Funktionen
    }
}
