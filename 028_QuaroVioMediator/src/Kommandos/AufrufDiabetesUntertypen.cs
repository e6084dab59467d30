/*
 * Opens the modal window for choosing a diabetes subtype and turns the choice into text, either as
 * the bare subtype text for a patient group or as a note added to existing input text. All public
 * methods go through the private window helper, which returns null unless the window was
 * confirmed.
 */
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using Diabetestyp = QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufDiabetesUntertypen
    {
        //----------------------------------------------------------------------
        // für Patientengruppe:
        public static string rufeFensterDiabetesUntertypenAufPatientengruppe (string subtyp)
        {
            string rueckgabe = "";

            // With two arguments the overload without optional parameters is chosen, so here both
            // the monogenic flag and the documentation hint are false; a cancelled window leaves
            // the empty string.
            Diabetestyp.DiabUntertyp tmpUntertyp = rufeFensterDiabetesUntertypenAuf (Diabetestyp.DiabTyp.holeOption (subtyp), false);
            if (tmpUntertyp != null)
            {
                rueckgabe = tmpUntertyp.komplett;
            }
            return rueckgabe;
        }


        //----------------------------------------------------------------------
        // Für Eingabe
        public static string rufeFensterDiabetesUntertypenAufEingabe (string text, Diabetestyp.DiabTyp diabTyp, bool monogen, bool hinweisDokumentation = true)
        {
            string rueckgabe = text;

            Diabetestyp.DiabUntertyp tmpUntertyp = rufeFensterDiabetesUntertypenAuf(diabTyp, monogen, hinweisDokumentation);
            if (tmpUntertyp != null)
            {
                // The type's short option and the subtype form an entry such as K (U) for short
                // text K and subtype U, which is added to the existing text; a cancelled window
                // returns the text unchanged.
                rueckgabe = ZeichenkettenErsetzung.fuegeFreitextHinzu(text, Diabetestyp.DiabTyp.holeAuswahlOptionKurz(diabTyp) + " (" + tmpUntertyp.komplett + ")");
            }
            return rueckgabe;
        }

        public static string rufeFensterDiabetesUntertypenAufEingabe(string text, Diabetestyp.DiabTyp diabTyp)
        {
            // Calls the four-parameter overload with monogen false and the documentation hint at
            // its default of true.
            return rufeFensterDiabetesUntertypenAufEingabe(text, diabTyp, false);
        }


        //----------------------------------------------------------------------
        private static Diabetestyp.DiabUntertyp rufeFensterDiabetesUntertypenAuf(Diabetestyp.DiabTyp diabTyp, bool monogen, bool hinweisDokumentation = true)
        {
            Diabetestyp.DiabUntertyp rueckgabe = null;

            FnstrDiabetesUntertypen tmpFenster = new FnstrDiabetesUntertypen();
            VmDiabetesUntertypen vm = new VmDiabetesUntertypen (diabTyp, monogen, hinweisDokumentation);
            tmpFenster.DataContext = vm;
            tmpFenster.ShowDialog();
            if (vm.dialogErgebnis == true)
            {
                rueckgabe = vm.ausgewaehlterUntertyp;
            }
            tmpFenster.Close ();

            return rueckgabe;
        }


        private static Diabetestyp.DiabUntertyp rufeFensterDiabetesUntertypenAuf(Diabetestyp.DiabTyp diabTyp, bool hinweisDokumentation)
        {
            return rufeFensterDiabetesUntertypenAuf(diabTyp, false, hinweisDokumentation);
        }
    }
}
