/*
 * Holds the settings that database exports share: the signature, the target directory and the
 * anonymity flag. Each subclass performs the export itself through ExportiereDaten.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Server.Daten.Modelle;
using System;
using System.Collections.Generic;

namespace QuaroVio.Server.Daten.Basisklassen.Export
{
    /// <summary>
    /// Basisklasse für alle Prozesse zum Datenbank-Export.
    /// </summary>
    public abstract class DatenbankExportBasis
    {
        #region Felder
        protected Signatur _signatur;
        protected bool _exportAnonym;
        #endregion
        #region Properties
        protected string _verzeichnis;
        #endregion

        public DatenbankExportBasis(Signatur signatur, String verzeichnis, bool anonym)
        {
            _signatur = signatur;
            _verzeichnis = verzeichnis;
            _exportAnonym = anonym;
        }

        /// <summary>
        /// Each subclass carries out the export. The flag is passed with every call and is not
        /// stored.
        /// </summary>
        public abstract void ExportiereDaten(bool istSweetZentrum);

        #region Methoden
        /// <summary>
        /// Returns the types that AllgemeineFunktionen.ladeKlassen yields for the fixed
        /// TabellenFabrik name.
        /// </summary>
        protected List<Type> LadeTypenTabellenfabriken()
        {
            return AllgemeineFunktionen.ladeKlassen("QuaroVio.Server.Daten.Datenbank.Fabriken.TabellenFabrik");
        }
        #endregion
    }
}
