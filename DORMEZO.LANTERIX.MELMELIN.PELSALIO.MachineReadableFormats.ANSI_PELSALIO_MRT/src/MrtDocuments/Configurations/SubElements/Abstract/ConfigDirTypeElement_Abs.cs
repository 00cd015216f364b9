/*
 * Base for configuration elements whose value is a directory path. Construction passes straight to
 * ConfigPathTypeElement_Abs. Attribute handling is narrowed so that only the absolute-path
 * attribute is accepted, and it is stored in Att_Absolute as an AttributeDirTypeAbsolute.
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
    public abstract class ConfigDirTypeElement_Abs : ConfigPathTypeElement_Abs
    {
        protected ConfigDirTypeElement_Abs(XElement xElement, bool parseValues = true, bool parsesAttributes = true)
            : base(xElement, parseValues, parsesAttributes)
        {}

        /// <summary>
        /// Matches by local name against AttributePathAbsolute_Abs.AttributeName and returns true
        /// only on that match. Any other name is passed to LogOrThrowMrtException and returns
        /// false, leaving refinedAtt null.
        /// </summary>
        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null || att.Name.LocalName == null) return false;

            if (att.LocalNameEquals(AttributePathAbsolute_Abs.AttributeName))
            {
                Att_Absolute = new AttributeDirTypeAbsolute(att);
                refinedAtt = Att_Absolute;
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
