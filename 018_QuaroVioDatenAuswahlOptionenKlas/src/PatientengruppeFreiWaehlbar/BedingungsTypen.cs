namespace QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar
{
    /// <summary>
    /// Arten von Bedingungen, deren Zahlenwert als Gruppe (gruppeoption) der Auswahloptionen in
    /// "PatientengruppeFreiWaehlbar.PatientengruppeAuswahlOptionen" gilt
    /// </summary>
    public enum eBedingungsTypen
    {
        TherapieschemaDatum
    }
}
