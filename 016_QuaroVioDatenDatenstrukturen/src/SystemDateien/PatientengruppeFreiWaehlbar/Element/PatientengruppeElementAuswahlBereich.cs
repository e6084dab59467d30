/*
 * Range element that picks one predefined option of gruppeOptionen. After loading,
 * bearbeitungNachLaden reads all options of the group into listeOptionen. The chosen option
 * supplies both the search condition and the display text unchanged.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
  [
    DataContract(Name = "PatientengruppeElementAuswahlBereich", Namespace = "")
  ]
  public class PatientengruppeElementAuswahlBereich : PatientengruppeElementAuswahlBasis
  {
    protected override string erstelleKriteriumSuche()
    {
      // The condition is taken verbatim from the option, with no placeholder substitution as in
      // the list-based selection element.
      return gewaehlteOption.bedingungAuswahl;
    }

    protected override bool istInhaltOkay()
    {
      // Content is always accepted, because the inherited leereFelder already preselects option 1.
      return true;
    }

    protected override string erstelleTextFuerAnzeige()
    {
      return gewaehlteOption.bezeichnungLang;
    }

    protected override void bearbeitungNachLaden()
    {
      listeOptionen = PatientengruppeAuswahlOption.ladeOptionen(gruppeOptionen);
    }
  }
}
