/*
 * Builds the data for a dialog showing one background profile. The constructor loads the profile
 * by its key and then builds a dictionary of that profile's fields.
 * erstelleListeFelderKontextmenue loads the full context-menu list and keeps only the entries
 * whose key occurs in the profile's field list. It copies each field's reihenfolge onto its entry,
 * sorts the list, sets captions and moves class LaborZusatz to Verlauf. erstelleListeFelder then
 * groups the list by klasse and stores each sorted group under the bezeichnung of a Patientendaten
 * instance created by reflection.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Hintergrund;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmProfilHintergrundInfo : VmDialogFensterBasis
    {
        #region private Felder

        private ProfileHintergrund _profil;

        /// <summary>
        /// Loaded at field initialisation, before the constructor body runs; erstelleListeFelder
        /// needs it to create instances by class name.
        /// </summary>
        private Assembly _assemblyDaten = Assembly.Load("QuaroVio.Daten.Datenstrukturen");

        /// <summary>
        /// Keyed by the bezeichnung read from an instance, not by the class name; because the
        /// indexer is used, a later group with an equal bezeichnung replaces an earlier one instead
        /// of throwing.
        /// </summary>
        private Dictionary<string, KontextmenueListe> _lstFelder;
        #endregion // private Felder

        #region öffentliche Eigenschaften
        public ProfileHintergrund profil
        {
            get { return _profil; }
            set { _profil = value; }
        }

        public Dictionary<string, KontextmenueListe> lstFelder
        {
            get { return _lstFelder; }
            set { _lstFelder = value; }
        }



        #endregion // öffentliche Eigenschaften

        #region Konstruktoren

        public VmProfilHintergrundInfo(int schluesselProfil)
        {
            // The int key is passed to holeOption as text.
            profil = ProfileHintergrund.holeOption(schluesselProfil.ToString());
            // Runs after profil is set, and reloads the profile's fields by the same key instead
            // of reading them from profil.
            erstelleListeFelder(schluesselProfil);
        }

        #endregion // Konstruktoren

        #region private Methoden

        private void erstelleListeFelder(int schluesselProfil)
        {
            KontextmenueListe lstFelderUebergabe = erstelleListeFelderKontextmenue(schluesselProfil);
            lstFelder = new Dictionary<string, KontextmenueListe>();

            // Grouping runs on the list after LaborZusatz entries were moved to klasse Verlauf, so
            // those entries end up in the Verlauf group.
            foreach (var lstGruppiert in lstFelderUebergabe.GroupBy(x => x.klasse))
            {
                KontextmenueListe lstTemp = new KontextmenueListe();

                // The group key is appended to the Patientendaten namespace to form a type name;
                // Assembly.CreateInstance returns null when no such type exists, and reading
                // bezeichnung would then throw.
                string bezeichnungKlasse = ((BasisEingabe)_assemblyDaten.CreateInstance("QuaroVio.Daten.Datenstrukturen.Patientendaten." + lstGruppiert.Key))
                    .bezeichnung;
                foreach (var feldKontext in lstGruppiert)
                {
                    lstTemp.Add(feldKontext);
                }
                // Each group's copy is sorted with sortiereBezeichnung; lstFelderUebergabe itself
                // keeps the order set by sortiereReihenfolge.
                lstTemp.sortiereBezeichnung();
                lstFelder[bezeichnungKlasse] = lstTemp;
            }
        }


        private KontextmenueListe erstelleListeFelderKontextmenue(int schluesselProfil)
        {
            KontextmenueListe lstKontextmenue = Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue.ladeKontextMenue();
            ProfileHintergrundFelderListe lstFelderProfil = ProfileHintergrundFelder.ladeListe(schluesselProfil);
            // Removes every menu entry whose schluessel is not among the profile's fields, so from
            // here on the list holds only this profile's fields.
            lstKontextmenue.RemoveAll(x => !lstFelderProfil.enthaeltSchluessel(x.schluessel));

            // Copies each field's reihenfolge onto its menu entry so that sortiereReihenfolge
            // below follows the profile's order. A profile field with no menu entry is reported
            // through Fehlermeldungen and skipped, and loading continues.
            foreach (ProfileHintergrundFelder feld in lstFelderProfil)
            {
                Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue gefunden =
                    lstKontextmenue.Find(y => y.schluessel == feld.schluesselFeld);

                if (gefunden != null)
                {
                    gefunden.reihenfolge = feld.reihenfolge;
                }
                else
                {
                    Fehlermeldungen.meldungNormal(null, "VmProfilHintergundInfo: Kontextmenü-Eintrag für Feld nicht gefunden: " + feld.schluessel.ToString());
                }
            }

            lstKontextmenue.sortiereReihenfolge();
            // The caption value comes from holeBezeichnungErnaehrung and is an empty string when
            // no unit definition matches today.
            lstKontextmenue.setzeBeschriftung(holeBezeichnungErnaehrung());
            // Runs after sorting and captioning but before erstelleListeFelder groups by klasse,
            // which is why these entries are grouped under Verlauf.
            lstKontextmenue.FindAll(y => y.klasse == "LaborZusatz").ForEach(x => x.klasse = "Verlauf");

            return lstKontextmenue;
        }





        /// <summary>
        /// Casts the application property einheitendefinition to an EinheitendefinitionListe, takes
        /// the definition matching DateTime.Now and returns the stored value of its kohlenhydrate
        /// option. Returns string.Empty when no definition matches.
        /// </summary>
        private string holeBezeichnungErnaehrung()
        {
            QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition definition =
                ((QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef.EinheitendefinitionListe)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(DateTime.Now);
            string rv = string.Empty;

            if(definition != null)
            {
                rv = QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(definition.kohlenhydrate);
            }

            return rv;
        }
        #endregion // private Methoden
    }
}
