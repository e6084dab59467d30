/*
 * Loads insulin preparations from the option file Insulintherapie.Insulin, filtered by insulin
 * group, and prepares their names for display. ladeListePatientengruppe first gets the allowed
 * groups from InsulinArt for the pump or patient view and keeps only preparations in those groups.
 * It then sets each stored value from the untranslated names, replaces dictionary-based trade
 * names with their translation, and sorts. ladeListe filters on one group and sorts with the
 * shared comparison by group, manufacturer and trade name. The list class adds a caption, a joined
 * text of its trade names, and an implicit conversion to the general selection list.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie
{
  [DataContract(Namespace = "", Name = "optionInsulin")]
  public class Insulinpraeparat : Insulin
  {

    /// <summary>
    /// Every assignment goes through darfSelektiertWerden. That method returns true for every
    /// value, so each assignment is stored and notified.
    /// </summary>
    public bool istSelektiert
    {
      get { return _istSelektiert; }
      set
      {
        if (darfSelektiertWerden(value))
        {
          _istSelektiert = value;
          HinweisEigenschaftGeaendert("istSelektiert");
        }
      }
    }
    private bool _istSelektiert;

    bool darfSelektiertWerden(bool auspraegung)
    {
      bool ergebnis = true;
      return ergebnis;
    }

    #region deklarationen
    public const int INSULINGRUPPEKEINE = 0;
    public const int INSULINGRUPPESCHNELL = 1;
    public const int INSULINGRUPPENORMAL = 2;
    public const int INSULINGRUPPEPUMPE = 7;
    #endregion

    public static InsulinpraeparatListe ladeListePatientengruppe(bool istPumpe)
    {
      // The kinds that InsulinArt returns for the chosen view supply only their keys, which act as
      // the allowed group numbers below.
      InsulinArtListe artInsulinListe = InsulinArt.ladeListe(istPumpe ? artDarstellungInsulinpraeparat.artPumpe : artDarstellungInsulinpraeparat.artPatient, false);
      List<int> listeSchluesselArten = artInsulinListe.Select(x => x.schluessel).ToList();

      DatenbehaelterXml<InsulinpraeparatListe, Insulinpraeparat> daten = new DatenbehaelterXml<InsulinpraeparatListe, Insulinpraeparat>()
      {
        xmlDatei = "Insulintherapie.Insulin"
      };
      Comparison<Insulinpraeparat> sortierung;
      if (istPumpe)
      {
        daten.predictorElement = delegate (Insulinpraeparat x)
        {
          // The pump view keeps every preparation in an allowed group and sorts by long name
          // alone.
          return listeSchluesselArten.Contains((int)x.insulinGruppe);
        };
        sortierung = delegate (Insulinpraeparat x, Insulinpraeparat y) { return (x.bezeichnungLang.CompareTo(y.bezeichnungLang)); };
      }
      else
      {
        //bei Patienten wird die Insulinart neue Pumpe ausgeblendet
        daten.predictorElement = delegate (Insulinpraeparat x)
        {
          // The patient view also drops preparations that have neither a trade name nor a
          // dictionary key for one.
          return ((!string.IsNullOrEmpty(x.handelsname) || !string.IsNullOrEmpty(x.handelsnameWoerterbuch)) && 
          listeSchluesselArten.Contains((int)x.insulinGruppe));
        };
        // Sorts by group first, then by long name within a group.
        sortierung = delegate (Insulinpraeparat x, Insulinpraeparat y) { int ergebnis = x.insulinGruppe.CompareTo(y.insulinGruppe);
          if (ergebnis ==0) { ergebnis = x.bezeichnungLang.CompareTo(y.bezeichnungLang); }
          return ergebnis;
        };
      }
      // Sorting waits until after the loop because the long name may still be filled from the
      // translated trade name.
      InsulinpraeparatListe liste = daten.ladeDatensaetze();

      foreach (Insulinpraeparat praeparat in liste)
      {
        // The stored value is taken from the option file before any translation, so it does not
        // depend on the UI language; renaming an entry in the option file changes what is saved for it.
        praeparat.speicherWert = !string.IsNullOrEmpty(praeparat.bezeichnungLang) ? praeparat.bezeichnungLang
          : !string.IsNullOrEmpty(praeparat.handelsname) ? praeparat.handelsname : praeparat.handelsnameWoerterbuch;
        // The translation replaces only the trade name. The dictionary key stays as it is.
        if (!string.IsNullOrEmpty(praeparat.handelsnameWoerterbuch))
        {
          praeparat.handelsname = SprachDateien.ladeZeichenKetten(praeparat.handelsnameWoerterbuch);
        }
        // Entries without a long name show the trade name, translated if it had a key, and the
        // sort below then uses that name.
        if (string.IsNullOrEmpty(praeparat.bezeichnungLang))
        {
          praeparat.bezeichnungLang = praeparat.handelsname;
        }
      }

      liste.Sort(sortierung);
      return liste;
    }

    /// <summary>
    /// Orders by insulin group, then manufacturer, then trade name. A null manufacturer or
    /// trade name sorts first.
    /// </summary>
    static Comparison<Insulinpraeparat> _praeparatVergleich = new Comparison<Insulinpraeparat>
    (
       delegate (Insulinpraeparat x, Insulinpraeparat y)
       {
         //nach Insulinart
         int ergebnisVergleich = x.insulinGruppe.CompareTo(y.insulinGruppe);
         //, dann Hersteller 
         if (ergebnisVergleich == 0)
         {
           ergebnisVergleich = string.Compare(x.hersteller, y.hersteller);
         }
         //dann nach Handelsnamen
         if (ergebnisVergleich == 0)
         {
           ergebnisVergleich = string.Compare(x.handelsname, y.handelsname);
         }
         return ergebnisVergleich;
       }
    );


    /// <summary>
    /// Returns only the preparations of one insulin group, sorted with the comparison above
    /// again after the names are translated.
    /// </summary>
    public static InsulinpraeparatListe ladeListe(int insulinArt)
    {
      DatenbehaelterXml<InsulinpraeparatListe, Insulinpraeparat> daten = new DatenbehaelterXml<InsulinpraeparatListe, Insulinpraeparat>()
      {
        xmlDatei = "Insulintherapie.Insulin",
        predictorElement = delegate (Insulinpraeparat x)
        {
          return ((int)x.insulinGruppe == insulinArt);
        },
        predictorSortierung = _praeparatVergleich
      };
      // Unlike ladeListePatientengruppe, this method leaves speicherWert and bezeichnungLang as
      // they were loaded.
      InsulinpraeparatListe liste = daten.ladeDatensaetze();

      foreach (Insulinpraeparat praeparat in liste)
      {
        if (!string.IsNullOrEmpty(praeparat.handelsnameWoerterbuch))
        {
          praeparat.handelsname = SprachDateien.ladeZeichenKetten(praeparat.handelsnameWoerterbuch);
        }
      }

      liste.Sort(_praeparatVergleich);
      return liste;
    }
  }

  #region Listenklasse

  [CollectionDataContract(Namespace = "", Name = "optionenInsulin")]
  public class InsulinpraeparatListe : List<Insulinpraeparat>
  {
    public string beschriftung
    {
      get { return _beschriftung; }
      set { _beschriftung = value; }
    }
    string _beschriftung;

    /// <summary>
    /// Joins the trade names of every item in the list with " / ", and an empty list gives an empty
    /// string. The separator is added only once the text is non-empty. So a first item with an
    /// empty trade name adds nothing, and the next name gets no separator. Example: items A and B
    /// give "A / B".
    /// </summary>
    public string ErstelleTextSelektiertePraeparate()
    {
      string ergebnis = "";
      ForEach(delegate (Insulinpraeparat x)
      {
        ergebnis += String.IsNullOrEmpty(ergebnis) ? "" : " / ";
        ergebnis += x.handelsname;
      });
      return ergebnis;
    }
    #region Umwandlung in Basistypen

    /// <summary>
    /// Copies the items into a new AuswahlListe. Adding or removing items in one list does not
    /// change the other, but both lists refer to the same preparation objects.
    /// </summary>
    public static implicit operator BasisKlassen.AuswahlListe(InsulinpraeparatListe liste)
    {
      BasisKlassen.AuswahlListe ergebnis = new BasisKlassen.AuswahlListe();
      ergebnis.AddRange(liste.ToList());
      return ergebnis;
    }
    #endregion
  }
  #endregion

}
