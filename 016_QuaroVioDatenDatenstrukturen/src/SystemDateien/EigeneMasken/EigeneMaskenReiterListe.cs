using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;

/// <summary>
/// bildet die Datentabelle der Eigene Masken Reiter ab
/// </summary>
[CollectionDataContract(Name = @"VFPData", Namespace = @"")]
public class EigeneMaskenReiterListe : List<EigeneMaskeReiter>
{
    private int _selektionReihenfolge(EigeneMaskeReiter x) => x.reihenfolgeReiter;
    private int _selektionIdReiter(EigeneMaskeReiter x) => x.idReiter;
    
    /// <summary>
    /// erstellt eine Zeichenkette, die diese Instanz speichert
    /// </summary>
    /// <returns>eine Zeichenkette die diese Instanz speichert</returns>
    public string erstelleZeichenketteSpeicherung()
    {
        DatenbehaelterDBF<EigeneMaskenReiterListe, EigeneMaskeReiter> behaelter = new();
        behaelter.erstelleZuSpeicherndeZeichenkette(this);
        
        return behaelter.xmlAustausch;
    }
    /// <summary>
    /// erstellt eine Zeichenkette die die in den EigeneMaskeReiter gespeicherten (nicht blanko) Steuerelemente abspeichert
    /// </summary>
    /// <returns>eine Zeichenkette die die Steuerelemente abspeichert</returns>
    public string erstelleZeichenketteSpeicherungSteuerelemente()
    {
        EigeneMaskeSteuerelementeListe liste = new ();

        // Blank elements only fill empty grid cells and are never written to storage.
        liste.AddRange(ladeSteuerelemente().Where(x => !x.blankoSteuerelement));
        
        return liste.erstelleZeichenketteSpeicherung();
    }

    /// <summary>
    /// lädt alle Steuerelemente dieser Liste aus den Reitern
    /// </summary>
    /// <returns>die Liste der Steuerelemente</returns>
    public List<EigeneMaskeSteuerelement> ladeSteuerelemente()
    {
        List<EigeneMaskeSteuerelement> liste = new ();
        
        foreach (EigeneMaskeReiter reiter in this)
        {
            // A tab without an element dictionary contributes nothing instead of throwing.
            if (reiter.elementListe is not null)
            {
                liste.AddRange(reiter.elementListe.Values);
            }
        }
        
        return liste;
    }

    /// <summary>
    /// holt alle Steuerelemente eines bestimmten Steuerelementtyps(Klasse) aus der Dictionary
    /// </summary>
    /// <typeparam name="T">der Typ des zu holenden Steuerelements</typeparam>
    /// <returns>die Liste der gefundenen Steuerelemente</returns>
    public List<T> ladeSteuerelementeTyp<T>() where T : EigeneMaskeSteuerelement
    {
        List<T> liste = new ();
        foreach (EigeneMaskeReiter reiter in this)
        {
            if (reiter.elementListe is not null)
            {
                // The type must match exactly, so subclasses of T are not returned.
                liste.AddRange(reiter.elementListe.Where(x => x.Value.GetType() == typeof(T)).Select(x => (T)x.Value));
            }
        }

        return liste;
    } 
    
    /// <summary>
    /// erstellt für alle in di Reiter gespeicherte Steuerelemente eine Liste von Objekte um Eigenschaftsmethoden in
    /// einer Klassen Definition zu erstellen
    /// </summary>
    /// <param name="nameEigeneMaske">der Name der eigenen Maske</param>
    /// <returns>die Liste von zu erstellenden Eigenschaften oder Methoden</returns>
    public List<DefinitionEigenschaftMethodeBasis> erstelleDefinitionenEigenschaftenmethoden(string nameEigeneMaske)
    {
        List<DefinitionEigenschaftMethodeBasis> liste = new ();
        // Every definition receives the full element list of all tabs, blanks included, so
        // calculated fields can resolve operands on other tabs.
        liste.AddRange(ladeSteuerelemente().Where(x => !x.blankoSteuerelement).Select(x => x.erstelleDefinitionEigenschaftMethode(nameEigeneMaske, ladeSteuerelemente())));

        return liste;
    }
    
    /// <summary>
    /// sucht einen einzelnen Reiter nach der ID
    /// </summary>
    /// <param name="reiterId">die ID des Reiters der bearbeitet werden sollen</param>
    /// <returns>der gefundene Reiter</returns>
    public EigeneMaskeReiter? holeReiterId(int reiterId) => holeReiter(x => x.idReiter == reiterId);
    
    private EigeneMaskeReiter? holeReiter(Func<EigeneMaskeReiter, bool> funktionAbfrage) => this.Where(funktionAbfrage).FirstOrDefault();

    /// <summary>
    /// prüft ob Steuerelemente in der Tabelle vorhanden sind das heißt nicht alle Blanko sind
    /// </summary>
    /// <returns>die Prüfung ob mindestens ein Steuerelement vorhanden ist</returns>
    public bool steuerelemeteVorhanden() => ladeSteuerelemente().Where(x => !x.blankoSteuerelement).ToList().Count > 0;

    /// <summary>
    /// prüft ob bei allen Reitern eine Beschriftung vorhanden ist
    /// </summary>
    /// <returns>die Prüfung ob alle Reiter eine Beschriftung haben</returns>
    public bool habenAlleReiterBeschriftung() => this.All(x => !string.IsNullOrWhiteSpace(x.beschriftungReiter));
    
    /// <summary>
    /// holt bei einem zu löschenden Reiter den an seiner Stelle anzuzeigenden Reiter (der mit größter Reihenfolge unter ihm oder, wenn
    /// er selbst die kleinste Reihenfolge hat, der mit der kleinsten Reihenfolge über ihm)
    /// </summary>
    /// <param name="reihenfolgeReiterGeloescht">die Reihenfolge des zu löschenden Reiters</param>
    /// <returns>die ID des neu zu selektierenden Reiters</returns>
    public int holeIdSelektionReiterNachLoeschen(int reihenfolgeReiterGeloescht)
    {
        // Picks the tab to show after a deletion. If the deleted tab has the smallest order, the
        // next higher tab is chosen; otherwise the next lower one. Example: orders 1, 2, 3.
        // Deleting 1 selects the tab with order 2, and deleting 3 also selects order 2. Min throws
        // on an empty list and First throws when no tab lies on the searched side, so at least two
        // tabs must exist.
        if (this.Min(_selektionReihenfolge) == reihenfolgeReiterGeloescht)
            return this.OrderBy(_selektionReihenfolge).Where(y => y.reihenfolgeReiter > reihenfolgeReiterGeloescht).Select(_selektionIdReiter).First();
        
        // Descending order plus the "less than" filter yields the closest lower tab, not the
        // lowest one. Example: orders 1, 4, 7 with 7 deleted selects 4.
        return this.OrderByDescending(_selektionReihenfolge).Where(y => y.reihenfolgeReiter < reihenfolgeReiterGeloescht).Select(_selektionIdReiter).First();
    }
    
    /// <summary>
    /// fügt einen Reiter hinzu
    /// </summary>
    /// <param name="idEigeneMaske">di ID der EIgenen Maske</param>
    public void fuegeReiterHinzu(int idEigeneMaske)
    {
        // The ID is taken from the database counter before the tab is added. If adding fails
        // later, the counter has already moved on.
        int neueId = EigeneMaskeReiter.holeNeueIDReiterEigeneMaske();
        // Max throws on an empty list, so at least one tab must already exist. The new order is
        // one past the highest, and gaps are not filled. Example: orders 1, 2, 5 give 6.
        int reihenfolge = this.Max(_selektionReihenfolge) + 1;
        this.Add(new EigeneMaskeReiter(idEigeneMaske, reihenfolge, neueId));
    }
    
    /// <summary>
    /// setzt bei einer Feldnamenänderung Berechnungen um
    /// </summary>
    /// <param name="feldnameNeu">der neue Feldname</param>
    /// <param name="feldnameAlt">der Name des Feldes vor der Änderung</param>
    public void verarbeiteAenderungFeldnameBerechnung(string feldnameNeu, string feldnameAlt)
    {
        foreach (EigeneMaskeSteuerelementRechenfeld steuerelement in ladeSteuerelementeTyp<EigeneMaskeSteuerelementRechenfeld>())
        {
            // Each calculated field gets all elements of all tabs, so operand renames are found
            // across tabs.
            steuerelement.pruefeUmbenennungOperandFeld(feldnameNeu, feldnameAlt, ladeSteuerelemente());
        }
    }
    
    /// <summary>
    /// löscht ein Steuerelement in der Oberfläche
    /// </summary>
    /// <param name="reiterBearbeitung">der Reiter der bearbeitet werden soll</param>
    /// <param name="tupleSteuerelement">die Position und Steuerelement das gelöscht werden soll</param>
    public void loescheSteuerelement(EigeneMaskeReiter reiterBearbeitung,
        KeyValuePair<GridPosition, EigeneMaskeSteuerelement> tupleSteuerelement)
    {
        // If deletion is not possible, the method returns silently and no question is shown.
        if (!tupleSteuerelement.Value.pruefeObLoeschenMoeglich(ladeSteuerelemente()))
            return;
        
        // The default answer is No, so pressing Enter does not delete. Any answer other than Yes
        // keeps the element.
        if(MeldungFrage.meldungFrage
               (ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeFeldLoeschen",
                   tupleSteuerelement.Value.feldnameDatenbank, tupleSteuerelement.Value.beschriftungSteuerelement),
                SprachDateien.ladeZeichenKetten("wbFeldLoeschen"), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
        {
            // The element is replaced by a blank in the tab, so its grid cell stays occupied.
            reiterBearbeitung.loescheSteuerelement(tupleSteuerelement.Key);
        }
    }
    /// <summary>
    /// prüft ob das ausgewählte Steuerelement gelöscht werden kann
    /// </summary>
    /// <param name="steuerelement">das zu löschende Steuerelement</param>
    /// <returns>prüft ob das Steuerelement gelöscht werden kann</returns>
    private bool pruefeLoeschenSteuerelementMoeglich(EigeneMaskeSteuerelement steuerelement) => true;
}
