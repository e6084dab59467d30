/*
 * Collection of user-defined forms that the data layer deserialises under the contract name
 * "VFPData", with lookups by generated class name and a helper that collects every form's class
 * definition.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Daten.Funktionen.Klassendefinition;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class EigeneMaskenListe : List<EigeneMaske>
    {
        public List<string> holeListeBestehendeTabellennamen()
        {
            // Normalises the names like the form's own checks, so validation can compare them
            // directly.
            return this.Select(x => x.nameTabelle.Trim().ToLower()).ToList();
        }

        public EigeneMaske HoleElement(string nameKlasse)
        {
            return this.FirstOrDefault(x => x.NameKlasse == nameKlasse);
        }

        public List<DefinitionKlasse> erstelleListeKlassendefintionen()
        {
            var rueckgabe = new List<DefinitionKlasse>();

            rueckgabe.AddRange(this.Select(x => x.erstelleDefinitionKlasse()));

            return rueckgabe;
        }
    }
}
