/*
 * Absolute-path attribute used by file-valued configuration elements. Its constructor forwards
 * every argument to AttributePathAbsolute_Abs and adds no behaviour; the inherit attribute derives
 * from it.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes
{
    [Serializable]
    public class AttributeFileTypeAbsolute : AttributePathAbsolute_Abs
    {
        public AttributeFileTypeAbsolute(XAttribute xAtt, bool parseValue = true,
            bool logExceptions = false) : base(xAtt, parseValue, logExceptions)
        { }
    }
}
