using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces
{
    /// <summary>
    /// <c>IXmlFormatConverter</c> converts an XML document from one encoding into another with an XSLT.
    /// Hosts load every non-abstract type implementing it from the <c>P.CS.*</c> modules.
    /// </summary>
    public interface IXmlFormatConverter
    {
        /// <summary>
        /// Name of the conversion, shown in the host's list of converters.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Short name, used as part of the converted file's name.
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// Result of the last conversion.
        /// </summary>
        eOverallResult OverallResult { get; }

        /// <summary>
        /// Converts the XML file at <paramref name="xmlPath"/> with the converter's stylesheet found in
        /// <paramref name="xsltFolder"/>. The converted XML is returned by <c>ToString()</c>.
        /// </summary>
        void Convert(string xsltFolder, string xmlPath);
    }
}
