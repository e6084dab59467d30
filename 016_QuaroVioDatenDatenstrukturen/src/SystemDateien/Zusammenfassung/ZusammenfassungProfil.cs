/*
 * Represents a stored summary profile with an id and a user-editable name. Profiles are read and
 * written through DatenbehaelterUntersuchungsdaten under the XML alias "vfpzusfasprof". After
 * every load, each profile gets a fallback name when its name is blank, and a fresh list of ribbon
 * gallery items built from a resource template. The setters for id and name raise change
 * notifications, so bound views update, including when the fallback name is set.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Objekt zum Speichern eines kompletten Zusammenfassungprofils
    /// </summary>
    [DataContract(Name = XMLALIAS, Namespace = "")]
    public class ZusammenfassungProfil : BasisEingabe
    {
        /// <summary>
        /// Loaded once, when the type is initialized. ladeProfile uses it as the table label.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemZusammenfassungProfile");

        private int _idProfil;

        private string _nameProfil;

        private ZusammenfassungFeldXMLListe _listeFelder;

        private const string XMLALIAS = "vfpzusfasprof";
        #region get; set;
        [DataMember(Name = "id_profil")]
        public int idProfil 
        { 
            get => _idProfil; 
            set 
            { 
                _idProfil = value;
                HinweisEigenschaftGeaendert(nameof(idProfil));
            } 
        }

        [DataMember(Name = "bezeich")]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        public string nameProfil 
        { 
            get => _nameProfil; 
            set 
            { 
                _nameProfil = value;
                HinweisEigenschaftGeaendert(nameof(nameProfil));
            }
        }

        /// <summary>
        /// Has no DataMember attribute, so it is neither loaded nor saved with the profile.
        /// </summary>
        public ZusammenfassungFeldXMLListe listeFelder { get => _listeFelder; set => _listeFelder = value; }

        private List<RibbonGalleryItem> _lstZusammenfassungRibbonGalleryItem =
            new List<RibbonGalleryItem>();
        public List<RibbonGalleryItem> lstZusammenfassungRibbonGalleryItem
        {
            get => _lstZusammenfassungRibbonGalleryItem;
            set => _lstZusammenfassungRibbonGalleryItem = value;
        }

        #endregion

        #region Methoden

        private void initialisiereListeRibbonGalleryItems()
        {
            // The control template comes from the resource "VlgZusammenfassungItems". The list is
            // replaced on each call and holds this one item twice.
            RibbonGalleryItem itemTemplate = new RibbonGalleryItem()
            {
                Template = SprachDateien.ladeRessource<ControlTemplate>("VlgZusammenfassungItems")
            };
            lstZusammenfassungRibbonGalleryItem =
                new List<RibbonGalleryItem>()
                {
                    itemTemplate,
                    itemTemplate
                };
        }

        /// <summary>
        /// A name that is null, empty or all whitespace is replaced by the profile label plus the
        /// id.
        /// </summary>
        private void setzeBeschriftungProfil()
        {
            // Example: a blank name with id 7 becomes the profile label followed by " 7". The
            // assignment goes through the setter, so it raises a change notification.
            if (String.IsNullOrWhiteSpace(nameProfil))
            {
                nameProfil = SprachDateien.ladeZeichenKetten("wbProfil") + " " + idProfil.ToString();
            }
        }

        #endregion

        #region statische Methoden
        /// <summary>
        /// Lädt alle Profile
        /// </summary>
        /// <returns></returns>
        public static ZusammenfassungProfilListe ladeProfile()
        {
            ZusammenfassungProfilListe alleProfile =
                DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<ZusammenfassungProfilListe, ZusammenfassungProfil>(XMLALIAS, _bezeichnungTabelle);

            // Every loaded profile gets the same post-processing as in ladeProfil.
            for (int i=0; i <  alleProfile.Count; i++)
            {
                ZusammenfassungProfil profil = alleProfile[i];
                profil.setzeBeschriftungProfil();
                profil.initialisiereListeRibbonGalleryItems();
            }

            return alleProfile;
        }

        /// <summary>
        /// Lädt das entsprechende Profil mit der übergebenen Nummer
        /// </summary>
        /// <param name="profilId"></param>
        /// <returns></returns>
        public static ZusammenfassungProfil ladeProfil( int profilId)
        {
            // Reads the single record whose "id_profil" matches profilId, then applies the same
            // fallback name and gallery setup as ladeProfile.
            ZusammenfassungProfil zusammenfassung = 
                DatenbehaelterUntersuchungsdaten.ladeDatensatzSystem<ZusammenfassungProfilListe, ZusammenfassungProfil>(profilId,
                                                                                                                         "id_profil",
                                                                                                                         XMLALIAS);
            zusammenfassung.setzeBeschriftungProfil();
            zusammenfassung.initialisiereListeRibbonGalleryItems();

            return zusammenfassung;
        }

        public static void speichereProfil(ZusammenfassungProfil profil)
        {
            // The trimmed name is written back into the passed profile before saving. The profile
            // is wrapped in a one-element list, as the save routine expects a list.
            profil.nameProfil = profil.nameProfil.Trim();
            DatenbehaelterUntersuchungsdaten.speichereDatensatzSystem<ZusammenfassungProfilListe, ZusammenfassungProfil>
                    (new ZusammenfassungProfilListe() { profil },
                    "speicherezusammenfassungprofil",
                    XMLALIAS,
                    profil.idProfil);
        }
        #endregion
    }
}
