using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Attributes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors
{
    /// <summary>
    /// Root of a known errors table: one table per schema, each listing known errors.
    /// </summary>
    [Serializable]
    public class KnownErrors : MrtElement_Abs
    {
        /// <summary>Tables keyed by their schemaName; a later table of the same name is merged in.</summary>
        public readonly Dictionary<string, Table> Tables = new Dictionary<string, Table>();

        public KnownErrors(XElement rootElement, bool parseSubElements = true, bool logExceptions = true)
            : base(rootElement, false, parseSubElements, false, logExceptions)
        {
        }

        public static string ElementName { get { return "KnownErrors"; } }
        public override string ExpectedName { get { return ElementName; } }

        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            if (ele == null) { return false; }
            if (!ele.LocalNameEquals(Table.ElementName))
            {
                LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele));
                return false;
            }
            var table = new Table(ele);
            refinedEle = table;
            if (table.Att_SchemaName == null) { return true; }
            Table existing;
            if (Tables.TryGetValue(table.Att_SchemaName.Value, out existing))
            {
                existing.KnownErrorList.AddRange(table.KnownErrorList);
            }
            else
            {
                Tables[table.Att_SchemaName.Value] = table;
            }
            return true;
        }

        protected override void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string> { Table.ElementName };
        }
    }

    /// <summary>
    /// An error a schema is known to report for a field; key names the field, errorCode the error.
    /// </summary>
    [Serializable]
    public class KnownError : MrtElement_Abs
    {
        public KnownError(XElement knownError, bool parseAttributes = true)
            : base(knownError, false, false, parseAttributes, false)
        {
        }

        public static string ElementName { get { return "KnownError"; } }
        public override string ExpectedName { get { return ElementName; } }

        public AttributeKey Att_Key { get; protected set; }
        public AttributeErrorCode Att_ErrorCode { get; protected set; }

        /// <summary>Two known errors are equal when key and error code are equal.</summary>
        public bool EqualTo(KnownError compareTo)
        {
            return compareTo != null && Att_Key != null && compareTo.Att_Key != null &&
                   Att_Key.Values.Value == compareTo.Att_Key.Values.Value &&
                   (Att_ErrorCode == null ? compareTo.Att_ErrorCode == null
                       : compareTo.Att_ErrorCode != null && Att_ErrorCode.Value == compareTo.Att_ErrorCode.Value);
        }

        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null) { return false; }
            if (att.LocalNameEquals(AttributeKey.AttributeName)) { refinedAtt = Att_Key = new AttributeKey(att); }
            else if (att.LocalNameEquals(AttributeErrorCode.AttributeName)) { refinedAtt = Att_ErrorCode = new AttributeErrorCode(att); }
            else
            {
                LogOrThrowMrtException(new AttributeIsUnexpectedException(this, att));
                return false;
            }
            return true;
        }

        protected override void SetMandatoryAttributeNames()
        {
            MandatoryAttributeNames = new List<string> { AttributeKey.AttributeName, AttributeErrorCode.AttributeName };
        }
    }

    /// <summary>
    /// A known errors table file.
    /// </summary>
    [Serializable]
    public class KnownErrorsDocument : MrtDocumentXml_Abs
    {
        public KnownErrorsDocument(string documentPath, bool saveLineNumbers = true)
            : base(documentPath, saveLineNumbers)
        {
        }

        public KnownErrors KnownErrors { get; protected set; }

        public override string CollectionElementName { get { return Table.ElementName; } }
        public override string GetSchemaResourceLocalName { get { return SchemaResources.ResourceName_KnownErrors; } }
        public override string RootElementName { get { return KnownErrors.ElementName; } }

        protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
        {
            refinedRootEle = null;
            if (ele == null) { return false; }
            KnownErrors = new KnownErrors(ele);
            refinedRootEle = KnownErrors;
            return true;
        }
    }
}
