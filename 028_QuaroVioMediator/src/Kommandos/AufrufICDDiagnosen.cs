using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.ICD;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Opens the ICD search, catalogue and details dialogs modally, and files the result into the
    /// patient's diagnosis dictionaries. All methods block until the dialogs close.
    /// </summary>
    public class AufrufICDDiagnosen
    {
        private Stamm _stammdaten;

        /// <summary>Liefert oder setzt die Stammdaten des Patienten.</summary>
        public Stamm stammdaten
        {
            get { return _stammdaten; }
            private set { _stammdaten = value; }
        }





        /// <summary>
        /// Ruft ein Untermenü des Menüpunktes ICD-Diagnosen auf.
        /// </summary>
        /// <param name="stamm">Die Stammdaten des Patienten</param>
        public AufrufICDDiagnosen(Stamm stamm)
        {
            this.stammdaten = stamm;
        }



        /// <summary>
        /// Führt die Suche nach einer ICD Diagnose aus und gibt das Ergebnis als neue Diagnose zurück.
        /// </summary>
        /// <returns>Die gefundene Diagnose oder null, falls die Suche abgebrochen wird.</returns>
        public Diagnose fuehreICDSucheAus()
        {            
            Diagnose neueDiagnose = null;  // Mit null vorhalten, wird nur bei Ok mit einem Inhalt belegt.
            VmICDSuche diag = new VmICDSuche();
            FnstrICDSuche fenster = new FnstrICDSuche();            

            fenster.DataContext = diag;
            fenster.ShowDialog();

            // A confirmed dialog without a selected code is treated like a cancel and returns
            // null.
            if (diag.dialogErgebnis == true && diag.ausgewaehlterICDCode != null)
            {
                neueDiagnose = new Diagnose()
                {
                    icdCode = diag.ausgewaehlterICDCode.schluesselICD,
                    icdBeschriftung = diag.ausgewaehlterICDCode.diagnose
                };

            }

            return neueDiagnose;
        }





        /// <summary>
        /// Führt die Suche nach einer ICD Diagnose über einen Systematischen Katalog aus und gibt das Ergebnis als neue Diagnose zurück.
        /// </summary>
        /// <returns>Die gefundene Diagnose oder null, falls die Suche abgebrochen wird.</returns>
        public Diagnose fuehreICDKatalogAus()
        {            
            Diagnose neueDiagnose = null;  // Mit null vorhalten, wird nur bei Ok mit einem Inhalt belegt.
            VmICDKatalog diag = new VmICDKatalog();
            FnstrICDKatalog fenster = new FnstrICDKatalog();            

            fenster.DataContext = diag;
            fenster.ShowDialog();

            // Unlike the search, the selected diagnosis is not checked here. The callers check the
            // returned value for null.
            if (diag.dialogErgebnis == true)
            {
                neueDiagnose = diag.gewaehlteDiagnose;
            }

            return neueDiagnose;
        }









        /// <summary>Ruft die ICD Suche bzw. Katalog auf und bekommt bei Erfolg eine neue Diagnoes zurück. Diese Diagnose wird um alle Angeben zur Diagnose ergänzt.</summary>
        /// <param name="dictDiagnosen">Dictionary, zu welchem die neue Diagnose hinzugefügt werden soll.</param>
        /// <param name="funktionAufrufICD">Gibt an, welche Funktion zur ICD Suche/Katalog verwendet werden soll.</param>
        /// <param name="signatur">Enthält die Basisdaten der aktuellen Signatur am System</param>
        public void rufeICDAuf(DictionaryDiagnosen dictDiagnosen, Func<Diagnose> funktionAufrufICD, Signatur signatur)
        {
            // The delegate decides whether the search or the catalogue dialog opens. A null result
            // means cancel, and nothing is added.
            Diagnose diagnose = funktionAufrufICD();

            if (diagnose != null)
            {
                // ladeDiagnose runs before the details dialog, so the dialog works on the object
                // returned for this code.
                setzeAngabenDiagnose(dictDiagnosen.ladeDiagnose(diagnose, this.stammdaten, signatur), dictDiagnosen);
            }

        }



        /// <summary>Ruft die ICD Suche bzw. Katalog auf und bekommt bei Erfolg eine neue Diagnoes zurück. Diese Diagnose wird um alle Angeben zur Diagnose ergänzt. In Abhängigkeit vom Datum der Diagnose wird die Diagnose in die akute oder in die chronische Liste einsortiert.</summary>
        /// <param name="dictDiagnosenChronisch">Dictionary mit den chronischen Diagnosen</param>
        /// <param name="dictDiagnosenAkut">Dictionary mit den akuten Diagnosen</param>
        /// <param name="funktionAufrufICD">Gibt an, welche Funktion zur ICD Suche/Katalog verwendet werden soll.</param>
        /// <param name="signatur">Enthält die Basisdaten der aktuellen Signatur am System</param>
        public void rufeICDAuf(DictionaryDiagnosen dictDiagnosenChronisch, DictionaryDiagnosen dictDiagnosenAkut, Func<Diagnose> funktionAufrufICD, Signatur signatur)
        {
            Diagnose diagnose = funktionAufrufICD();
            DictionaryDiagnosen dictKombinationen;

            if(diagnose == null)
            {
                return;
            }

            // Both lists are merged so that the duplicate check in the details dialog and
            // ladeDiagnose see codes from the chronic and the acute list together.
            dictKombinationen = DictionaryDiagnosen.kombiniereDiagnosen(new DictionaryDiagnosen[2] { dictDiagnosenChronisch, dictDiagnosenAkut });

            diagnose = dictKombinationen.ladeDiagnose(diagnose, this.stammdaten, signatur);

            // Returns null if the details dialog is cancelled; in that case neither list is
            // changed.
            diagnose = rufeAngabenDiagnoseAuf(diagnose, dictKombinationen.kombination);

            if (diagnose != null)
            {
                // A diagnosis without an examination date (DateTime.MinValue) is filed as chronic;
                // one with a date is filed as acute. The same code is then marked as deleted in
                // the other list, so it stays active in only one of the two.
                if (diagnose.untersuchungsdatum == DateTime.MinValue)
                {
                    diagnose.signatur = ((Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);  // Das System Datum/Zeit der aktuellen Signatur wird als Zeitpunkt der Anlage eingetragen.
                    // The ICD code is the key, so an existing entry with the same code is replaced
                    // rather than added twice.
                    dictDiagnosenChronisch[diagnose.icdCode] = diagnose;
                    dictDiagnosenAkut.alsGeloeschtMarkieren(diagnose);
                }
                else
                {
                    dictDiagnosenAkut[diagnose.icdCode] = diagnose;
                    dictDiagnosenChronisch.alsGeloeschtMarkieren(diagnose);
                }
            }

        }



        /// <summary>
        /// Konvertiert einen freien Text in Diagnosen (strukturiert). Alle anderen Freitexteingaben bleiben wie sie sind.
        /// </summary>
        /// <param name="freitextFeld">Freitextfeld mit den bisher zugeordneten Diagnosen im Klartext (semi-strukturiert).</param>
        /// <param name="dictDiagnosen">Dictionary, zu welchem die neuen Diagnosen hinzugefügt werden sollen.</param>
        /// <param name="signatur">Enthält die Basisdaten der aktuellen Signatur am System</param>
        public void uebernahmeDiagnosenStrukturiert(TextBox freitextFeld, DictionaryDiagnosen dictDiagnosen, Signatur signatur)
        {
            // This first pattern only tells whether a line holds an "(ICD ...)" part, ignoring
            // case. Only lines that pass it are converted.
            Regex rgxPruefeICD = new Regex(@".*\(ICD.*\)", RegexOptions.IgnoreCase);
            // Group 1 is the text before "(ICD", used as the label. Group 2 is the text after the
            // last "/" inside the brackets, used as the code. Example: "Hypertonie (ICD-10/I10)"
            // gives label "Hypertonie" and code "I10". Unlike the check above, this pattern is
            // case-sensitive.
            Regex rgxICD = new Regex(@"(.*)\(ICD.*/(.*)\)");
            // Per line index: Item1 is the line text, Item2 is whether it holds an ICD part, Item3
            // is whether it was taken over as a structured diagnosis.
            Dictionary<int, Tuple<string, bool, bool>> dictDiagnosenFreitext;

            // Zeilene weise Vorhalten
            dictDiagnosenFreitext = freitextFeld.Text.Split(new string[] { Environment.NewLine, "\r\n", "\n\r", "\r", "\n" }, StringSplitOptions.None).Select((p, i) => new Tuple<int, string, bool, bool>(i, p, false, false)).ToDictionary(x => x.Item1, x => new Tuple<string, bool, bool>(x.Item2, x.Item3, x.Item4));


            // Prüfe alle passenden Diagnosen
            foreach (int key in new List<int>(dictDiagnosenFreitext.Keys))
                dictDiagnosenFreitext[key] = new Tuple<string, bool, bool>(dictDiagnosenFreitext[key].Item1, rgxPruefeICD.IsMatch(dictDiagnosenFreitext[key].Item1), dictDiagnosenFreitext[key].Item3);

            List<int> diagnoseSchluesselMitICD = dictDiagnosenFreitext.Where(x => x.Value.Item2).Select(x => x.Key).ToList();



            foreach (int icdKey in diagnoseSchluesselMitICD)
            {
                Match match = rgxICD.Match(dictDiagnosenFreitext[icdKey].Item1);
                if (!match.Success)
                    continue;
                // Both values are trimmed, so spaces around the slash or before the bracket do not
                // end up in the code or label.
                string icdSchluessel = match.Groups[2].ToString().Trim();
                string icdBeschriftung = match.Groups[1].ToString().Trim();
                Diagnose icd10 = dictDiagnosen.ladeDiagnose(icdSchluessel, icdBeschriftung, this.stammdaten, signatur);

                // The details dialog opens once per matching line. Cancelling one line leaves it
                // in the free text and moves on to the next.
                Diagnose angabenDiagnose = rufeAngabenDiagnoseAuf(icd10, dictDiagnosen.kombination);

                if (angabenDiagnose != null)
                {
                    dictDiagnosen[icd10.icdCode] = angabenDiagnose;
                    // Only lines confirmed in the dialog are marked, so a cancelled line is never
                    // removed from the field.
                    dictDiagnosenFreitext[icdKey] = new Tuple<string, bool, bool>(dictDiagnosenFreitext[icdKey].Item1, dictDiagnosenFreitext[icdKey].Item2, true);   // als übernommen markieren
                }


            }


            
            // All lines not taken over are written back, joined with Environment.NewLine, whatever
            // break style the input used.
            freitextFeld.Text = String.Join(Environment.NewLine, dictDiagnosenFreitext.Where(x => (!x.Value.Item3)).Select(x => x.Value.Item1).ToList());
        }






        /// <summary>
        /// Konvertiert einen freien Text in Diagnosen (strukturiert). Alle anderen Freitexteingaben bleiben wie sie sind.
        /// </summary>
        /// <param name="freitextFeld">Freitextfeld mit den bisher zugeordneten Diagnosen im Klartext (semi-strukturiert).</param>
        /// <param name="dictDiagnosenChronisch">Dictionary mit den chronischen Diagnosen, zu welchem die neuen chronischen Diagnosen hinzugefügt werden sollen.</param>
        /// <param name="dictDiagnosenAkut">Dictionary mit den akute Diagnosen, zu welchem die neuen akuten Diagnosen hinzugefügt werden sollen.</param>
        /// <param name="signatur">Enthält die Basisdaten der aktuellen Signatur am System</param>
        public void uebernahmeDiagnosenStrukturiert(TextBox freitextFeld, DictionaryDiagnosen dictDiagnosenChronisch, DictionaryDiagnosen dictDiagnosenAkut, Signatur signatur)
        {
            DictionaryDiagnosen dictKombinationen;
            // Same patterns as in the single-list overload. The chronic and acute lists are
            // combined below for the duplicate check.
            Regex rgxPruefeICD = new Regex(@".*\(ICD.*\)", RegexOptions.IgnoreCase);
            Regex rgxICD = new Regex(@"(.*)\(ICD.*/(.*)\)");
            Dictionary<int, Tuple<string, bool, bool>> dictDiagnosenFreitext;


            dictKombinationen = DictionaryDiagnosen.kombiniereDiagnosen(new DictionaryDiagnosen[2] { dictDiagnosenChronisch, dictDiagnosenAkut });

            // Zeilene weise Vorhalten
            dictDiagnosenFreitext = freitextFeld.Text.Split(new string[] { Environment.NewLine, "\r\n", "\n\r", "\r", "\n" }, StringSplitOptions.None).Select((p, i) => new Tuple<int, string, bool, bool>(i, p, false, false)).ToDictionary(x => x.Item1, x => new Tuple<string, bool, bool>(x.Item2, x.Item3, x.Item4));


            // Prüfe alle passenden Diagnosen
            foreach (int key in new List<int>(dictDiagnosenFreitext.Keys))
                dictDiagnosenFreitext[key] = new Tuple<string, bool, bool>(dictDiagnosenFreitext[key].Item1, rgxPruefeICD.IsMatch( dictDiagnosenFreitext[key].Item1), dictDiagnosenFreitext[key].Item3);

            List<int> diagnoseSchluesselMitICD = dictDiagnosenFreitext.Where(x => x.Value.Item2).Select(x => x.Key).ToList();

            

            foreach (int icdKey in diagnoseSchluesselMitICD)
            {
                Match match = rgxICD.Match(dictDiagnosenFreitext[icdKey].Item1);
                if (!match.Success)
                    continue;
                string icdSchluessel = match.Groups[2].ToString().Trim();
                string icdBeschriftung = match.Groups[1].ToString().Trim();
                Diagnose diagnose = dictKombinationen.ladeDiagnose(icdSchluessel, icdBeschriftung, this.stammdaten, signatur);
                
                diagnose = rufeAngabenDiagnoseAuf(diagnose, dictKombinationen.kombination);

                if (diagnose != null)
                {
                    // Same rule as in rufeICDAuf: no examination date means chronic, otherwise
                    // acute. The code is marked deleted in the other list. Unlike rufeICDAuf, no
                    // signature is set here.
                    if (diagnose.untersuchungsdatum == DateTime.MinValue)
                    {
                        dictDiagnosenChronisch[diagnose.icdCode] = diagnose;
                        dictDiagnosenAkut.alsGeloeschtMarkieren(diagnose);                        
                    }
                    else
                    {
                        dictDiagnosenAkut[diagnose.icdCode] = diagnose;
                        dictDiagnosenChronisch.alsGeloeschtMarkieren(diagnose);
                    }

                    // Only set after the dialog was confirmed. Lines cancelled in the dialog
                    // remain in the text.
                    dictDiagnosenFreitext[icdKey] = new Tuple<string, bool, bool>(dictDiagnosenFreitext[icdKey].Item1, dictDiagnosenFreitext[icdKey].Item2, true);     // als übernommen markieren
                }

            }


            freitextFeld.Text = String.Join(Environment.NewLine, dictDiagnosenFreitext.Where(x => (!x.Value.Item3)).Select(x => x.Value.Item1).ToList());

        }




        /// <summary>Löscht eine Diagnose nach Bestätigung aus der Liste durch Danach-Kennzeichnung.</summary>
        /// <param name="d">Die zu löschende Diagnose</param>
        /// <param name="dictDiagnose">Das Dictionary, aus welchem die Diagnose gelöscht werden soll</param>
        public void loescheDiagnose(Daten.Datenstrukturen.Patientendaten.Diagnose d, DictionaryDiagnosen dictDiagnose)
        {
            if (MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDiagnoseLoeschen", new String[2] { d.icdCode, d.icdBeschriftung }), ladeZeichenKetten("wbDiagnoseLoeschen"), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // Deletion only sets the flag on the entry stored under the code, so the entry
                // stays in the dictionary. Answering No changes nothing.
                dictDiagnose[d.icdCode].alsGeloeschtMarkiert = true;
            }
        }
        #region Methoden für die Schnittstelle

        /// <summary>
        /// Methode zum automatischen Aufruf der ICD Suche.
        /// Die gefundene Diagnose in das bisherige Freitextfeld eingefügt.
        /// </summary>
        /// <param name="text">Der aktuelle Inhalt des Freitextfeldes</param>
        /// <returns>Das geänderte Freitextfeld mit einer neuen Diagnose in Freitextform</returns>
        
        public static string RufeFensterICDSucheAuf(string text)
        {
            // Starts as the unchanged input, so every path without a usable diagnosis returns the
            // text as it was.
            string textFeldEinzutragen = text;
            ICD10 icd10 = RufeFensterICDSucheAuf();

            string einzutragendeDiagnose = string.Empty;
            if (icd10 != null)
            {
                einzutragendeDiagnose = icd10.AnzeigeICDDiagnoseFreitext;
            }

            // If the search is cancelled or yields empty display text, the field text is returned
            // unchanged.
            if (!string.IsNullOrEmpty(einzutragendeDiagnose))
            {
                textFeldEinzutragen = ZeichenkettenErsetzung.fuegeFreitextHinzu(text, einzutragendeDiagnose);
            }

            return textFeldEinzutragen;
        }


        /// <summary>
        /// Methode zum automatischen Aufruf der ICD Suche.
        /// ICD im ICD-Objekt zurückgegeben.
        /// </summary>
        /// <returns>ICD Objekt mit Suchbegriff und gefundener Diagnose</returns>
        public static ICD10 RufeFensterICDSucheAuf()
        {
            ICD10 icd10 = null;

            VmICDSuche diag = new VmICDSuche();
            FnstrICDSuche fenster = new FnstrICDSuche();

            fenster.DataContext = diag;
            fenster.ShowDialog();

            if (diag.dialogErgebnis == true && diag.ausgewaehlterICDCode != null)
            {
                icd10 = diag.ausgewaehlterICDCode;
                // The version is written onto the selected object itself before it is returned.
                icd10.icdVersion = diag.icdVersion;
            }

            return icd10;
        }

        #endregion




        /// <summary>Setzt die Angaben zur neuen Diagnose nach dem Aufruf aus der Diagnosensuche.</summary>
        /// <param name="d">Die von der Suche übergebende neue Diagnose.</param>
        /// <param name="dictDiagnosen">Das Dictionary zu welcher die Diagnose hinzugefügt werden soll.</param>
        void setzeAngabenDiagnose(Daten.Datenstrukturen.Patientendaten.Diagnose d, DictionaryDiagnosen dictDiagnosen)
        {
            Diagnose neuerDiagnose = rufeAngabenDiagnoseAuf(d, dictDiagnosen.kombination);

            if (neuerDiagnose != null)
            {
                // Nothing is stored when the details dialog is cancelled.
                dictDiagnosen[d.icdCode] = neuerDiagnose;
            }           
        }



        /// <summary>Ruft alle Angaben zur gewählten Diagnose auf, wenn es nicht per Parameter verhindert wird.</summary>
        /// <param name="diagnose">Die ICD-Diagnose, welche weiter ermittelt werden soll.</param>
        /// <param name="kombinierteDiagnosen">Prüfung auf Doppelungen in gegebenenfalls kombinierten Diagnosen</param>
        /// <returns>Die vollständig aufbereitete Diagnose oder null falls die Erfassung abgebrochen wird.</returns>
        private Diagnose rufeAngabenDiagnoseAuf(Daten.Datenstrukturen.Patientendaten.Diagnose diagnose, bool kombinierteDiagnosen)
        {
            VmAngabenDiagnose viewModelAngabenDiagnose = new VmAngabenDiagnose(diagnose, this.stammdaten, kombinierteDiagnosen);
            FnstrAngabenDiagnose fensterAngabenDiagnose = new FnstrAngabenDiagnose();

            fensterAngabenDiagnose.DataContext = viewModelAngabenDiagnose;
            fensterAngabenDiagnose.ShowDialog();

            // DialogResult is nullable and stays null when the window is closed without a result,
            // so only an explicit true counts as confirmation.
            if (fensterAngabenDiagnose.DialogResult != null && ((bool)fensterAngabenDiagnose.DialogResult) == true)
            {
                return viewModelAngabenDiagnose.diagnose;
            }

            return null;


        }
    }
}
