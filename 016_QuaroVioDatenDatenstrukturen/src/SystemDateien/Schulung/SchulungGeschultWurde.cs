/*
 * A selectable option that records who received training, loaded from the XML store
 * "Schulung.Geschult". Its inherited speicherWert holds one of five one-letter codes.
 * holeBezeichnungArztbrief uses that code to choose gender-dependent words from the patient master
 * data and puts them into the beschriftungArztbrief template. The static predicates sort an option
 * into the patient, parents, educator or other group through holeAuswahlSpeicherWert, and the
 * combined code B counts as both patient and parents. woerterbuchArztbrief is serialized and
 * raises a change notice. beschriftungArztbrief is neither serialized nor announced.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    [DataContract(Name = "optionSchulung", Namespace = "")]
    public class SchulungGeschultWurde: AuswahlOption
    {
        #region private Felder
        protected string _woerterbuchArztbrief;
        private string _beschriftungArztbrief;
        #endregion
        #region Properties
        /// <summary>
        /// The attribute links this entry to the beschriftungArztbrief property, so the wording it
        /// names is expected to end up in that text, which holeBezeichnungArztbrief uses as its
        /// template.
        /// </summary>
        [DataMember(Name = "woerterbuchbrief", Order = 1)]
        [IstWoerterbucheintragAttribute("beschriftungArztbrief", 3)]
        public string woerterbuchArztbrief
        {
            get
            {
                return _woerterbuchArztbrief;
            }
            set
            {
                _woerterbuchArztbrief = value;
                // The notice passes the property name as a string, so renaming the property
                // without changing this string breaks bindings that listen for it.
                HinweisEigenschaftGeaendert("woerterbuchArztbrief");
            }
        }

        /// <summary>
        /// Not a DataMember, so it is empty after loading from XML unless something else sets it.
        /// Setting it raises no change notice.
        /// </summary>
        public string beschriftungArztbrief
        {
            get
            {
                return _beschriftungArztbrief;
            }
            set
            {
                _beschriftungArztbrief = value;
            }
        }
        #endregion

        /// <summary>
        /// These five codes must match the speicherWert values stored in the Schulung.Geschult
        /// data, because the switch and all the predicates compare against them.
        /// </summary>
        private const string SPEICHERWERTELTERNANGEHOERIGE = "E";
        private const string SPEICHERWERTPATIENTELTERNANGEHOERIGE = "B";
        private const string SPEICHERWERTPATIENT = "P";
        private const string SPEICHERWERTERZIEHERLEHRERBETREUER = "L";
        private const string SPEICHERWERTSONSTIGE = "S";

        public string holeBezeichnungArztbrief(struktStammdaten strktStamm)
        {
            string rueckgabe = string.Empty;
            string wbName = string.Empty;
            string wbNameGenitiv = string.Empty;
           // Codes E and L both fill only the genitive patient word. P fills only the capitalized
           // word. B fills both the capitalized word and a possessive word. S and any unknown code
           // leave both empty, so the template gets empty strings.
           switch (speicherWert)
           {
                case SPEICHERWERTELTERNANGEHOERIGE:
                    wbName = strktStamm.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientGenitiv();
                    break;
                case SPEICHERWERTPATIENTELTERNANGEHOERIGE:
                    wbName = strktStamm.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientMajuskel();
                    // Passes three dictionary keys, one for each gender variant, and the patient's
                    // gender decides which key's text is returned.
                    wbNameGenitiv = strktStamm.geschlechtFaul.holeZeichenketteGeschlechtSozialabhaengigPatient("wbDessen","wbDeren","wbDessenDivers");
                    break;
                case SPEICHERWERTPATIENT:
                    wbName = strktStamm.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientMajuskel();
                    break;
                case SPEICHERWERTERZIEHERLEHRERBETREUER:
                    wbName = strktStamm.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientGenitiv();
                    break;
                case SPEICHERWERTSONSTIGE:
                    break;
            }
            // A null or empty template returns an empty string, whatever the code is, and the
            // gender words are then thrown away.
            if (!string.IsNullOrEmpty(beschriftungArztbrief))
            {
                rueckgabe = ZeichenkettenErsetzung.ersetzeZeichenketteErsetzeNurBenoetigte(beschriftungArztbrief, wbName,wbNameGenitiv);
                // Removing extra spaces is needed because placeholders filled with an empty
                // string, as for code S, can leave double spaces behind.
                rueckgabe = ZeichenkettenErsetzung.ersetzeUeberfluessigeLeerzeichen(rueckgabe);

            }
            return rueckgabe;
        }

        public static SchulungGeschultWurdeListe ladeListe()
        {
            DatenbehaelterXml<SchulungGeschultWurdeListe, SchulungGeschultWurde> ds=new DatenbehaelterXml<SchulungGeschultWurdeListe, SchulungGeschultWurde>();
            ds.xmlDatei = "Schulung.Geschult";
            return ds.ladeListe();
        }

        /// <summary>
        /// Reads only the first record whose speicherWert equals the given code, using the
        /// predicate given to the container before ladeDatensatz is called.
        /// </summary>
        public static SchulungGeschultWurde holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<SchulungGeschultWurdeListe, SchulungGeschultWurde> ds= new DatenbehaelterXml<SchulungGeschultWurdeListe, SchulungGeschultWurde>();
            ds.xmlDatei = "Schulung.Geschult";
            ds.predictorElement = x => x.speicherWert == wertSpeicherung;
            return ds.ladeDatensatz();
        }

        /// <summary> Prüft, ob es sich um die Schulung des Patienten handelt </summary>
        public static bool wurdePatientGeschult(SchulungGeschultWurde geschultWurde)
        {
            // Code B makes this method return true and also makes wurdenElternGeschult return
            // true, so one option can count for both groups.
            return holeAuswahlSpeicherWert(geschultWurde) == SPEICHERWERTPATIENTELTERNANGEHOERIGE ||
                   holeAuswahlSpeicherWert(geschultWurde) == SPEICHERWERTPATIENT;
        }

        /// <summary> Prüft, ob es sich um die Schulung der Eltern/Angehoerigen handelt </summary>
        public static bool wurdenElternGeschult(SchulungGeschultWurde geschultWurde)
        {
            return holeAuswahlSpeicherWert(geschultWurde) == SPEICHERWERTPATIENTELTERNANGEHOERIGE ||
                   holeAuswahlSpeicherWert(geschultWurde) == SPEICHERWERTELTERNANGEHOERIGE;
        }
        /// <summary> Prüft, ob es sich um die Schulung der Erzieher handelt </summary>
        public static bool wurdenErzieherGeschult(SchulungGeschultWurde geschultWurde)
        {
            return holeAuswahlSpeicherWert(geschultWurde) == SPEICHERWERTERZIEHERLEHRERBETREUER;
        }

        /// <summary> Prüft, ob es sich um sonstige Personen handelt </summary>
        public static bool wurdenSonstigeGeschult(SchulungGeschultWurde geschultWurde)
        {
            return holeAuswahlSpeicherWert(geschultWurde) == SPEICHERWERTSONSTIGE;
        }


    }
}
