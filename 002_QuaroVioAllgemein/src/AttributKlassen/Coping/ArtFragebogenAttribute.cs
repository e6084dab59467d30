/*
 * Marks a property with the questionnaire it belongs to and, for single answers, with the
 * question. Both values are read-only after construction.
 */
using System;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenCoping;

namespace QuaroVio.Allgemein.AttributKlassen.Coping
{
    /// <summary>
    /// Ordnet eine Eigenschaft einem Fragebogen zu, bei Einzelwerten auch der Frage.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class ArtFragebogenAttribute : Attribute
    {
        public Fragebogen fragebogenArt { get; }

        public Fragen frage { get; }

        /// <summary>
        /// With this constructor, frage keeps the default value of Fragen.
        /// </summary>
        public ArtFragebogenAttribute(Fragebogen fragebogen)
        {
            fragebogenArt = fragebogen;
        }

        public ArtFragebogenAttribute(Fragebogen fragebogen, Fragen frage)
        {
            fragebogenArt = fragebogen;
            this.frage = frage;
        }
    }
}
