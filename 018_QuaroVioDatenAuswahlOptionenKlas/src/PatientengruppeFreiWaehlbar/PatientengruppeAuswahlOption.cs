/*
 * Loads the options of a freely choosable patient group from XML, filtered by group id, and lets
 * each option set its own visibility. ladeOptionen reads the records and calls, by reflection, the
 * method named in each option's MethodeSichtbarkeit on that option. It then drops every option
 * flagged istOptionVersteckt. setzeSichtbarNurDeutschland is such a method and reads installation
 * type, release flag and country from Application.Current.Properties.
 */
#region
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
#endregion

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar
{
    [DataContract(Name = "optionPatientengruppeAuswahl", Namespace = "")]
    public class PatientengruppeAuswahlOption : AuswahlOption
    {
      #region Eigenschaften
      /// <summary>
      /// Group id of the option; ladeOptionen and ladeOption both filter on it.
      /// </summary>
      private int _gruppeOption;
      [DataMember(Name = "gruppeoption", Order = 1)]
        public int gruppeOption 
        {
            get
            {
                return _gruppeOption;
            }
            set
            {
                _gruppeOption = value;
            }
        }

        private String _bedingungAuswahl;
        [DataMember(Name = "bedingung", Order = 2)]
        public String bedingungAuswahl
        {
            get
            {
                return _bedingungAuswahl;
            }
            set
            {
                _bedingungAuswahl = value;
            }
        }

        private String _zusaetzlicheFelder;
        [DataMember(Name = "felderzusaetzlich", Order = 3)]
        public String zusaetzlicheFelder
        {
            get
            {
                return _zusaetzlicheFelder;
            }
            set
            {
                _zusaetzlicheFelder = value;
            }
        }

        /// <summary>
        /// Holds the name of a public parameterless instance method of this class, for example
        /// "setzeSichtbarNurDeutschland". ladeOptionen invokes it after loading; null or empty
        /// means no call.
        /// </summary>
        private String _methodeSichtbarkeit;
        [DataMember(Name = "methodeSichtbarkeit", Order = 4)]
        public String MethodeSichtbarkeit
        {
            get
            {
                return _methodeSichtbarkeit;
            }
            set
            {
                _methodeSichtbarkeit = value;
            }
        }

      private String _laborwerte;
      [DataMember(Name = "laborwerte", Order = 5)]
      public String Laborwerte
      {
        get { return _laborwerte; }
        set { _laborwerte = value; }
      }

      #endregion

    /// <summary>
    /// Hides the option when the installation type is Container, when releaseVersion is true, or
    /// when Land.IstDeutschland rejects the configured country. Otherwise istOptionVersteckt keeps
    /// its value. The non-short-circuit | reads both properties, so both must be present with the
    /// cast types.
    /// </summary>
    public void setzeSichtbarNurDeutschland()
    {
      Boolean showNotYet = 
        (AuflistungenAllgemein.ArtInstallation)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.artInstallation] == AuflistungenAllgemein.ArtInstallation.Container |
         (Boolean)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.releaseVersion];
          
      if (showNotYet || !istLandDeutschland())
      {
        istOptionVersteckt = true;
      }
    }
    private Boolean istLandDeutschland()
    {
      return Land.IstDeutschland( (Land)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] );
    }
    public static PatientengruppeAuswahlOptionListe ladeOptionen(int gruppenId)
        {
            PatientengruppeAuswahlOptionListe lstOptionen = new DatenbehaelterXml<PatientengruppeAuswahlOptionListe, PatientengruppeAuswahlOption>
            {
                xmlDatei = "PatientengruppeFreiWaehlbar.PatientengruppeAuswahlOptionen", predictorElement = x => ( x.gruppeOption == gruppenId)
            }.ladeDatensaetze();
            // A null result from ladeDatensaetze is handed straight back to the caller.
            if (lstOptionen != null)
            {
                foreach (PatientengruppeAuswahlOption option in lstOptionen)
                {
                    if (!String.IsNullOrEmpty(option.MethodeSichtbarkeit))
                    {
                        // An unknown method name makes GetMethod return null, so Invoke throws.
                        // That exception, or any exception from the method itself, is reported
                        // twice. The loop then goes on, and the failing option stays visible
                        // unless it was hidden already.
                        try
                        {
                            MethodInfo MethodeInfo = option.GetType().GetMethod(option.MethodeSichtbarkeit);
                            MethodeInfo.Invoke(option, null);
                        }
                        catch (Exception fehler)
                        {
                            BenachrichtigungFehler.meldungZeichenkette(fehler.ToString());
                            Fehlermeldungen.meldungNormal(fehler);
                        }
                    }
                }
                // Runs only after every visibility method has run, so all hiding takes effect in
                // one pass.
                lstOptionen.RemoveAll(x => x.istOptionVersteckt);
            }
            return lstOptionen;
        }

        /// <summary>
        /// Returns a single record of a group, chosen by its reihenfolge position.
        /// </summary>
        public static PatientengruppeAuswahlOption ladeOption(int gruppenId, int reihfolge)
        {
            return new DatenbehaelterXml<PatientengruppeAuswahlOptionListe, PatientengruppeAuswahlOption>
            {
                xmlDatei = "PatientengruppeFreiWaehlbar.PatientengruppeAuswahlOptionen", predictorElement = x => (x.gruppeOption == gruppenId && x.reihenfolge == reihfolge)
            }.ladeDatensatz();
        }

        /// <summary>
        /// Uses the integer value of eBedingungsTypen.TherapieschemaDatum as the group id and
        /// copies the visible options into an AuswahlListe.
        /// </summary>
        public static AuswahlListe ladeOptionenTherapieschema()
        {
            AuswahlListe ergebnis = new AuswahlListe();
            ergebnis.AddRange(ladeOptionen((int)eBedingungsTypen.TherapieschemaDatum));
            return ergebnis;
        }
    }
    [CollectionDataContract(Name = "optionenPatientengruppeAuswahl", Namespace = "")]
    public class PatientengruppeAuswahlOptionListe : List<PatientengruppeAuswahlOption>
    {
    }
}
