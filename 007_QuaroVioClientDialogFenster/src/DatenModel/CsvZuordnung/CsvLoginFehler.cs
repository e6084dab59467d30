using System;
using QuaroVio.Allgemein.Funktionen;
using CsvHelper.Configuration;
using System.Globalization;

namespace QuaroVio.Client.DialogFenster.DatenModel.CsvZuordnung;

/// <summary>
/// Beschreibt den Fehlerfall von einer fehlerhaften Anmeldung an einem Bildschirmarbeitsplatz als Datenmodell
/// </summary>
public class CsvLoginFehler {
    private string _nameBenutzerDPV;
    private string _nameBenutzerWindows;
    private string _pcName;
    private DateTime _zeitpunktFehlanmeldung;


    /// <summary>
    /// enthält den Namen des QuaroVio-Benutzers, nachdem am System versucht wurde einzuloggen
    /// </summary>
    public string NameBenutzerDPV {
        get { return _nameBenutzerDPV; }
        set { _nameBenutzerDPV = value; }
    }

    /// <summary>
    /// enthält den Namen des Windows-Benutzers des PCs, der den fehlgeschlagenen Loginversuch durchführte
    /// </summary>
    public string NameBenutzerWindows {
        get { return _nameBenutzerWindows; }
        set { _nameBenutzerWindows = value; }
    }

    /// <summary>
    /// enthält den Namen des PCs, an dem der Loginversuch fehlgeschlagen ist
    /// </summary>
    public string PCName {
        get { return _pcName; }
        set { _pcName = value; }
    }

    /// <summary>
    /// enthält den Zeitpunkt als .NET DateTime, wann der Loginversuch fehlgeschlagen ist
    /// </summary>
    public DateTime ZeitpunktFehlanmeldung {
        get { return _zeitpunktFehlanmeldung; }
        set { _zeitpunktFehlanmeldung = value; }
    }
}

/// <summary>
/// Ordnet die Eigenschaften einer fehlerhaften Anmeldung den sprachabhängigen Spaltenüberschriften der CSV-Datei zu
/// </summary>
public class CsvZuordnungLoginFehlerhaft : ClassMap<CsvLoginFehler> {
    /// <summary>
    /// Header texts are looked up in the user's language once, while the map is built. A later
    /// language change therefore needs a new map instance.
    /// </summary>
    public CsvZuordnungLoginFehlerhaft() {
        CsvConfiguration konfigurationCsv = new CsvConfiguration(CultureInfo.InvariantCulture) { NewLine = Environment.NewLine, IgnoreReferences = true };
        ErstelleMapping(konfigurationCsv);
    }

    /// <summary>
    /// The order of these Map calls sets the CSV column order: DPV user, computer name, Windows
    /// user, time. This differs from the property order in CsvLoginFehler, so reordering the lines
    /// changes the file layout.
    /// </summary>
    private void ErstelleMapping(CsvConfiguration konfigurationCsv) {
        this.Map(m => m.NameBenutzerDPV, true).Name(SprachDateien.ladeZeichenKetten("wbBenutzerDPV"));
        this.Map(m => m.PCName, true).Name(SprachDateien.ladeZeichenKetten("wbComputername"));
        this.Map(m => m.NameBenutzerWindows, true).Name(SprachDateien.ladeZeichenKetten("wbBenutzerWindows"));
        // The timestamp is written as a DateTime value, not as preformatted text, so its text form
        // is chosen during CSV writing.
        this.Map(m => m.ZeitpunktFehlanmeldung, true).Name(SprachDateien.ladeZeichenKetten("wbZeitpunktAnmeldungFehlgeschlagen"));
    }
}
