/*
 * Abstract base for actions that run on a source DBO and its target DTO during list conversion. It
 * stores the caller's signature for subclasses, as the doctor's-letter template action does.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using QuaroVio.Server.Allgemein.Basisklassen;

namespace QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen
{
    public abstract class UmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis> : IUmwandlungDatenZusatzAktion<TDBOBasis, TDTOBasis>
    where TDBOBasis : DBOBasis
    where TDTOBasis : DTOBasis
    {
        #region Attribute
        protected readonly Signatur _signatur;
        #endregion
        #region Konstruktor
        public UmwandlungDatenZusatzAktion(Signatur signatur)
        {
            _signatur = signatur;
        }
        #endregion
        #region Funktionen - Basis
        /// <summary>
        /// Subclasses write their result into zielDTO instead of returning a value.
        /// </summary>
        public abstract void ZusatzAktionUmwandlung(TDBOBasis quellDBO, TDTOBasis zielDTO);
        #endregion
    }
}
