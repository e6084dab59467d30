/*
 * Turns an ICT therapy record into a fixed table of seven meal rows through an implicit conversion
 * to List<struktICTTherapie>, so an ICT can be assigned wherever such a list is expected. Each row
 * pairs two dictionary keys with the recommended values for one meal slot, read straight from the
 * record's per-slot properties. The meal insulin type is cut down to a three-character
 * abbreviation by the private helper abkuerzung, while the delay insulin type goes in as its
 * stored string form, the Srl property. The two static fields give the table name, loaded from the
 * language files when the class's statics are initialised, and a fixed procedure name string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using QuaroVio.Allgemein;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Enumerationen;
using QuaroVio.Allgemein.BasisKlassen.Schnittstellen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Werkzeuge;

using QuaroVio.Daten.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.BasisDatenzugriff.Schnittstellen;
using QuaroVio.Daten.BasisDatenzugriff.Basisklassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
  /// <summary>
  /// <para>Name Klasse: ICT</para>
  /// <para>Stereotyp  : entity</para>
  /// </summary>
  public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
  {
    #region NEU Methoden

    /// <summary>
    /// Holt die ICT-Therapie
    /// </summary>
    public static implicit operator List<struktICTTherapie>(ICT ictTherapie)
    {
      // Rows come out in a fixed order of slots: Frueh, ZM1, ZM2, Mittag, ZM3, Abend, Spaet. Every
      // row passes its arguments in the same sequence: long key, short key, meal insulin units,
      // abbreviated meal insulin type, average nutrition, correction factor, delay insulin units,
      // stored delay insulin type, gKH value. A new list is built on each conversion, so adding or
      // removing rows in it never touches the record.
      return new List<struktICTTherapie> 
      {
        new struktICTTherapie( "wbFruehstueck",      
                               "wbFrueh",            
                               ictTherapie.mahlzeiteninsulinEinheitenFruehEmpfohlen, 
                               abkuerzung(ictTherapie.mahlzeiteninsulinArtFruehEmpfohlen, 0, 3), 
                               ictTherapie.durchschnittlicheErnaehrungFruehEmpfohlen, 
                               ictTherapie.korrekturfaktorFruehEmpfohlen, 
                               ictTherapie.verzoegerungsinsulinEinheitenFruehEmpfohlen,  
                               ictTherapie.verzoegerungsinsulinArtFruehEmpfohlenSrl, 
                               ictTherapie.gKHFruehEmpfohlen),
        new struktICTTherapie( "wbZwischenmahlzeit1",
                               "wbZwischenmahlzeit1Kurz", 
                               ictTherapie.mahlzeiteninsulinEinheitenZM1Empfohlen, 
                               abkuerzung(ictTherapie.mahlzeiteninsulinArtZM1Empfohlen, 0, 3), 
                               ictTherapie.durchschnittlicheErnaehrungZM1Empfohlen, 
                               ictTherapie.korrekturfaktorZM1Empfohlen, 
                               ictTherapie.verzoegerungsinsulinEinheitenZM1Empfohlen,  
                               ictTherapie.verzoegerungsinsulinArtZM1EmpfohlenSrl, 
                               ictTherapie.gKHZM1Empfohlen),
        new struktICTTherapie( "wbZwischenmahlzeit2",
                               "wbZwischenmahlzeit2Kurz", 
                               ictTherapie.mahlzeiteninsulinEinheitenZM2Empfohlen, 
                               abkuerzung(ictTherapie.mahlzeiteninsulinArtZM2Empfohlen, 0, 3), 
                               ictTherapie.durchschnittlicheErnaehrungZM2Empfohlen, 
                               ictTherapie.korrekturfaktorZM2Empfohlen, 
                               ictTherapie.verzoegerungsinsulinEinheitenZM2Empfohlen, 
                               ictTherapie.verzoegerungsinsulinArtZM2EmpfohlenSrl, 
                               ictTherapie.gKHZM2Empfohlen),
        new struktICTTherapie( "wbMittagessen",
                               "wbMittags",
                               ictTherapie.mahlzeiteninsulinEinheitenMittagEmpfohlen, 
                               abkuerzung(ictTherapie.mahlzeiteninsulinArtMittagEmpfohlen, 0, 3), 
                               ictTherapie.durchschnittlicheErnaehrungMittagEmpfohlen, 
                               ictTherapie.korrekturfaktorMittagEmpfohlen, 
                               ictTherapie.verzoegerungsinsulinEinheitenMittagEmpfohlen, 
                               ictTherapie.verzoegerungsinsulinArtMittagEmpfohlenSrl, 
                               ictTherapie.gKHMittagEmpfohlen),
        new struktICTTherapie( "wbZwischenmahlzeit3",
                               "wbZwischenmahlzeit3Kurz", 
                               ictTherapie.mahlzeiteninsulinEinheitenZM3Empfohlen, 
                               abkuerzung(ictTherapie.mahlzeiteninsulinArtZM3Empfohlen, 0, 3), 
                               ictTherapie.durchschnittlicheErnaehrungZM3Empfohlen, 
                               ictTherapie.korrekturfaktorZM3Empfohlen, 
                               ictTherapie.verzoegerungsinsulinEinheitenZM3Empfohlen, 
                               ictTherapie.verzoegerungsinsulinArtZM3EmpfohlenSrl, 
                               ictTherapie.gKHZM3Empfohlen), 
        new struktICTTherapie( "wbAbendessen",
                               "wbAbends",
                               ictTherapie.mahlzeiteninsulinEinheitenAbendEmpfohlen, 
                               abkuerzung(ictTherapie.mahlzeiteninsulinArtAbendEmpfohlen, 0, 3), 
                               ictTherapie.durchschnittlicheErnaehrungAbendEmpfohlen, 
                               ictTherapie.korrekturfaktorAbendEmpfohlen, 
                               ictTherapie.verzoegerungsinsulinEinheitenAbendEmpfohlen, 
                               ictTherapie.verzoegerungsinsulinArtAbendEmpfohlenSrl, 
                               ictTherapie.gKHAbendEmpfohlen),
        new struktICTTherapie( "wbSpaetmahlzeit",
                               "wbSpaet",
                               ictTherapie.mahlzeiteninsulinEinheitenSpaetEmpfohlen, 
                               abkuerzung(ictTherapie.mahlzeiteninsulinArtSpaetEmpfohlen, 0, 3), 
                               ictTherapie.durchschnittlicheErnaehrungSpaetEmpfohlen, 
                               ictTherapie.korrekturfaktorSpaetEmpfohlen, 
                               ictTherapie.verzoegerungsinsulinEinheitenSpaetEmpfohlen, 
                               ictTherapie.verzoegerungsinsulinArtSpaetEmpfohlenSrl, 
                               ictTherapie.gKHSpaetEmpfohlen)
      };
    }


    /// <summary>
    /// Erzeugt eine Abkürzung
    /// </summary>
    private static string abkuerzung(QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption option, int start, int anzahl)
    {
      // Starts empty so that a slot without a chosen insulin type yields an empty abbreviation
      // rather than null.
      String abkuerzung = "";
      // A null option skips the cut entirely and returns the empty string set above.
      if(option != null)
      {
        // Takes anzahl characters of the long label from position start; the conversion always
        // passes 0 and 3, so a label "Basal" would give "Bas".
        abkuerzung = option.bezeichnungLang.Substring(start, anzahl);
      }
      return abkuerzung;
    }

    #endregion NEU Methoden

    #region statische Eigenschaften

    /// <summary>
    /// Filled once when the class's static fields are initialised, by looking up this key through
    /// SprachDateien; as a static field it is shared by every ICT.
    /// </summary>
    public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblInsulinICT");
    public static string ProzedurDatenLaden = "datenzugriff";

    #endregion
  }
}
