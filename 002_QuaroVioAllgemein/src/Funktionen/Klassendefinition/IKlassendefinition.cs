using System;
using System.Collections.Generic;

namespace QuaroVio.Allgemein.Funktionen.Klassendefinition
{
    /// <summary>
    /// Beschreibt eine zur Laufzeit zu erzeugende Klasse: Basisklasse, Namen, Quelldatei-Vorlagen
    /// und die Eigenschaften/Methoden, die in die Vorlagen eingesetzt werden.
    /// </summary>
    public interface IKlassendefinition
    {
        Type BasisKlasse { get; }

        string NameKlasse { get; }

        string NameTabelle { get; }

        List<DefinitionKlasseQuelldatei> QuellDateien { get; }

        List<DefinitionEigenschaftMethodeBasis> ErstelleListeEigenschaftenMethoden();
    }
}
