/*
 * View model for one thyroid sonography record. It pulls that record from the parent data sheet
 * view model when it is constructed. It loads the perfusion choices once, for binding. All date
 * changes go through the shared base-class date helper.
 */
using QuaroVio.Client.Patient.BasisKlassen;
using System;


namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmSonographieSchilddruese : VmEingabeUntermaskenUnabhaengigBasis
    {
        #region Felder

        /// <summary>
        /// Loaded in the field initializer, so each instance fetches its own perfusion list once,
        /// before the constructor body runs.
        /// </summary>
        private readonly Daten.AuswahlOptionen.Klassen.SonographieSchilddruese.SonoSDPerfusionListe _lstSchilddruesePerfusion = Daten.AuswahlOptionen.Klassen.SonographieSchilddruese.SonoSDPerfusion.ladeListe();
        private Daten.Datenstrukturen.Patientendaten.SonographieSchilddruese _sonographieSchilddruese;
        #endregion
        #region Eigenschaften

        public Daten.AuswahlOptionen.Klassen.SonographieSchilddruese.SonoSDPerfusionListe lstSchilddruesePerfusion
        {
            get { return _lstSchilddruesePerfusion; }
        }

        public DateTime? untersuchungsdatumNullable
        {
            get
            {
                return sonographieSchilddruese.untersuchungsdatum;
            }
            set
            {
                // Stores whatever setzeUntersuchungsdatum returns for the old value, the requested
                // value and the record, so the stored date may differ from the value passed in.
                sonographieSchilddruese.untersuchungsdatum = setzeUntersuchungsdatum(sonographieSchilddruese.untersuchungsdatum, value, sonographieSchilddruese);
                HinweisEigenschaftGeaendert("untersuchungsdatumNullable");
            }
        }

        public Daten.Datenstrukturen.Patientendaten.SonographieSchilddruese sonographieSchilddruese
        {
            get { return _sonographieSchilddruese; }
            // Raises no change notification, so bindings to the record itself are not refreshed
            // when it is replaced.
            set
            {
                _sonographieSchilddruese = value;
            }
        }
        #endregion

        #region Konstruktoren
        public VmSonographieSchilddruese(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // The record comes from the parent view model through the generic base helper, and
            // every other member here reads and writes it.
            sonographieSchilddruese = aktualisiereVM<Daten.Datenstrukturen.Patientendaten.SonographieSchilddruese>(vmDatenblattUebergeordnet);
        }
        #endregion

        #region Methoden

        #region Validierung
        public override bool validiereDaten()
        {
            //Validierung hat keine Felder, die Pflicht sind.
            return true;
        }
        #endregion

        #endregion
    }
}
