/*
 * Switches the application language. WaehleSprache refills ressourcenListe from
 * Woerterbuecher.xaml, applies German, then English where needed, then the chosen dictionary; it
 * then sets the thread cultures and reloads the view-switch resources. SpeichereSprache applies
 * the language before storing it, so a name that throws along the way is not saved. LadeSprache
 * returns the stored value.
 */
using System;
using System.Threading;
using System.Windows;
using Unity;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Ressourcenverwaltung;

namespace QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung
{
    /// <summary>
    ///     <b>Diese Klasse verwaltet die Sprachauswahl
    ///     und lädt die passenden Wörterbücher.</b>
    /// </summary>

    public class Spracheinstellungen : RessourcenverwaltungBasis
    {
        public const string XAMLDATEI = @"Woerterbuecher.xaml";
        public const string PRAEFIXWOERTERBUCH = "woerterbuch_";

        const String PFADRESSOURCENTEXTE = @"/QuaroVio.Allgemein.Texte;component/Ressourcen";

        const String SPEICHERWERTSTANDARD = "de-DE";

        const String PFADRESSOURCENDATEIEN = @"/Sprachdateien";
        /// <summary>
        /// {0} is the culture name; for example, fr-FR gives
        /// .../Sprachdateien/woerterbuch_fr-FR.xaml.
        /// </summary>
        const String FORMATQUELLE = @"/QuaroVio.Allgemein.Texte;component/Ressourcen/Sprachdateien/woerterbuch_{0}.xaml";
        const String BENOETIGTEDATEI = @"/QuaroVio.Allgemein.Texte;component/Ressourcen/Sprachdateien/woerterbuch_de-DE.xaml";
        const String RESSOURCEANSICHTWECHSELN = @"/QuaroVio.Client.Allgemein;component/Ressourcen/AnsichtWechseln.xaml";
        const String SCHLUESSELKONFIGURATION = "EinstellungSprache";

        #region public Funktionen
        public void SpeichereSprache(String speicherWertSprache)
        {
            WaehleSprache(speicherWertSprache);
            BenutzerKonfiguration.SpeichereSpracheinstellung(speicherWertSprache);
        }

        public string LadeSprache()
        {
            return BenutzerKonfiguration.LadeSpracheinstellung();
        }

        public void WaehleSprache(String sprache)
        {
            ressourcenListe = BefuelleRessourcenListe(XAMLDATEI);

            // Dictionaries are layered from general to specific: fr-FR applies de-DE, en-GB and
            // then fr-FR; en-GB applies de-DE and then en-GB; de-DE skips this base. A null
            // sprache throws here.
            if (!sprache.Equals(SPEICHERWERTSTANDARD))
            {
                setzeSprache(SPEICHERWERTSTANDARD);
            }
            
            if (!SprachAbhaengigeFunktionen.istEingestellteSpracheDeutsch(sprache) && !sprache.Equals("en-GB"))
            {
                setzeSprache("en-GB");
            }

            setzeSprache(sprache);
            // CreateSpecificCulture maps a neutral name such as "fr" to a specific culture for
            // formatting, while the UI culture keeps the name as given.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(sprache);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sprache);

            setzeRessourcenWoerterbuch(RESSOURCEANSICHTWECHSELN);

        }
        #endregion

        #region private Funktionen
        private void setzeSprache(String bezSprache)
        {
            setzeRessource(bezSprache, FORMATQUELLE, BENOETIGTEDATEI);
        }

     }
    #endregion
}
