/*
 * A serializable list of diabetes types that converts implicitly to AuswahlListe. It can append
 * the record for a stored value when that value is absent.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
[CollectionDataContract(Name = "optionenDiabtyp", Namespace = "")]
public class DiabTypListe : List<DiabTyp>
{
	public static implicit operator AuswahlListe(DiabTypListe liste)
	{
		AuswahlListe obj = new AuswahlListe();
		obj.AddRange(liste.ToList());
		return obj;
	}

	public bool IstDiabTypVorhanden(string speicherWert)
	{
		return Exists((DiabTyp x) => x.speicherWert == speicherWert);
	}

	public void FuegeFehlendesElementHinzu(string speicherwertGewaehlt)
	{
		if (!IstDiabTypVorhanden(speicherwertGewaehlt))
		{
			// The record is looked up again in the full data source, without a filter, so hidden
			// or non-displayed types can still be added. If nothing matches, the list stays
			// unchanged.
			DiabTyp diabTyp = DiabTyp.holeOption(speicherwertGewaehlt);
			if (diabTyp != null)
			{
				Add(diabTyp);
			}
		}
	}
}
