/*
 * Describes one logged-in user of an application instance: its Signatur, the user name within the
 * application, the Windows user name, the PC name, the instance GUID and the login time. Six of
 * the values are DataMembers with private setters, so they are fixed after construction and travel
 * through DataContract serialization. The ControlTemplate is the only freely settable value and is
 * not serialized.
 */
using Strukturen = QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System;
using System.Runtime.Serialization;
using System.Windows.Controls;

namespace QuaroVio.Allgemein.BasisKlassen
{
    [DataContract]
    public class DPVBenutzer
    {
        private Strukturen.Signatur _signatur;
        [DataMember]
        public Strukturen.Signatur signatur
        {
            get { return _signatur; }
            private set { _signatur = value; }
        }

        private string _dpvBenutzerName;
        [DataMember]
        public string dpvBenutzerName
        {
            get { return _dpvBenutzerName; }
            private set { _dpvBenutzerName = value; }
        }

        private string _windowsBenutzerName;
        [DataMember]
        public string windowsBenutzerName
        {
            get { return _windowsBenutzerName; }
            private set { _windowsBenutzerName = value; }
        }

        private string _namePC;
        [DataMember]
        public string namePC
        {
            get { return _namePC; }
            private set { _namePC = value; }
        }

        private DateTime _zeitpunktAnmeldung;
        [DataMember]
        public DateTime zeitpunktAnmeldung
        {
            get { return _zeitpunktAnmeldung; }
            private set { _zeitpunktAnmeldung = value; }
        }

        private Guid _idDPVInstanz;
        [DataMember]
        public Guid idDPVInstanz
        {
            get { return _idDPVInstanz; }
            private set { _idDPVInstanz = value; }
        }

        /// <summary>
        /// Not a DataMember, so it is dropped on serialization and is null on a deserialized
        /// instance. The constructor never sets it.
        /// </summary>
        private ControlTemplate _vorlageAnzeigeAktuellerBenutzer;
        public ControlTemplate vorlageAnzeigeAktuellerBenutzer
        {
            get { return _vorlageAnzeigeAktuellerBenutzer; }
            set { _vorlageAnzeigeAktuellerBenutzer = value; }
        }

        /// <summary>
        /// The login time is stamped with local DateTime.Now here rather than passed in. A
        /// deserialized instance keeps the serialized time, because the DataContractSerializer does
        /// not run constructors.
        /// </summary>
        public DPVBenutzer(Strukturen.Signatur signaturDPV, string nameBenutzerDPV, string nameBenutzerWindows, string pcName, Guid guidDPVInstanz)
        {
            signatur = signaturDPV;
            dpvBenutzerName = nameBenutzerDPV;
            windowsBenutzerName = nameBenutzerWindows;
            namePC = pcName;
            idDPVInstanz = guidDPVInstanz;
            zeitpunktAnmeldung = DateTime.Now;
        }
    }
}
