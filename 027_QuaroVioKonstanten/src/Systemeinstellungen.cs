/*
 * Default connection settings: host name, port number and a setting key name.
 */
namespace QuaroVio.Konstanten
{
    public static class Systemeinstellungen
    {
        public const string EINSTELLUNGPFAD = "DirectoryPath";
        public const int STANDARDPORT =  3782;
        public const string STANDARDIP = "localhost";
    }
}
