/*
 * Serializable value holding a signature, the logged-in user name and the language setting. The
 * constructor sets all three, while a default instance leaves them at their defaults.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.BasisKlassen.Strukturen
{
    [DataContract]
    public struct AllgemeineInformationenDatenbank
    {
        [DataMember]
        public Signatur signatur { get; set; }
        [DataMember]
        public string angemeldeterBenutzer { get; set; }
        [DataMember]
        public string EinstellungSprache { get; set; }

        public AllgemeineInformationenDatenbank(Signatur signaturEinrichtung, string benutzer, string sprache)
        {
            this.signatur = signaturEinrichtung;
            this.angemeldeterBenutzer = benutzer;
            this.EinstellungSprache = sprache;
        }
    }
}
