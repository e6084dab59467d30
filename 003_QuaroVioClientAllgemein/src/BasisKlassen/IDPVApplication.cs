/*
 * Interface for reading and storing settings as pairs of string name and string value.
 */
namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public interface IDPVApplication
    {
        string holeEinstellung(string nameEinstellung);
        void setzeEinstellung(string nameEinstellung, string wertEinstellung);
    }
}
