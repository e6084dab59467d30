using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Ruft den Dialog zum Wechsel der Sprache auf
    /// </summary>
    public class AufrufSpracheWechseln
    {
        /// <summary>
        /// Shows the language dialog; true only when a different language was saved there, so the
        /// caller restarts the program. Cancel or an unchanged choice gives false.
        /// </summary>
        public static bool rufeSpracheWechselnAuf()
        {
            var vmSpracheinstellungen = new VmSpracheinstellungen();
            new FnstrSpracheinstellungen()
            {
                DataContext = vmSpracheinstellungen
            }.ShowDialog();

            return vmSpracheinstellungen.dialogErgebnis == true;
        }
    }
}
