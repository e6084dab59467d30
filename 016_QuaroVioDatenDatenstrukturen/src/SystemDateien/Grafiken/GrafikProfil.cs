/*
 * A chart profile is a named profile serialized as "vfpgrprof" that links a format template,
 * stored by its key, with a list of chart parameters. The loaders read profiles from the system
 * table, then each profile fetches its parameters and translates names that are language keys.
 * aktualisiereListe makes the parameter count match the template's element count. Saving trims the
 * name and writes the single profile; the parameter list is not a data member and is not written
 * here. New IDs come from the "maxgraf" counter.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken
{
    [DataContract(Name = "vfpgrprof", Namespace = "")]
    public class GrafikProfil : BasisEingabe
    {
        private int _idProfil;
        private string _profilName;
        private GrafikFormatVorlage _formatVorlage;
        private bool _arztbriefStandard;
        private GrafikParameterListe _lstGrafikParameter;

        private const string XMLALIAS = "vfpgrprof";

        [DataMember(Name = "id")]
        public int idProfil
        {
            get => _idProfil;
            set
            {
                _idProfil = value;
            }
        }

        [DataMember(Name = "name")]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        public string profilName
        {
            get => _profilName;
            set
            {
                _profilName = value;
            }
        }

        /// <summary>
        /// Serialized template key. The getter derives it from formatVorlage, and the setter loads
        /// the template through ladeVorlage, so setting the key replaces the template object.
        /// </summary>
        [DataMember(Name = "id_templat")]
        public int idTemplate
        {
            get => AuswahlOption.holeAuswahlOptionSchluessel(formatVorlage);
            set => formatVorlage = GrafikFormatVorlage.ladeVorlage(value);
        }

        public GrafikFormatVorlage formatVorlage
        {
            get => _formatVorlage;
            set
            {
                _formatVorlage = value;
                HinweisEigenschaftGeaendert("formatVorlage");
            }
        }

        [DataMember(Name = "abstandard")]
        public bool arztbriefStandard
        {
            get => _arztbriefStandard;
            set
            {
                _arztbriefStandard = value;
            }
        }

        /// <summary>
        /// Not a data member: it is filled by ladeEigenschaften from the parameter table and is not
        /// saved with the profile.
        /// </summary>
        public GrafikParameterListe lstGrafikParameter
        {
            get => _lstGrafikParameter;
            set
            {
                _lstGrafikParameter = value;
                HinweisEigenschaftGeaendert("lstGrafikParameter");
            }
        }

        public GrafikProfil()
        {

        }

        /// <summary>
        /// Only this constructor starts with an empty parameter list; the parameterless one leaves
        /// it null until parameters are loaded.
        /// </summary>
        public GrafikProfil(int id)
        {
            idProfil = id;
            lstGrafikParameter = new GrafikParameterListe();
        }

        private void ladeEigenschaften()
        {
            lstGrafikParameter = GrafikParameter.ladeParameter(idProfil);
            // profilName must be non-null. A name beginning with "wb" is treated as a language key
            // and replaced by its text, so a later save stores the translated text.
            if (profilName.StartsWith("wb"))
            {
                profilName = SprachDateien.ladeZeichenKetten(profilName);
            }
        }

        public void aktualisiereListe()
        {
            // When the count already equals the template's element count, the existing entries are
            // kept unchanged.
            if(lstGrafikParameter.Count == GrafikFormatVorlage.holeAnzahlElemente(formatVorlage))
            {
                return;
            }

            GrafikParameterListe newList = new GrafikParameterListe();

            // Otherwise every existing entry is discarded. For example, a template with 4 elements
            // and a list of 2 gives 4 blank parameters, so formatVorlage must be non-null here.
            for (int i = 0;i < formatVorlage.lstGrafikElemente.Count; i++)
            {
                newList.Add(new GrafikParameter());
            }
            lstGrafikParameter = newList;
        }
        public static GrafikProfilListe ladeProfile(string kriterium)
        {
            // A null result is returned as is; otherwise every profile gets its parameters and its
            // translated name.
            GrafikProfilListe profilListe = DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<GrafikProfilListe, GrafikProfil>(XMLALIAS, _bezeichnungTabelle, kriterium);
            if (profilListe != null)
            {
                foreach (GrafikProfil profil in profilListe)
                {
                    profil.ladeEigenschaften();
                }
            }
            return profilListe;
        }

        public static GrafikProfil ladeProfil(int profilId)
        {
            GrafikProfil profil = DatenbehaelterUntersuchungsdaten.ladeDatensatzSystem<GrafikProfilListe, GrafikProfil>(profilId, "id", XMLALIAS);
            // A profile that is not found comes back as null without loading anything more.
            profil?.ladeEigenschaften();
            return profil;
        }

        public static void speichereProfil(GrafikProfil profil)
        {
            // The name is trimmed before writing, so a null name fails here.
            profil.profilName = profil.profilName.Trim();
            // Wraps the profile in a one-element list because the container writes lists.
            DatenbehaelterUntersuchungsdaten.speichereDatensatzSystem<GrafikProfilListe, GrafikProfil>(
                new GrafikProfilListe() { profil }, "speicheregrafikprofil", XMLALIAS, profil.idProfil);
        }

        public static void loescheGrafikProfil(GrafikProfil grafikProfil)
        {
            DatenbehaelterUntersuchungsdaten.loescheDatensatz<GrafikProfilListe, GrafikProfil>(grafikProfil, string.Empty, XMLALIAS, grafikProfil.idProfil, "id");
        }

        public static int holeNeueID()
        {
            // Draws the next ID from the "maxgraf" counter for the id column of the profile table.
            return holeNeueID(_bezeichnungTabelle, "maxgraf", "id");
        }

        public static void setzeIDZurueck(int grafID)
        {
            // Resets the same "maxgraf" counter that holeNeueID draws from.
            setzeIDZurueck(grafID, "maxgraf");
        }

        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemGrafikProfil");
    }

    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class GrafikProfilListe : List<GrafikProfil>
    {
        /// <summary>
        /// Upper bound of 15 profiles, kept as a constant; the list type itself accepts any count.
        /// </summary>
        public const int MAXANZAHLPROFILE = 15;
    }
}
