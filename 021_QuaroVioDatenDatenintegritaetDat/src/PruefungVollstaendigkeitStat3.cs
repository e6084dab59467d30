/*
 * Finds gaps in the numbering of inpatient days and closes them by renumbering. Each XML row
 * becomes a DatenintegritaetDatensatzVollstaendigkeitStat3. Cleanup takes each distinct Datum
 * among the patient's records once. For that date it loads the inpatient-day list using the
 * facility signature stored in the application properties. It numbers the days consecutively from
 * 1 in list order, saves the list and logs the date.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet.Erfolgsmeldung;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using static QuaroVio.Allgemein.Funktionen.Umrechner;
using static QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung;
using static QuaroVio.Allgemein.Konstanten.IndizierungStrukturen;
using Erfolgsmeldung = QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet.Erfolgsmeldung;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class PruefungVollstaendigkeitStat3
        : PruefungEinDatenzugriffBasis
    {
        #region abstrakte Methoden

        protected override string WoerterbucheintragZwischenueberschrift => "wbDatenintegritaetProtokollStationaereTageFehlenderTag";

        protected override string BezeichnungMethode => "ermittleStationaereTageFehlenderTag";

        public override bool SollProtokollErstelltWerden => true;
        #endregion


        #region Methoden

        protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement) => new DatenintegritaetDatensatzVollstaendigkeitStat3(xelement);

        /// <summary>
        /// Empty because this check needs no preparation before patients are cleaned.
        /// </summary>
        protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
        }

        protected override Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
        {
            Erfolgsmeldung erg = Erfolgsmeldung.Fehler;

            try
            {
                // The cast throws if the stored object is not a Signatur, and the catch then
                // returns Fehler.
                Signatur signatur = (Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung];

                // GroupBy on Datum followed by First keeps one record per date, so records dated
                // the 3rd, 3rd and 5th give two passes. The cast throws if a record is of another
                // type.
                foreach (DatenintegritaetDatensatzVollstaendigkeitStat3 ds in patient.ListeDatensaetze.GroupBy(x => ((DatenintegritaetDatensatzVollstaendigkeitStat3)x).Datum).Select(group => group.First()).ToList())
                {
                    StationaereTageListe lst = StationaereTage.ladeStationaereTage(patient.Stammdaten, ds.Datum, signatur);

                    for (int i = 0; i < lst.Count; i++)
                    {
                        // Numbering follows list order, so a three-entry list gets 1, 2, 3
                        // regardless of the numbers stored before.
                        lst[i].stationaererBehandlungstag = i + 1;
                    }

                    // Saves after each date, not once at the end.
                    StationaereTage.SpeichereStationaereDaten(lst, patient.Patientennummer, ds.Datum);

                    fuegeProtokollBereinigungTextHinzu(ersetzeZeichenketteBenachrichtigung("wbDatenintegritaetBereinigungProtokollStationaereTageVollstaendigkeit", dateTimeToString(ds.Datum)));
                }

                // Reached only after every date was saved; if a later date throws, earlier dates
                // stay saved and Fehler is returned.
                erg = Erfolgsmeldung.Erfolg;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                erg = Erfolgsmeldung.Fehler;
            }

            return erg;
        }
        #endregion
    }
}
