using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions
{
    /// <summary>
    /// Root of a field definitions table: FieldDef rows, and RemoveRow rows that drop definitions
    /// inherited from the parent configuration.
    /// </summary>
    [Serializable]
    public class FieldDefinitions : MrtElement_Abs
    {
        /// <summary>
        /// Definitions keyed by record type, then by FieldRef value. A later FieldDef with the same
        /// FieldRef and TradXML is reported as a duplicate and replaces the earlier one; the key
        /// carries TradXML so that a T and an X definition of one field both stay.
        /// </summary>
        public readonly Dictionary<uint, Dictionary<string, FieldDef>> FieldDefsDict =
            new Dictionary<uint, Dictionary<string, FieldDef>>();

        public FieldDefinitions(XElement rootElement, bool parseSubElements = true, bool logExceptions = true)
            : base(rootElement, false, parseSubElements, false, logExceptions)
        {
        }

        public static string ElementName { get { return "FieldDefinitions"; } }
        public override string ExpectedName { get { return ElementName; } }

        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            if (ele == null) { return false; }
            if (ele.LocalNameEquals(RemoveRow.ElementName))
            {
                refinedEle = new RemoveRow(ele);
                return true;
            }
            if (!ele.LocalNameEquals(FieldDef.ElementName))
            {
                LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele));
                return false;
            }
            var fieldDef = new FieldDef(ele);
            refinedEle = fieldDef;
            if (fieldDef.Ele_FieldRef == null || fieldDef.Ele_FieldRef.Values == null || fieldDef.Ele_TradXML == null)
            {
                return true;
            }
            uint recordType = fieldDef.Ele_FieldRef.Values.ValueRecordType;
            string key = string.Format("{0}:{1}", fieldDef.Ele_FieldRef.Values.Value, fieldDef.Ele_TradXML.Value);
            Dictionary<string, FieldDef> defs;
            if (!FieldDefsDict.TryGetValue(recordType, out defs))
            {
                FieldDefsDict[recordType] = defs = new Dictionary<string, FieldDef>();
            }
            if (defs.ContainsKey(key))
            {
                LogOrThrowMrtException(new ElementIsUnpermittedDuplicateException(fieldDef, defs[key]));
            }
            defs[key] = fieldDef;
            return true;
        }

        protected override void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string> { FieldDef.ElementName };
        }
    }

    /// <summary>
    /// A field definitions table file.
    /// </summary>
    [Serializable]
    public class FieldDefinitionsDocument : MrtDocumentXml_Abs
    {
        public FieldDefinitionsDocument(string documentPath, bool saveLineNumbers = true)
            : base(documentPath, saveLineNumbers)
        {
        }

        public FieldDefinitions FieldDefinitions { get; protected set; }

        public override string CollectionElementName { get { return FieldDef.ElementName; } }
        public override string GetSchemaResourceLocalName { get { return SchemaResources.ResourceName_FieldDefinition; } }
        public override string RootElementName { get { return FieldDefinitions.ElementName; } }

        protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
        {
            refinedRootEle = null;
            if (ele == null) { return false; }
            FieldDefinitions = new FieldDefinitions(ele);
            refinedRootEle = FieldDefinitions;
            return true;
        }
    }
}
