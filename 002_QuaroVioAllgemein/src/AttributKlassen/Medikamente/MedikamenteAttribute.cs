/*
 * Tags properties with a medication classification: ArtMedikamentAttribute holds one artMedikament
 * value and GruppeMedikamentAttribute holds one gruppeMedikament value. Each value is set by its
 * constructor and read back through a public property. Because AllowMultiple is false, a property
 * carries at most one of each, though both may sit on the same property.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation;
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Medikamente
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class ArtMedikamentAttribute : Attribute
    {
        private artMedikament _medikamentArt;

        public artMedikament medikamentArt { get { return _medikamentArt; } set { _medikamentArt = value; } }

        public ArtMedikamentAttribute(artMedikament medikament)
        {
            medikamentArt = medikament;
        }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class GruppeMedikamentAttribute : Attribute
    {
        private gruppeMedikament _medikamentGruppe;

        public gruppeMedikament medikamentGruppe { get { return _medikamentGruppe; } set { _medikamentGruppe = value; } }

        public GruppeMedikamentAttribute(gruppeMedikament medikament)
        {
            medikamentGruppe = medikament;
        }

    }
}
