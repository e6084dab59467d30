/*
 * A chart parameter is one entry of a chart profile and is serialized as "vfpgrpara". Its stored
 * key resolves to a GrafikParameterXML option, and the unit is then looked up from the unit
 * definitions held in the application properties. Static methods load, save and delete all
 * parameters of one profile through the data containers. Saving first numbers templateId by
 * position and stamps the profile ID on each entry. The list class also checks for entries without
 * an option and for duplicate options, and an implicit conversion wraps a bare option in a new
 * parameter.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken
{
    [DataContract(Name = "vfpgrpara", Namespace = "")]
    public class GrafikParameter : BasisEingabe
    {
        private GrafikParameterXML _grafikParameter;
        private int _profilID;
        private int _templateId;
        private string _zeitpunkt;

        public const string BEZEICHNUNGXMLALIAS = "vfpgrpara";

        /// <summary>
        /// Serialized form of the option. The getter derives the key from the current option each
        /// time, and the setter resolves the option and attaches its unit.
        /// </summary>
        [DataMember(Name = "schluessel")]
        public int grafikParameterSchluessel
        {
            get { return AuswahlOption.holeAuswahlOptionSchluessel(grafikParameterXML); }
            set
            {
                // When holeOption finds nothing, grafikParameterXML becomes null and the unit step
                // is skipped.
                grafikParameterXML = GrafikParameterXML.holeOption(value);
                if (grafikParameterXML != null)
                {
                    // The unit is chosen for the current date at the moment the key is set, not
                    // for zeitpunkt.
                    grafikParameterXML.einheit = setzeEinheit(grafikParameterXML.einheitParameter);
                }
            }
        }

        public GrafikParameterXML grafikParameterXML
        {
            get => _grafikParameter;
            set
            {
                _grafikParameter = value;
                HinweisEigenschaftGeaendert("grafikParameterXML");
            }
        }

        [DataMember(Name = "id")]
        public int profilID
        {
            get => _profilID;
            set
            {
                _profilID = value;
                HinweisEigenschaftGeaendert("profilID");
            }
        }

        /// <summary>
        /// Holds the 1-based slot of the parameter in its profile, written by
        /// GrafikParameterListe.setzePositionen just before saving.
        /// </summary>
        [DataMember(Name = "id_templat")]
        public int templateId
        {
            get => _templateId;
            set
            {
                _templateId = value;
                HinweisEigenschaftGeaendert("templateId");
            }
        }

        [DataMember(Name = "zeitpunkt")]
        public string zeitpunkt
        {
            get => _zeitpunkt;
            set
            {
                _zeitpunkt = value;
                HinweisEigenschaftGeaendert("zeitpunkt");
            }
        }

        public GrafikParameter()
        {

        }

        public GrafikParameter(int schluessel)
        {
            // Goes through the key setter so the option and its unit are both resolved.
            grafikParameterSchluessel = schluessel;
        }

        private AuswahlOptionen.Klassen.Einheiten.Einheit setzeEinheit(QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition.einheitendefinitionParameter einheitParameter)
        {
            // The unit-definition list must already be stored in the application properties under
            // the einheitendefinition key before any key is set, or the next line has no list to
            // search.
            Einheitendef.EinheitendefinitionListe lstEinheitendef = (Einheitendef.EinheitendefinitionListe)System.Windows.Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
            Einheitendef.Einheitendefinition einheitDef = lstEinheitendef.passendeEinheitendefinition(DateTime.Now);
            return einheitDef.holeEinheit(einheitParameter);
        }


        public static GrafikParameterListe ladeParameter(int profilId)
        {
            // Loads all parameter rows whose "id" column equals the profile ID.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzListeBasisEingabe<GrafikParameterListe, GrafikParameter>(profilId, "id", string.Empty);
        }

        public static void speichereFelder(GrafikParameterListe lstFelder, int idProfil)
        {
            // Order matters: positions and the profile ID are stamped before the write, so three
            // entries are saved with templateId 1, 2, 3 and profilID idProfil.
            lstFelder.setzePositionen();
            lstFelder.setzeProfilID(idProfil);
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<GrafikParameterListe, GrafikParameter>(lstFelder, string.Empty, BEZEICHNUNGXMLALIAS,
                idProfil, "id", "speicheregrafikparameter");
        }

        public static void loescheParameter(int idProfil)
        {
            // The container addresses this class's table through the "id" column with idProfil as
            // the value, so it targets the profile's parameters as a group.
            DatenbehaelterDBF<GrafikParameterListe, GrafikParameter> dbContainer = new DatenbehaelterDBF<GrafikParameterListe, GrafikParameter>
            {
                vfpFunktion = "loeschedatensatz",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = idProfil,
                bezeichnungID = "id"
            };
            dbContainer.loescheDatensatz();
        }

        #region ========== Operatoren-Overloading =============================================================
        public static implicit operator GrafikParameter(GrafikParameterXML parameterXML)
        {
            GrafikParameter grafikParameter = new GrafikParameter();
            // A null option yields a blank parameter: no option, zeitpunkt unset and the
            // validation flag left at its default.
            if(parameterXML == null)
            {
                return grafikParameter;
            }
            grafikParameter.zeitpunkt = string.Empty;
            grafikParameter.validierungErlaubt = true;
            // Assigns the option directly instead of through the key setter, so no unit is looked
            // up here.
            grafikParameter.grafikParameterXML = parameterXML;
            return grafikParameter;
        }
        #endregion

        /// <summary>
        /// The table name is resolved once from the language strings when the type is initialized.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemGrafikProfilParameter");
    }

    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class GrafikParameterListe : List<GrafikParameter>
    {

        public void setzePositionen()
        {
            for (int i = 0; i < Count; i++)
            {
                // Positions are 1-based; index 0 gets templateId 1.
                this[i].templateId = i + 1;
            }
        }

        public void setzeProfilID(int idProfil)
        {
            foreach (GrafikParameter grafikParameter in this)
            {
                grafikParameter.profilID = idProfil;
            }
        }

        public bool pruefeBefuellt()
        {
            // True when at least one entry has no option. For example, [option, null] gives true,
            // and an empty list gives false.
            return this.Where(x => x.grafikParameterXML == null).Count() > 0;
        }

        public bool istElementVorhanden(GrafikParameter grafikParamter)
        {
            // Entries count as equal when their option keys match, whatever their profile,
            // position or time, so this detects the same option being chosen twice.
            return this.Where(x => AuswahlOption.holeAuswahlOptionSchluessel(x.grafikParameterXML) ==
                        AuswahlOption.holeAuswahlOptionSchluessel(grafikParamter.grafikParameterXML)).Count() > 0;
        }
    }
}
