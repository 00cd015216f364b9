/*
 * Configuration element named "LookupCodes" that holds a file path, which may be checked against
 * an extension. Both the absolute-path and inherit attributes are accepted through
 * ConfigInheritableFileTypeElement_Abs.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements
{
    [Serializable]
    public class LookupCodes : ConfigInheritableFileTypeElement_Abs
    {
        public LookupCodes(XElement fieldDefinitions, string fileTypeExtension = null) 
            : base(fieldDefinitions, fileTypeExtension)
        { }
        public override string ExpectedName
        {
            get { return ElementName; }
        }
        public static string ElementName
        {
            get { return "LookupCodes"; }
        }
    }
}
