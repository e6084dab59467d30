/*
 * Describes a parameter of the unit definition and links it to its group. ladeListe reads all
 * parameters and sets gruppe on each one by calling EinheitendefinitionGruppe.holeOption with
 * idGruppe. It then sorts the list by group and then by reihenfolge. gruppe is not a DataMember,
 * so on a freshly deserialized object it stays null until ladeListe fills it.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Einheitendefinition
{
    [DataContract(Name = "optionEinheitendefinitionParameter", Namespace = "")]
    public class EinheitendefinitionParameter : AuswahlOption
    {
        /// <summary>
        /// Group key, serialized under the element name gruppe even though the property is called
        /// idGruppe.
        /// </summary>
        private int _idGruppe;
        private string _bezEigenschaft;
        private string _bezParameter;
        private string _quelle;

        private EinheitendefinitionGruppe _gruppe;

        [DataMember(Name = "gruppe", Order = 1)]
        public int idGruppe
        {
            get => _idGruppe;
            set => _idGruppe = value;
        }

        [DataMember(Name = "bezEigenschaft", Order = 2)]
        public string bezEigenschaft
        {
            get => _bezEigenschaft;
            // Unlike idGruppe, this setter and the two below it raise a change notice after
            // storing the value.
            set
            {
                _bezEigenschaft = value;
                HinweisEigenschaftGeaendert("bezEigenschaft");
            }
        }

        [DataMember(Name = "bezParameter", Order = 3)]
        public string bezParameter
        {
            get => _bezParameter;
            set
            {
                _bezParameter = value;
                HinweisEigenschaftGeaendert("bezParameter");
            }
        }

        [DataMember(Name = "quelle", Order = 4)]
        public string quelle
        {
            get => _quelle;
            set
            {
                _quelle = value;
                HinweisEigenschaftGeaendert("quelle");
            }
        }

        public EinheitendefinitionGruppe gruppe
        {
            get => _gruppe;
            set => _gruppe = value;
        }

        public static EinheitendefinitionParameterListe ladeListe()
        {
            EinheitendefinitionParameterListe einheitendefinitionParameterListe = new DatenbehaelterXml<EinheitendefinitionParameterListe, EinheitendefinitionParameter>
            {
                xmlDatei = "Einheitendefinition.EinheitendefinitionParameter"
            }.ladeListe();
            // Performs one group lookup per parameter, each through its own holeOption call. This
            // step must run before any caller reads gruppe.
            einheitendefinitionParameterListe.ForEach(x => x.gruppe = EinheitendefinitionGruppe.holeOption(x.idGruppe));
            // Sorting comes after group assignment. The ordering uses only idGruppe and
            // reihenfolge, never the resolved gruppe object.
            einheitendefinitionParameterListe.sortiereReihenfolge();
            return einheitendefinitionParameterListe;
        }
    }

    [CollectionDataContract(Name = "optionenEinheitendefinitionParameter", Namespace = "")]
    public class EinheitendefinitionParameterListe : List<EinheitendefinitionParameter>
    {
        /// <summary>
        /// Sorts in place with List.Sort, which is not stable, so parameters with equal idGruppe
        /// and reihenfolge can change places.
        /// </summary>
        public void sortiereReihenfolge()
        {
            base.Sort(delegate (EinheitendefinitionParameter x, EinheitendefinitionParameter y)
            {
                // When both CompareTo results are -1, 0 or 1, doubling the group comparison makes
                // it outweigh the order comparison. For example, groups 1 and 2 with reihenfolge 5
                // and 3 give 2 * (-1) + 1 = -1, so the group 1 entry sorts first.
                int einheitendefinitionParameter = 2 * x.idGruppe.CompareTo(y.idGruppe); //Gruppen-Sortiergewicht erhöhen
                return einheitendefinitionParameter + x.reihenfolge.CompareTo(y.reihenfolge);
            });
        }
    }
}
