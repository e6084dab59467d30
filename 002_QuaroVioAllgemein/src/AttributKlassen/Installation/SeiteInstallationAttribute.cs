/*
 * Attaches to each installation-page field the display mode that decides when the page is shown.
 * The value is stored as passed and can be changed later through anzeigeArt.
 */
using QuaroVio.Allgemein.Auflistungen;
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Installation
{
    /// <summary>
    /// Gibt an, wann eine Seite des Installationsvorganges angezeigt werden soll.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class SeiteInstallationAttribute : Attribute
    {
        private AuflistungenInstallation.artAnzeigeSeiteInstallation _anzeigeArt;

        public AuflistungenInstallation.artAnzeigeSeiteInstallation anzeigeArt { get => _anzeigeArt; set => _anzeigeArt = value; }

        public SeiteInstallationAttribute(AuflistungenInstallation.artAnzeigeSeiteInstallation anzeige)
        {
            anzeigeArt = anzeige;
        }
    }
}
