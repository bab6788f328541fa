/*
 * Turns an XML file into HTML with an XSLT stylesheet embedded in the assembly. The input is
 * loaded into an XPathDocument, the stylesheet is compiled from the manifest resource, and the
 * result is written to the output path.
 */
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace XmlToHtml
{
    public static class XmlTransformer
    {
        public static void Transform(string xmlPath, string outputPath)
        {
            XPathDocument xPathDocument;
            // Prohibiting DTDs makes an input with a DOCTYPE throw while loading.
            using (XmlReader xmlReader = XmlReader.Create(xmlPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                xPathDocument = new XPathDocument(xmlReader);
            }
            var xslCompiledTransform = new XslCompiledTransform();
            var xmlUrlResolver = new XmlUrlResolver();
            // The resource name is built from Program's namespace, giving
            // "XmlToHtml.NUnitXslTransform.xslt".
            var type = typeof(Program);

            //Access an embedded resource in the same namespace as this class file
            using (Stream stream = type.Assembly.GetManifestResourceStream(type.Namespace + ".NUnitXslTransform.xslt"))
            using (XmlReader xsltReader = XmlReader.Create(stream))
            {
                // The resolver and EnableDocumentFunction let the stylesheet's document() calls
                // load further files.
                xslCompiledTransform.Load(xsltReader, new XsltSettings { EnableDocumentFunction = true }, xmlUrlResolver);
            }

            //output the Transform as .html, where it is set by CLI Params
            using (XmlTextWriter htmlOutput = new XmlTextWriter(outputPath, null))
            {
                xslCompiledTransform.Transform(xPathDocument, htmlOutput);
            }
        }
    }
}
