using System;

using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Datenbindung zur Maske Verlauf verwandter Diabetiker
    /// </summary>
    public class VmVerwandterVerlauf : VmEingabeVerwandteBasis
    {
        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="vmUebergeordnet">ÜbergeordnetesViewModel</param>
        public VmVerwandterVerlauf(VmModulBasis vmUebergeordnet)
        {
            _vmUebergeordnet = vmUebergeordnet;
            // The constructor only works with a VmVerwandter parent; any other type throws an
            // InvalidCastException.
            var vmVerwandter = (VmVerwandter)_vmUebergeordnet;
            verwandterVerlauf = vmVerwandter.verwandterVerlauf;
            // The first set goes through the first-load branch of the setter, which puts in the current
            // time when the stored date is null and then refreshes the follow-up data.
            untersuchungsdatumNullable = verwandterVerlauf.untersuchungsdatum;
        }

        #endregion Konstruktor
        #region Eigenschaften

        /// <summary>
        /// Liste der möglichen Messwerte
        /// </summary>
        private readonly VerwandteArtMessungListe _verwandteMesswerte = VerwandteArtMessung.ladeListe();
        /// <summary>
        /// Liste der möglichen Messwerte
        /// </summary>
        public VerwandteArtMessungListe lstVerwandteMesswerte
        {
            get { return _verwandteMesswerte; }
        }

        /// <summary>
        /// Der zu bearbeitende Datensatz 
        /// </summary>
        private VerwandteVerlauf _verwandterVerlauf;
        /// <summary>
        /// Der zu bearbeitende Datensatz 
        /// </summary>
        public VerwandteVerlauf verwandterVerlauf
        {
            get { return _verwandterVerlauf; }
            set { _verwandterVerlauf = value; }
        }

        /// <summary>
        /// Das Untersuchungsdatum für die Terminliste
        /// </summary>
        private DateTime? _untersuchungsdatumNullable;
        /// <summary>
        /// Gibt an, ob das Untersuchungsdatum bereits erstmalig gesetzt wurde
        /// </summary>
        private bool _untersuchungsdatumGeladen;
        /// <summary>
        /// Das Untersuchungsdatum für die Terminliste
        /// </summary>
        public DateTime? untersuchungsdatumNullable
        {
            get { return _untersuchungsdatumNullable; }
            set
            {
                // Only the first assignment skips validation, so the initial load is not checked
                // against the appointment list.
                if (!_untersuchungsdatumGeladen)
                {
                    _untersuchungsdatumGeladen = true;
                    _untersuchungsdatumNullable = value ?? DateTime.Now;
                    verwandterVerlauf.untersuchungsdatum = (DateTime)_untersuchungsdatumNullable;
                    verwandterVerlauf.aktualisiereVerlaufVerwandter();
                }
                else
                {
                    // When validation is not allowed, or the new date fails validation, the stored
                    // date stays unchanged, but the notification below still makes the view read
                    // back the old value.
                    if (verwandterVerlauf.validierungErlaubt)
                    {
                        if (verwandterVerlauf.validiereUntersuchungsdatumEingabe(_untersuchungsdatumNullable, value))
                        {
                            // The appointment list is updated with the old and new dates before
                            // the field is overwritten, because it needs the old value to find the
                            // entry.
                            verwandterVerlauf.aktualisiereTerminliste(_untersuchungsdatumNullable, value);
                            _untersuchungsdatumNullable = value;
                            if (_untersuchungsdatumNullable != null)
                            {
                                verwandterVerlauf.untersuchungsdatum = (DateTime)_untersuchungsdatumNullable;
                            }
                            else
                            {
                                // A cleared date is stored as DateTime.MinValue because the
                                // record's date is not nullable.
                                verwandterVerlauf.untersuchungsdatum = DateTime.MinValue;
                            }
                            verwandterVerlauf.aktualisiereVerlaufVerwandter();
                        }
                    }
                }
                // Raised in every case, so a rejected entry in the date control falls back to the
                // stored value.
                HinweisEigenschaftGeaendert(nameof(untersuchungsdatumNullable));
            }
        }

        #endregion Eigenschaften
        #region Methoden

        /// <summary>
        /// Führt Validierung des Datensatzes durch
        /// </summary>
        /// <returns>true=Validierung war o.k.; false=Validierung fehlgeschlagen</returns>
        public bool validiereDaten()
        {
            return verwandterVerlauf.validierung();
        }

        #endregion Methoden
    }
}
