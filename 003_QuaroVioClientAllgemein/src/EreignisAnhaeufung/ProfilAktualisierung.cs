/*
 * Reports an update to either a ZusammenfassungProfil or a GrafikProfil, together with the edit
 * mode. Each constructor sets only one profile, so the other property stays null, and a reader can
 * tell the kind of update by which one is non-null.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class ProfilAktualisierung
    {
        public ZusammenfassungProfil zusammenfassungProfil { get; set; }
        public GrafikProfil grafikprofil { get; set; }
        public AuflistungenEingabemasken.modusBearbeitung modusAufruf { get; set; }

        public ProfilAktualisierung(ZusammenfassungProfil profil, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            zusammenfassungProfil = profil;
            modusAufruf = modus;
        }

        public ProfilAktualisierung(GrafikProfil profil, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            grafikprofil = profil;
            modusAufruf = modus;
        }
    }
}
