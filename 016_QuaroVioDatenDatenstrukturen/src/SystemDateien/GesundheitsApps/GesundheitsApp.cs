/*
 * Health-app entries are selection options that carry a property name, a yes/no value, a
 * context-menu number and a status-bar text, and each setter raises a change notification. A
 * static loader asks the patient's health-app data for the apps with a given approval status and
 * sorts the result by long label. GesundheitsAppListe groups apps under one disease with a
 * localized disease label and a separator visibility. Writing back runs from the outer collection
 * into each of its elements, and GesundheitsAppListe stores each app's value in the patient data
 * under that app's bezEigenschaft name.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.GesundheitsApps
{
    public class GesundheitsApp : AuswahlOption
    {
        /// <summary>
        /// Key under which WertGesundheitsApp is written into the patient data by
        /// GesundheitsAppListe.schreibeGesundheitsAppsWerte.
        /// </summary>
        private string _bezEigenschaft;
        private int _kontextmenuefeld;
        private bool _wertGesundheitsApp;
        private string _statusBarText;

        public string bezEigenschaft
        {
            get => _bezEigenschaft;
            set
            {
                _bezEigenschaft = value;
                HinweisEigenschaftGeaendert("bezEigenschaft");
            }
        }

        public int kontextmenuefeld
        {
            get => _kontextmenuefeld;
            set
            {
                _kontextmenuefeld = value;
                HinweisEigenschaftGeaendert("kontextmenuefeld");
            }
        }

        public bool WertGesundheitsApp
        {
            get => _wertGesundheitsApp;
            set
            {
                _wertGesundheitsApp = value;
                HinweisEigenschaftGeaendert("WertGesundheitsApp");
            }
        }

        public string statusBarText
        {
            get => _statusBarText;
            set
            {
                _statusBarText = value;
                HinweisEigenschaftGeaendert("statusBarText");
            }
        }

        /// <summary>
        /// Returns exactly what HoleListeGesundheitsApps yields for the approval status, so callers
        /// still have to handle a null result.
        /// </summary>
        public static GesundheitsAppListe LadeListeApps(Datenstrukturen.Patientendaten.GesundheitsApps gesundheitsApps, 
            AuflistungenGesundheitsApps.ZulassungBfArM zulassung)
        {
            GesundheitsAppListe lstGesundheitsApps = gesundheitsApps.HoleListeGesundheitsApps(zulassung);
            if(lstGesundheitsApps != null)
            {
                // Sorting runs only on a non-null list; a null list is passed back untouched.
                lstGesundheitsApps.sortiereAlphabetisch();
            }
            return lstGesundheitsApps;
        }

        public static GesundheitsApp holeOption(string wertSpeicherung)
        {
            return null;
        }
    }

    public class GesundheitsAppListeListeListe : List<GesundheitsAppListeListe>
    {
        private GesundheitsAppListeListe _lstGesundheitsAppKrankheiten;

        public GesundheitsAppListeListe LstGesundheitsAppKrankheiten
        {
            get => _lstGesundheitsAppKrankheiten;
            set
            {
                _lstGesundheitsAppKrankheiten = value;
            }
        }

        public void schreibeGesundheitsAppsWerte(Patientendaten.GesundheitsApps gesundheitsApps)
        {
            // Hands the same patient-data object to every element in list order, so the elements
            // write into one shared target.
            foreach (GesundheitsAppListeListe gesListe in this)
            {
                gesListe.schreibeGesundheitsAppsWerte(gesundheitsApps);
            }
        }
    }

    public class GesundheitsAppListe : List<GesundheitsApp>
    {
        /// <summary>
        /// Set together with BezeichnungKrankheit through SetzeBezeichnungKrankheit; these setters
        /// raise no change notification, unlike those of GesundheitsApp.
        /// </summary>
        private AuflistungenGesundheitsApps.Krankheit _krankheitApp;
        private string _bezeichnungKrankheit;
        private Visibility _sichtbarkeitTrenner;

        public AuflistungenGesundheitsApps.Krankheit KrankheitApp
        {
            get => _krankheitApp;
            set
            {
                _krankheitApp = value;
            }
        }

        public string BezeichnungKrankheit
        {
            get => _bezeichnungKrankheit;
            set
            {
                _bezeichnungKrankheit = value;
            }
        }

        public Visibility SichtbarkeitTrenner
        {
            get => _sichtbarkeitTrenner;
            set
            {
                _sichtbarkeitTrenner = value;
            }
        }

        public void sortiereAlphabetisch()
        {
            // Uses culture-aware string comparison on bezeichnungLang, and every app needs a
            // non-null label. List.Sort is not stable, so apps with equal labels may change
            // places.
            this.Sort((a, b) => a.bezeichnungLang.CompareTo(b.bezeichnungLang));
        }

        public void SetzeBezeichnungKrankheit(AuflistungenGesundheitsApps.Krankheit krankheit)
        {
            KrankheitApp = krankheit;
            // The displayed disease name comes from the language dictionary entry for the enum
            // value, so the stored enum and its label always change together here.
            BezeichnungKrankheit = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeWoerterbuchEintragAusEnum(krankheit);
        }

        public void schreibeGesundheitsAppsWerte(Patientendaten.GesundheitsApps gesundheitsApps)
        {
            foreach(GesundheitsApp app in this)
            {
                // Writes in list order, one setzeObjekt call per app, with the app's flag as the
                // value.
                gesundheitsApps.setzeObjekt(app.bezEigenschaft, app.WertGesundheitsApp);
            }
        }
    }
}
