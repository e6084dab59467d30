/*
 * Merges duplicate insulin-therapy records, then recalculates the kept record and copies it into
 * the day's Verlauf before saving. BereiteSpeichernVor loads the Verlauf for _stamm, _datum and
 * _signatur, and runs FuehreBerechnungenDurch with the Verlauf's nutrition unit. It then transfers
 * the record into insulinStandard twice, once for the previous and once for the recommended
 * therapy type. Finally it saves the Verlauf together with the same day's blood-pressure
 * self-measurement record.
 */
using System;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.AttributKlassen;
using System.Reflection;

namespace QuaroVio.Mediator.ImportAbgleich
{   
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeInsulintherapie : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungEinDatentypBasis
    {
        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeInsulintherapie()
        {            
        }

        /// <summary>
        /// Transfers only when the DatentypAttribute of the therapy type names exactly the class of
        /// the given record; otherwise the Verlauf stays unchanged. Any exception is reported
        /// through Fehlermeldungen.meldungNormal and not rethrown, so preparation goes on.
        /// </summary>
        private void uebetrageInInsulintherapieUebersicht(BasisInsulinTherapie insulintherapie, 
            Verlauf verlauf, AuflistungenInsulinTherapie.artInsulinTherapie art, 
            AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            try
            {
                DatentypAttribute attribut = Allgemein.Funktionen.SprachDateien.ladeAttribut<AuflistungenInsulinTherapie.artInsulinTherapie, DatentypAttribute>(art);
                if (attribut != null)
                {
                    // GetType is called with throwOnError and ignoreCase set; an unknown class
                    // name throws, and the catch below handles it.
                    Type tInsulintherapie = Assembly.Load("QuaroVio.Daten.Datenstrukturen").GetType("QuaroVio.Daten.Datenstrukturen.Patientendaten." +
                            attribut.BezeichnungDatentyp, true, true);
                    if(tInsulintherapie == insulintherapie.GetType())
                    {
                         // The existing insulinStandard is reused if present, so the
                         // recommended-type call builds on the result of the previous-type call.
                         // Otherwise the stored CT for the patient and date is loaded.
                         CT tParent = verlauf.insulinStandard != null ? verlauf.insulinStandard :
                             CT.ladeDatensatz(_stamm.patnummer, verlauf.untersuchungsdatum);
                        CT tInsulintherapieUebertragen = insulintherapie.uebertrageNachCT(tParent, bisherEmpfohlen);
                        verlauf.insulinStandard = tInsulintherapieUebertragen;
                    }
                }
            }
            catch(Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected override void BereiteSpeichernVor(BasisUntersuchungsdatenPatient datensatz)
        {
            Verlauf verlauf = Verlauf.ladeDatensatz(_stamm, _datum, _signatur);
            BasisInsulinTherapie it = (BasisInsulinTherapie)datensatz;
            it.FuehreBerechnungenDurch(verlauf.einheitErnaehrung);        
            uebetrageInInsulintherapieUebersicht(it, verlauf, verlauf.artInsulintherapieBisher, 
                AuflistungenInsulinTherapie.bisherEmpfohlen.bisher);
            uebetrageInInsulintherapieUebersicht(it, verlauf, verlauf.artInsulintherapieEmpfohlen, 
                AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen);
            // The Verlauf is written here, before the insulin record itself is saved by the
            // reflective save step.
            Verlauf.speichereVerlauf(verlauf, BlutdruckSelbstmessung.ladeDatensatz(_stamm, _datum, _signatur));
        }
    }
}
