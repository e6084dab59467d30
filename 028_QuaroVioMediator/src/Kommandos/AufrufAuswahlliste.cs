/*
 * Shows a generic modal selection list and builds three selections on it: initial care location,
 * letter template and letter output type. RufeAuswahllisteAuf loads the caption from the language
 * files, shows the list and returns the selected element on confirm, else default(T). The wrappers
 * return null when nothing is available or chosen.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.Fenster.ErfassungWert;
using QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAuswahlliste
    {
        public static string RufeAuswahllisteOrtBetreuungInitialAuf()
        {
            var listeEinzelwerte = Einzelwert.LadeListeEinzelwerte("diabetik", "init_betr");

            // Keeps only non-blank values, sorts them and removes duplicates by grouping, e.g. b,
            // a, a, blank gives a, b; nothing is preselected and the dropdown flag is off.
            return RufeAuswahllisteAuf<string, List<string>>("wbOrtBetreuungInitial", listeEinzelwerte.Where(x => !string.IsNullOrWhiteSpace(x.wert)).Select(x => x.wert).OrderBy(v => v).Select(y => y).GroupBy(z => z).Select(z => z.First()).ToList(), null, "", false);
        }

        public static Wordvorlagen RufeAuswahlWordvorlagenAuf()
        {
            var listeWordvorlagen = new WordvorlageListe();
            // Only templates whose file is present are offered.
            foreach (Wordvorlagen item in Wordvorlagen.LadeArztbriefvorlagen())
            {
                if (item.IstVorlageVorhanden)
                    listeWordvorlagen.Add(item);
            }

            // A single template is returned without asking the user.
            if (listeWordvorlagen.Count == 1)
                return listeWordvorlagen[0];

            var diction = Diction.ladeDaten(false);

            // With direct printing of letter patient data switched on, the first template is taken
            // without any dialog; with no templates the method returns null.
            if (diction.WordArztbriefPatientendatenDirektDruck && listeWordvorlagen.Count > 0)
                return listeWordvorlagen[0];

            Wordvorlagen ergebnis = null;
            if (listeWordvorlagen.Count > 0)
            {
                // The first template is preselected and its Bezeichnung property serves as the
                // shown text.
                ergebnis = RufeAuswahllisteAuf<Wordvorlagen, WordvorlageListe>("wbArztbriefVorlage", listeWordvorlagen,
                    listeWordvorlagen[0], "Bezeichnung");
            }
            return ergebnis;
        }

        public static ArztbriefArt RufeAuswahlArztbriefArtAuf()
        {
            var listeArtenAusgabe = ArztbriefArt.LadeListeIstAusgabeArt();

            ArztbriefArt ergebnis = null;
            if (listeArtenAusgabe.Count > 0)
            {
                // The first output type is preselected, shown by bezeichnungLang, with the
                // dropdown flag off.
                ergebnis = RufeAuswahllisteAuf<ArztbriefArt, ArztbriefArtListe>("wbArtAusgabe", listeArtenAusgabe,
                    listeArtenAusgabe[0], "bezeichnungLang", false);
            }
            return ergebnis;
        }


        public static T RufeAuswahllisteAuf<T, U>(string woerterbuchBeschriftung, U listeWerte, T wertVorausgewaehlt, string anzeigeWert = "", bool anzeigeDropdownListe = true, bool eingabefeldWertAnzeigen = false, int maximaleLaengeEingabe = 0) where U : List<T>
        {
            // Stays default(T), null for reference types, on cancel or an unset result.
            T ergebnis = default(T);

            var vmAuswahlListe = new VmAuswahlliste<T, U>(SprachDateien.ladeZeichenKetten(woerterbuchBeschriftung), listeWerte, wertVorausgewaehlt, anzeigeWert, anzeigeDropdownListe, eingabefeldWertAnzeigen, maximaleLaengeEingabe);
            new FnstrAuswahlliste()
            {
                DataContext = vmAuswahlListe
            }.ShowDialog();

            if (vmAuswahlListe.dialogErgebnis.HasValue)
            {
                if (vmAuswahlListe.dialogErgebnis.Value)
                {
                    ergebnis = vmAuswahlListe.AusgewaehltesElement;
                }
            }

            return ergebnis;
        }
    }
}
