/*
 * Overrides members of XmlFormatConverterBase with fixed display names, an XSLT stylesheet file
 * name and an XSLT argument list.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CS.XML.ISO_IEC_19794_14_Ed2_to_Ed3;

public class ISO_IEC_19794_14_Ed2_to_Ed3: XmlFormatConverterBase {
    public override string Name {
        get { return "ISO/IEC 19794-14:2022 ed2 to ISO/IEC 19794-14:2026 ed3 XML Encoding"; }
    }
    public override string ShortName {
        get { return "ISO_IEC_19794_14_ed2_to_ed3"; }
    }
    protected override string XSLTFileName {
        get { return "ISO_IEC_19794_14_ed2_to_ed3.xslt"; }
    }
    
    protected override System.Xml.Xsl.XsltArgumentList GetXsltArguments()
    {
        // Every call builds a new list, and no parameters are added to it.
        return new System.Xml.Xsl.XsltArgumentList();
    }
}
