/*
 * Plain carrier that pairs a login message text with its kind from
 * AuflistungenAnmeldung.artNachricht. Both values can be read and changed after construction.
 */
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.Austausch
{
    public class AustauschAnmeldungBenachrichtigung
    {
        private string _nachricht;
        private AuflistungenAnmeldung.artNachricht _nachrichtArt;
        public string nachricht
        {
            get { return _nachricht; }
            set { _nachricht = value; }
        }
        public AuflistungenAnmeldung.artNachricht nachrichtArt
        {
            get { return _nachrichtArt; }
            set { _nachrichtArt = value; }
        }
        /// <summary>
        /// Leaves the text null and the kind at the enum's default value until the properties are
        /// assigned.
        /// </summary>
        public AustauschAnmeldungBenachrichtigung()
        {}
        public AustauschAnmeldungBenachrichtigung(string meldung, AuflistungenAnmeldung.artNachricht artNachricht)
        {
            nachricht = meldung;
            nachrichtArt = artNachricht;
        }
    }
}
