/*
 * Supplies the display names, XSLT stylesheet file name and stylesheet parameters this converter
 * overrides from XmlFormatConverterBase.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Classes;
using System;
using System.IO;
using System.Xml.Xsl;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CS.XML.CMF_3_3_R11_To_ISO_IEC_19794_14_2022
{
    public class CMF_3_3_R11_To_ISO_IEC_19794_14_ed3 : XmlFormatConverterBase
    {
        public override string Name
        {
            get { return "CMF_3.3_R11 XML Encoding to ISO/IEC 19794-14:2026 ed3 XML Encoding"; }
        }

        public override string ShortName
        {
            get { return "CMF_3.3_R11_To_ISO_IEC_19794_14_2022_ed3"; }
        }

        protected override string XSLTFileName
        {
            get { return "CMF_3_3_R11_To_ISO_IEC_19794_14_ed3.xslt"; }
        }
        
        /// <summary>
        /// Builds a fresh argument list on each call, so every conversion gets its own identifier.
        /// </summary>
        protected override XsltArgumentList GetXsltArguments()
        {
            XsltArgumentList argList = new XsltArgumentList();
            // Uses an 18-digit local-time stamp down to ten-thousandths of a second, so calls
            // within the same tick share an identifier.
            argList.AddParam("BioCTS_TransactionId", string.Empty, DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            // Passes only the file name without its directory, and an empty string if XMLPath ends
            // in a separator.
            argList.AddParam("BioCTS_FileName", string.Empty, Path.GetFileName(XMLPath));
            return argList;
        }
    }
}
