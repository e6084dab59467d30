namespace QuaroVio.Allgemein.Funktionen.Verschluesselung
{
    /// <summary>
    /// Ver- und Entschlüsselung von Nachrichten mit einem Schlüssel.
    /// </summary>
    public interface IVerschluesselungsdienst
    {
        string Verschluessele(string nachrichtKlartext, string schluessel);

        string Entschluessele(string nachrichtVerschluesselt, string schluessel);
    }
}
