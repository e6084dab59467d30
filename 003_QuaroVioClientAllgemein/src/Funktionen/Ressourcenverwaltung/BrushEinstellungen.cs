/*
 * Switches the brush dictionaries between the standard and contrast sets based on a colour name.
 * AendereBrush refills the inherited ressourcenListe from Brushes.xaml, always applies Standard,
 * and adds Kontrast on top only when the colour name asks for it.
 */
using System;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Ressourcenverwaltung;

namespace QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung
{
    /// <summary>
    ///     <b>Diese Klasse setzt die Brush-Ressourcen (Standard oder Kontrast)
    ///     in Abhängigkeit der gewählten Farbe.</b>
    /// </summary>

    public class BrushEinstellungen : RessourcenverwaltungBasis
    {
        const String SPEICHERWERTSTANDARD = "Standard";
        const String SPEICHERWERTKONTRAST = "Kontrast";

        const String PFADRESSOURCENDATEIEN = @"/Brushes";
        // Es wird auf die "Weiche" zugegriffen damit bereits bei der Erstellung der Benachrichtigungen die richtigen Brushes greifen.
        const String BENOETIGTEDATEI = @"/QuaroVio.Client.Allgemein;component/Ressourcen/Brushes/Brushes_Standard.xaml";
        /// <summary>
        /// {0} takes Standard or Kontrast; for example, Kontrast yields
        /// .../Brushes/Brushes_Kontrast.xaml.
        /// </summary>
        const String FORMATQUELLE = @"/QuaroVio.Client.Allgemein;component/Ressourcen/Brushes/Brushes_{0}.xaml";
        const String XAMLDATEI = @"Brushes.xaml";
        


        #region public Funktionen
        public void AendereBrush(String farbe)
        {
            ressourcenListe = BefuelleRessourcenListe(XAMLDATEI);

            SetzeBrush(BrushEinstellungen.SPEICHERWERTSTANDARD);

            // This is a case-insensitive substring test: "Kontrast_gelb" applies Standard and then
            // Kontrast, while "braun" keeps only Standard; Farbeinstellungen never passes null
            // here.
            if (farbe.ToLower().Contains(BrushEinstellungen.SPEICHERWERTKONTRAST.ToLower()))
            {
                SetzeBrush(BrushEinstellungen.SPEICHERWERTKONTRAST);
            }
        }

        #endregion

        #region private Funktionen
        private void SetzeBrush(String bezeichnungBrush)
        {
            // Passes the name, the path format and the required standard file to the inherited
            // setzeRessource, then also registers the formatted dictionary path.
            setzeRessource(bezeichnungBrush, FORMATQUELLE, BENOETIGTEDATEI);
            setzeRessourcenWoerterbuch(string.Format(FORMATQUELLE, bezeichnungBrush));
        }

     }
    #endregion
}
