/*
 * Opens a modal dialog for changing an appointment's dates and hands the user's input back to the
 * caller. The static method builds a view model from the appointment's examination date, discharge
 * date, type and signature, plus the appointment list and the Stamm record. It binds that view
 * model to the window and blocks until the dialog closes. It then copies the view model's final
 * state into a seven-item tuple.
 */
using System;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.Funktionen.Liste;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Amtsarzt;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Arbeitshygieniker;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Brustraumuntersuchungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.AmtsarztListen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.ArbeitshygienikerListen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.DialysepatientenListen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.LaryngoskopieartListen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Referenzwerte;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Sonographie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Tags.TbBefunde;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Tags.TbProbleme;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Tags.TbTbDiagnosen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Referenzwerte;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Sonographie;
using QuaroVio.Mediator.Kommandos;
namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Holds no state of its own; the only member is the static entry point below.
    /// </summary>
    public class AufrufDatumAendern
    {
        /// <summary>
        /// Tuple order is the confirmation flag, admission date, discharge date, inpatient-day
        /// list, history list, subform appointment and additional-record list. Callers read these
        /// items by position.
        /// </summary>
        public static Tuple<bool, DateTime, DateTime, StationaereTageListe, VerlaufListe, Termin, BasisUntersuchungsdatenPatientListe> RufeDatumAendernAuf(Termin termin,
                                                                                              TerminListe lstTermine,
                                                                                              Stamm stamm)
        {
            VmDatumAendern vmDatumAendern = new VmDatumAendern(termin.untersuchungsDatum, termin.entlassdatum,termin.art,lstTermine,stamm,termin.signatur);
            // DataContext is set before the window is shown, so the dialog's bindings resolve
            // against this view model from the start.
            FnstrDatumAendern datumAendern = new FnstrDatumAendern() { DataContext = vmDatumAendern };
            // ShowDialog blocks until the window closes, so the reads below see the values as the
            // user left them.
            datumAendern.ShowDialog();

            // The flag is true only when dialogErgebnis is true; a null or false result gives
            // false. The other items are returned either way, so callers should check the flag
            // before applying them.
            return new Tuple<bool, DateTime, DateTime, StationaereTageListe, VerlaufListe, Termin,BasisUntersuchungsdatenPatientListe>(vmDatumAendern.dialogErgebnis.HasValue && vmDatumAendern.dialogErgebnis.Value,
                                                                                                                    QuaroVio.Allgemein.Funktionen.Umrechner.datetimeNullableToDatetime(vmDatumAendern.Aufnahmedatum), 
                                                                                                                    QuaroVio.Allgemein.Funktionen.Umrechner.datetimeNullableToDatetime(vmDatumAendern.Entlassdatum),
                                                                                                                    vmDatumAendern.ListeStationaereTage,
                                                                                                                    vmDatumAendern.ListeArtAendern,
                                                                                                                    vmDatumAendern.TerminUntermasken,
                                                                                                                    vmDatumAendern.ListeDatensaetzeZusatz);
        }
    }
}
