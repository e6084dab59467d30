namespace QuaroVio.Client.Berichte.BasisKlassen
{
    /// <summary>
    /// Basisklasse der Elemente des Arztbriefs (Briefkopf, Kategorie, Werte, Unterschrift)
    /// </summary>
    public class UserControlArztbriefBasis : UserControlBasisBerichte
    {
    }
}
