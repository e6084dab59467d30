/*
 * Opens a modal window listing examination records so the user can pick one date, either for
 * further lab values within a stay or for nephropathy data. Both public wrappers only build the
 * localized heading, a hint text with the inserted dates and a vector key, then delegate to the
 * shared method. That method returns the picked record and, through an out parameter, the mode the
 * user chose.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufDatumAuswahlUntermaskeZeitraum
    {
        //---------------------------------------------------------------------------------------------------
        public static BasisUntersuchungsdatenPatient rufeFensterDatumAuswahlWeitereLaborwerteAuf (BasisUntersuchungsdatenPatientListe tmpListe, System.DateTime aufnahmedatum, System.DateTime entlassdatum, out AuflistungenEingabemasken.modusAufruf modus)
        {
            string ueberschrift = SprachDateien.ladeZeichenKetten ("wbAuswahlDatumAufenthalt");
            // Admission and discharge dates are inserted into the hint text in the short date
            // format of the current culture.
            string zusatz = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung ("wbAuswahlDatumAufenthaltZusatz", aufnahmedatum.ToShortDateString(), entlassdatum.ToShortDateString());
            string strVektor = "vktLaborwerte";
            return rufeFensterDatumAuswahlUntermaskeZeitraumAuf (tmpListe, ueberschrift, zusatz, strVektor, out modus);
        }

        public static BasisUntersuchungsdatenPatient rufeFensterDatumAuswahlNephropathieAuf(BasisUntersuchungsdatenPatientListe tmpListe, System.DateTime aufnahmedatum, out AuflistungenEingabemasken.modusAufruf modus)
        {
            string ueberschrift = SprachDateien.ladeZeichenKetten("wbAuswahlNephropathiedaten");
            // Only the admission date is inserted here.
            string zusatz = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbAuswahlNephropathiedatenZusatz", aufnahmedatum.ToShortDateString());
            string strVektor = "vktNephropathie";
            return rufeFensterDatumAuswahlUntermaskeZeitraumAuf(tmpListe, ueberschrift, zusatz, strVektor, out modus);
        }


        //---------------------------------------------------------------------------------------------------
        public static BasisUntersuchungsdatenPatient rufeFensterDatumAuswahlUntermaskeZeitraumAuf (BasisUntersuchungsdatenPatientListe tmpListe, 
                                                            string ueberschrift, string zusatz, string strVektor,
                                                            out AuflistungenEingabemasken.modusAufruf modus)
        {
            BasisUntersuchungsdatenPatient rueckgabe = null;
            // Both outputs get defaults first, so a cancelled window yields null with mode
            // bearbeiten, and the out parameter is set on every path.
            modus = AuflistungenEingabemasken.modusAufruf.bearbeiten;

            VmDatumAuswahlUntermaskeZeitraum vmldaz = new VmDatumAuswahlUntermaskeZeitraum (tmpListe, ueberschrift, zusatz, strVektor);
            FnstrDatumAuswahlUntermaskeZeitraum fsadumz = new FnstrDatumAuswahlUntermaskeZeitraum() { DataContext = vmldaz };
            fsadumz.ShowDialog ();

            // Only a confirmed result copies the chosen mode and record from the view model.
            if (vmldaz.dialogErgebnis == true)
            {
                modus = vmldaz.modus;
                rueckgabe = vmldaz.ausgewaehlteUntersuchung;
            }
            // The window is closed only after its view model has been read.
            fsadumz.Close ();

            return rueckgabe;
        }
    } // Ende Klasse
} // Ende Namespace
