using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Untersuchung Neuropathieuntersuchung
    /// </summary>
    [Table("dpv_patientendaten.neuropat")]
    public class neuropat : DatenbankPatientendatenBasis
    {

        /// <summary>
        /// Gibt die Primärschlüssel der Datenbankentität wieder. Sind mehrere Primärschlüssel vorhanden, so werden diese ToString-Verkettet wiedergegeben.
        /// </summary>
        public override int primaerschluessel => pat_nr;

        /// <summary>
        /// Datum (dd.mm.yyyy); Untersuchungsdatum
        /// </summary>
        [Key]
        [Column(Order=0, TypeName="date")]
        public System.DateTime auf_dat
        {
            // With pat_nr this forms the composite key; Order=0 puts the date first. The "date"
            // column type stores no time of day, so one patient can have only one record per
            // calendar day in this table.
            get; set;
        }

        /// <summary>
        /// Impotenz ja/nein (0/1); 1 = recherchieren, welche der Fragen 1-5 nicht beantwortet wurden
        /// </summary>
        [StringLength(1)]
        public string eri_impot
        {
            // A single character is all this column accepts. Any longer code is rejected by
            // validation or by the database before it is saved.
            get; set;
        }

        /// <summary>
        /// Gastroparese ja/nein (0/1)
        /// </summary>
        [StringLength(1)]
        public string gastropa
        {
            get; set;
        }

        /// <summary>
        /// Herzfrequenzvariabil.-POT ja/nein? (0/1)
        /// </summary>
        [StringLength(1)]
        public string herzfreqv
        {
            get; set;
        }

        /// <summary>
        /// EIFUV-5: 1. Wie authr-t ...
        /// </summary>
        [StringLength(1)]
        public string iief5_1
        {
            get; set;
        }

        /// <summary>
        /// EIFUV-5: Erektion günstig zus. zu Sex. Wie OFT.. ganz s. Wenig od Fasst nie
        /// </summary>
        [StringLength(1)]
        public string iief5_2
        {
            get; set;
        }

        /// <summary>
        /// EIFUV-5: Erekt. behält so lange wie m. Will beim Vers. In den DOT
        /// </summary>
        [StringLength(1)]
        public string iief5_3
        {
            get; set;
        }

        /// <summary>
        /// EIFUV-5: Wie schw. Se.Verkehr..Enf. Bis täv Verkehr
        /// </summary>
        [StringLength(1)]
        public string iief5_4
        {
            get; set;
        }

        /// <summary>
        /// EIFUV-5: Wie zufriedest mit zweisam erot.. dass Se. Ang.. es gab auch keinen zweisamen Sex
        /// </summary>
        [StringLength(1)]
        public string iief5_5
        {
            get; set;
        }

        /// <summary>
        /// NDS li. ASR: 5-or (0-4), 9 was nicht feststellbar
        /// </summary>
        [StringLength(1)]
        public string ndsl_asr
        {
            // Holds one character only, so each code stored here must be a single digit or letter.
            get; set;
        }

        /// <summary>
        /// NDS-li-Fuß Schmerzempfindung (Nadel): 10-0-(0-6)<br/>
        /// </summary>
        [StringLength(1)]
        public string ndsl_sch
        {
            // The same one-character limit applies here as on every other nerve-score column of
            // this table.
            get; set;
        }

        /// <summary>
        /// NDS-li-Fuß Tempaturempfindung: 11-0-(0-4)
        /// </summary>
        [StringLength(1)]
        public string ndsl_tem
        {
            get; set;
        }

        /// <summary>
        /// NDS li.-Fuß Vibr.-Wahrn.: 9-0-(0-10)
        /// </summary>
        [StringLength(1)]
        public string ndsl_vib
        {
            get; set;
        }

        /// <summary>
        /// NDS-re-Fuß ASR: 5-or (0-4), 9 was nicht feststellbar
        /// </summary>
        [StringLength(1)]
        public string ndsr_asr
        {
            get; set;
        }

        /// <summary>
        /// NDS-re-Fuß Schmerzempfindung (Nadel): 10-49(0-6)
        /// </summary>
        [StringLength(1)]
        public string ndsr_sch
        {
            get; set;
        }

        /// <summary>
        /// NDS-re-Fuß Temperaturempfindung: 11-5 (0-4)
        /// </summary>
        [StringLength(1)]
        public string ndsr_tem
        {
            get; set;
        }

        /// <summary>
        /// NDS-re-Fuß Vibr.-Wahrn.: 9-5 (0-10)
        /// </summary>
        [StringLength(1)]
        public string ndsr_vib
        {
            get; set;
        }

        /// <summary>
        /// Neuropad angewendet bei?
        /// </summary>
        [StringLength(1)]
        public string neuropad
        {
            get; set;
        }

        /// <summary>
        /// NSS-Andere; yes/no (1/0)
        /// </summary>
        public Nullable<bool> nss_and
        {
            // A null here means no answer was recorded, which is different from false.
            get; set;
        }

        /// <summary>
        /// NSS-Beschwerden: 1 = Beinschmerzen ---6
        /// </summary>
        [StringLength(1)]
        public string nss_bess
        {
            get; set;
        }

        /// <summary>
        /// NSS-Berührungsschmerzhaftigkeit: 1 = ja --6
        /// </summary>
        [StringLength(1)]
        public string nss_bren
        {
            get; set;
        }

        /// <summary>
        /// NSS-Extremitäten gestört: yes/no (1/0)
        /// </summary>
        public Nullable<bool> nss_ex_g
        {
            get; set;
        }

        /// <summary>
        /// NSS-Extremitäten eingeschränkt: 1 = einget. -5
        /// </summary>
        [StringLength(1)]
        public string nss_exaz
        {
            get; set;
        }

        /// <summary>
        /// NSS-Fussbes. auffällig: yes/no (1/0)
        /// </summary>
        public Nullable<bool> nss_fuss
        {
            get; set;
        }

        /// <summary>
        /// NSS-Krämpfe - nächtlich: 1 = Wadenkrämpfe
        /// </summary>
        [StringLength(1)]
        public string nss_kram
        {
            get; set;
        }

        /// <summary>
        /// NSS-Lokalisation: 1= Hände beteiligt - 4
        /// </summary>
        [StringLength(1)]
        public string nss_loka
        {
            get; set;
        }

        /// <summary>
        /// NSS-Pathologie: 1= nicht beurteilbar
        /// </summary>
        [StringLength(1)]
        public string nss_para
        {
            get; set;
        }

        /// <summary>
        /// NSS-Schmerzen: 1= 0-6Schmerzskala (9=nicht beur..
        /// </summary>
        [StringLength(1)]
        public string nss_schm
        {
            get; set;
        }

        /// <summary>
        /// NSS-Schwitzen: 1 = Vermehrtes Schwitzen
        /// </summary>
        [StringLength(1)]
        public string nss_schw
        {
            get; set;
        }

        /// <summary>
        /// NSS-Taubheitsgefühl: 1=Taubheitsgefühle ...
        /// </summary>
        [StringLength(1)]
        public string nss_taub
        {
            get; set;
        }

        /// <summary>
        /// NSS-Untersuchung: yes/no (1/0)
        /// </summary>
        public Nullable<bool> nss_unts
        {
            get; set;
        }

        /// <summary>
        /// Orthostase positiv: yes/no (1/0)
        /// </summary>
        [StringLength(1)]
        public string orthostase
        {
            // Unlike the other NSS yes/no flags, this one is stored as a one-character string, not
            // a nullable bool. Code that reads it must compare characters, not booleans.
            get; set;
        }

        /// <summary>
        /// Fremdschlüssel zur Tabelle DPV_Basis
        /// </summary>
        [Key]
        [Column(Order=1)]
        public int pat_nr
        {
            // Second part of the composite key. It also links this record to its parent verlauf
            // through the navigation property below.
            get; set;
        }

        /// <summary>
        /// Perineuropathie ja/nein (0/1)
        /// </summary>
        [StringLength(1)]
        public string perineuro
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Po. linkes Bein: VPT/5e - Po. linkes Bein
        /// </summary>
        [StringLength(1)]
        public string pth_bein_l
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Po. rechtes Bein: VPT/5e - Po. rechtes Bein
        /// </summary>
        [StringLength(1)]
        public string pth_bein_r
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Sch. linker Fuß: VPT/5e - Sch. linker Fuß
        /// </summary>
        [StringLength(1)]
        public string pth_schm_l
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Sch. rechter Fuß: VPT/5e - Sch. rechter Fuß
        /// </summary>
        [StringLength(1)]
        public string pth_schm_r
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Stat. li. Fuß: VPT/5e - Stat. li. Fuß
        /// </summary>
        [StringLength(1)]
        public string pth_sens_l
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Stat. re. Fuß: VPT/5e - Stat. re. Fuß
        /// </summary>
        [StringLength(1)]
        public string pth_sens_r
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Vi. linker Fuß: VPT/5e - Vi. linker Fuß
        /// </summary>
        [StringLength(1)]
        public string pth_vib_l
        {
            get; set;
        }

        /// <summary>
        /// VPT/5e - Vi. rechter Fuß: VPT/5e - Vi. rechter Fuß
        /// </summary>
        [StringLength(1)]
        public string pth_vib_r
        {
            get; set;
        }

        /// <summary>
        /// SAS/MPH-Sit./Stan. a)Stu.haltungx30;26-29)
        /// </summary>
        [StringLength(1)]
        public string sas_10a
        {
            // The "a" and "b" columns of each SAS item come in pairs, one for each value band
            // named in its description. Both columns take a single character.
            get; set;
        }

        /// <summary>
        /// SAS/MPH-Sit./Stan. a)Stu.haltungx30;0-25)
        /// </summary>
        [StringLength(1)]
        public string sas_10b
        {
            get; set;
        }

        /// <summary>
        /// SAS/MPH-Sit./Stan. b)F.stand x20(13-14)
        /// </summary>
        [StringLength(1)]
        public string sas_11a
        {
            get; set;
        }

        /// <summary>
        /// SAS/MPH-Sit./Stan. b)F.stand x20(0-12)
        /// </summary>
        [StringLength(1)]
        public string sas_11b
        {
            get; set;
        }

        /// <summary>
        /// SAS/MPH-Sit./Stan. c)Aabslität Balance x20(286-324)
        /// </summary>
        [StringLength(1)]
        public string sas_12a
        {
            get; set;
        }

        /// <summary>
        /// SAS/MPH-Sit./Stan. c)Aabslität Balance x20(0-285)
        /// </summary>
        [StringLength(1)]
        public string sas_12b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Schuhe/Sprunggelenke  a)HohlFu.sohle x30; 25-33 kg)
        /// </summary>
        [StringLength(1)]
        public string sas_1a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Schuhe/Sprunggelenke  a)HohlFu.sohle x30; 0-24 kg)
        /// </summary>
        [StringLength(1)]
        public string sas_1b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Schuhe/Sprunggelenke  b)K.b.Gehen x10; 3-4) 
        /// </summary>
        [StringLength(1)]
        public string sas_2a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Schuhe/Sprunggelenke  b)K.b.Gehen x10; 0-2) 
        /// </summary>
        [StringLength(1)]
        public string sas_2b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Schuhe/Sprunggelenke  c)Schuhprofi x40; 75-100) mm
        /// </summary>
        [StringLength(1)]
        public string sas_3a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Schuhe/Sprunggelenke  c)Schuhprofi x40; 0-74) mm
        /// </summary>
        [StringLength(1)]
        public string sas_3b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Gangbild  a)Gehverm.x50;8-9)Gel
        /// </summary>
        [StringLength(1)]
        public string sas_4a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Gangbild  a)Gehverm.x50;0-7)Go
        /// </summary>
        [StringLength(1)]
        public string sas_4b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Gangbild  b)HinkeGangx20;7-8)F3
        /// </summary>
        [StringLength(1)]
        public string sas_5a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Gangbild  b)HinkeGangx20;0-6)F0
        /// </summary>
        [StringLength(1)]
        public string sas_5b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Umfänge a)wPadAXT,rv x 30; 3-5cm...
        /// </summary>
        [StringLength(1)]
        public string sas_6a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Umfänge a)wPadAXT,rv x 30; 0-2cm...
        /// </summary>
        [StringLength(1)]
        public string sas_6b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Umfänge b)wPadFusX20; 0.5-0.9cm...
        /// </summary>
        [StringLength(1)]
        public string sas_7a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Umfänge b)wPadFusX20; 0-0.4cmrv =...
        /// </summary>
        [StringLength(1)]
        public string sas_7b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Umfänge c)rvFusX 30; 0.3-0.7cm 
        /// </summary>
        [StringLength(1)]
        public string sas_8a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Umfänge c)rvFusX 30; 0-0.2cm 
        /// </summary>
        [StringLength(1)]
        public string sas_8b
        {
            get; set;
        }

        /// <summary>
        /// SAS-Zehen/Nägel  a)Fu. Mobil.x40; 3-4)k...
        /// </summary>
        [StringLength(1)]
        public string sas_9a
        {
            get; set;
        }

        /// <summary>
        /// SAS-Zehen/Nägel  a)Fu. Mobil.x40; 0-2)e.e...
        /// </summary>
        [StringLength(1)]
        public string sas_9b
        {
            get; set;
        }

        /// <summary>
        /// Signatur Bearbeiter (3-stellige Zeichenfolge, n<=3)
        /// </summary>
        [StringLength(5)]
        public string signatur
        {
            // The length limit here is 5 characters, even though the description speaks of 3.
            get; set;
        }

        /// <summary>
        /// Stiga links: Copenhagen Symptom Score: Stigmatisierungslink-japanisch
        /// </summary>
        [StringLength(1)]
        public string stiga_li
        {
            get; set;
        }

        /// <summary>
        /// Stiga rechts: Copenhagen Symptom Score: Stigmatisierunglink-japanisch
        /// </summary>
        [StringLength(1)]
        public string stiga_re
        {
            get; set;
        }

        /// <summary>
        /// Die Datenbank-Entität <see cref="verlauf"/> ist hierarchisch übergeordnet zur Datenbank-Entität <see cref="neuropat"/>
        /// </summary>
        public virtual QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.verlauf verlauf
        {
            // Being virtual lets Entity Framework load the parent on first access when lazy
            // loading is on. Otherwise it stays null until it is loaded explicitly.
            get; set;
        }
    }
}
