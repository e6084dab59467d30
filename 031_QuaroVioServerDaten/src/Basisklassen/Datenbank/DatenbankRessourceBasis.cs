/*
 * Gives each repository read access to one entity set of the shared DPVModel, picked by the type
 * argument. Every loading method ends in LadeDatenDatenbank, so a subclass that overrides either
 * overload also changes what the wrapper methods return. The table type and name come from the
 * type argument alone.
 */
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Funktionen;
using QuaroVio.Server.Daten.Export.Csv;
using QuaroVio.Server.Daten.Modelle;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Server.Daten.Basisklassen.Datenbank
{
    /// <summary>
    /// Basisklasse für alle Repositorys, die einen Zugriff auf Datenbank-Ressource ermöglichen.
    /// </summary>
    /// <typeparam name="TDatenbankBasis">Entität, zu der das Repository gehört.</typeparam>
    public abstract class DatenbankRessourceBasis<TDatenbankBasis> : IDatenbankRessource<TDatenbankBasis>, IDatenbankRessource where TDatenbankBasis : DatenbankBasis
    {
        #region Felder
        /// <summary>
        /// Shared model that every query reads from; only the constructor sets it, and subclasses
        /// can reach it.
        /// </summary>
        protected DPVModel _modelDPV;
        #endregion

        public DatenbankRessourceBasis(DPVModel model)
        {
            _modelDPV = model;
        }

        #region Methoden
        /// <summary>
        /// Lädt alle Daten aus der Datenbank für die jeweilige Tabelle.
        /// </summary>
        /// <returns>Enumerator von Datenbankentitäten.</returns>
        public virtual IEnumerable<TDatenbankBasis> LadeDatenDatenbank()
        {
            return this._modelDPV.Set<TDatenbankBasis>();
        }

        /// <summary>
        /// A null filter falls back to the unfiltered overload. The filter is a Func delegate, so
        /// Where binds to the enumerable overload and tests each row in memory, lazily, as the
        /// caller enumerates.
        /// </summary>
        public virtual IEnumerable<TDatenbankBasis> LadeDatenDatenbank(Func<TDatenbankBasis, bool> filterFunktion)
        {
            if (filterFunktion == null)
            {
                return this.LadeDatenDatenbank();
            }
            return this._modelDPV.Set<TDatenbankBasis>().Where(filterFunktion);
        }

        public TDatenbankBasis LadeDatenSatzAusDatenbank(Func<TDatenbankBasis, bool> filterFunktion)
        {
            // Returns null when no row matches. With a null filter it returns the first row of the
            // whole set.
            return LadeDatenAusDatenbank(filterFunktion).FirstOrDefault();
        }

        public IEnumerable<TDatenbankBasis> LadeDatenAusDatenbank(Func<TDatenbankBasis, bool> filterFunktion)
        {
            return LadeDatenDatenbank(filterFunktion);
        }

        public Type HoleTypTabelle()
        {
            return typeof(TDatenbankBasis);
        }

        public virtual String HoleNameTabelle()
        {
            return typeof(TDatenbankBasis).Name;
        }
        #endregion
    }
}
