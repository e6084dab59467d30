/*
 * Marks a date property as depending on another date and carries a text resolved from a dictionary
 * key. The abstract base resolves the key once in its constructor and stores the result in
 * WoerterbuchEintrag. The two subclasses add only their type, so a reader tells the kind of
 * dependency apart by which subclass is present.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;
using System;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;

namespace QuaroVio.Allgemein.AttributKlassen.Stammdaten
{
    /// <summary>
    /// Because the base is abstract, it cannot be applied by itself; only its subclasses can appear
    /// on properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public abstract class DatumVonDatumAbhaengigBasis : Attribute
    {
        private string _woerterbuchEintrag;

        public string WoerterbuchEintrag { get { return _woerterbuchEintrag; } set { _woerterbuchEintrag = value; } }

        public DatumVonDatumAbhaengigBasis(string woerterbuchSchluessel)
        {
            WoerterbuchEintrag = SprachDateien.ladeZeichenKetten(woerterbuchSchluessel);
        }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class DatumVonGeburtsdatumAbhaengig : DatumVonDatumAbhaengigBasis
    {
        public DatumVonGeburtsdatumAbhaengig(string woerterbuchSchluessel) : base(woerterbuchSchluessel)
        {
        }
    }
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class DatumVonManifestationsdatumAbhaengig : DatumVonDatumAbhaengigBasis
    {
        public DatumVonManifestationsdatumAbhaengig(string woerterbuchSchluessel) : base(woerterbuchSchluessel)
        {
        }
    }


}
