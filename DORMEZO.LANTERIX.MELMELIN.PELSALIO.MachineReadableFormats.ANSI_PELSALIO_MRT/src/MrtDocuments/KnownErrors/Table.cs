/*
 * Parses a known-errors "table" element whose only accepted attribute is the schema name and whose
 * only accepted children are known-error elements, which are collected into KnownErrorList. The
 * base class drives parsing by calling RefineAttribute and RefineSubElement for each attribute and
 * child. The Set...Names overrides tell it which names are mandatory. Anything else is passed to
 * LogOrThrowMrtException and refused with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors.SubElements.Attributes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors
{
    [Serializable]
    public class Table : MrtElement_Abs
    {
        /// <summary>
        /// Declared with new, so it hides any same-named base member; it holds the known errors in
        /// the order they were accepted, with equal entries already removed by RefineSubElement.
        /// </summary>
        public readonly new List<KnownError> KnownErrorList = new List<KnownError>();
        public Table(XElement table, bool parseSubElements = true, bool parseAttributes = true, bool logExceptions = true) : base(table, false, parseSubElements, parseAttributes, logExceptions)
        {
            
        }

        public override string ExpectedName { get { return ElementName; } }
        public static string ElementName { get { return "table"; } }

        AttributeSchemaName schemaName;
        public AttributeSchemaName Att_SchemaName { get { return schemaName; } protected set { schemaName = value; } }

        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null || att.Name.LocalName == null)
            {
                return false;
            }

            if (att.LocalNameEquals(AttributeSchemaName.AttributeName))
            {
                // A repeated schema-name attribute overwrites the earlier one, so the last one
                // read wins.
                Att_SchemaName = new AttributeSchemaName(att);
                refinedAtt = Att_SchemaName;
            }
            else
            {
                LogOrThrowMrtException(new AttributeIsUnexpectedException(this, att));
                return false;
            }
            
            return true;
        }

        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            if (ele == null || ele.Name.LocalName == null)
            {
                return false;
            }

            if (ele.LocalNameEquals(KnownError.ElementName))
            {
                // The new KnownError is built first and then looked up with EqualTo among those
                // already kept; if LogOrThrowMrtException returns instead of throwing, the earlier
                // equal entry is dropped and the new one appended, so the latest copy wins and
                // moves to the end of the list.
                KnownError temp = new KnownError(ele), excessInst = KnownErrorList.FirstOrDefault(ke => ke.EqualTo(temp));
                if (excessInst != null)
                {
                    LogOrThrowMrtException(new ElementIsUnpermittedDuplicateException(temp, excessInst));
                    KnownErrorList.Remove(excessInst);
                }
                KnownErrorList.Add(temp);
                refinedEle = temp;
            }
            else
            {
                LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele));
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// Conditionally mandatory attributes and inter-attribute validation are left entirely to
        /// the base class.
        /// </summary>
        protected override void SetConditionallyMandatoryAttributeNames() { base.SetConditionallyMandatoryAttributeNames(); }
        /// <summary>
        /// The schema-name attribute and the known-error element are the only names declared
        /// mandatory.
        /// </summary>
        protected override void SetMandatoryAttributeNames() { MandatoryAttributeNames = new List<string> { AttributeSchemaName.AttributeName }; }
        protected override void SetMandatorySubElementNames() { MandatorySubElementNames = new List<string> { KnownError.ElementName }; }
        protected override void ValidateInterAttributeValues() { base.ValidateInterAttributeValues(); }
    }
}
