using System;
using System.Collections.Generic;
using System.Reflection;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Protokollierung;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using QuaroVio.Daten.Funktionen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse zum Zusammenführen von doppelten Verlaufdatensätzen für ein und dasselbe Untersuchungsdatum
    /// </summary>
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeVerlauf : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungZweiDatentypenBasis
    {

        /// <summary>
        /// Merges two follow-up records of the same examination date; the blood pressure
        /// self-measurement is handled as the additional data type next to the follow-up record.
        /// </summary>
        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeVerlauf() 
        {
            // The base class loads and reconciles this additional type alongside the main record,
            // so the type must be set before any reconciliation runs.
            _typZusatz = typeof(BlutdruckSelbstmessung);
        }

        /// <summary>
        /// Gleichet den zu übernehmenden Datensatz an den zu löschenden an
        /// </summary>
        /// <param name="datenImport">zu übernehmender Datensatz</param>
        /// <param name="datenDatenbank">zu löschender Datensatz</param>
        protected void gleicheVerlaufsdatensaetzeAb(BasisUntersuchungsdatenPatient datenImport, BasisUntersuchungsdatenPatient datenDatenbank)
        {
            // Without an existing database record there is nothing to reconcile, and the imported
            // record is kept unchanged.
            if (datenDatenbank == null)
            {
                return;
            }

            //Datenobjekte als Verlauf casten
            Verlauf verlaufDatenbank = (Verlauf)datenDatenbank;
            // Both casts throw InvalidCastException if either record is not a Verlauf;
            // GleicheDatensaetzeAb only calls this for an exact Verlauf type.
            Verlauf verlaufImport = (Verlauf)datenImport;

            //ursprüngliche Werte sichern
            verlaufImport.artOriginal = verlaufImport.art;
            // The original date is only set once, so a value already recorded by an earlier pass
            // is not overwritten.
            if (verlaufImport.datumOriginal == DateTime.MinValue) verlaufImport.datumOriginal = verlaufImport.untersuchungsdatum;

            //vereinigung 
            gleicheInsulintherapienAb(_stamm, verlaufImport, verlaufDatenbank);

            // Insulin therapy is reconciled before the general property comparison, so the shared
            // insulinStandard set there is in place when the lists are compared.
            listenAbgleich(_stamm, verlaufImport, verlaufDatenbank);
        }

        /// <summary>
        /// Gleichet doppelte Insulintherapien an. Bei CT-Insulintherapie werden die Anpassungen vorgenommen
        /// </summary>
        /// <param name="stamm">Stammdatensatzobjekt des Patienten</param>
        /// <param name="verlaufBehalten">Dauerhaft zu speichernder Verlaufsuntersuchungsdatum</param>
        /// <param name="verlaufWirdEntfernt">Verlaufsuntersuchungsdatensatz, welcher entfernt wird</param>
        private void gleicheInsulintherapienAb(Stamm stamm, Verlauf verlaufBehalten, Verlauf verlaufWirdEntfernt)
        {
            // The record being removed gets no data path; only the kept record is tied to the
            // unpacked import directory.
            KeyValuePair<Verlauf, string> paarWirdEntfernt = new KeyValuePair<Verlauf, string>(verlaufWirdEntfernt, string.Empty);
            KeyValuePair<Verlauf, string> paarBehalten = new KeyValuePair<Verlauf, string>(verlaufBehalten, _pfadMitDaten);
            try
            {
                // The therapy kind is reconciled first, because gleicheCTTherapieAb then checks
                // whether either kind still carries the generic value Insulintherapie.
                gleicheInsulintherapieArtAb(stamm, paarBehalten, paarWirdEntfernt, false);

                gleicheCTTherapieAb(stamm, paarBehalten, paarWirdEntfernt);
            }
            catch (Exception ex)
            {
                // Errors are reported but not rethrown, so the merge of the remaining follow-up
                // data continues even if the insulin reconciliation fails.
                Fehlermeldungen.meldungNormal(ex);
                BenachrichtigungFehler.meldung(ex);
            }
        }

        /// <summary>
        /// Gleichet doppelte CT-Insulintherapien zusammen.
        /// </summary>
        /// <param name="stamm">Stammdatensatzobjekt des Patienten</param>
        /// <param name="paarBehalten">Key-Value-Paar des dauerhaft zu erhaltenden Verlaufs</param>
        /// <param name="paarWirdEntfernt">Key-Value-Paar des zu löschenden Verlaufs</param>
        private void gleicheCTTherapieAb(Stamm stamm, KeyValuePair<Verlauf, string> paarBehalten, KeyValuePair<Verlauf, string> paarWirdEntfernt)
        {
            //entsprechende Eigenschaften des Verlaufs auswählen
            PropertyInfo eigenschaftArtBisher = typeof(Verlauf).GetProperty("artInsulintherapieBisher");
            // The property names are looked up by string, so renaming these Verlauf properties
            // makes GetProperty return null.
            PropertyInfo eigenschaftArtEmpfohlen = typeof(Verlauf).GetProperty("artInsulintherapieEmpfohlen");

            //entsprechenden Abgleich aus der Liste der zum Abgleich vorgesehenen Eigenschaften finden
            bool artInsulintherapieBisherGleich = PruefeInsulintherapieArtGleichUebergebener(paarWirdEntfernt.Key, paarBehalten.Key, eigenschaftArtBisher, artInsulinTherapie.ct);
            // Each flag is true when this therapy kind matches the generic value Insulintherapie
            // in both records, meaning the CT record itself must be adjusted.
            bool artInsulintherapieEmpfohlenGleich = PruefeInsulintherapieArtGleichUebergebener(paarWirdEntfernt.Key, paarBehalten.Key, eigenschaftArtEmpfohlen, artInsulinTherapie.ct);

            //Es darf keine Art der Insulintherapie vom Typ "Insulintherapie" nach einem Abgleich vorliegen. Dann muss auch der Datensatz der insulintherapie selbst angepasst werden.
            if (artInsulintherapieBisherGleich || artInsulintherapieEmpfohlenGleich)
            {
                Verlauf verlaufBehaltenTemp = paarBehalten.Key;
                Verlauf verlaufWirdEntferntTemp = paarWirdEntfernt.Key;
                // Loads and reconciles the duplicate CT records of both follow-ups; the merged CT
                // record is the source for the values copied below.
                CT ctDatensatz = (CT)LadeDoppelteDatensaetzeUndGleicheAb(typeof(CT));

                //WICHTIG: INslias-STandard kann zu diesem Zeitpunkt nicht geprüft werden, da bei doppelten Verläufen die Standardeigenschaft des Patienten bereits auf False gesetzt wird.

                if (artInsulintherapieBisherGleich)
                {
                    //nun manuelle Anpassung der Werte
                    CT ctBehalten = ctDatensatz.uebertrageNachCT(verlaufBehaltenTemp.insulinStandard ?? CT.ladeDatensatz(stamm.patnummer, verlaufBehaltenTemp.untersuchungsdatum), bisherEmpfohlen.bisher);
                    // Both records get the same CT object, so whichever one is saved afterwards
                    // carries the merged insulin values.
                    verlaufBehaltenTemp.insulinStandard = ctBehalten;
                    verlaufWirdEntferntTemp.insulinStandard = ctBehalten;
                }

                // If both flags are true, this block starts from the insulinStandard already set
                // above, so both the previous and the recommended values end up in one CT object.
                if (artInsulintherapieEmpfohlenGleich)
                {
                    //nun manuelle Anpassung der Werte
                    CT ctBehalten = ctDatensatz.uebertrageNachCT(verlaufBehaltenTemp.insulinStandard ?? CT.ladeDatensatz(stamm.patnummer, verlaufBehaltenTemp.untersuchungsdatum), bisherEmpfohlen.empfohlen);
                    verlaufBehaltenTemp.insulinStandard = ctBehalten;
                    verlaufWirdEntferntTemp.insulinStandard = ctBehalten;
                }
            }
        }

        /// <summary>
        /// Only an exact Verlauf takes the follow-up path; subclasses of Verlauf and the additional
        /// type go to the base reconciliation.
        /// </summary>
        protected override void GleicheDatensaetzeAb(BasisUntersuchungsdatenPatient datensatzWirdGespeichert, BasisUntersuchungsdatenPatient datensatzAbgleich, string abgleichZusatz)
        {
            if (datensatzWirdGespeichert.GetType() == typeof(Verlauf))
            {
                gleicheVerlaufsdatensaetzeAb(datensatzWirdGespeichert, datensatzAbgleich);
            }
            else
            {
                base.GleicheDatensaetzeAb(datensatzWirdGespeichert, datensatzAbgleich, abgleichZusatz);
            }
        }

        /// <summary>
        /// Speichert den überlebenden Verlaufsdatensatz und überspielt diesen mit BSM und Untersuchungsart in die eigentliche Tabelle des Datensatzes
        /// </summary>
        /// <param name="datensatzWirdGespeichert">zu bestehendem Datensatz hinzugefügter Verlaufsdatensatz</param>
        protected override void SpeichereZuBehaltendenDatensatz(BasisUntersuchungsdatenPatient datensatzWirdGespeichert)
        {
            // The cast assumes the base class has already loaded the additional record as a
            // BlutdruckSelbstmessung, matching _typZusatz set in the constructor.
            Verlauf.speichereVerlauf((Verlauf)datensatzWirdGespeichert, (BlutdruckSelbstmessung)_datensatzZusatzWirdGespeichert, string.Empty, "speicheredatensatzzusammenfuehren");
        }
    }
}
