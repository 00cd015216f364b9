/*
 * Extends the file-path configuration element so that it also accepts an inherit attribute
 * alongside the absolute-path attribute. Both are parsed into typed attribute objects and kept in
 * properties for callers. The extension check and value validation come unchanged from
 * ConfigFileTypeElement_Abs.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract
{
    [Serializable]
    public abstract class ConfigInheritableFileTypeElement_Abs : ConfigFileTypeElement_Abs
    {
        /// <summary>
        /// Stays null unless RefineAttribute has met an attribute with the inherit name.
        /// </summary>
        public AttributeInheritableFileTypeInherit Att_Inherit { get; protected set; }

        protected ConfigInheritableFileTypeElement_Abs(XElement xElement, string fileTypeExtension = null,
                bool parseValues = true, bool parsesAttributes = true)
            : base(xElement, fileTypeExtension, parseValues, parsesAttributes) { }

        /// <summary>
        /// Matches by local name: the absolute-path name fills Att_Absolute and the inherit name
        /// fills Att_Inherit. Anything else is reported as unexpected and returns false with
        /// refinedAtt null.
        /// </summary>
        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null || att.Name.LocalName == null) return false;

            if (att.LocalNameEquals(AttributePathAbsolute_Abs.AttributeName))
            {
                Att_Absolute = new AttributeFileTypeAbsolute(att);
                refinedAtt = Att_Absolute;
            }
            else if (att.LocalNameEquals(AttributeInheritableFileTypeInherit.AttributeName))
            {
                Att_Inherit = new AttributeInheritableFileTypeInherit(att);
                refinedAtt = Att_Inherit;
            }
            else
            {
                LogOrThrowMrtException(new AttributeIsUnexpectedException(this, att));
                return false;
            }

            return true;
        }
    }
}
