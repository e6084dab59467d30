/*
 * Base for merging duplicate records: it creates the import-matching object of the type argument
 * and wraps calls into the server's transfer procedures. TransferZusammenfuehren sends the
 * function name, both record IDs, the current user name and client version, and returns a string
 * that subclasses keep in _datenpfad. LoescheTempVerzeichnis sends that path, so it belongs after
 * a merge call.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.ImportAbgleich;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using System;
using System.Windows;

namespace QuaroVio.Mediator.Zusammenfuehren
{
    public abstract class ZusammenfuehrenDoppelterDatenBasis<TImportAbgleich> where TImportAbgleich : ImportAbgleichDatenBasis
    {
        protected TImportAbgleich _importAbgleichObjekt;

        protected string _datenpfad;

        public ZusammenfuehrenDoppelterDatenBasis()
        {
            // An abstract type argument leaves _importAbgleichObjekt null; otherwise a type
            // without a parameterless constructor makes Activator throw MissingMethodException.
            if (!typeof(TImportAbgleich).IsAbstract)
            {
                _importAbgleichObjekt = Activator.CreateInstance<TImportAbgleich>();
            }
        }

        public void LoescheTempVerzeichnis()
        {
            // _datenpfad is still null if no merge call has run.
            ServerStatisch.funktionenClient.rufeProzedurAuf("transfer", "loescheTempVerzeichnis", _datenpfad, null, null, null, null, null, null, null, null);
        }

        protected string TransferMethodenaufruf(string bezFunktion)
        {
            return (string)(object)AufrufProzedur.rufeProzedurAuf("transfer", bezFunktion);
        }

        protected string TransferMethodenaufruf(string bezFunktion, int patNr)
        {
            return (string)(object)AufrufProzedur.rufeProzedurAuf("transfer", bezFunktion, patNr);
        }

        public string HoleProtokoll()
        {
            return _importAbgleichObjekt.holeProtokoll().Trim();
        }

        protected string TransferZusammenfuehren(string bezFunktion, int idA, int idB)
        {
            string anwender = ((Anwender)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender]).benutzername;
            string version = ((Allgemein.BasisKlassen.SystemInformationen)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen]).clientVersion;

            return (string)(AufrufProzedur.rufeProzedurAuf("transfer", bezFunktion, idA, idB, anwender, version));
        }
    }
}
