/*
 * Applies and stores the background colour. SpeichereFarbe persists the value and then applies it,
 * while AendereHintergrundfarbe only applies it. The chosen colour is layered over braun, and the
 * brushes are then updated to match.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Ressourcenverwaltung;

namespace QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung
{
    /// <summary>
    ///     <b>Diese Klasse verwaltet die Hintergrundfarbe
    ///     und speichert die Farbeinstellung.</b>
    /// </summary>
    /// 
    public class Farbeinstellungen : RessourcenverwaltungBasis
    {

        /// <summary>
        /// The default colour, which is also passed to BrushEinstellungen when the colour is null.
        /// </summary>
        const String SPEICHERWERTSTANDARD = "braun";

        const String PFADRESSOURCENDATEIEN = @"/Farben";
        const String FORMATQUELLE = @"/QuaroVio.Client.Allgemein;component/Ressourcen/Farben/Farben_{0}.xaml";
        const String BENOETIGTEDATEI = @"/QuaroVio.Client.Allgemein;component/Ressourcen/Farben/Farben_braun.xaml";
        const String XAMLDATEI = @"Farben.xaml";
        const String SCHLUESSELKONFIGURATION = "Hintergrundfarbe";


        #region public Funktionen
        public void SpeichereFarbe(String speicherWertFarbe)
        {
            BenutzerKonfiguration.SpeichereFarbeinstellung(speicherWertFarbe);
            AendereHintergrundfarbe(speicherWertFarbe);
        }

        public void AendereHintergrundfarbe(String farbe)
        {
            ressourcenListe = BefuelleRessourcenListe(XAMLDATEI);

            // Equals is case-sensitive, so "blau", "Braun" or null first get braun as a base; only
            // exactly "braun" skips this step.
            if (farbe == null || !farbe.Equals(SPEICHERWERTSTANDARD))
            {
                setzeFarbe(SPEICHERWERTSTANDARD);
            }

            setzeFarbe(farbe);

            var brushEinstellung = new BrushEinstellungen();
            // The brushes follow the colour name: a name containing "kontrast" switches to the
            // contrast brushes, and null falls back to braun and therefore Standard.
            brushEinstellung.AendereBrush(farbe ?? SPEICHERWERTSTANDARD);

        }
        #endregion

        #region private Funktionen
        private void setzeFarbe(String bezFarbe)
        {
            setzeRessource(bezFarbe, FORMATQUELLE, BENOETIGTEDATEI);
        }

     }
    #endregion
}
