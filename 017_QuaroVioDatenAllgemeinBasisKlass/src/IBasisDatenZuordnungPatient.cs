namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Marks whether a record is assigned to a patient.
    /// </summary>
    public interface IBasisDatenZuordnungPatient
    {
        /// <summary>
        /// Definition ob die Daten einer Person zugeordnet werden
        /// </summary>
        bool FeldZuordnungPatient { get; set; }
    }
}
