using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using QuaroVio.Client.Patient.ViewModels;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten
{
    /// <summary>
    /// Übernahme von Pumpendaten (Basalrate, Insulindaten), wie der Verlauf sie beim Setzen und Zurücknehmen
    /// von "keine Insulintherapie" aufruft.
    /// </summary>
    public interface IUebernahmeDaten
    {
        artVerarbeitungKeineInsulintherapieSetzen AufrufSetzenKeineInsulintherapie(bisherEmpfohlen bisherEmpfohlen, artInsulinTherapie artTherapie, VmVerlauf vmVerlauf);

        void AufrufRuecknahmeKeineInsulintherapie(VmDatenblatt vmDatenblatt, bisherEmpfohlen bisherEmpfohlen, artKeineInsulintherapie keineInsulintherpieArt);
    }
}
