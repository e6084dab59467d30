/*
 * Static shortcuts for showing notification dialogs through VmBenachrichtigung. Shorter overloads
 * fill in defaults and pass on to fuller ones: the title wbInformationDPV, an OK button with mail
 * addresses collapsed, the no text wbNein and the cancel text wbAbbrechen. Each call builds a
 * fresh view model and returns the MessageBoxResult it reports.
 */
using System.Windows;
using QuaroVio.Client.DialogFenster.ViewModels.Nachricht;

namespace QuaroVio.Mediator
{
    public static class Meldung
    {
        /// <summary>
        /// For example, zeigeMeldung(text) becomes zeigeMeldung(text, "wbInformationDPV"), which
        /// becomes the four-argument form with OK and Collapsed.
        /// </summary>
        public static MessageBoxResult zeigeMeldung(string wbNachrichtenText)
        {
            return zeigeMeldung(wbNachrichtenText, "wbInformationDPV");
        }

        public static MessageBoxResult zeigeMeldung(string wbNachrichtenText, string wbTitel)
        {
            return zeigeMeldung(wbNachrichtenText, wbTitel, MessageBoxButton.OK, Visibility.Collapsed);
        }


        public static MessageBoxResult zeigeMeldung(string wbNachrichtenText, string wbTitel, MessageBoxButton nachrichtenButton, Visibility sichtbarkeitMailadressen)
        {
            VmBenachrichtigung benachrichtigung = new();

            return benachrichtigung.zeigeNachricht(wbNachrichtenText, wbTitel, nachrichtenButton, sichtbarkeitMailadressen);
        }

        /// <summary>
        /// A separate path with its own OK label, not routed through the zeigeMeldung overloads.
        /// </summary>
        public static MessageBoxResult zeigeMeldungOk(string wbNachrichtenText, string wbTitel, string wbOk, Visibility sichtbarkeitMailadressen)
        {
            VmBenachrichtigung benachrichtigung = new();

            return benachrichtigung.zeigeNachrichtOk(wbNachrichtenText, wbTitel, wbOk, sichtbarkeitMailadressen);
        }

        public static MessageBoxResult zeigeMeldungOkAbbrechen(string wbNachrichtenText, string wbTitel, string wbOk,
            string wbAbbrechen)
        {
            VmBenachrichtigung benachrichtigung = new VmBenachrichtigung();

            return benachrichtigung.zeigeNachrichtOkAbbrechen(wbNachrichtenText, wbTitel, wbOk, wbAbbrechen);
        }

        /// <summary>
        /// Only the no label is defaulted; the yes label must always be given.
        /// </summary>
        public static MessageBoxResult zeigeNachrichtJaNein(string wbNachrichtenText, string wbTitel, string wbJa)
        {
            return zeigeNachrichtJaNein(wbNachrichtenText, wbTitel, wbJa, "wbNein");
        }

        public static MessageBoxResult zeigeNachrichtJaNein(string wbNachrichtenText, string wbTitel, string wbJa, string wbNein)
        {
            VmBenachrichtigung benachrichtigung = new VmBenachrichtigung();

            return benachrichtigung.zeigeNachrichtJaNein(wbNachrichtenText, wbTitel, wbJa, wbNein);
        }

        public static MessageBoxResult zeigeNachrichtJaNeinAbbrechen(string wbNachrichtenText, string wbTitel, string wbJa, string wbNein)
        {
            return zeigeNachrichtJaNeinAbbrechen(wbNachrichtenText, wbTitel, wbJa, wbNein, "wbAbbrechen");
        }

        public static MessageBoxResult zeigeNachrichtJaNeinAbbrechen(string wbNachrichtenText, string wbTitel, string wbJa, string wbNein, string wbAbbrechen)
        {
            VmBenachrichtigung benachrichtigung = new VmBenachrichtigung();

            return benachrichtigung.zeigeNachrichtJaNeinAbbrechen(wbNachrichtenText, wbTitel, wbJa, wbNein, wbAbbrechen);
        }
    }
}
