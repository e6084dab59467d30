/*
 * Imports the XML export files of one facility. It lists the files in the configured import folder
 * that match the configured extension. If the facility's XSLT stylesheet exists, each file is
 * transformed to a string and sent, with its path and the date window, to the server procedure in
 * its own session. If the stylesheet is missing, nothing is sent. The compiled stylesheet is
 * cached together with its path for the files of one run.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Server.ImportDienst.Funktionen;

namespace QuaroVio.Server.ImportDienst.Importschnittstellen.Xml
{
    public class XmlSchnittstelle
    {
        private readonly Signatur _signatur;

        private readonly ImportEinstellungen _einstellungenImport;
        private readonly string _pfadDatenbank;
        /// <summary>
        /// A lazy sequence from EnumerateFiles, so the folder is read while the foreach runs, not
        /// when the field is assigned.
        /// </summary>
        private IEnumerable<string> _listeDateienVerarbeitung;
        /// <summary>
        /// Holds the compiled stylesheet for reuse between files, paired with _dateiTransformation,
        /// the path it was loaded from.
        /// </summary>
        private XslCompiledTransform _transformiereXml;
        private string _dateiTransformation;

        public XmlSchnittstelle(Signatur signatur, ImportEinstellungen einstellungenImport,string pfadDatenbank)
        {
            _signatur = signatur;

            _einstellungenImport = einstellungenImport;
            _pfadDatenbank = pfadDatenbank;
        }

        public void starteAufbereitung()
        {
            erstelleListeZuVerarbeitendeDateien();

        }

        private void erstelleListeZuVerarbeitendeDateien()
        {
            // The pattern is "*" plus the extension, so with ".xml" every file ending in .xml
            // directly in the folder matches, and subfolders are not searched.
            _listeDateienVerarbeitung = Directory.EnumerateFiles(_einstellungenImport.pfad,
                "*" + _einstellungenImport.dateiEndung);

            // For example, a settings entry import.xslt resolves to <database root>\<signature
            // folder>\system\import.xslt.
            string tmpDateiXslt = Path.Combine(_pfadDatenbank,
                _signatur.HoleOrdnerSignatur(),
                "system",
                _einstellungenImport.dateinameXsltDatei);

            if (File.Exists(tmpDateiXslt))
            {
                // Cleared so that the first file of each run compiles the stylesheet afresh and
                // picks up any edits made since the last run.
                _transformiereXml = null;

                
                foreach (var tmpDatei in _listeDateienVerarbeitung)
                {
                    // Opens a new session for each file, so each file is sent in its own server
                    // session.
                    using (AufrufKomponentendienst tmpAufruf = new AufrufKomponentendienst(_signatur))
                    {
                        tmpAufruf.rufeProzedurAuf("starteimport", "starteimportxml",
                            //Importinhalt, Dateisignatur des Exportes (pos 0)
                            wandleXmlDateiUm(tmpDatei, tmpDateiXslt), 
                            tmpDatei,
                            Umrechner.holeDatumFormatDeutsch(_einstellungenImport.zeitraumImportFilter.zeitpunktFilterVon),
                            Umrechner.holeDatumFormatDeutsch(_einstellungenImport.zeitraumImportFilter.zeitpunktFilterBis));
                    }
                }
            }
        }

        private string wandleXmlDateiUm(string dateiname,string transformationsDatei)
        {
            XslCompiledTransform tmpTransformiereXml = _transformiereXml;
            // EnableScript allows script blocks in the stylesheet, and the XmlUrlResolver passed
            // to Load lets xsl:include and xsl:import reach external resources.
            XsltSettings tmpTransformationsEinstellungen = new XsltSettings{EnableScript = true};
            // The argument list stays empty, so the stylesheet runs without external parameters.
            XsltArgumentList tmpArgumenteListe = new XsltArgumentList();
            // Compiles anew when nothing is cached or a different stylesheet path is requested;
            // otherwise the cached transform is reused.
            if (tmpTransformiereXml == null || _dateiTransformation != transformationsDatei)
            {
            tmpTransformiereXml = new XslCompiledTransform();
            using (
                StreamReader tmpStreamReaderTransformationsDatei = new StreamReader(transformationsDatei)){

            XmlReader tmpArgumenteReader = XmlReader.Create(
                tmpStreamReaderTransformationsDatei);
            tmpTransformiereXml.Load(tmpArgumenteReader, tmpTransformationsEinstellungen, new XmlUrlResolver()); }
            _transformiereXml = tmpTransformiereXml;
            _dateiTransformation = transformationsDatei;
            }
            StringBuilder tmpStringBuilder = new StringBuilder();

            // The writer targets the StringBuilder, so the whole indented result is held in memory
            // as one string.
            XmlWriterSettings tmpWriterEinstellungen = new XmlWriterSettings{Indent = true};
            XmlWriter tmpXmlSchreiben = XmlWriter.Create(tmpStringBuilder, tmpWriterEinstellungen);
            using (
                XmlReader tmpXmlLesen = XmlReader.Create(dateiname)){
            tmpTransformiereXml.Transform(tmpXmlLesen, tmpArgumenteListe, tmpXmlSchreiben);
            }

            return tmpStringBuilder.ToString();
        }
    }
}
