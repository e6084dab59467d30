/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace QuaroVio.Client.Patient.Auflistungen
{
    public class PatientAuflistungen
    {
    }
}
