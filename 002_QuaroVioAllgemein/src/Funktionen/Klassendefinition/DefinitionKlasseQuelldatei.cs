/*
 * Turns one embedded template into class source. It reads the resource named by pfadQuellDatei
 * from the QuaroVio.Allgemein assembly and replaces the $nameklasse$ marker with the class name.
 * Subclasses can add further text replacements by overriding the replacement step.
 */
using System;
using System.IO;

namespace QuaroVio.Allgemein.Funktionen.Klassendefinition
{
    public class DefinitionKlasseQuelldatei
    {
        private string _pfadQuellDatei;
        private string _nameKlasse;

        public string pfadQuellDatei { get => _pfadQuellDatei; set => _pfadQuellDatei = value; }
        public string nameKlasse { get => _nameKlasse; set => _nameKlasse = value; }

        public DefinitionKlasseQuelldatei(string quellPfad, string klassenname)
        {
            pfadQuellDatei = quellPfad;
            nameKlasse = klassenname;
        }

        public string erstelleKlassendefinitionAusQuelldatei()
        {
            string quellcode = ladeVorlageAusDatei();
            quellcode = ersetzeTextinQuellDatei(quellcode);
            return quellcode;

        }

        /// <summary>
        /// Replaces every occurrence ordinally and case-sensitively; a marker spelled differently
        /// stays in the text.
        /// </summary>
        protected virtual string ersetzeTextinQuellDatei(string textQuelldatei)
        {
            return textQuelldatei.Replace("$nameklasse$", nameKlasse);
        }

        private string ladeVorlageAusDatei()
        {
            string quellCode = "";
            // pfadQuellDatei is a manifest resource name in QuaroVio.Allgemein, not a file path. A
            // missing resource gives a null stream, which StreamReader rejects with
            // ArgumentNullException.
            using (Stream stream = System.Reflection.Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream(this.pfadQuellDatei))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    quellCode = reader.ReadToEnd();
                }
            }

            return quellCode;
        }
    }
}
