using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Öffnet das Fenster zum Drucken von Blanko-Exemplaren
    /// </summary>
    public class AufrufBlankoDruck
    {
        /// <summary>
        /// fragt die Anzahl der Blanko-Exemplare ab
        /// </summary>
        /// <returns>Anzahl der Ausdrucke, 0 wenn nicht gedruckt werden soll</returns>
        public static int rufeFensterBlankoDruckAuf()
        {
            var vm = new VmDruckBlankoExemplar();
            var fnstr = new FnstrDruckBlankoExemplar() { DataContext = vm };
            fnstr.ShowDialog();
            // drucken schließt den Dialog mit dialogErgebnis false, daher zählt sollDrucken
            if (vm.sollDrucken)
            {
                return vm.anzahlAusgaben;
            }
            return 0;
        }
    }
}
