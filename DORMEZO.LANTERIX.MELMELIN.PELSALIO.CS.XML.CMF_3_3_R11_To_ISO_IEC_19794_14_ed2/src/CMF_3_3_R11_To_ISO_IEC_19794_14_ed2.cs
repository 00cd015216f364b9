/*
 * Defines a converter from CMF 3.3 R11 XML to ISO/IEC 19794-14:2022 XML by overriding members of
 * XmlFormatConverterBase, which supplies the display name, the short name, the XSLT file name and
 * the argument list built for that stylesheet.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces;
using System;
using System.IO;
using System.Xml.Xsl;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CS.XML.CMF_3_3_R11_To_ISO_IEC_19794_14_2022
{
    /// <summary>
    /// Implementation of the XML conversion from CMF 3.3 Release 11 to ISO/IEC 19794-14:2022
    /// </summary>
    public class CMF_3_3_R11_To_ISO_IEC_19794_14_ed2 : XmlFormatConverterBase
    {
        public override string Name
        {
            get
            {
                return "CMF_3.3_R11 XML Encoding to ISO/IEC 19794-14:2022 ed2 XML Encoding";
            }
        }

        public override string ShortName
        {
            get
            {
                return "CMF_3.3_R11_To_ISO_IEC_19794_14_2022_ed2";
            }
        }

        protected override string XSLTFileName
        {
            get
            {
                return "CMF_3_3_R11_To_ISO_IEC_19794_14_ed2.xslt";
            }
        }        

        protected override XsltArgumentList GetXsltArguments()
        {
            const string xsltNameSpace = "";

            XsltArgumentList args = new XsltArgumentList();
            // The identifier is local time written as 18 digits, down to ten-thousandths of a
            // second, so two calls within the same ten-thousandth of a second get the same value.
            args.AddParam("BioCTS_TransactionId", xsltNameSpace, DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            // Only the file name reaches the stylesheet, because the directory parts of the base
            // class's XMLPath are removed.
            args.AddParam("BioCTS_FileName", xsltNameSpace, Path.GetFileName(base.XMLPath));
            return args; 
        }
    }
}
