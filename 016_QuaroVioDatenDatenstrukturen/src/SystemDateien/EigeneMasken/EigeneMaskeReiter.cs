using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
/// <summary>
/// bildet eine Reiter in der Datenbank ab
/// </summary>
[DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = @"")]
public class EigeneMaskeReiter : BasisEingabe
{
    /// <summary>
    /// die Bezeichnung der Tabelle der Reiter
    /// </summary>
    public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten(@"tblSystemEigeneMaskeTabellenReiter");
    /// <summary>
    /// The same alias names the data contract and is given to the loader as the XML contract, so
    /// both must stay equal.
    /// </summary>
    private const string BEZEICHNUNGXMLALIAS = @"emreit";
    private const int MINDESTANZAHL = 1;

    /// <summary>
    /// die Steuerelemente die auf dem Reiter angezeigt werden sollen
    /// </summary>
    private DictionarySteuerelementeEigeneMaske? _elementListe;
    /// <summary>
    /// die ID der eigenen Maske
    /// </summary>
    private int _idMaske;
    /// <summary>
    /// die ID des einzelnen Reiters
    /// </summary>
    private int _idReiter;
    /// <summary>
    /// die Reihenfolge beim Anzeigen der Reiter
    /// </summary>
    private int _reihenfolgeReiter;
    /// <summary>
    /// die Anzahl der Spalten die im Reiter umgesetzt werden sollen
    /// </summary>
    private int _anzahlSpalten = 1;
    /// <summary>
    /// die Anzahl der Zeilen die im Reiter umgesetzt werden sollen
    /// </summary>
    private int _anzahlZeilen = 1;
    /// <summary>
    /// die Beschriftung im Reiter
    /// </summary>
    private string _beschriftungReiter;

    /// <summary>
    /// erstellt eine Zeichenkette aus der Spaltenanzahl mit Kommatrenner mit Sternspalten (z.B. 0,1,2,3 bei 4 Spalten)
    /// </summary>
    public string sternSpalten => ZeichenkettenErsetzung.verbindeZeichenkettenAuflistung(@",", Enumerable.Range(0, anzahlSpalten));
    /// <summary>
    /// erstellt eine Zeichenkette aus der Zeilenanzahl mit Kommatrenner mit Sternzeilen (z.B. 0,1,2,3 bei 4 Zeilen)
    /// </summary>
    public string sternZeilen => ZeichenkettenErsetzung.verbindeZeichenkettenAuflistung(@",", Enumerable.Range(0, anzahlZeilen));

    /// <summary>
    /// stellt die Steuerelementeliste zur Verfügung
    /// </summary>
    public DictionarySteuerelementeEigeneMaske? elementListe
    {
        get => _elementListe;
        set
        {
            _elementListe = value;
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// stellt die ID der Eigenen Maske zur Verfügung
    /// </summary>
    [DataMember(Name = @"em_id")]
    public int idMaske 
    {
        get => _idMaske;
        set
        {
            _idMaske = value; 
            HinweisEigenschaftGeaendert();
        }
    }
    /// <summary>
    /// stellt die ID des Reiters zur Verfügung
    /// </summary>
    [DataMember(Name = @"emr_id")]
    public int idReiter
    {
        get => _idReiter;
        set
        {
            _idReiter = value; 
            HinweisEigenschaftGeaendert();
        }
    }
    /// <summary>
    /// stellt die Reihenfolge beim Anzeigen der Reiter zur Verfügung
    /// </summary>
    [DataMember(Name = @"reihfolg")]
    public int reihenfolgeReiter
    {
        get => _reihenfolgeReiter;
        set
        {
            _reihenfolgeReiter = value; 
            HinweisEigenschaftGeaendert();
        }
    }

    /// <summary>
    /// stellt die Beschriftung zur Verfügung
    /// </summary>
    [DataMember(Name = @"beschrift")]
    [ZeichenkettenKonvertierung]
    public string beschriftungReiter
    {
        get => _beschriftungReiter;
        set
        {
            _beschriftungReiter = value;
            HinweisEigenschaftGeaendert();
        }
    }
    /// <summary>
    /// stellt die Anzahl der Spalten für eine Grid-Umsetzung zur Verfügung
    /// </summary>
    [DataMember(Name = @"spalten")]
    public int anzahlSpalten
    {
        get => _anzahlSpalten;
        set
        {
            // Validation runs before anything changes. If it is rejected, the old value stays and
            // nothing is announced, so a bound control may still show the rejected value.
            if (validiereAenderungAnzahlGrid(value - _anzahlSpalten, value, @"wbSpalten", @"spalte"))
            {
                // The elements are moved using the old count's difference, then the new count is
                // stored, then the dictionary is rebuilt. Example: going from 4 to 2 columns
                // passes -2 while the old value 4 is still stored.
                anzahlElementeImGrindWeitergeben(value - _anzahlSpalten, @"spalte", @"zeile");
                _anzahlSpalten = value;
                dictionaryNeuLaden();
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert(nameof(sternSpalten));
            }
        }
    }
    /// <summary>
    /// stellt die Anzahl der Zeilen für eine Grid-Umsetzung zur Verfügung
    /// </summary>
    [DataMember(Name = @"zeilen")]
    public int anzahlZeilen
    {
        get => _anzahlZeilen;
        set
        {
            if (validiereAenderungAnzahlGrid(value - _anzahlZeilen, value, @"wbZeilen", @"zeile"))
            {
                // This follows the same order as for columns, with rows and columns swapped.
                anzahlElementeImGrindWeitergeben(value - _anzahlZeilen, @"zeile", @"spalte");
                _anzahlZeilen = value;
                dictionaryNeuLaden();
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert(nameof(sternZeilen));
            }
        }
    }

    /// <summary>
    /// erstellt ein neues EigeneMaskeReiter-Objekt
    /// </summary>
    /// <param name="idEigeneMaske">die ID der übergeordneten eigenen Maske</param>
    public EigeneMaskeReiter(int idEigeneMaske) : this(idEigeneMaske, 1, 1)
    {
    }
    /// <summary>
    /// erstellt ein neues EigeneMaskeReiter-Objekt
    /// </summary>
    /// <param name="idEigeneMaske">die ID der übergeordneten eigenen Maske</param>
    /// <param name="reihenfolge">die Reihenfolge beim Anzeigen der Reiter in der Tabsteuerung</param>
    /// <param name="reiterId">die ID des Reiters</param>
    public EigeneMaskeReiter(int idEigeneMaske, int reihenfolge, int reiterId)
    {
        idMaske = idEigeneMaske;
        idReiter = reiterId;
        reihenfolgeReiter = reihenfolge;
        // The default label ends with the order number. Example: order 3 gives the "wbSeite" text
        // followed by " 3".
        beschriftungReiter = $@"{SprachDateien.ladeZeichenKetten(@"wbSeite")} {reihenfolgeReiter}";
        // Validation is enabled so that later changes to the row or column count are checked and
        // can be refused.
        validierungErlaubt = true;
        // The dictionary is sized from the current counts, which start at 1 by 1 in a new tab.
        elementListe = new DictionarySteuerelementeEigeneMaske(anzahlSpalten, anzahlZeilen);
    }
    /// <summary>
    /// setzt ein Steuerelement wird von der Oberfläche aus bearbeitet
    /// </summary>
    /// <param name="positionSteuerelement">die Position des Steuerelements das bearbeitet/geändert/neu hinzugefügt wird</param>
    /// <param name="elementBearbeitet">das bearbeitete Steuerelement</param>
    public void setzeBearbeitetesSteuerelement(GridPosition positionSteuerelement, EigeneMaskeSteuerelement elementBearbeitet)
    {
        // The element is marked non-blank before insertion, so it is saved and counted by the
        // checks that skip blanks. It also takes over this tab's mask and tab IDs.
        elementBearbeitet.blankoSteuerelement = false;
        elementBearbeitet.idEigeneMaske = idMaske;
        elementBearbeitet.idReiter = idReiter;
        // This relies on the dictionary existing. The constructors and ladeReiter always assign
        // one.
        elementListe![positionSteuerelement] = elementBearbeitet;
        dictionaryNeuLaden();
    }

    /// <summary>
    /// prüft ob beim Löschen des Reiters etwas beachtet werden soll (wenn Steuerelemente gespeichert sind kommt eine Warnung mit Frage Abbrechen/Löschen)
    /// </summary>
    /// <returns>die Rückmeldung ob Löschen des Reiters fortgesetzt werden soll</returns>
    public bool pruefeLoeschenMoeglichReiter()
    {
        // A warning appears only if the tab holds non-blank elements. An empty tab may always be
        // deleted. The default is No, and No cancels the deletion.
        if (elementListe!.Where(x => !x.Value.blankoSteuerelement).ToList().Count > 0 
            && MeldungWarnung.meldung(
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(@"wbMeldungEigeneMaskeReiterLoeschenSteuerelemente",
            beschriftungReiter, elementListe.holeSteuerelemente().erstelleListeFeldnamen()), MessageBoxButton.YesNo, MessageBoxResult.No) ==  MessageBoxResult.No)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// löscht ein Steuerelement an bestimmter Position (indem es ein Blanko-Steuerelement an seine Stelle setzt
    /// </summary>
    /// <param name="positionSteuerelement">die Position des Steuerelements im Grid</param>
    public void loescheSteuerelement(GridPosition positionSteuerelement)
    {
        // A blank element is put in place instead of removing the key, so every grid cell keeps an
        // entry.
        elementListe![positionSteuerelement] = EigeneMaskeSteuerelement.erstelleBlankoSteuerelement(positionSteuerelement);
        dictionaryNeuLaden();
    }

    /// <summary>
    /// lädt die Dictionary neu
    /// </summary>
    private void dictionaryNeuLaden()
    {
        if (elementListe is not null)
        {
            // The rebuilt dictionary is assigned through the setter, which already raises a change
            // notice. The explicit notice names the property for listeners bound to it.
            elementListe = elementListe.dictionaryNeuLaden();
            HinweisEigenschaftGeaendert(nameof(elementListe));
        }
    }

    /// <summary>
    /// validiert Änderung der Anzahl beim Grid
    /// </summary>
    /// <param name="differenzZuVorher">die Differenz zum Zustand vor der Änderung</param>
    /// <param name="neuerWert">der neuer Wert der Änderung</param>
    /// <param name="woerterbuchBeschriftungWas">das WÖrterbuch mit der Bedeutung (Spalten/Zeilen)</param>
    /// <param name="eigenschaftSelbst">die anzuprechende Eigenschaft</param>
    /// <returns>die Rückmeldung ob die Änderung zugelassen wird</returns>
    private bool validiereAenderungAnzahlGrid(int differenzZuVorher, int neuerWert, string woerterbuchBeschriftungWas, string eigenschaftSelbst)
    {
        if (validierungErlaubt)
        {
            // Counts below 1 are refused without any message.
            if(neuerWert < MINDESTANZAHL)
            {
                return false;
            }

            // Only shrinking asks for confirmation. Growing is always allowed. Elements in the cut
            // rows or columns are counted from the back. Example: going from 5 to 3 rows checks
            // the last 2 rows.
            if (differenzZuVorher < 0)
            {
                EigeneMaskeSteuerelementeListe elementeNeuGrid = elementListe!.holeSteuerelementeAusGridVonHinten(Math.Abs(differenzZuVorher), eigenschaftSelbst);
                // Cutting only blank cells needs no confirmation. Any answer other than Yes
                // refuses the change.
                if(elementeNeuGrid.Count > 0 && MeldungWarnung.meldung(
                       ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(@"wbMeldungEigeneMaskeFelderLoeschenMeldung",
                           SprachDateien.ladeZeichenKetten(woerterbuchBeschriftungWas), neuerWert, elementeNeuGrid.erstelleListeFeldnamen()),
                       MessageBoxButton.YesNo, MessageBoxResult.No) != MessageBoxResult.Yes)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// gibt die Anzahl/Zeilen in der Steuerelementeliste weiter
    /// </summary>
    /// <param name="differenzZuVorher">die Differenz zum letzten Wert</param>
    /// <param name="eigenschaftSelbst">die Eigenschaft zu der die Differenz gehört</param>
    /// <param name="eigenschaftGegenpart">die entsprechende andere Eigenschaft (Wenn Selbst gleich Spalte dann Gegenpart gleich Zeile)</param>
    private void anzahlElementeImGrindWeitergeben (int differenzZuVorher, string eigenschaftSelbst, string eigenschaftGegenpart)
    {
        if (elementListe is not null)
        {
            elementListe.aendereAnzahlgrid(differenzZuVorher, eigenschaftSelbst, eigenschaftGegenpart);
        }
    }
    /// <summary>
    /// holt den ersten aktiven Reiter ab einem Startreiter in einer bestimmten Richtung0 (nach links oder rechts)
    /// </summary>
    /// <param name="tabControlPruefung">das Steuerelement mit den Reitern</param>
    /// <param name="startIndex">der Index des Startreiters</param>
    /// <param name="richtung">die Richtung in die gesucht werden soll in der DIrection(-1 für Left 1 für Right)</param>
    /// <returns>den gesuchten Index der Reiters</returns>
    public int holeIndexErstenAktivenTab(TabControl tabControlPruefung, int startIndex, int richtung)
    {
        int zielIndex = -1;
        // A direction of 0 always returns -1.
        if (richtung != 0)
        {
            int merkerIndex = startIndex;
            // The search takes at most Count steps and wraps around at both ends, so the start
            // index itself is checked last. Example: Count 4, start 3, direction 1 checks indices
            // 0, 1, 2, 3. It returns -1 if no item is an EigeneMaskeReiter.
            for (int ablauf = 0; ablauf < tabControlPruefung.Items.Count; ablauf++)
            {
                merkerIndex += richtung;

                if (merkerIndex >= tabControlPruefung.Items.Count)
                {
                    merkerIndex = 0;
                }
                else if (merkerIndex < 0)
                {
                    merkerIndex = tabControlPruefung.Items.Count - 1;
                }

                if (tabControlPruefung.Items[merkerIndex] is EigeneMaskeReiter)
                {
                    zielIndex = merkerIndex;
                    break;
                }
            }
        }

        return zielIndex;
    }

    /// <summary>
    /// lädt die Reiter für einer Eigene Maske
    /// </summary>
    /// <param name="idEigeneMaske">die Eigene Maske deren Reiter zu in der Oberfläche anzuzeigen sind</param>
    /// <returns>die Liste der Reiter</returns>
    public static EigeneMaskenReiterListe ladeReiter(int idEigeneMaske)
    {
        EigeneMaskenReiterListe reiterVorhanden = new DatenbehaelterDBF<EigeneMaskenReiterListe, EigeneMaskeReiter>
        {
            bezeichnungID = @"em_id", 
            patient = idEigeneMaske,
            xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
            tabelle = _bezeichnungTabelle!,
            vfpFunktion = @"datenzugriff"
        }.ladeListe();

        // All elements of the mask are loaded once and then split by tab ID. Elements whose tab ID
        // matches no tab are not placed on any tab.
        EigeneMaskeSteuerelementeListe steuerelementeAlle = EigeneMaskeSteuerelement.ladeSteuerelemente(idEigeneMaske);

        foreach (EigeneMaskeReiter reiter in reiterVorhanden)
        {
            // Validation is enabled on each loaded tab, so later user changes to rows or columns
            // are checked.
            reiter.validierungErlaubt = true;

            EigeneMaskeSteuerelementeListe steuerelementeReiter = new ();
            steuerelementeReiter.AddRange(steuerelementeAlle.Where(x => x.idReiter == reiter.idReiter));
            // The grid is built from the stored column and row counts, together with only this
            // tab's elements.
            reiter.elementListe = new DictionarySteuerelementeEigeneMaske(reiter.anzahlSpalten, reiter.anzahlZeilen, steuerelementeReiter);
        }

        return reiterVorhanden;
    }

    /// <summary>
    /// liest eine neue ID für einen Eigene Maske-Reiter aus der Datenbank aus
    /// </summary>
    /// <returns>die neue freie ID des Eigene Maske-Reiters</returns>
    public static int holeNeueIDReiterEigeneMaske() => holeNeueID(_bezeichnungTabelle, @"maxemr", @"emr_id");

    /// <summary>
    /// setzt eine Eigene Maske-Reiter-ID nach einem Fehler auf die Eingangswerte zurück
    /// </summary>
    /// <param name="idReiterEigeneMaske">die ID der EIgenen Maske die zurückgesetzt werden soll</param>
    public static void setzeNeueIDZurueckEigeneMaske(int idReiterEigeneMaske) => setzeIDZurueck(idReiterEigeneMaske, @"maxemr");
}
