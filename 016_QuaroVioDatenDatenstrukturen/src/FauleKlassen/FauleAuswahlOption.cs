/*
 * Wraps a selection option of type T that is loaded lazily from a stored string key. The first
 * read of Wert starts the subclass's asynchronous load function and returns _standardWert until it
 * completes. When the load ends, its continuation stores the result through the Wert setter, or
 * stores the default if the load failed, and raises PropertyChanged. Setting Wert directly cancels
 * the shared token, and a shared lock serializes the setter and the continuation.
 * holeBezeichnungLang and holeZugehoerigeOption load synchronously through ladeFunktion, while XML
 * serialization reads and writes only the stored key.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen
{
    public abstract class FauleAuswahlOption<T> : INotifyPropertyChanged, IFauleAuswahlOption, IXmlSerializable
        where T : AuswahlOption
    {
        /// <summary>
        /// Stored key handed to both load functions. ReadXml fills it, and holeSpeicherwert returns
        /// it while no value is assigned.
        /// </summary>
        protected string _speicherwert = string.Empty;

        public FauleAuswahlOption() : base()
        {
            this._wert = default(T);
        }

        /// <summary>
        /// Returns empty when the subclass supplies no dictionary key, otherwise the text looked up
        /// by that key. holeBezeichnungLang uses this only when Wert is null.
        /// </summary>
        private String HoleStandardBezeichnungLang()
        {
            if (string.IsNullOrWhiteSpace(this._woerterbucheintragStandard))
            {
                return string.Empty;
            }
            return global::QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(this._woerterbucheintragStandard);
        }

        protected virtual String _woerterbucheintragStandard
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// One token source serves every load and LadenAbbrechen. The getter's continuation checks
        /// the token it captured when the load began.
        /// </summary>
        private CancellationTokenSource _abbruchTokenQuelle = new CancellationTokenSource();

        private readonly object _sperre = new object();

        /// <summary>
        /// Once true, either because a value was set or because a load ended with a fault, the Wert
        /// getter starts no further loads and returns _wert.
        /// </summary>
        public bool datenWurdenGeladen { get; set; }

        private bool _werdenDatenGeladen;

        public bool werdenDatenGeladen
        {
            get { return this._werdenDatenGeladen; }
            set
            {
                if (this._werdenDatenGeladen != value)
                {
                    this._werdenDatenGeladen = value;
                    // Called without an argument, so CallerMemberName reports
                    // "werdenDatenGeladen".
                    this.HinweisEigenschaftGeaendert();
                }
            }
        }

        abstract protected T _standardWert { get; }

        async private Task<T> LadeWertAsynchron()
        {
            return await ladeFunktionAsynchron(this._abbruchTokenQuelle.Token, this._speicherwert);
        }

        abstract protected Func<CancellationToken, String, Task<T>> ladeFunktionAsynchron { get; }

        abstract protected Func<String, T> ladeFunktion { get; }

        protected void setzeWert()
        {
            if (this.istWertNichtZugewiesen())
            {
                this.Wert = this.ladeFunktion(this._speicherwert);
            }
        }

        public void LadenAbbrechen()
        {
            this._abbruchTokenQuelle.Cancel();
        }

        public bool istWertNichtZugewiesen()
        {
            // Both null and a value equal to _standardWert count as unassigned, so setzeWert loads
            // again even when a loaded value equals the default.
            if (this._wert == null || this._wert.Equals(this._standardWert))
            {
                return true;
            }
            return false;
        }

        private T _wert;

        public T Wert
        {
            get
            {
                // Example: on the first read both flags are false, so the load starts and
                // _standardWert is returned. A second read during the load returns _standardWert
                // again without starting another load.
                if (!this.datenWurdenGeladen)
                {
                    if (!this.werdenDatenGeladen)
                    {
                        this.werdenDatenGeladen = true;

                        var token = this._abbruchTokenQuelle.Token;
                        this.LadeWertAsynchron().ContinueWith(t =>
                        {
                            lock (this._sperre)
                            {
                                // The result is dropped if the task was cancelled or the token was
                                // cancelled, for example by an explicit set of Wert in the
                                // meantime.
                                if (!t.IsCanceled && !token.IsCancellationRequested)
                                {
                                    if (t.IsFaulted)
                                    {
                                        // On a fault, the default is stored and marked as loaded
                                        // so that later reads do not retry the load.
                                        this._wert = this._standardWert;
                                        this.datenWurdenGeladen = true;
                                        this.werdenDatenGeladen = false;
                                        this.HinweisEigenschaftGeaendert();
                                        this.HinweisEigenschaftGeandertAbhaengigeWerte();
                                    }
                                    else
                                    {
                                        // This goes through the setter, which takes the same lock
                                        // again. Monitor locks are reentrant on the same thread,
                                        // so this does not deadlock.
                                        this.Wert = t.Result;
                                    }
                                }
                            }
                        });
                    }
                    return this._standardWert;
                }
                return this._wert;
            }
            set
            {
                // A value that is set explicitly wins over a pending load. Cancelling makes the
                // continuation skip the load's result, whether or not the load honours the token.
                lock (this._sperre)
                {
                    if (this.werdenDatenGeladen)
                    {
                        this.LadenAbbrechen();
                    }
                    if (!EqualityComparer<T>.Default.Equals(this._wert, value))
                    {
                        this._wert = value;
                        this.datenWurdenGeladen = true;
                        this.werdenDatenGeladen = false;
                        // CallerMemberName reports "Wert" here.
                        this.HinweisEigenschaftGeaendert();
                        this.HinweisEigenschaftGeandertAbhaengigeWerte();
                    }
                }
            }
        }

        abstract protected void HinweisEigenschaftGeandertAbhaengigeWerte();

        protected void HinweisEigenschaftGeaendert([CallerMemberName] String nameEigenschaft = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameEigenschaft));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public override int GetHashCode()
        {
            // Reading Wert here can itself start a load, in which case the hash is taken from
            // _standardWert.
            if (this.Wert == null)
            {
                return base.GetHashCode();
            }
            return this.Wert.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            try
            {
                if (obj != null)
                {
                    // Equality compares only hash codes, so any object whose hash matches counts
                    // as equal, regardless of its type.
                    return (this.GetHashCode().Equals((obj).GetHashCode()));
                }
                return false;
            }
            catch (Exception)
            {
                return base.Equals(obj);
            }
        }

        public static bool operator ==(FauleAuswahlOption<T> a, FauleAuswahlOption<T> b)
        {
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            if (a is null || b is null)
            {
                return false;
            }
            if (a.Wert is null || b.Wert is null)
            {
                return false;
            }
            // Compares through the Wert getter, which may start loads and then compare the two
            // defaults.
            return a.Wert.Equals(b.Wert);
        }

        public static bool operator !=(FauleAuswahlOption<T> a, FauleAuswahlOption<T> b)
        {
            return !(a == b);
        }

        public string holeSpeicherwert()
        {
            // While unassigned, this returns the raw stored key. Otherwise it returns the key of
            // the loaded value.
            if (this.istWertNichtZugewiesen())
            {
                return this._speicherwert;
            }
            return this.Wert.speicherWert;
        }

        public string holeBezeichnungLang()
        {
            // Loads synchronously first. The setter then marks the data as loaded, so the getter
            // returns _wert instead of starting an asynchronous load.
            this.setzeWert();
            if (this.Wert == null)
            {
                return this.HoleStandardBezeichnungLang();
            }
            return this.Wert.bezeichnungLang;
        }

        public AuswahlOption holeZugehoerigeOption()
        {
            this.setzeWert();
            return this.Wert;
        }

        abstract public String erstelleTextWordArztbrief();

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Only the key is read here; Wert stays unloaded until it is read or setzeWert runs.
            this._speicherwert = reader.ReadElementContentAsString();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Writes the key as the text content of the element that the serializer has already
            // opened.
            writer.WriteString(this.holeSpeicherwert());
        }
    }
}
