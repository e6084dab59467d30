/*
 * Holds a directory as two strings, a short name and a full path, both settable after
 * construction.
 */
namespace QuaroVio.Client.DialogFenster.DatenModel;

public class Verzeichnis {
    private string _nameVerzeichnis;
    public string nameVerzeichnis { get { return _nameVerzeichnis; } set { _nameVerzeichnis = value; } }

    private string _vollstaendigerPfad;
    public string vollstaendigerPfad { get { return _vollstaendigerPfad; } set { _vollstaendigerPfad = value; } }

    /// <summary>
    /// Stores both arguments as given, without checking for null or that the name matches the path.
    /// </summary>
    public Verzeichnis(string nameKurz, string vollstaendig) {
        nameVerzeichnis = nameKurz;
        vollstaendigerPfad = vollstaendig;
    }
}
