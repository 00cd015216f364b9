/*
 * Absolute-path attribute used by directory-valued configuration elements. Its constructor
 * forwards every argument to AttributePathAbsolute_Abs, and it adds no behaviour of its own.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes
{
    [Serializable]
    public class AttributeDirTypeAbsolute : AttributePathAbsolute_Abs
    {
        public AttributeDirTypeAbsolute(XAttribute xAtt, bool parseValue = true,
            bool logExceptions = false) : base(xAtt, parseValue, logExceptions)
        { }
    }
}
