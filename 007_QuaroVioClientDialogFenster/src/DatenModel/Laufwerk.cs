/// <summary>
/// Klasse stellt die Eigenschaften eines Laufwerks auf dem Computer dar
/// </summary>
using System.IO;

namespace QuaroVio.Client.DialogFenster.DatenModel;

/// <summary>
/// Describes one drive on the computer by its name and drive type. Both values are kept exactly as
/// passed to the constructor.
/// </summary>
public class Laufwerk {
    private string _nameLaufwerk;
    public string nameLaufwerk { get { return _nameLaufwerk; } set { _nameLaufwerk = value; } }

    private DriveType _typLaufwerk;
    public DriveType typLaufwerk { get { return _typLaufwerk; } set { _typLaufwerk = value; } }

    public Laufwerk(string name, DriveType typ) {
        nameLaufwerk = name;
        typLaufwerk = typ;
    }
}
