namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen;

using System;
using System.ComponentModel;
using System.Collections.Generic;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.FHIRDiagnosticReporte;

/// <summary>
/// Base for calculated lab values: subclasses give the formula and the rounding precision, and
/// Berechne fills WertEingabe and EinheitEingabe from them.
/// </summary>
public abstract class LaborwertBerechnungBasis : ILaborwertBerechnet
{
    #region Felder

    private string TextNichtBestimmbar;

    private bool WertErfolgreichBerechnet;

    protected LaborUntersuchung _laborUntersuchung;

    private List<QuaroVio.Allgemein.Auflistungen.AuflistungenLabor.artLaborwert> _laborwerteBerechnung;


    #endregion Felder


    #region CAs

    protected abstract int AnzahlNachkommastellenRundung { get; }

    /// <summary>
    /// Berechnung anhand einer konkreten Formel
    /// </summary>
    protected abstract double? BerechneWert();

    /// <summary>
    /// benötigte Parameter des zu verarbeitenden Laborbefundes (DiagnosticReport)
    /// </summary>
    public List<QuaroVio.Allgemein.Auflistungen.AuflistungenLabor.artLaborwert> LaborwerteBerechnung
    {
        get { return _laborwerteBerechnung; }
        private set { _laborwerteBerechnung = value; }
    }

    #endregion CAs

    #region Konstruktor

    public LaborwertBerechnungBasis(LaborUntersuchung laborUntersuchung, List<QuaroVio.Allgemein.Auflistungen.AuflistungenLabor.artLaborwert> listeLaborwerteBerechnung)
    {
        _laborUntersuchung = laborUntersuchung;
        LaborwerteBerechnung = listeLaborwerteBerechnung;
        TextNichtBestimmbar = SprachDateien.ladeZeichenKetten("wbLaborwertNichtBestimmbar");
    }

    #endregion Konstruktor

    #region Methoden

    protected void HinweisEigenschaftGeaendert(string nameEigenschaft)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameEigenschaft));
    }


    protected virtual bool IstBerechnungMoeglich()
    {
        if (_laborUntersuchung == null ||
            _laborUntersuchung.Laborwerte == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Prüfung ob alle zur Berechnung verwendeten Laborwerte, per Flag "Methode" 1, unter der Nachweisgrenze liegen
    /// </summary>
    /// <returns>true wenn alle verwendeten Laborwerte unter der NWG liegen</returns>
    protected virtual bool PruefeLaborwerteNachweisgrenze()
    {
        // Assumes Laborwerte is not null; Berechne calls this only after IstBerechnungMoeglich has
        // checked that.
        return _laborUntersuchung.Laborwerte.IstLaborwertUnterNachweisgrenze(_laborwerteBerechnung);
    }

    protected virtual string ErstelleWertEingabe(double? berechneterWert)
    {
        // Berechne only passes positive values here, so the fallback to 0 does not occur there.
        // Math.Round rounds midpoints to even (2.5 with 0 places gives 2), and ToString uses the
        // current culture's decimal separator.
        return (Math.Round(berechneterWert ?? 0, AnzahlNachkommastellenRundung).ToString());
    }
    #endregion Methoden

    #region ILaborwert, ILaborwertBerechnet

    public event PropertyChangedEventHandler? PropertyChanged;

    private string _wertEingabe;
    public string WertEingabe
    {
        get { return _wertEingabe; }
        set
        {
            _wertEingabe = value;
            HinweisEigenschaftGeaendert("WertEingabe");
        }
    }

    private string _einheitStandard;
    public string EinheitStandard
    {
        get { return _einheitStandard; }
        set
        {
            // Setting the standard unit also overwrites the input unit and raises change
            // notifications for both.
            _einheitStandard = value;
            // bei Aktualisierung der EinheitStandard von der EinheitEingabe auch in der GUI "nachziehen"
            EinheitEingabe = value;
            HinweisEigenschaftGeaendert("EinheitStandard");
        }
    }

    private string _einheitEingabe;
    public string EinheitEingabe
    {
        get { return _einheitEingabe; }
        set
        {
            _einheitEingabe = value;
            HinweisEigenschaftGeaendert("EinheitEingabe");
        }
    }


    private string _beschriftung;
    public string Beschriftung
    {
        get { return _beschriftung; }
        // No change notification is raised for the label.
        set { _beschriftung = value; }
    }

    public void Berechne()
    {
        // Aborting leaves WertEingabe, the units and the flag as they were from any earlier run.
        if (!IstBerechnungMoeglich())
        {
            // => Abbruch
            return;
        }

        // Laborwerte
        if (PruefeLaborwerteNachweisgrenze())
        {
            // alle verwendeten Laborwerte < NWG ==> Berechnung auch nicht möglich
            // => generelles Ergebnis "nicht möglich"
            WertEingabe = TextNichtBestimmbar;
            // The unit is cleared so the "not determinable" text shows alone, and the false flag
            // hides the unit in the letter.
            EinheitEingabe = string.Empty;

            WertErfolgreichBerechnet = false;

            return;
        }

        // Berechnung (vorhandene Werte überprüfen)
        EinheitEingabe = EinheitStandard;

        // The flag is set before the formula runs, so it stays true even when the result is then
        // cleared as not calculable.
        WertErfolgreichBerechnet = true;
        double? wert = BerechneWert();
        // Null, zero and negative results all clear the value; only a strictly positive result is
        // shown.
        if ((wert ?? 0) > 0)
        {
            // Ergebnis
            WertEingabe = ErstelleWertEingabe(wert);
        }
        else
        {
            // kein berechenbarer Wert

            // = > ggf. Eintrag löschen ( = neu berechnetes HbA1c, was nicht im zu überprüfenden Artikel enthalten ist);
            WertEingabe = string.Empty;
        }
    }

    /// <summary>
    /// übergibt den berechneten Standard-Wert für den Arztbrief
    /// </summary>
    /// <returns>Wert samt Einheit</returns>
    public virtual FeldDefinition ErstelleWertFuerArztbrief()
    {
        FeldDefinition erg = new FeldDefinition
        {
            wert = WertEingabe,
            // Einheit nur dann anzeigen, wenn der Wert erfolgreich berechnet werden konnte
            EinheitNichtAnzeigen = !(WertErfolgreichBerechnet)
        };

        return erg;
    }
    #endregion ILaborwert, ILaborwertBerechnet
}
