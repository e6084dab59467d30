/*
 * A WPF control that keeps three linked answers about a person's migration background consistent:
 * whether they were born in the facility's country, since when they have lived there, and their
 * birth country. Changing the yes/no/empty answer fires a property-changed callback that runs
 * aendereMigrationshintergrund, which resets the "since when" value, swaps the country list
 * offered for selection and may overwrite the chosen birth country. A second callback re-runs that
 * logic the first time a birth country arrives while the yes/no answer is already set. Plain CLR
 * properties raise PropertyChanged so bindings can follow the list swaps and the status-bar text.
 */
using QuaroVio.Daten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.BasisKlassen
{
    public class Migrationshintergrund : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Read once per instance from the application properties, so that entry must be stored
        /// before the control is constructed. The control uses it as the birth country for "yes"
        /// and for the status-bar text.
        /// </summary>
        private Land _landEinrichtung = (Land)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung];

        /// <summary>
        /// The four lists are loaded once per instance, and aendereMigrationshintergrund only swaps
        /// references between them. Whichever is current decides which countries the user may pick.
        /// </summary>
        private readonly LandListe _lstLaenderHerkunftKeineAngabe = Land.ladeLaenderKeineAngabe();
        private readonly LandListe _lstLaenderOhneEigenes = Land.LadeLaenderOhneEigenes();
        private readonly LandListe _lstLaenderMitEigenem = Land.ladeLaender();
        private readonly LandListe _lstLaenderNurEigenes = Land.LadeLandEigenes();

        /// <summary>
        /// The options for the "since when" field, exposed read-only for binding.
        /// </summary>
        private readonly SeitWannDaListe _lstHerkunftSeit = SeitWannDa.ladeListe();
        public SeitWannDaListe ListeHerkunftSeit
        {
            get { return _lstHerkunftSeit; }
        }

        /// <summary>
        /// Starts as its own freshly loaded full list. Once the yes/no answer changes, it is
        /// replaced by one of the four readonly lists above.
        /// </summary>
        private LandListe _lstAuswahlGeburtsland = Land.ladeLaender();
        public LandListe ListeAuswahlGeburtsland
        {
            get { return _lstAuswahlGeburtsland; }
            set
            {
                _lstAuswahlGeburtsland = value;
                HinweisEigenschaftGeaendert("ListeAuswahlGeburtsland");
            }
        }


        //---------------------------------------------------------------------

        public static DependencyProperty BeschriftungPersonEigenschaft = DependencyProperty.Register("BeschriftungPerson", typeof(string), typeof(Migrationshintergrund));

        public string BeschriftungPerson
        {
            get { return (string)GetValue(BeschriftungPersonEigenschaft); }
            set { SetValue(BeschriftungPersonEigenschaft, value); }
        }

        //---------------------------------------------------------------------

        public static DependencyProperty WertInLandEinrichtungGeborenEigenschaft = DependencyProperty.Register("WertInLandEinrichtungGeboren", typeof(JaNeinLeer), 
                                                                                                                typeof(Migrationshintergrund), new FrameworkPropertyMetadata(null, beiAendernWertInLandEinrichtungGeboren)); 

        /// <summary>
        /// The yes/no/empty answer to "born in the facility's country". Its change callback drives
        /// the rest of the control's state.
        /// </summary>
        public JaNeinLeer WertInLandEinrichtungGeboren
        {
            get { return (JaNeinLeer)GetValue(WertInLandEinrichtungGeborenEigenschaft); }
            set { SetValue(WertInLandEinrichtungGeborenEigenschaft, value); }
        }

        //---------------------------------------------------------------------

        public static DependencyProperty InfoGeborenEigenschaft = DependencyProperty.Register("InfoGeboren", typeof(string), typeof(Migrationshintergrund), 
                                                                                                new FrameworkPropertyMetadata(string.Empty, beiAendernInfoGeboren));

        /// <summary>
        /// Raw text whose changes are turned into StatusBarTextInLandEinrichtungGeboren by
        /// beiAendernInfoGeboren.
        /// </summary>
        public string InfoGeboren
        {
            get { return (string)GetValue(InfoGeborenEigenschaft); }
            set { SetValue(InfoGeborenEigenschaft, value); }
        }

        //---------------------------------------------------------------------

        public static DependencyProperty KontextmenueInLandEinrichtungGeborenEigenschaft = DependencyProperty.Register("KontextmenueInLandEinrichtungGeboren", typeof(int), typeof(Migrationshintergrund));

        /// <summary>
        /// The three Kontextmenue properties are plain int dependency properties with no change
        /// callback.
        /// </summary>
        public int KontextmenueInLandEinrichtungGeboren
        {
            get { return (int)GetValue(KontextmenueInLandEinrichtungGeborenEigenschaft); }
            set { SetValue(KontextmenueInLandEinrichtungGeborenEigenschaft, value); }
        }

        //---------------------------------------------------------------------

        public static DependencyProperty WertSeitWannInLandEinrichtungEigenschaft = DependencyProperty.Register("WertSeitWannInLandEinrichtung", typeof(SeitWannDaFaul), typeof(Migrationshintergrund));

        public SeitWannDaFaul WertSeitWannInLandEinrichtung
        {
            get { return (SeitWannDaFaul)GetValue(WertSeitWannInLandEinrichtungEigenschaft); }
            set { SetValue(WertSeitWannInLandEinrichtungEigenschaft, value); }
        }

        //---------------------------------------------------------------------

        public static DependencyProperty KontextmenueSeitWannInLandEinrichtungEigenschaft = DependencyProperty.Register("KontextmenueSeitWannInLandEinrichtung", typeof(int), typeof(Migrationshintergrund));

        public int KontextmenueSeitWannInLandEinrichtung
        {
            get { return (int)GetValue(KontextmenueSeitWannInLandEinrichtungEigenschaft); }
            set { SetValue(KontextmenueSeitWannInLandEinrichtungEigenschaft, value); }
        }

        //---------------------------------------------------------------------

        public static DependencyProperty WertGeburtslandEigenschaft = DependencyProperty.Register("WertGeburtsland", typeof(Land), typeof(Migrationshintergrund), new FrameworkPropertyMetadata(null, beiAendernGeburtsland));


        /// <summary>
        /// A binding writes through SetValue and skips this setter, so the extra PropertyChanged
        /// only fires when code sets the property. beiAendernGeburtsland is what reacts to binding
        /// writes.
        /// </summary>
        public Land WertGeburtsland
        {
            get { return (Land)GetValue(WertGeburtslandEigenschaft); }
            set
            {
                SetValue(WertGeburtslandEigenschaft, value);
                HinweisEigenschaftGeaendert("WertGeburtsland");
            }
        }

        //---------------------------------------------------------------------

        public static DependencyProperty KontextmenueGeburtslandEigenschaft = DependencyProperty.Register("KontextmenueGeburtsland", typeof(int), typeof(Migrationshintergrund));

        public int KontextmenueGeburtsland
        {
            get { return (int)GetValue(KontextmenueGeburtslandEigenschaft); }
            set { SetValue(KontextmenueGeburtslandEigenschaft, value); }
        }

        //---------------------------------------------------------------------

        private string _statusBarTextInLandEinrichtungGeboren;
        /// <summary>
        /// Set only by beiAendernInfoGeboren. It raises PropertyChanged so a bound status bar
        /// refreshes.
        /// </summary>
        public string StatusBarTextInLandEinrichtungGeboren
        {
            get
            {
                return _statusBarTextInLandEinrichtungGeboren;
            }

            set
            {
                _statusBarTextInLandEinrichtungGeboren = value;
                HinweisEigenschaftGeaendert("StatusBarTextInLandEinrichtungGeboren");
            }
        }

        //---------------------------------------------------------------------

        public Migrationshintergrund()
        {
            
        }

        /// <summary>
        /// Re-applies the rules for the current answer by passing it as both the new and the old
        /// value. As a result, the "n" branch never takes its "was yes before" path from here.
        /// </summary>
        private void aendereMigrationshintergrund()
        {
            aendereMigrationshintergrund(WertInLandEinrichtungGeboren, WertInLandEinrichtungGeboren);
        }

        private void aendereMigrationshintergrund(JaNeinLeer wertGeborenInLandEinrichtungNeu, JaNeinLeer wertGeborenInLandEinrichtungAlt)
        {

            // For "yes" and for empty, the "since when" field is reset to option "0". Only a "no"
            // answer keeps the user's choice.
            if (!JaNeinLeer.istWertNein(wertGeborenInLandEinrichtungNeu))
            {
                WertSeitWannInLandEinrichtung = new SeitWannDaFaul(SeitWannDa.holeOption("0"));
            }

            // The branch is chosen by the stored form of the answer. Any other stored value leaves
            // the list and the birth country untouched.
            switch (wertGeborenInLandEinrichtungNeu.holeAuswahlSpeicherWert())
            {
                // With no answer, only the list that includes a "no information" entry is offered.
                // A previously chosen real country is replaced by that entry.
                case "":
                    ListeAuswahlGeburtsland = _lstLaenderHerkunftKeineAngabe;
                    if (Land.IstLandAusgewaehlt(WertGeburtsland))
                    {
                        WertGeburtsland = Land.holeLandKeineAngabe();
                    }
                    break;

                // "Yes" fixes the birth country to the facility's country and offers only that
                // one. If the birth country was null before, beiAendernGeburtsland fires during
                // this assignment and re-runs the rules once with the same answer.
                case "j":
                    ListeAuswahlGeburtsland = _lstLaenderNurEigenes;
                    WertGeburtsland = _landEinrichtung;
                    break;

                // Switching from "yes" to "no" drops the facility's country from the choices. It
                // also clears the selection to "no information", since the old value would
                // contradict "no".
                case "n":
                    if (JaNeinLeer.istWertJa(wertGeborenInLandEinrichtungAlt))
                    {
                        ListeAuswahlGeburtsland = _lstLaenderOhneEigenes;
                        WertGeburtsland = Land.holeLandKeineAngabe();
                        break;
                    }

                    // Otherwise the full list is kept while the current value is null or is the
                    // facility's country, so that value stays among the choices. For example, a
                    // stored "no" with the facility's country as birth country keeps the full
                    // list, while a stored "no" with another country gets the list without the
                    // facility's country.
                    if (WertGeburtsland == null || Land.IstLandEinrichtung(WertGeburtsland))
                    {
                        ListeAuswahlGeburtsland = _lstLaenderMitEigenem;
                    }
                    else
                    {
                        ListeAuswahlGeburtsland = _lstLaenderOhneEigenes;

                    }
                    break;
            }
        }

        //----------------------------------------------------------------------------------------------------

        private static void beiAendernInfoGeboren(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Every callback catches all exceptions and reports them through
            // Fehlermeldungen.meldungNormal, so a failure does not propagate out of the
            // dependency-property system.
            try
            {

                Migrationshintergrund meinSteuerelement = d as Migrationshintergrund;
                if (meinSteuerelement != null)
                {
                    string neuerWert = e.NewValue as string;
                    if (neuerWert != null)
                    {
                        // The new text is passed to ZeichenkettenErsetzung.ersetzeZeichenkette
                        // together with the facility country's short name. A null new value leaves
                        // the status-bar text unchanged.
                        meinSteuerelement.StatusBarTextInLandEinrichtungGeboren = ZeichenkettenErsetzung.ersetzeZeichenkette(neuerWert, meinSteuerelement._landEinrichtung.bezeichnungKurz);

                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

        }


        //----------------------------------------------------------------------------------------------------

        private static void beiAendernWertInLandEinrichtungGeboren(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {

                Migrationshintergrund meinSteuerelement = d as Migrationshintergrund;
                if (meinSteuerelement != null)
                {

                    // A null new answer is ignored and does not run aendereMigrationshintergrund.
                    // The old value is cast directly and may be null on the first assignment.
                    JaNeinLeer neuerWert = e.NewValue as JaNeinLeer;
                    if (neuerWert != null)
                    {
                        meinSteuerelement.aendereMigrationshintergrund(neuerWert, (JaNeinLeer)e.OldValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        //----------------------------------------------------------------------------------------------------

        private static void beiAendernGeburtsland(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {

                Migrationshintergrund meinSteuerelement = d as Migrationshintergrund;
                if (meinSteuerelement != null)
                {
                    // Reacts only to the first value after null, such as when loaded data fills
                    // the birth country. It does so only when an answer already exists, so that
                    // the list matches both values. Later country changes made by the user do not
                    // re-run the rules.
                    if (e.OldValue == null && meinSteuerelement.WertInLandEinrichtungGeboren != null)
                    {
                        meinSteuerelement.aendereMigrationshintergrund();
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

        }

        //------------------------------------------


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the plain CLR properties and for WertGeburtsland's setter.
        /// With no subscribers it does nothing.
        /// </summary>
        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }


    }
}
