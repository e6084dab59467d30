/*
 * Abstract base for elements whose choice comes from the predefined option group gruppeOptionen.
 * The KnownType entries let the data contract serializer handle the listed subclasses when they
 * are reached through this base type. Clearing resets gewaehlteOption to the option with key 1 of
 * that group.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
  [
    DataContract(Namespace = ""),
    KnownType(typeof(PatientengruppeElementAuswahlBereich)),
    KnownType(typeof(PatientengruppeElementBereich)),
    KnownType(typeof(PatientengruppeElementGruppierung))
  ]
  public abstract class PatientengruppeElementAuswahlBasis : PatientengruppeElementBasis
  {
    protected override void leereFelder()
    {
      base.leereFelder();
      gewaehlteOption = PatientengruppeAuswahlOption.ladeOption(gruppeOptionen, 1);
    }
  }
}
