/*
 * Base for configuration elements whose value is a file path that may be required to end in a
 * given extension. The suffix check is added on top of the path validation in
 * ConfigPathTypeElement_Abs. Only the absolute-path attribute is accepted, and it is wrapped as
 * AttributeFileTypeAbsolute.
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
    public abstract class ConfigFileTypeElement_Abs : ConfigPathTypeElement_Abs
    {
        /// <summary>
        /// Null turns off the suffix check; otherwise the value must end with this text, compared
        /// without regard to case.
        /// </summary>
        public string FileTypeExtension { get; protected set; }

        protected ConfigFileTypeElement_Abs(XElement xElement, string fileTypeExtension = null,
            bool parseValues = true, bool parsesAttributes = true)
            : base(xElement, parseValues, parsesAttributes)
        {
            FileTypeExtension = fileTypeExtension;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the suffix is tested only after the base check has
        /// passed. Example: with extension ".xml", "C:\cfg\Fields.XML" passes because the
        /// comparison ignores case, while "Fields.txt" fails.
        /// </summary>
        protected override bool GetValidValue(out string val)
        {
            return base.GetValidValue(out val) &&
                   (FileTypeExtension == null || 
                    val.EndsWith(FileTypeExtension, true, System.Globalization.CultureInfo.InvariantCulture));
        }

        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null || att.Name.LocalName == null) return false;

            if (att.LocalNameEquals(AttributePathAbsolute_Abs.AttributeName))
            {
                Att_Absolute = new AttributeFileTypeAbsolute(att);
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
