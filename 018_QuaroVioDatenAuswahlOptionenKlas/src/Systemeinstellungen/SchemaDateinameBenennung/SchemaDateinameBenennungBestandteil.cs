/*
 * Describes the parts of a file naming scheme, where each part belongs to a scheme number and
 * points to one property entry. Only that property's key is serialized, and setting the key looks
 * the property up again in "Diction.SchemaDateinameBenennungEigenschaft". ladeListe loads all
 * parts of one scheme. The list type joins the parts with "-", either into a pattern or into a
 * sample file name.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen.SchemaDateinameBenennung
{
  [DataContract(Name = "optionBestandteil", Namespace = "")]
  public class SchemaDateinameBenennungBestandteil: AuswahlOption
  {
    private int _schema;
    private SchemaDateinameBenennungEigenschaft _eigenschaftBestandteil;


    [DataMember(Name = "schema", Order = 9)]
    public int Schema
    {
      get
      {
        return _schema;
      }
      set
      {
        _schema = value;
      }
    }

    /// <summary>
    /// Getter and setter convert between the stored key and the property object, so each
    /// deserialized part triggers one lookup of its property.
    /// </summary>
    [DataMember(Name = "eigenschaft", Order = 10)]
    public int EigenschaftBestandteilSrl
    {
      get { return holeAuswahlOptionSchluessel(EigenschaftBestandteil); }
      set
      {
        EigenschaftBestandteil = SchemaDateinameBenennungEigenschaft.holeOption(value);
      }
    }

    public SchemaDateinameBenennungEigenschaft EigenschaftBestandteil
    {
      get { return _eigenschaftBestandteil; }
      set { _eigenschaftBestandteil = value; }
    }

    public static SchemaDateinameBenennungBestandteilListe ladeListe(int schemaBestandteil)
    {
      DatenbehaelterXml<SchemaDateinameBenennungBestandteilListe, SchemaDateinameBenennungBestandteil> xml = new DatenbehaelterXml<SchemaDateinameBenennungBestandteilListe, SchemaDateinameBenennungBestandteil>() { xmlDatei = "Diction.SchemaDateinameBenennungBestandteil" , predictorElement = x => x.Schema == schemaBestandteil};
      return xml.ladeDatensaetze();
    }
  }

  [CollectionDataContract(Name = "optionenBestandteil", Namespace = "")]
  public class SchemaDateinameBenennungBestandteilListe: List<SchemaDateinameBenennungBestandteil>
  {
    /// <summary>
    /// Example: parts whose properties are named "A" and "B" give
    /// "&lt;&lt;A&gt;&gt;-&lt;&lt;B&gt;&gt;". Every part needs EigenschaftBestandteil set, because
    /// the lambdas read it without a null check.
    /// </summary>
    public string ErstelleBenennungAuswahlListe()
    {
      return string.Join("-",this.Select(x => string.Format("<<{0}>>", x.EigenschaftBestandteil.bezeichnungLang)));
    }

    public string ErstelleBeispieltextAuswahlListe()
    {
      return string.Join("-", this.Select(x => string.Format("{0}", x.EigenschaftBestandteil.Beispieltext)));
    }
  }
}
