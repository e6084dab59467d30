/*
 * Base class for checks whose findings come from one stored-procedure call: "datenintegritaet",
 * with the subclass's BezeichnungMethode. Errors are shown and add a "wbFehler" line to the check
 * protocol.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Proxy.Funktionen;
using System;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public abstract class PruefungEinDatenzugriffBasis : PruefungBasis
    {
        protected override bool Pruefe()
        {
            return this.FuehrePruefungDurch();
        }

        protected override string LadeXML()
        {
            // The procedure result is cast to string and is read as XML by the base class.
            return (string)AufrufProzedur.rufeProzedurAuf("datenintegritaet", BezeichnungMethode);
        }

        protected override void BehandleFehler(Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
            fuegeProtokollPruefungTextHinzu(SprachDateien.ladeZeichenKetten("wbFehler"));
        }
    }
}
