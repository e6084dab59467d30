/*
 * Imports one coping record in the coach program without protocol logging. It gets the record's
 * list attribute by reflection, runs the base class's match step, fills a missing coping date and
 * then runs the save step.
 */
using QuaroVio.Allgemein.Attribute;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Attribute.ImportAbgleich;
using System;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.FestlegungVariation;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse dient für den Import von Patientendaten im Coach-Programm
    /// </summary>
    public class ImportAbgleichCOACH : ImportAbgleichPatientendatenBasis
    {
        protected override bool SollProtokolliertWerden { get { return false; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImportAbgleichCOACH()
        {
        }

        public void patientenImportCoping(Coping coping, Stamm stamm)
        {
            Type t = coping.GetType();
            KlassenListeAttribute kla = HoleKlassenListeAttribut(t);

            // The patient keeps its current number as the new number, and this is set before the
            // match step receives stamm.
            stamm.neuePatientennummer = stamm.patnummer;

            abgleichUntersuchungsdatensaetze(t, kla.typKlassenListe, coping, stamm);

            // TestFehlendeDaten
            if (!coping.copingDatum.HasValue)
            {
                // When no coping date is set, the examination date is used instead, so the record
                // is stored with a date.
                coping.copingDatum = coping.untersuchungsdatum;
            }

            // Saving comes after the date fallback, so the filled-in date is written.
            speichereUntersuchungsdatensaetze(t, kla.typKlassenListe, coping, stamm);


        }  
    }
}
