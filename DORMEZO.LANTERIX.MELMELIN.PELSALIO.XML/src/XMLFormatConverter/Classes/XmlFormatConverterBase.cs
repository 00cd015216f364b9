using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Classes
{
    /// <summary>
    /// Base of the XSLT converters: a converter names its stylesheet and its arguments, the base runs
    /// the transform and keeps the converted XML.
    /// </summary>
    public abstract class XmlFormatConverterBase : IXmlFormatConverter
    {
        private string _convertedXml = string.Empty;

        public abstract string Name { get; }

        public abstract string ShortName { get; }

        public eOverallResult OverallResult { get; protected set; }

        /// <summary>
        /// Path of the XML file under conversion.
        /// </summary>
        protected string XMLPath { get; private set; }

        /// <summary>
        /// File name of the stylesheet inside the XSLT folder.
        /// </summary>
        protected abstract string XSLTFileName { get; }

        protected abstract XsltArgumentList GetXsltArguments();

        /// <summary>
        /// Runs the stylesheet over the file and keeps the UTF-8 output. A failed conversion leaves
        /// the result Fail and the output empty, and the exception goes to the caller; output that is
        /// not a well-formed XML document with a root element is kept, and the result stays Fail.
        /// </summary>
        public void Convert(string xsltFolder, string xmlPath)
        {
            XMLPath = xmlPath;
            _convertedXml = string.Empty;
            OverallResult = eOverallResult.Fail;

            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(Path.Combine(xsltFolder, XSLTFileName));

            XmlWriterSettings settings = transform.OutputSettings.Clone();
            settings.Encoding = new UTF8Encoding(false);
            using (MemoryStream output = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(output, settings))
                {
                    transform.Transform(xmlPath, GetXsltArguments(), writer);
                }
                _convertedXml = settings.Encoding.GetString(output.ToArray());
            }
            try
            {
                new XmlDocument().LoadXml(_convertedXml);
                OverallResult = eOverallResult.Pass;
            }
            catch (XmlException)
            {
            }
        }

        /// <summary>
        /// Returns the converted XML of the last conversion.
        /// </summary>
        public override string ToString()
        {
            return _convertedXml;
        }
    }
}
