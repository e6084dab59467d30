/*
 * Merges a patient's manifestation records with the current ones through the base handler's list
 * comparison. The Verlauf pair is merged first, then the LaborZusatz pair.
 */
#region Using

using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Transfer.Zusammenfuehren;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Importieren;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.Exportieren;
using QuaroVio.Mediator.ImportAbgleich;

#endregion

namespace QuaroVio.Mediator.Zusammenfuehren
{
    /// <summary>
    /// Erstellt die Zusammenführung von Manifestationsdatensaetzen
    /// 
    /// Erst werden die einzelnen Daten in den Klassen miteinander verknuepft
    /// Zum Schluss werden die Datensaetze in die Dateien exportiert.
    /// Dort geschieht die Zusammenführung
    /// </summary>
    public class ZusammenfuehrenManifestation : ZusammenfuehrenDoppelterDatenBasis<ImportAbgleichZusammenfuehrenManifestation>
    {
        #region Methoden

        public void manifestationsdatensatzZusammenspielen(Verlauf verlaufManifestation, Verlauf verlaufAktuell, Stamm stamm, LaborZusatz laborManifestation, LaborZusatz laborAktuell)
        {
            stamm.neuePatientennummer = stamm.patnummer;
            // The manifestation record is passed as the existing record and the current one as the
            // imported record.
            manifestationZusammenspielen(verlaufManifestation, verlaufAktuell, stamm);
            manifestationZusammenspielen(laborManifestation, laborAktuell, stamm);
        }

        private void manifestationZusammenspielen(BasisUntersuchungsdatenPatient datensatzBestehend, BasisUntersuchungsdatenPatient datensatzImport, Stamm stamm)
        {
            # region VALIDIERUNGEN und Belegungen ABSCHALTEN!

            // Validation is off on both records during the comparison, and each flag is then set
            // back to its earlier value. If RufeListenAbgleichAuf throws, the restore lines do not
            // run.
            bool validierungBestehend = datensatzBestehend.validierungErlaubt;
            bool validierungImport = datensatzImport.validierungErlaubt;
            datensatzBestehend.validierungErlaubt = false;
            datensatzImport.validierungErlaubt = false;
            // Arguments go import first, then existing, the reverse of this method's parameters.
            _importAbgleichObjekt.RufeListenAbgleichAuf(stamm, datensatzImport, datensatzBestehend);
            datensatzBestehend.validierungErlaubt = validierungBestehend;
            datensatzImport.validierungErlaubt = validierungImport;

            #endregion
        }

        #endregion
    }
}
