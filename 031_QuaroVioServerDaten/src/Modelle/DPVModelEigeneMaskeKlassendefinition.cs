/*
 * Describes, through IKlassendefinition, a class whose members are built from em_tabdef records.
 * Each record's ErstelleDefinitionEigeneMaske result becomes one member definition, kept in list
 * order. The described class derives from DPVModelEigeneMaskenBasis and has an empty NameTabelle.
 * QuellDateien names two .txt sources, each paired with NameKlasse.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;

namespace QuaroVio.Server.Daten.Modelle
{
    public class DPVModelEigeneMaskeKlassendefinition : IKlassendefinition
    {
        /// <summary>
        /// Holds the caller's list reference itself, not a copy.
        /// </summary>
        private List<em_tabdef> _listeEigeneMasken;

        /// <summary>
        /// Changes the caller later makes to this list show up in the next
        /// ErstelleListeEigenschaftenMethoden call. A null list passes here but makes that call
        /// throw when foreach starts.
        /// </summary>
        public DPVModelEigeneMaskeKlassendefinition(List<em_tabdef> listeEigeneMaskenDefinitionen)
        {
            _listeEigeneMasken = listeEigeneMaskenDefinitionen;
        }

        /// <summary>
        /// Builds a fresh list on every call. Empty input gives an empty list; three em_tabdef
        /// entries give three definitions in the same order.
        /// </summary>
        private List<DefinitionEigenschaftMethodeBasis> erstelleDefinitionEigenschaftenmethoden()
        {
            List<DefinitionEigenschaftMethodeBasis> listeErgebnis = new List<DefinitionEigenschaftMethodeBasis>();

            foreach (var eigeneMaskenDefinition in _listeEigeneMasken)
            {
                listeErgebnis.Add(eigeneMaskenDefinition.ErstelleDefinitionEigeneMaske());
            }

            return listeErgebnis;
        }

        #region . Eigenschaften ...
        public string NameKlasse
        {
            get { return "DPVModelEigeneMaskeKlassendefinition"; }
        }

        public string NameTabelle
        {
            get { return string.Empty; }
        }

        public Type BasisKlasse 
        {
            get { return typeof(DPVModelEigeneMaskenBasis); }
        }

        /// <summary>
        /// Creates a new list on each get, so a caller that modifies the result does not affect
        /// later reads.
        /// </summary>
        public List<DefinitionKlasseQuelldatei> QuellDateien
        {
            get
            {
                return new List<DefinitionKlasseQuelldatei>()
                {
                    new DefinitionKlasseQuelldatei("QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMaskenDatenbank.DPVModelEigeneMaske.txt", NameKlasse),
                    new DefinitionKlasseQuelldatei("QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMaskenDatenbank.TabellenFabrikEigeneMasken.txt", NameKlasse)
                };
            }
        }
        #endregion . Eigenschaften

        /// <summary>
        /// Public entry point of IKlassendefinition; it delegates to the private builder and so
        /// also rebuilds the list each time.
        /// </summary>
        public List<DefinitionEigenschaftMethodeBasis> ErstelleListeEigenschaftenMethoden()
        {
            return erstelleDefinitionEigenschaftenmethoden();
        }



    }
}
