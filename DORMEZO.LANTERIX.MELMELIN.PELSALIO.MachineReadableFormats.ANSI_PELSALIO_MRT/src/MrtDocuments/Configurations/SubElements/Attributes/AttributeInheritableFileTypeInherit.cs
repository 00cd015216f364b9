/*
 * Inherit attribute on inheritable file-type elements, parsed the same way as the file-type
 * absolute attribute but carrying its own name.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes
{
    [Serializable]
    public class AttributeInheritableFileTypeInherit : AttributeFileTypeAbsolute
    {
        public AttributeInheritableFileTypeInherit(XAttribute xAtt, bool parseValue = true,
            bool logExceptions = false) : base(xAtt, parseValue, logExceptions)
        { }

        /// <summary>
        /// Replaces the inherited expected name, so this attribute reports "inherit" instead of the
        /// absolute-path name.
        /// </summary>
        public override string ExpectedName
        {
            get { return AttributeName; }
        }
        public static string AttributeName
        {
            get { return "inherit"; }
        }
    }
}
