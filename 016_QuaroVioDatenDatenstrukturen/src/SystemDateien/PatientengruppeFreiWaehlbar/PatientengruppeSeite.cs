/*
 * A page of the freely selectable patient group, itself an AuswahlOption, holding its elements and
 * a back reference to the list of all pages. ladeListe reads the pages from an XML data container
 * and links each one to that shared list. It then loads each page's elements and subscribes the
 * list's handler to every element's PatientengruppeElementGewaehlt event. Last, it activates the
 * first element of the page with key 0. holeGewaehlteElemente returns only those elements that are
 * both activated and have valid content. Visibility is kept as a serialized bool and exposed to
 * WPF as a Visibility value.
 */
using System.Linq;
using System.Windows;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar
{
  [
    DataContract(Name = "optionPatientengruppeSeite", Namespace = ""),
    System.Windows.Markup.ContentProperty("listeElemente")
  ]
  public class PatientengruppeSeite : AuswahlOptionen.BasisKlassen.AuswahlOption
  {
    private string _woerterbuchPrae;

    [
      DataMember(Name = "woerterbuchprae", Order = 1),
      IstWoerterbucheintrag("bezeichnungLang", 4, ": ")
    ]
    public string woerterbuchPrae
    {
      get
      {
        return _woerterbuchPrae;
      }
      set
      {
        _woerterbuchPrae = value;
      }
    }

    /// <summary>
    /// Pages created in code start out visible.
    /// </summary>
    private bool _sichtbarkeitSeite = true;

    [DataMember(Name = "sichtbarkeitseite", Order = 2)]
    public bool sichtbarkeitSeite
    {
      get
      {
        return _sichtbarkeitSeite;
      }
      set
      {
        _sichtbarkeitSeite = value;
      }
    }

    private string _beispieltext;

    private Element.PatientengruppeElementListe _elementListe;

    private PatientengruppeSeitenListe _seitenListe;

    public string Beispieltext
    {
      get
      {
        return _beispieltext;
      }
      set
      {
        _beispieltext = value;
        // Raises a change notification so bindings refresh, which the other setters in this class
        // do not do.
        this.HinweisEigenschaftGeaendert("Beispieltext");
      }
    }

    public PatientengruppeElementListe elementListe
    {
      get
      {
        return _elementListe;
      }
      set
      {
        _elementListe = value;
      }
    }

    public PatientengruppeSeitenListe seitenListe
    {
      get
      {
        return _seitenListe;
      }
      set
      {
        _seitenListe = value;
      }
    }

    public Visibility seiteSichtbar
    {
      get
      {
        // Collapsed, rather than Hidden, takes a hidden page out of the layout entirely.
        if (sichtbarkeitSeite) return Visibility.Visible;
        return Visibility.Collapsed;
      }
    }

    public PatientengruppeElementListe holeGewaehlteElemente()
    {
      PatientengruppeElementListe elementListeErgebnis = new PatientengruppeElementListe();

      // Elements that are activated but fail their content check are left out, so a result may be
      // empty even when elements are switched on.
      List<PatientengruppeElementBasis> listeErgebnis = (from x in elementListe where (x.elementAktiviert && x.inhaltOkay) select x).ToList();

      if (listeErgebnis != null)
      {
        elementListeErgebnis.AddRange(listeErgebnis);
      }

      return elementListeErgebnis;
    }

    private void bearbeiteSeite0()
    {
      // Elemente für die 1. Seite müssen für den Benutzer erstmal ausgewählt sein,
      // sonst hätte der Benutzer immer erstmal drei Felder, die er ausschalten müsste. 
      if (schluessel == 0)
      {
        // This only affects the page with key 0 and assumes its element list has at least one
        // entry.
        elementListe[0].elementAktiviert = true;
      }
    }

    public static PatientengruppeSeitenListe ladeListe()
    {
      DatenbehaelterXml<PatientengruppeSeitenListe, PatientengruppeSeite> datenzugriffPatientengruppeSeiten = new AuswahlOptionen.Datenzugriff.DatenbehaelterXml<PatientengruppeSeitenListe, PatientengruppeSeite>() { xmlDatei = "PatientengruppeFreiWaehlbar.PatientengruppeSeiten" };
      PatientengruppeSeitenListe listeErgebnis = datenzugriffPatientengruppeSeiten.ladeListe();

      foreach (PatientengruppeSeite seiteAktuell in listeErgebnis)
      {
        // Every page shares the same list instance, so a page can reach its sibling pages through
        // seitenListe.
        seiteAktuell.seitenListe = listeErgebnis;

        seiteAktuell.elementListe = Element.PatientengruppeElementBasis.ladeListe(seiteAktuell);

        foreach (Element.PatientengruppeElementBasis elementAktuell in seiteAktuell.elementListe)
        {
          // Elements of all pages report their selection to the one handler on the shared list.
          elementAktuell.PatientengruppeElementGewaehlt += listeErgebnis.PatientengruppeSeitenListe_PatientengruppeElementGewaehlt;
        }

        // This must run after elementListe is loaded, because it indexes into that list.
        seiteAktuell.bearbeiteSeite0();
      }
      return listeErgebnis;
    }
  }
}
