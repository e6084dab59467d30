/*
 * Finds hospital stays with missing inpatient days and fills them in after asking the user. For
 * each record, a correction dialog is opened with a suggested end date from ermittleEndDatum. That
 * date is the day before the next appointment after the stay's start, or today if there is none.
 * The chosen end date sets how many day entries are created and saved under the record's start
 * date. Cancel, a missing dialog result or an exception stop the patient. Stays saved before that
 * point remain.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;
using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class PruefungFehlendeStationaereTage : PruefungEinDatenzugriffBasis
    {
        protected override string WoerterbucheintragZwischenueberschrift
        {
            get { return "wbDatenintegritaetProtokollFehlendeStationaereTage"; }
        }

        protected override string BezeichnungMethode
        {
            get { return "ermittleFehlendeStationaereTage"; }
        }

        public override bool SollProtokollErstelltWerden
        {
            get { return true; }
        }

        protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement)
        {
            return new DatenintegritaetDatensatzFehlendeStationaereTage(xelement);
        }

        protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
        }

        protected override AuflistungenDatenintegritaet.Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
        {
            AuflistungenDatenintegritaet.Erfolgsmeldung erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Unbekannt;

            try
            {
                // The installation signature is read from the application properties and passed to
                // every day entry. A missing or wrongly typed entry throws here and is reported as
                // Fehler.
                Signatur signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

                foreach (DatenintegritaetDatensatzFehlendeStationaereTage datensatz in patient.ListeDatensaetze)
                {
                    // The dialog is given a suggested end date. A null result gives fehler and
                    // cancel gives Abbruch; stays already saved are kept.
                    Tuple<DateTime, AuflistungenEingabemasken.speichernAbbruch> tplAbfrage = AufrufKorrekturStationaer.RufeKorrekturStationaerAuf(datensatz.Datum, patient.Stammdaten.bezeichnungName, ermittleEndDatum(patient.Patientennummer, datensatz.Datum));
                    if (tplAbfrage == null)
                    {
                        return AuflistungenDatenintegritaet.Erfolgsmeldung.Fehler;
                    }
                    else if (tplAbfrage.Item2 == AuflistungenEingabemasken.speichernAbbruch.abbrechen)
                    {
                        fuegeProtokollBereinigungTextHinzu(SprachDateien.ladeZeichenKetten("wbAbbruch"));
                        return AuflistungenDatenintegritaet.Erfolgsmeldung.Abbruch;
                    }

                    DateTime dtNeuesEnde = tplAbfrage.Item1;

                    // Both days are counted. For example, a start on day 3 and an end on day 5
                    // give 2 + 1 = 3 entries. An end before the start gives zero or fewer, so the
                    // loop adds nothing.
                    int anzahlTage = (dtNeuesEnde - datensatz.Datum).Days + 1;
                    StationaereTageListe lstStationaereTage = new StationaereTageListe();
                    for (int i = 0; i < anzahlTage; i++)
                    {
                        // fuegeNeuenTagHinzu is called anzahlTage times, each time with the
                        // record's start date.
                        lstStationaereTage.fuegeNeuenTagHinzu(patient.Stammdaten, datensatz.Datum, signatur);
                    }
                    // Saves the built list for this patient under the stay's start date, even when
                    // the list is empty.
                    StationaereTage.SpeichereStationaereDaten(lstStationaereTage, patient.Patientennummer, datensatz.Datum);
                    // Only the new end date is written to the protocol.
                    fuegeProtokollBereinigungTextHinzu(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbDatenintegritaetBereinigungProtokollStationaereTage", new object[] { Umrechner.dateTimeToString(dtNeuesEnde) }));
                }

                erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Erfolg;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Fehler;
            }

            return erfolgsmeldung;
        }

        /// <summary>
        /// Appointments strictly after the date count, so one on the same day is ignored. For
        /// example, appointments on days 5 and 12 with a start on day 8 leave day 12, so day 11 is
        /// suggested. With no later appointment, today is suggested.
        /// </summary>
        private DateTime ermittleEndDatum(int patNum, DateTime datum)
        {
            DateTime dtErgebnis = DateTime.Today;

            var termine = ErmittleAlleTermine(patNum).Where(x => x > datum).ToList();
            if (termine != null && termine.Count() > 0)
            {
                dtErgebnis = termine.Min().AddDays(-1);
            }

            return dtErgebnis;
        }
    }
}
