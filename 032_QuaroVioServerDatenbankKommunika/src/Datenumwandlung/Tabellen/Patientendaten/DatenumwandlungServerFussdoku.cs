/*
 * Converts foot documentation records between three shapes: the database entity fussdoku, the
 * intermediate fussdokuDBO, and the transfer object fussdokuDTO, with the DBO as the hub in both
 * directions. Getting from a fussdoku to a DTO takes two calls, UmwandlungDatenbankBasisDBO and
 * then UmwandlungDBODTO; the way back runs UmwandlungDTODBO and then UmwandlungDBODatenbankBasis.
 * The class holds no fields, so calls share no state and need no particular order. Each list
 * method maps its elements through the matching single-record method. Nine text fields are wrapped
 * or unwrapped through converter objects on the database side; every other field is assigned
 * straight across.
 */
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten
{
    /// <summary>
    /// Stellt Hilfsmittel bzw. Werkzeuge zum Umwandeln von Datensätzen der Tabelle Fussdoku bereit.
    /// </summary>
    public class DatenumwandlungServerFussdoku : IDatenumwandlungDatenbankBasisDBO<fussdoku, fussdokuDBO>,
                                          IDatenumwandlungDBODTO<fussdokuDBO, QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.fussdokuDTO>
    {
        // Methoden =======================================================================================================

        public fussdokuDBO UmwandlungDatenbankBasisDBO(fussdoku datensatzBasis)
        {
            // Builds a new DBO with an object initializer, so the parameterless constructor runs
            // first and the properties are then set in the order listed. Most fields are assigned
            // directly. The nine wrapped text fields (d_sonst_li, d_sonst_re, diagnosen, hausarzt,
            // laesi_text, neur_sonst, op_text, puls_sonst, ueberwarzt) are cast to
            // WertKonvertierer<WertDatenbank<string>, string>, and the DBO takes the string found
            // at InitialerWert.Wert. If a member access throws partway through, the half-built DBO
            // is discarded and the exception reaches the caller. A null datensatzBasis raises a
            // NullReferenceException at the first member access.
            return new fussdokuDBO()
            {
                //datensatz
                anti_text = datensatzBasis.anti_text,
                antibio = datensatzBasis.antibio,
                asr_li = datensatzBasis.asr_li,
                asr_re = datensatzBasis.asr_re,
                auf_dat = datensatzBasis.auf_dat,
                bypass_li = datensatzBasis.bypass_li,
                bypass_re = datensatzBasis.bypass_re,
                cvi_art = datensatzBasis.cvi_art,
                cvi_li = datensatzBasis.cvi_li,
                cvi_re = datensatzBasis.cvi_re,
                d_li = datensatzBasis.d_li,
                d_re = datensatzBasis.d_re,
                d_sonst_li = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.d_sonst_li).InitialerWert.Wert,
                d_sonst_re = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.d_sonst_re).InitialerWert.Wert,
                d1_li = datensatzBasis.d1_li,
                d1_re = datensatzBasis.d1_re,
                deform = datensatzBasis.deform,
                diagnosen = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.diagnosen).InitialerWert.Wert,
                dlcm_li = datensatzBasis.dlcm_li,
                dlcm_re = datensatzBasis.dlcm_re,
                doap_li = datensatzBasis.doap_li,
                doap_re = datensatzBasis.doap_re,
                dopl_li = datensatzBasis.dopl_li,
                dopl_re = datensatzBasis.dopl_re,
                dopl_sonst = datensatzBasis.dopl_sonst,
                dorsa_li = datensatzBasis.dorsa_li,
                dorsa_re = datensatzBasis.dorsa_re,
                duplex_dat = datensatzBasis.duplex_dat,
                duplex_li = datensatzBasis.duplex_li,
                duplex_re = datensatzBasis.duplex_re,
                e_li = datensatzBasis.e_li,
                e_re = datensatzBasis.e_re,
                femo_li = datensatzBasis.femo_li,
                femo_re = datensatzBasis.femo_re,
                foto_li = datensatzBasis.foto_li,
                foto_re = datensatzBasis.foto_re,
                fotoidli = datensatzBasis.fotoidli,
                fotoidre = datensatzBasis.fotoidre,
                fuss_op = datensatzBasis.fuss_op,
                fussbef = datensatzBasis.fussbef,
                hallux_li = datensatzBasis.hallux_li,
                hallux_re = datensatzBasis.hallux_re,
                hausarzt = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.hausarzt).InitialerWert.Wert,
                i_li = datensatzBasis.i_li,
                i_re = datensatzBasis.i_re,
                ischae_li = datensatzBasis.ischae_li,
                ischae_re = datensatzBasis.ischae_re,
                ischaemie = datensatzBasis.ischaemie,
                k_laesi = datensatzBasis.k_laesi,
                laesi_ausl = datensatzBasis.laesi_ausl,
                laesi_text = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.laesi_text).InitialerWert.Wert,
                laesialter = datensatzBasis.laesialter,
                laesion = datensatzBasis.laesion,
                levin_li = datensatzBasis.levin_li,
                levin_re = datensatzBasis.levin_re,
                mfk1_li = datensatzBasis.mfk1_li,
                mfk1_re = datensatzBasis.mfk1_re,
                mfk5_li = datensatzBasis.mfk5_li,
                mfk5_re = datensatzBasis.mfk5_re,
                mrsa = datensatzBasis.mrsa,
                neur_sonst = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.neur_sonst).InitialerWert.Wert,
                op_text = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.op_text).InitialerWert.Wert,
                p_li = datensatzBasis.p_li,
                p_re = datensatzBasis.p_re,
                pat_nr = datensatzBasis.pat_nr,
                pavk = datensatzBasis.pavk,
                pfad_li = datensatzBasis.pfad_li,
                pfad_re = datensatzBasis.pfad_re,
                pnp = datensatzBasis.pnp,
                popli_li = datensatzBasis.popli_li,
                popli_re = datensatzBasis.popli_re,
                psr_li = datensatzBasis.psr_li,
                psr_re = datensatzBasis.psr_re,
                pta_li = datensatzBasis.pta_li,
                pta_re = datensatzBasis.pta_re,
                pts_li = datensatzBasis.pts_li,
                pts_re = datensatzBasis.pts_re,
                puls_sonst = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.puls_sonst).InitialerWert.Wert,
                rezi_zeit = datensatzBasis.rezi_zeit,
                rezidiv = datensatzBasis.rezidiv,
                ruhe_li = datensatzBasis.ruhe_li,
                ruhe_re = datensatzBasis.ruhe_re,
                s_li = datensatzBasis.s_li,
                s_re = datensatzBasis.s_re,
                sanders_li = datensatzBasis.sanders_li,
                sanders_re = datensatzBasis.sanders_re,
                sbrach_li = datensatzBasis.sbrach_li,
                sbrach_re = datensatzBasis.sbrach_re,
                schuh_neu = datensatzBasis.schuh_neu,
                schuhe = datensatzBasis.schuhe,
                sdorsa_li = datensatzBasis.sdorsa_li,
                sdorsa_re = datensatzBasis.sdorsa_re,
                sfibu_li = datensatzBasis.sfibu_li,
                sfibu_re = datensatzBasis.sfibu_re,
                signatur = datensatzBasis.signatur,
                spopli_li = datensatzBasis.spopli_li,
                spopli_re = datensatzBasis.spopli_re,
                stibi_li = datensatzBasis.stibi_li,
                stibi_re = datensatzBasis.stibi_re,
                tibi_li = datensatzBasis.tibi_li,
                tibi_re = datensatzBasis.tibi_re,
                ueberwarzt = ((WertKonvertierer<Allgemein.Basisklassen.WertDatenbank<string>, string>)datensatzBasis.ueberwarzt).InitialerWert.Wert,
                vbrach_li = datensatzBasis.vbrach_li,
                vbrach_re = datensatzBasis.vbrach_re,
                vdorsa_li = datensatzBasis.vdorsa_li,
                vdorsa_re = datensatzBasis.vdorsa_re,
                vers_text = datensatzBasis.vers_text,
                versorgung = datensatzBasis.versorgung,
                vfibu_li = datensatzBasis.vfibu_li,
                vfibu_re = datensatzBasis.vfibu_re,
                vib_d1_li = datensatzBasis.vib_d1_li,
                vib_d1_re = datensatzBasis.vib_d1_re,
                vib_ma_li = datensatzBasis.vib_ma_li,
                vib_ma_re = datensatzBasis.vib_ma_re,
                vib_tib_li = datensatzBasis.vib_tib_li,
                vib_tib_re = datensatzBasis.vib_tib_re,
                vpopli_li = datensatzBasis.vpopli_li,
                vpopli_re = datensatzBasis.vpopli_re,
                vtibi_li = datensatzBasis.vtibi_li,
                vtibi_re = datensatzBasis.vtibi_re,
                wagner_li = datensatzBasis.wagner_li,
                wagner_re = datensatzBasis.wagner_re,
                wh_stad_li = datensatzBasis.wh_stad_li,
                wh_stad_re = datensatzBasis.wh_stad_re,
                zehen_li = datensatzBasis.zehen_li,
                zehen_re = datensatzBasis.zehen_re //datensatz
            };
        }

        /// <summary>
        /// Maps a sequence of database entities to DBOs and returns them as an IList. Any
        /// IEnumerable is accepted, including lazily evaluated queries. Those are enumerated
        /// exactly once, by the ToList call below.
        /// </summary>
        public IList<fussdokuDBO> UmwandlungListeDatenbankBasisDBO(IEnumerable<fussdoku> listeDatensatzBasis)
        {
            // ToList materializes the source into a new List. ConvertAll then builds a second new
            // List of the same length and order, calling UmwandlungDatenbankBasisDBO on each
            // element. For example, three entities yield three DBOs at positions 0, 1 and 2. An
            // empty sequence gives an empty list. A null sequence makes ToList throw an
            // ArgumentNullException. A null element fails inside the single-record conversion.
            return listeDatensatzBasis.ToList().ConvertAll(x => this.UmwandlungDatenbankBasisDBO(x));
        }

        /// <summary>
        /// Reverses UmwandlungDatenbankBasisDBO and turns a DBO back into a database entity. For
        /// the nine text fields it produces fresh converter objects, not plain strings. The result
        /// is a new fussdoku instance, and dboBasis is only read.
        /// </summary>
        public fussdoku UmwandlungDBODatenbankBasis(fussdokuDBO dboBasis)
        {
            // The object initializer assigns each listed property of the new entity. Each of the
            // nine text fields is rebuilt in two steps: the DBO string is wrapped in a new
            // WertDatenbank<string>, and that wrapper is passed to a new
            // VerschluesselungTextKonvertierer. For example, a diagnosen value "x" becomes new
            // VerschluesselungTextKonvertierer(new WertDatenbank<string>("x")). The forward method
            // reads such a field back by casting to WertKonvertierer<WertDatenbank<string>,
            // string> and taking InitialerWert.Wert. Any change to the wrapper type must keep that
            // cast and path working. A null dboBasis throws at the first member access.
            return new fussdoku()
            {
                //datensatz
                anti_text = dboBasis.anti_text,
                antibio = dboBasis.antibio,
                asr_li = dboBasis.asr_li,
                asr_re = dboBasis.asr_re,
                auf_dat = dboBasis.auf_dat,
                bypass_li = dboBasis.bypass_li,
                bypass_re = dboBasis.bypass_re,
                cvi_art = dboBasis.cvi_art,
                cvi_li = dboBasis.cvi_li,
                cvi_re = dboBasis.cvi_re,
                d_li = dboBasis.d_li,
                d_re = dboBasis.d_re,
                d_sonst_li = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.d_sonst_li)),
                d_sonst_re = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.d_sonst_re)),
                d1_li = dboBasis.d1_li,
                d1_re = dboBasis.d1_re,
                deform = dboBasis.deform,
                diagnosen = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.diagnosen)),
                dlcm_li = dboBasis.dlcm_li,
                dlcm_re = dboBasis.dlcm_re,
                doap_li = dboBasis.doap_li,
                doap_re = dboBasis.doap_re,
                dopl_li = dboBasis.dopl_li,
                dopl_re = dboBasis.dopl_re,
                dopl_sonst = dboBasis.dopl_sonst,
                dorsa_li = dboBasis.dorsa_li,
                dorsa_re = dboBasis.dorsa_re,
                duplex_dat = dboBasis.duplex_dat,
                duplex_li = dboBasis.duplex_li,
                duplex_re = dboBasis.duplex_re,
                e_li = dboBasis.e_li,
                e_re = dboBasis.e_re,
                femo_li = dboBasis.femo_li,
                femo_re = dboBasis.femo_re,
                foto_li = dboBasis.foto_li,
                foto_re = dboBasis.foto_re,
                fotoidli = dboBasis.fotoidli,
                fotoidre = dboBasis.fotoidre,
                fuss_op = dboBasis.fuss_op,
                fussbef = dboBasis.fussbef,
                hallux_li = dboBasis.hallux_li,
                hallux_re = dboBasis.hallux_re,
                hausarzt = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.hausarzt)),
                i_li = dboBasis.i_li,
                i_re = dboBasis.i_re,
                ischae_li = dboBasis.ischae_li,
                ischae_re = dboBasis.ischae_re,
                ischaemie = dboBasis.ischaemie,
                k_laesi = dboBasis.k_laesi,
                laesi_ausl = dboBasis.laesi_ausl,
                laesi_text = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.laesi_text)),
                laesialter = dboBasis.laesialter,
                laesion = dboBasis.laesion,
                levin_li = dboBasis.levin_li,
                levin_re = dboBasis.levin_re,
                mfk1_li = dboBasis.mfk1_li,
                mfk1_re = dboBasis.mfk1_re,
                mfk5_li = dboBasis.mfk5_li,
                mfk5_re = dboBasis.mfk5_re,
                mrsa = dboBasis.mrsa,
                neur_sonst = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.neur_sonst)),
                op_text = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.op_text)),
                p_li = dboBasis.p_li,
                p_re = dboBasis.p_re,
                pat_nr = dboBasis.pat_nr,
                pavk = dboBasis.pavk,
                pfad_li = dboBasis.pfad_li,
                pfad_re = dboBasis.pfad_re,
                pnp = dboBasis.pnp,
                popli_li = dboBasis.popli_li,
                popli_re = dboBasis.popli_re,
                psr_li = dboBasis.psr_li,
                psr_re = dboBasis.psr_re,
                pta_li = dboBasis.pta_li,
                pta_re = dboBasis.pta_re,
                pts_li = dboBasis.pts_li,
                pts_re = dboBasis.pts_re,
                puls_sonst = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.puls_sonst)),
                rezi_zeit = dboBasis.rezi_zeit,
                rezidiv = dboBasis.rezidiv,
                ruhe_li = dboBasis.ruhe_li,
                ruhe_re = dboBasis.ruhe_re,
                s_li = dboBasis.s_li,
                s_re = dboBasis.s_re,
                sanders_li = dboBasis.sanders_li,
                sanders_re = dboBasis.sanders_re,
                sbrach_li = dboBasis.sbrach_li,
                sbrach_re = dboBasis.sbrach_re,
                schuh_neu = dboBasis.schuh_neu,
                schuhe = dboBasis.schuhe,
                sdorsa_li = dboBasis.sdorsa_li,
                sdorsa_re = dboBasis.sdorsa_re,
                sfibu_li = dboBasis.sfibu_li,
                sfibu_re = dboBasis.sfibu_re,
                signatur = dboBasis.signatur,
                spopli_li = dboBasis.spopli_li,
                spopli_re = dboBasis.spopli_re,
                stibi_li = dboBasis.stibi_li,
                stibi_re = dboBasis.stibi_re,
                tibi_li = dboBasis.tibi_li,
                tibi_re = dboBasis.tibi_re,
                ueberwarzt = new VerschluesselungTextKonvertierer(new Allgemein.Basisklassen.WertDatenbank<string>(dboBasis.ueberwarzt)),
                vbrach_li = dboBasis.vbrach_li,
                vbrach_re = dboBasis.vbrach_re,
                vdorsa_li = dboBasis.vdorsa_li,
                vdorsa_re = dboBasis.vdorsa_re,
                vers_text = dboBasis.vers_text,
                versorgung = dboBasis.versorgung,
                vfibu_li = dboBasis.vfibu_li,
                vfibu_re = dboBasis.vfibu_re,
                vib_d1_li = dboBasis.vib_d1_li,
                vib_d1_re = dboBasis.vib_d1_re,
                vib_ma_li = dboBasis.vib_ma_li,
                vib_ma_re = dboBasis.vib_ma_re,
                vib_tib_li = dboBasis.vib_tib_li,
                vib_tib_re = dboBasis.vib_tib_re,
                vpopli_li = dboBasis.vpopli_li,
                vpopli_re = dboBasis.vpopli_re,
                vtibi_li = dboBasis.vtibi_li,
                vtibi_re = dboBasis.vtibi_re,
                wagner_li = dboBasis.wagner_li,
                wagner_re = dboBasis.wagner_re,
                wh_stad_li = dboBasis.wh_stad_li,
                wh_stad_re = dboBasis.wh_stad_re,
                zehen_li = dboBasis.zehen_li,
                zehen_re = dboBasis.zehen_re //datensatz
            };
        }

        /// <summary>
        /// Maps a list of DBOs to database entities. Unlike the other list methods, it takes and
        /// returns a concrete List. It skips ToList and calls ConvertAll on the argument itself.
        /// </summary>
        public List<fussdoku> UmwandlungListeDBODatenbankBasis(List<fussdokuDBO> listeDboBasis)
        {
            // List.ConvertAll allocates a new List with the same count and order, filled by
            // calling UmwandlungDBODatenbankBasis on each element. The input list itself is not
            // modified. Because ConvertAll is called as an instance method on the argument, a null
            // list throws a NullReferenceException instead of an ArgumentNullException. An empty
            // list returns an empty list.
            return listeDboBasis.ConvertAll(x => this.UmwandlungDBODatenbankBasis(x));
        }

        /// <summary>
        /// Builds a DBO from a transfer object. This is the first step when incoming DTO data is
        /// meant to reach the database entity via UmwandlungDBODatenbankBasis.
        /// </summary>
        public fussdokuDBO UmwandlungDTODBO(QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.fussdokuDTO dtoBasis)
        {
            // Every listed property is assigned directly from the DTO, including the nine text
            // fields, which the database-side conversion wraps and unwraps. On this DTO-to-DBO hop
            // those fields stay plain values with no converter involved. Adding a field to the
            // record means adding it here, in UmwandlungDBODTO, and in both database-side methods.
            // Otherwise it will be dropped silently during the round trip. A null dtoBasis throws
            // at the first member access.
            return new fussdokuDBO()
            {
                //datensatz
                anti_text = dtoBasis.anti_text,
                antibio = dtoBasis.antibio,
                asr_li = dtoBasis.asr_li,
                asr_re = dtoBasis.asr_re,
                auf_dat = dtoBasis.auf_dat,
                bypass_li = dtoBasis.bypass_li,
                bypass_re = dtoBasis.bypass_re,
                cvi_art = dtoBasis.cvi_art,
                cvi_li = dtoBasis.cvi_li,
                cvi_re = dtoBasis.cvi_re,
                d_li = dtoBasis.d_li,
                d_re = dtoBasis.d_re,
                d_sonst_li = dtoBasis.d_sonst_li,
                d_sonst_re = dtoBasis.d_sonst_re,
                d1_li = dtoBasis.d1_li,
                d1_re = dtoBasis.d1_re,
                deform = dtoBasis.deform,
                diagnosen = dtoBasis.diagnosen,
                dlcm_li = dtoBasis.dlcm_li,
                dlcm_re = dtoBasis.dlcm_re,
                doap_li = dtoBasis.doap_li,
                doap_re = dtoBasis.doap_re,
                dopl_li = dtoBasis.dopl_li,
                dopl_re = dtoBasis.dopl_re,
                dopl_sonst = dtoBasis.dopl_sonst,
                dorsa_li = dtoBasis.dorsa_li,
                dorsa_re = dtoBasis.dorsa_re,
                duplex_dat = dtoBasis.duplex_dat,
                duplex_li = dtoBasis.duplex_li,
                duplex_re = dtoBasis.duplex_re,
                e_li = dtoBasis.e_li,
                e_re = dtoBasis.e_re,
                femo_li = dtoBasis.femo_li,
                femo_re = dtoBasis.femo_re,
                foto_li = dtoBasis.foto_li,
                foto_re = dtoBasis.foto_re,
                fotoidli = dtoBasis.fotoidli,
                fotoidre = dtoBasis.fotoidre,
                fuss_op = dtoBasis.fuss_op,
                fussbef = dtoBasis.fussbef,
                hallux_li = dtoBasis.hallux_li,
                hallux_re = dtoBasis.hallux_re,
                hausarzt = dtoBasis.hausarzt,
                i_li = dtoBasis.i_li,
                i_re = dtoBasis.i_re,
                ischae_li = dtoBasis.ischae_li,
                ischae_re = dtoBasis.ischae_re,
                ischaemie = dtoBasis.ischaemie,
                k_laesi = dtoBasis.k_laesi,
                laesi_ausl = dtoBasis.laesi_ausl,
                laesi_text = dtoBasis.laesi_text,
                laesialter = dtoBasis.laesialter,
                laesion = dtoBasis.laesion,
                levin_li = dtoBasis.levin_li,
                levin_re = dtoBasis.levin_re,
                mfk1_li = dtoBasis.mfk1_li,
                mfk1_re = dtoBasis.mfk1_re,
                mfk5_li = dtoBasis.mfk5_li,
                mfk5_re = dtoBasis.mfk5_re,
                mrsa = dtoBasis.mrsa,
                neur_sonst = dtoBasis.neur_sonst,
                op_text = dtoBasis.op_text,
                p_li = dtoBasis.p_li,
                p_re = dtoBasis.p_re,
                pat_nr = dtoBasis.pat_nr,
                pavk = dtoBasis.pavk,
                pfad_li = dtoBasis.pfad_li,
                pfad_re = dtoBasis.pfad_re,
                pnp = dtoBasis.pnp,
                popli_li = dtoBasis.popli_li,
                popli_re = dtoBasis.popli_re,
                psr_li = dtoBasis.psr_li,
                psr_re = dtoBasis.psr_re,
                pta_li = dtoBasis.pta_li,
                pta_re = dtoBasis.pta_re,
                pts_li = dtoBasis.pts_li,
                pts_re = dtoBasis.pts_re,
                puls_sonst = dtoBasis.puls_sonst,
                rezi_zeit = dtoBasis.rezi_zeit,
                rezidiv = dtoBasis.rezidiv,
                ruhe_li = dtoBasis.ruhe_li,
                ruhe_re = dtoBasis.ruhe_re,
                s_li = dtoBasis.s_li,
                s_re = dtoBasis.s_re,
                sanders_li = dtoBasis.sanders_li,
                sanders_re = dtoBasis.sanders_re,
                sbrach_li = dtoBasis.sbrach_li,
                sbrach_re = dtoBasis.sbrach_re,
                schuh_neu = dtoBasis.schuh_neu,
                schuhe = dtoBasis.schuhe,
                sdorsa_li = dtoBasis.sdorsa_li,
                sdorsa_re = dtoBasis.sdorsa_re,
                sfibu_li = dtoBasis.sfibu_li,
                sfibu_re = dtoBasis.sfibu_re,
                signatur = dtoBasis.signatur,
                spopli_li = dtoBasis.spopli_li,
                spopli_re = dtoBasis.spopli_re,
                stibi_li = dtoBasis.stibi_li,
                stibi_re = dtoBasis.stibi_re,
                tibi_li = dtoBasis.tibi_li,
                tibi_re = dtoBasis.tibi_re,
                ueberwarzt = dtoBasis.ueberwarzt,
                vbrach_li = dtoBasis.vbrach_li,
                vbrach_re = dtoBasis.vbrach_re,
                vdorsa_li = dtoBasis.vdorsa_li,
                vdorsa_re = dtoBasis.vdorsa_re,
                vers_text = dtoBasis.vers_text,
                versorgung = dtoBasis.versorgung,
                vfibu_li = dtoBasis.vfibu_li,
                vfibu_re = dtoBasis.vfibu_re,
                vib_d1_li = dtoBasis.vib_d1_li,
                vib_d1_re = dtoBasis.vib_d1_re,
                vib_ma_li = dtoBasis.vib_ma_li,
                vib_ma_re = dtoBasis.vib_ma_re,
                vib_tib_li = dtoBasis.vib_tib_li,
                vib_tib_re = dtoBasis.vib_tib_re,
                vpopli_li = dtoBasis.vpopli_li,
                vpopli_re = dtoBasis.vpopli_re,
                vtibi_li = dtoBasis.vtibi_li,
                vtibi_re = dtoBasis.vtibi_re,
                wagner_li = dtoBasis.wagner_li,
                wagner_re = dtoBasis.wagner_re,
                wh_stad_li = dtoBasis.wh_stad_li,
                wh_stad_re = dtoBasis.wh_stad_re,
                zehen_li = dtoBasis.zehen_li,
                zehen_re = dtoBasis.zehen_re
                //datensatz
            };
        }

        /// <summary>
        /// Maps a list of DTOs to DBOs. It returns a concrete List, while UmwandlungListeDBODTO
        /// returns an IList.
        /// </summary>
        public List<fussdokuDBO> UmwandlungListeDTODBO(List<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.fussdokuDTO> listeDtoBasis)
        {
            // The argument is already a List, so ToList makes a shallow copy of it first.
            // ConvertAll then builds the result list from that copy by calling UmwandlungDTODBO on
            // each element, keeping count and order; for example, two DTOs become two DBOs in the
            // same positions. A null argument makes ToList throw an ArgumentNullException. A null
            // element fails inside UmwandlungDTODBO.
            return listeDtoBasis.ToList().ConvertAll(x => this.UmwandlungDTODBO(x));
        }

        /// <summary>
        /// Builds a transfer object from a DBO. It is the outgoing counterpart of UmwandlungDTODBO
        /// and usually follows UmwandlungDatenbankBasisDBO when entity data is sent out.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.fussdokuDTO UmwandlungDBODTO(fussdokuDBO dboBasis)
        {
            // All listed properties, including the nine text fields, are assigned directly.
            // Whatever those fields hold in the DBO (for example, the strings taken from
            // InitialerWert.Wert by UmwandlungDatenbankBasisDBO) passes into the DTO unchanged.
            // The property set here mirrors UmwandlungDTODBO, so the two methods must be kept in
            // step for a DTO to DBO to DTO round trip to carry every field. A null dboBasis throws
            // at the first member access.
            return new QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.fussdokuDTO()
            {
                //datensatz
                anti_text = dboBasis.anti_text,
                antibio = dboBasis.antibio,
                asr_li = dboBasis.asr_li,
                asr_re = dboBasis.asr_re,
                auf_dat = dboBasis.auf_dat,
                bypass_li = dboBasis.bypass_li,
                bypass_re = dboBasis.bypass_re,
                cvi_art = dboBasis.cvi_art,
                cvi_li = dboBasis.cvi_li,
                cvi_re = dboBasis.cvi_re,
                d_li = dboBasis.d_li,
                d_re = dboBasis.d_re,
                d_sonst_li = dboBasis.d_sonst_li,
                d_sonst_re = dboBasis.d_sonst_re,
                d1_li = dboBasis.d1_li,
                d1_re = dboBasis.d1_re,
                deform = dboBasis.deform,
                diagnosen = dboBasis.diagnosen,
                dlcm_li = dboBasis.dlcm_li,
                dlcm_re = dboBasis.dlcm_re,
                doap_li = dboBasis.doap_li,
                doap_re = dboBasis.doap_re,
                dopl_li = dboBasis.dopl_li,
                dopl_re = dboBasis.dopl_re,
                dopl_sonst = dboBasis.dopl_sonst,
                dorsa_li = dboBasis.dorsa_li,
                dorsa_re = dboBasis.dorsa_re,
                duplex_dat = dboBasis.duplex_dat,
                duplex_li = dboBasis.duplex_li,
                duplex_re = dboBasis.duplex_re,
                e_li = dboBasis.e_li,
                e_re = dboBasis.e_re,
                femo_li = dboBasis.femo_li,
                femo_re = dboBasis.femo_re,
                foto_li = dboBasis.foto_li,
                foto_re = dboBasis.foto_re,
                fotoidli = dboBasis.fotoidli,
                fotoidre = dboBasis.fotoidre,
                fuss_op = dboBasis.fuss_op,
                fussbef = dboBasis.fussbef,
                hallux_li = dboBasis.hallux_li,
                hallux_re = dboBasis.hallux_re,
                hausarzt = dboBasis.hausarzt,
                i_li = dboBasis.i_li,
                i_re = dboBasis.i_re,
                ischae_li = dboBasis.ischae_li,
                ischae_re = dboBasis.ischae_re,
                ischaemie = dboBasis.ischaemie,
                k_laesi = dboBasis.k_laesi,
                laesi_ausl = dboBasis.laesi_ausl,
                laesi_text = dboBasis.laesi_text,
                laesialter = dboBasis.laesialter,
                laesion = dboBasis.laesion,
                levin_li = dboBasis.levin_li,
                levin_re = dboBasis.levin_re,
                mfk1_li = dboBasis.mfk1_li,
                mfk1_re = dboBasis.mfk1_re,
                mfk5_li = dboBasis.mfk5_li,
                mfk5_re = dboBasis.mfk5_re,
                mrsa = dboBasis.mrsa,
                neur_sonst = dboBasis.neur_sonst,
                op_text = dboBasis.op_text,
                p_li = dboBasis.p_li,
                p_re = dboBasis.p_re,
                pat_nr = dboBasis.pat_nr,
                pavk = dboBasis.pavk,
                pfad_li = dboBasis.pfad_li,
                pfad_re = dboBasis.pfad_re,
                pnp = dboBasis.pnp,
                popli_li = dboBasis.popli_li,
                popli_re = dboBasis.popli_re,
                psr_li = dboBasis.psr_li,
                psr_re = dboBasis.psr_re,
                pta_li = dboBasis.pta_li,
                pta_re = dboBasis.pta_re,
                pts_li = dboBasis.pts_li,
                pts_re = dboBasis.pts_re,
                puls_sonst = dboBasis.puls_sonst,
                rezi_zeit = dboBasis.rezi_zeit,
                rezidiv = dboBasis.rezidiv,
                ruhe_li = dboBasis.ruhe_li,
                ruhe_re = dboBasis.ruhe_re,
                s_li = dboBasis.s_li,
                s_re = dboBasis.s_re,
                sanders_li = dboBasis.sanders_li,
                sanders_re = dboBasis.sanders_re,
                sbrach_li = dboBasis.sbrach_li,
                sbrach_re = dboBasis.sbrach_re,
                schuh_neu = dboBasis.schuh_neu,
                schuhe = dboBasis.schuhe,
                sdorsa_li = dboBasis.sdorsa_li,
                sdorsa_re = dboBasis.sdorsa_re,
                sfibu_li = dboBasis.sfibu_li,
                sfibu_re = dboBasis.sfibu_re,
                signatur = dboBasis.signatur,
                spopli_li = dboBasis.spopli_li,
                spopli_re = dboBasis.spopli_re,
                stibi_li = dboBasis.stibi_li,
                stibi_re = dboBasis.stibi_re,
                tibi_li = dboBasis.tibi_li,
                tibi_re = dboBasis.tibi_re,
                ueberwarzt = dboBasis.ueberwarzt,
                vbrach_li = dboBasis.vbrach_li,
                vbrach_re = dboBasis.vbrach_re,
                vdorsa_li = dboBasis.vdorsa_li,
                vdorsa_re = dboBasis.vdorsa_re,
                vers_text = dboBasis.vers_text,
                versorgung = dboBasis.versorgung,
                vfibu_li = dboBasis.vfibu_li,
                vfibu_re = dboBasis.vfibu_re,
                vib_d1_li = dboBasis.vib_d1_li,
                vib_d1_re = dboBasis.vib_d1_re,
                vib_ma_li = dboBasis.vib_ma_li,
                vib_ma_re = dboBasis.vib_ma_re,
                vib_tib_li = dboBasis.vib_tib_li,
                vib_tib_re = dboBasis.vib_tib_re,
                vpopli_li = dboBasis.vpopli_li,
                vpopli_re = dboBasis.vpopli_re,
                vtibi_li = dboBasis.vtibi_li,
                vtibi_re = dboBasis.vtibi_re,
                wagner_li = dboBasis.wagner_li,
                wagner_re = dboBasis.wagner_re,
                wh_stad_li = dboBasis.wh_stad_li,
                wh_stad_re = dboBasis.wh_stad_re,
                zehen_li = dboBasis.zehen_li,
                zehen_re = dboBasis.zehen_re
                //datensatz
            };
        }

        /// <summary>
        /// Maps DBOs to DTOs for any IList implementation, such as an array or a read-only list. It
        /// returns the result through the IList interface.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten.fussdokuDTO> UmwandlungListeDBODTO(IList<fussdokuDBO> listeDboBasis)
        {
            // ToList copies the elements into a new List, which makes ConvertAll available
            // whatever the concrete input type. ConvertAll then calls UmwandlungDBODTO on each
            // element in order and returns a new list of equal length. An empty input yields an
            // empty list. A null input makes ToList throw an ArgumentNullException. A null element
            // fails inside UmwandlungDBODTO.
            return listeDboBasis.ToList().ConvertAll(x => this.UmwandlungDBODTO(x));
        }

    }
}
