using System;
using System.Windows.Automation;

namespace QuaroVio.Allgemein.Funktionen.Automationen
{
    /// <summary>
    /// Diese Klasse kapselt einige Funktionen die zur Bedienung der Benutzeroberfläche eingesetzt werden
    /// können.
    /// </summary>
    public static class AutomationBenutzeroberflaeche
    {
        /// <summary>
        /// Bereitet die Schließung des nachfolgend erscheinenden Fenster "Download abgeschlossen" vor 
        /// und sorgt für die Schließung.
        /// </summary>
        public static void downloadFensterSchliessen()
        {
            //Globale Suche nach Fenster mit beliebigem AutomationID 
            //Wird eine Fenstereröffnung festgestellt, dann wird die Methode "schliesseDownloadFenster"
            //durch das Event WindowOpenedEvent getriggert.
            System.Windows.Automation.Automation.AddAutomationEventHandler(
                WindowPattern.WindowOpenedEvent,
                AutomationElement.RootElement,
                TreeScope.Descendants,
                downloadFensterSchliessenEventHandler
                );
        }

        /// <summary>
        /// Removal only works with the same delegate instance that was registered, which is why it
        /// is kept in a static field.
        /// </summary>
        private static void schliesseEventHandler(AutomationEventHandler zuSchliessenderHandler)
        {
            Automation.RemoveAutomationEventHandler(
                WindowPattern.WindowOpenedEvent,
                AutomationElement.RootElement,
                zuSchliessenderHandler
            );
        }

        /// <summary>
        /// The registration covers the whole desktop, so every newly opened window runs
        /// schliesseDownloadFenster, on a UI Automation thread.
        /// </summary>
        private static AutomationEventHandler downloadFensterSchliessenEventHandler = new AutomationEventHandler(schliesseDownloadFenster);

        /// <summary>
        /// Schliesst das Fenster 'Download abgeschlossen' mit Hilfe des Windows-Automationskits
        /// Über die Suche im Fenster mit der Autamationseigenschaft '4426' wird das erste Element mit 
        /// diesem Attribut gesucht, welches das Steuerelement für das 'Schließen-Feld' enthalten
        /// sollte.
        /// Wird die 'InvokePattern'-Eigenschaft des Steuerelement angegeben, dann schließt die Benutzeroberfläche 
        /// das Fenster.
        /// </summary>
        /// <param name="sender">Sender des 'WindowOpenedEvent', hier: das Downloadfenster</param>
        /// <param name="e">EventArgs des Events.</param>
        private static void schliesseDownloadFenster(object sender, AutomationEventArgs e)
        {
            // Windows without element "4426" are skipped, and the handler stays registered for the
            // next window.
            AutomationElement theWindow = sender as AutomationElement;
            if (theWindow == null)
            {
                return;
            }

            //AutomationElement sollte das Steuerelement "Schließen" sein.
            AutomationElement schliesseLink =
                theWindow.FindFirst(
                    TreeScope.Descendants, // Searching all levels
                    new PropertyCondition(AutomationElement.AutomationIdProperty, "4426")
                  );

            if (schliesseLink != null)
            {
                // Need to set keyboard focus because Close button is not on top
                schliesseLink.SetFocus();
                // GetCurrentPattern throws InvalidOperationException if the element does not
                // support InvokePattern.
                InvokePattern invoker = (InvokePattern)schliesseLink.GetCurrentPattern(InvokePattern.Pattern);
                invoker.Invoke();
                // The handler is removed after the first successful close. Calling
                // downloadFensterSchliessen again registers it anew.
                schliesseEventHandler(
                    downloadFensterSchliessenEventHandler
                );
            }
        }
    }
}
