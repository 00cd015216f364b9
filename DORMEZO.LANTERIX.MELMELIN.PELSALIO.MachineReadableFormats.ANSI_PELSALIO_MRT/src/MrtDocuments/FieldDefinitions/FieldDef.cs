/*
 * Wraps one FieldDef element of an MRT document. Each recognized child element becomes a typed
 * sub-element object stored in a matching Ele_ property, and those properties together decide how
 * the field is classified. The XElement goes to the base constructor, which parses the
 * sub-elements, and RefineSubElement is the override that matches each child by local name; only
 * after that does the constructor snapshot Type into FieldDefType. The mandatory and conditionally
 * mandatory sub-element lists are built from the same properties, so they reflect whatever
 * children were parsed. GetFieldTypeDescription and the TypeIs helpers read only the stored
 * FieldDefType, never the live Type getter.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using Mnemonic = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.Mnemonic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions
{
    /// <summary>
    /// Marked serializable, so every non-null sub-element object reachable through the Ele_
    /// properties must itself be serializable for binary serialization of a FieldDef to succeed.
    /// </summary>
    [Serializable()]
    public class FieldDef : MrtElement_Abs
    {
        /// <summary>
        /// Classification produced by the Type getter. Undetermined is the first member, so it is
        /// the default value of FieldDefType whenever the type has not been computed, as with the
        /// parameterless constructor or parseSubElements false.
        /// </summary>
        public enum eFieldDefType
        {
            Undetermined,
            Record,
            XmlContainer,
            UdfContainer,
            UdfSingle,
            InformationItem,
            MultipleFieldDefs,

            // Actual Field Types, as determined by the MRT for values with specified occurrence counts

            FieldSingleEntry,
            FieldSingleInfoItemSet,
            FieldMultipleInfoItemSets,
            FieldMultipleEntries,
            FieldSingleInfoItemSet_EntriesMayRepeat,
            FieldMultipleInfoItemSets_EntriesMayRepeat,
            FieldMutlipleInfoItemSets_VaryBySet,
            FieldUdfSubfields,
            XmlAttribute,
            TechNotAttribute
        }

        /// <summary>
        /// Returns this class's static ElementName, so the expected element name is always
        /// "FieldDef"; this override is the virtual route to that value for code holding a base
        /// reference.
        /// </summary>
        public override string ExpectedName { get { return ElementName; } }

        public FieldDef(XElement fieldDef, bool parseSubElements = true) :
            base(fieldDef, parseSubElements: parseSubElements)
        {
            // The type is computed once, after the base constructor has parsed the sub-elements;
            // with parseSubElements false it stays Undetermined. Later changes to the Ele_
            // properties do not update FieldDefType.
            if (parseSubElements)
            {
                FieldDefType = Type;
            }
        }

        /// <summary>
        /// Leaves every Ele_ property null and FieldDefType at Undetermined. IsTraditional, IsXml
        /// and Type read Ele_TradXML or Ele_FieldID directly, so those sub-elements need to be set
        /// before any of them is used on such an instance.
        /// </summary>
        public FieldDef()
        {
        }

        /// <summary>
        /// The new modifier hides the base class's static ElementName; a lookup through the base
        /// type gets the base value, not "FieldDef".
        /// </summary>
        public static new string ElementName { get { return "FieldDef"; } }

        /// <summary>
        /// Each Ele_ property holds the last child of that name seen by RefineSubElement, or null
        /// if the FieldDef had none. The setters are protected, so only this class and subclasses
        /// fill them.
        /// </summary>
        public Changes_to_AN Ele_Changes_to_AN { get; protected set; }
        public CodeTable Ele_CodeTable { get; protected set; }
        public CodeTableOpt Ele_CodeTableOpt { get; protected set; }
        public CondCode Ele_CondCode { get; protected set; }
        public ContentType Ele_ContentType { get; protected set; }
        public DataType Ele_DataType { get; protected set; }
        public DependAbsence Ele_DependAbsence { get; protected set; }
        public DependOther Ele_DependOther { get; protected set; }
        public DependPresenceOpt Ele_DependPresenceOpt { get; protected set; }
        public DependPresenceReq Ele_DependPresenceReq { get; protected set; }
        public DependValue Ele_DependValue { get; protected set; }
        public DependValueOpt Ele_DependValueOpt { get; protected set; }
        public DependValueReq Ele_DependValueReq { get; protected set; }
        public Description Ele_Description { get; protected set; }
        public Example Ele_Example { get; protected set; }
        public ExceptionElement Ele_ExceptionElement { get; protected set; }
        public FieldID Ele_FieldID { get; protected set; }
        public FieldRef Ele_FieldRef { get; protected set; }
        public InfoItem Ele_InfoItem { get; protected set; }
        public InfoItemCount Ele_InfoItemCount { get; protected set; }
        public InfoItemsVary Ele_InfoItemsVary { get; protected set; }
        public InterFieldCount Ele_InterFieldCount { get; protected set; }
        public InterFieldOccur Ele_InterFieldOccur { get; protected set; }
        public InterFieldOther Ele_InterFieldOther { get; protected set; }
        public InterFieldValue Ele_InterFieldValue { get; protected set; }
        public MaxLength Ele_MaxLength { get; protected set; }
        public MaxOccur Ele_MaxOccur { get; protected set; }
        public MinLength Ele_MinLength { get; protected set; }
        public MinOccur Ele_MinOccur { get; protected set; }
        public Mnemonic Ele_Mnemonic { get; protected set; }
        public NonPrintChar Ele_NonPrintChar { get; protected set; }
        public Notes Ele_Notes { get; protected set; }
        public OpenIssues Ele_OpenIssues { get; protected set; }
        public RegExpression Ele_RegExpression { get; protected set; }
        public SpecialChar Ele_SpecialChar { get; protected set; }
        public Summary Ele_Summary { get; protected set; }
        public TechNotes Ele_TechNotes { get; protected set; }
        public TradXML Ele_TradXML { get; protected set; }
        public ValueRange Ele_ValueRange { get; protected set; }
        public XMLPath Ele_XMLPath { get; protected set; }

        /// <summary>
        /// Snapshot taken once by the constructor. TypeIsFieldType, TypeIsRecordType, TypeIsUdfType
        /// and GetFieldTypeDescription all read this value, not Type.
        /// </summary>
        public eFieldDefType FieldDefType { get; protected set; }
        /// <summary>
        /// True for TradXML values T and TX; TX makes both this and IsXml true. It reads
        /// Ele_TradXML without a null check and so relies on TradXML, which is in the mandatory
        /// list, having been parsed.
        /// </summary>
        public bool IsTraditional { get { return Ele_TradXML.Value == "TX" || Ele_TradXML.Value == "T"; } }
        /// <summary>
        /// True for X and TX; any other TradXML value, including an empty one, makes both this and
        /// IsTraditional false.
        /// </summary>
        public bool IsXml { get { return Ele_TradXML.Value == "TX" || Ele_TradXML.Value == "X"; } }

        /// <summary>
        /// Recomputes the classification from the current Ele_ properties on every read. Tests run
        /// in a fixed order and the first match wins: a UDF mnemonic, then ContentType Data_1X-NT,
        /// then the InfoItem kind (absent or Invalid, Child, Set). Any combination none of them
        /// matches falls through to Undetermined.
        /// </summary>
        protected eFieldDefType Type
        {
            get
            {
                // A UDF always is handled as a UDF, regardless of its content
                if (Ele_Mnemonic != null && Ele_Mnemonic.Value.Contains("UDF"))
                {
                    // A UDF whose FieldID has a range becomes UdfContainer, any other FieldID kind
                    // UdfSingle. The match is a case-sensitive substring test on Mnemonic.Value,
                    // and because it comes before the Data_1X-NT check, a UDF mnemonic wins over
                    // that content type.
                    return Ele_FieldID.ValueType == FieldID.eFieldIDType.HasRange ?
                        eFieldDefType.UdfContainer : eFieldDefType.UdfSingle;
                }
                // MaxOccur of "" was converted to 0, upon casting to a uint.
                bool MaxOccur_IsSingleOrDouble =  Ele_MaxOccur != null &&
                    (Ele_MaxOccur.ValueType == MaxOccur.eMaxOccurType.Unbound ||
                    Ele_MaxOccur.Value > 1);
                // MaxOccur_IsSingleOrDouble is true for unbound or a Value above 1,
                // MaxOccur_IsSingle for a bound Value of 0 or 1. When MaxOccur is absent both are
                // false, so a missing MaxOccur takes the non-single branches below. Example: Value
                // 3 gives true and false; Value 1 gives false and true.
                bool MaxOccur_IsSingle = Ele_MaxOccur != null && 
                    Ele_MaxOccur.ValueType != MaxOccur.eMaxOccurType.Unbound && Ele_MaxOccur.Value <= 1;
                // FieldID is read without a null check; it is one of the mandatory sub-elements.
                FieldID.eFieldIDType fldIdType = Ele_FieldID.ValueType;
                // Exact, case-sensitive comparison of the raw ContentType value, unlike the
                // ValueType tests elsewhere in this getter.
                if (Ele_ContentType != null && Ele_ContentType.Value == "Data_1X-NT")
                {
                    // If there are multiple Field Definitions, for now, just return
                    // This field must be dealt with specially since, in some subfields,
                    // traditional will have one data type and XML will have another
                    return eFieldDefType.MultipleFieldDefs;
                }
                // With no usable InfoItem, the field is a record, an XML container or a plain data
                // field. A Record FieldID wins over HasRange, and ContentType Set_X makes a
                // container even when the FieldID has no range.
                if (Ele_InfoItem == null || Ele_InfoItem.ValueType == InfoItem.eInfoItemType.Invalid)
                {
                    if (fldIdType == FieldID.eFieldIDType.Record)
                        return eFieldDefType.Record;
                    if (fldIdType == FieldID.eFieldIDType.HasRange || (Ele_ContentType != null && Ele_ContentType.Value == "Set_X"))
                        return(eFieldDefType.XmlContainer);
                    // Only content of kind Data yields a field type here; a missing ContentType or
                    // any other kind gives Undetermined.
                    if (Ele_ContentType == null || Ele_ContentType.ValueType != ContentType.eContentTypeType.Data)
                        return eFieldDefType.Undetermined;
                    // Example: ContentType Data with MaxOccur unbound or 5 gives
                    // FieldMultipleEntries, while MaxOccur 1, 0 or absent gives FieldSingleEntry.
                    return MaxOccur_IsSingleOrDouble ?
                        eFieldDefType.FieldMultipleEntries :
                        eFieldDefType.FieldSingleEntry;
                }
                // A child information item is an InformationItem, except when its content is of
                // kind Set and TradXML is neither T nor TX, in which case it becomes an
                // XmlContainer. TX counts as traditional here.
                if (Ele_InfoItem != null && Ele_InfoItem.ValueType == InfoItem.eInfoItemType.Child)
                {
                    if (Ele_ContentType != null && Ele_ContentType.ValueType == ContentType.eContentTypeType.Set)
                        return IsTraditional ? eFieldDefType.InformationItem : eFieldDefType.XmlContainer;
                    else
                        return eFieldDefType.InformationItem;
                }
                // A set of information items. InfoItemsVary Type is tested first, then a bound
                // MaxOccur of at most 1. Otherwise, for unbound, above 1 or absent MaxOccur: an
                // absent or Invalid InfoItemsVary gives FieldMultipleInfoItemSets when
                // InfoItemCount has a valid value and FieldUdfSubfields when it does not, Num
                // gives the EntriesMayRepeat variant, and No gives FieldMultipleInfoItemSets.
                if (Ele_InfoItem != null && Ele_InfoItem.ValueType == InfoItem.eInfoItemType.Set)
                {
                    if (Ele_InfoItemsVary != null && Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.Type)
                    {
                        // Chosen before MaxOccur is looked at, so even a single-occurrence field
                        // with InfoItemsVary Type gets this classification.
                        return eFieldDefType.FieldMutlipleInfoItemSets_VaryBySet;
                    }
                    else if (MaxOccur_IsSingle)
                    {
                        // Single occurrence: Num gives FieldSingleInfoItemSet_EntriesMayRepeat,
                        // absent or No gives FieldSingleInfoItemSet, and any other kind, such as
                        // Invalid, gives Undetermined.
                        return (Ele_InfoItemsVary != null && Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.Num) ?
                            eFieldDefType.FieldSingleInfoItemSet_EntriesMayRepeat :
                            ((Ele_InfoItemsVary == null || Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.No) ?
                                eFieldDefType.FieldSingleInfoItemSet :
                                eFieldDefType.Undetermined);
                    }
                    else if (Ele_InfoItemsVary == null || Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.Invalid)
                        return (Ele_InfoItemCount != null && Ele_InfoItemCount.HasValidValue) ?
                            eFieldDefType.FieldMultipleInfoItemSets :
                            eFieldDefType.FieldUdfSubfields;
                    else if (Ele_InfoItemsVary != null && Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.Num)
                        return eFieldDefType.FieldMultipleInfoItemSets_EntriesMayRepeat;
                    else if (Ele_InfoItemsVary != null && Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.No)
                        return eFieldDefType.FieldMultipleInfoItemSets;
                }
                // Reached by any InfoItem kind not tested above, and by a multi-occurrence Set
                // whose InfoItemsVary kind is none of Type, Invalid, Num or No.
                return eFieldDefType.Undetermined;
            }
        }

        /// <summary>
        /// True for the eight Field... classifications, FieldUdfSubfields included. UdfContainer
        /// and UdfSingle are reported by TypeIsUdfType instead. An instance built without parsing
        /// sub-elements stays Undetermined, so it answers false here and in the other two helpers.
        /// </summary>
        public bool TypeIsFieldType()
        {
            return FieldDefType == eFieldDefType.FieldSingleEntry ||
                FieldDefType == eFieldDefType.FieldSingleInfoItemSet ||
                FieldDefType == eFieldDefType.FieldMultipleInfoItemSets ||
                FieldDefType == eFieldDefType.FieldMultipleEntries ||
                FieldDefType == eFieldDefType.FieldSingleInfoItemSet_EntriesMayRepeat ||
                FieldDefType == eFieldDefType.FieldMultipleInfoItemSets_EntriesMayRepeat ||
                FieldDefType == eFieldDefType.FieldMutlipleInfoItemSets_VaryBySet ||
                FieldDefType == eFieldDefType.FieldUdfSubfields;
        }

        public bool TypeIsRecordType()
        {
            return FieldDefType == eFieldDefType.Record;
        }

        public bool TypeIsUdfType()
        {
            return FieldDefType == eFieldDefType.UdfContainer ||
                FieldDefType == eFieldDefType.UdfSingle;
        }

        /// <summary>
        /// Matches one child by local name, builds the typed sub-element from it, stores it in the
        /// matching Ele_ property and hands the same object back through refinedEle, returning
        /// true. A second child with the same name replaces the first in the property.
        /// </summary>
        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            // Setting refinedEle first means every false return leaves the out value null.
            refinedEle = null;
            // A null element is rejected quietly, without the unexpected-element report used for
            // unknown names.
            if (ele == null || ele.Name.LocalName == null) { return false; }
            if (ele.LocalNameEquals(TradXML.ElementName))
            {
                // Ele_TradXML feeds IsTraditional, IsXml and the XMLPath and Summary rules in
                // SetConditionallyMandatorySubElementNames.
                Ele_TradXML = new TradXML(ele);
                refinedEle = Ele_TradXML;
            }
            else if (ele.LocalNameEquals(FieldRef.ElementName))
            {
                Ele_FieldRef = new FieldRef(ele);
                refinedEle = Ele_FieldRef;
            }
            else if (ele.LocalNameEquals(FieldID.ElementName))
            {
                // Ele_FieldID drives Type's record, range and UDF tests and the Type-2 exemptions
                // for CondCode and MinOccur.
                Ele_FieldID = new FieldID(ele);
                refinedEle = Ele_FieldID;
            }
            else if (ele.LocalNameEquals(InfoItem.ElementName))
            {
                Ele_InfoItem = new InfoItem(ele);
                refinedEle = Ele_InfoItem;
            }
            else if (ele.LocalNameEquals(InfoItemCount.ElementName))
            {
                Ele_InfoItemCount = new InfoItemCount(ele);
                refinedEle = Ele_InfoItemCount;
            }
            else if (ele.LocalNameEquals(InfoItemsVary.ElementName))
            {
                Ele_InfoItemsVary = new InfoItemsVary(ele);
                refinedEle = Ele_InfoItemsVary;
            }
            else if (ele.LocalNameEquals(Mnemonic.ElementName))
            {
                // Ele_Mnemonic is what Type searches for "UDF", so its presence can override every
                // other classification rule.
                Ele_Mnemonic = new Mnemonic(ele);
                refinedEle = Ele_Mnemonic;
            }
            else if (ele.LocalNameEquals(Description.ElementName))
            {
                Ele_Description = new Description(ele);
                refinedEle = Ele_Description;
            }
            else if (ele.LocalNameEquals(CondCode.ElementName))
            {
                Ele_CondCode = new CondCode(ele);
                refinedEle = Ele_CondCode;
            }
            else if (ele.LocalNameEquals(DataType.ElementName))
            {
                Ele_DataType = new DataType(ele);
                refinedEle = Ele_DataType;
            }
            else if (ele.LocalNameEquals(MinLength.ElementName))
            {
                Ele_MinLength = new MinLength(ele);
                refinedEle = Ele_MinLength;
            }
            else if (ele.LocalNameEquals(MaxLength.ElementName))
            {
                Ele_MaxLength = new MaxLength(ele);
                refinedEle = Ele_MaxLength;
            }
            else if (ele.LocalNameEquals(MinOccur.ElementName))
            {
                Ele_MinOccur = new MinOccur(ele);
                refinedEle = Ele_MinOccur;
            }
            else if (ele.LocalNameEquals(MaxOccur.ElementName))
            {
                // Ele_MaxOccur decides between single and multiple classifications in Type; an
                // absent MaxOccur counts as neither single nor multiple.
                Ele_MaxOccur = new MaxOccur(ele);
                refinedEle = Ele_MaxOccur;
            }
            else if (ele.LocalNameEquals(SpecialChar.ElementName))
            {
                Ele_SpecialChar = new SpecialChar(ele);
                refinedEle = Ele_SpecialChar;
            }
            else if (ele.LocalNameEquals(NonPrintChar.ElementName))
            {
                Ele_NonPrintChar = new NonPrintChar(ele);
                refinedEle = Ele_NonPrintChar;
            }
            else if (ele.LocalNameEquals(ContentType.ElementName))
            {
                // Ele_ContentType is tested both by raw value (Data_1X-NT, Set_X) and by ValueType
                // (Data, Set) in Type.
                Ele_ContentType = new ContentType(ele);
                refinedEle = Ele_ContentType;
            }
            else if (ele.LocalNameEquals(XMLPath.ElementName))
            {
                Ele_XMLPath = new XMLPath(ele);
                refinedEle = Ele_XMLPath;
            }
            else if (ele.LocalNameEquals(CodeTable.ElementName))
            {
                Ele_CodeTable = new CodeTable(ele);
                refinedEle = Ele_CodeTable;
            }
            else if (ele.LocalNameEquals(CodeTableOpt.ElementName))
            {
                Ele_CodeTableOpt =
                    new CodeTableOpt(ele);
                refinedEle = Ele_CodeTableOpt;
            }
            else if (ele.LocalNameEquals(ValueRange.ElementName))
            {
                Ele_ValueRange = new ValueRange(ele);
                refinedEle = Ele_ValueRange;
            }
            else if (ele.LocalNameEquals(RegExpression.ElementName))
            {
                Ele_RegExpression = new RegExpression(ele);
                refinedEle = Ele_RegExpression;
            }
            else if (ele.LocalNameEquals(DependPresenceReq.ElementName))
            {
                Ele_DependPresenceReq = new DependPresenceReq(ele);
                refinedEle = Ele_DependPresenceReq;
            }
            else if (ele.LocalNameEquals(DependPresenceOpt.ElementName))
            {
                Ele_DependPresenceOpt = new DependPresenceOpt(ele);
                refinedEle = Ele_DependPresenceOpt;
            }
            else if (ele.LocalNameEquals(DependAbsence.ElementName))
            {
                Ele_DependAbsence = new DependAbsence(ele);
                refinedEle = Ele_DependAbsence;
            }
            else if (ele.LocalNameEquals(DependValue.ElementName))
            {
                Ele_DependValue = new DependValue(ele);
                refinedEle = Ele_DependValue;
            }
            else if (ele.LocalNameEquals(DependValueReq.ElementName))
            {
                Ele_DependValueReq = new DependValueReq(ele);
                refinedEle = Ele_DependValueReq;
            }
            else if (ele.LocalNameEquals(DependValueOpt.ElementName))
            {
                Ele_DependValueOpt = new DependValueOpt(ele);
                refinedEle = Ele_DependValueOpt;
            }
            else if (ele.LocalNameEquals(DependOther.ElementName))
            {
                Ele_DependOther = new DependOther(ele);
                refinedEle = Ele_DependOther;
            }
            else if (ele.LocalNameEquals(InterFieldOccur.ElementName))
            {
                Ele_InterFieldOccur = new InterFieldOccur(ele);
                refinedEle = Ele_InterFieldOccur;
            }
            else if (ele.LocalNameEquals(InterFieldCount.ElementName))
            {
                Ele_InterFieldCount = new InterFieldCount(ele);
                refinedEle = Ele_InterFieldCount;
            }
            else if (ele.LocalNameEquals(InterFieldValue.ElementName))
            {
                Ele_InterFieldValue = new InterFieldValue(ele);
                refinedEle = Ele_InterFieldValue;
            }
            else if (ele.LocalNameEquals(InterFieldOther.ElementName))
            {
                Ele_InterFieldOther = new InterFieldOther(ele);
                refinedEle = Ele_InterFieldOther;
            }
            else if (ele.LocalNameEquals(ExceptionElement.ElementName))
            {
                Ele_ExceptionElement = new ExceptionElement(ele);
                refinedEle = Ele_ExceptionElement;
            }
            else if (ele.LocalNameEquals(Summary.ElementName))
            {
                Ele_Summary = new Summary(ele);
                refinedEle = Ele_Summary;
            }
            else if (ele.LocalNameEquals(TechNotes.ElementName))
            {
                Ele_TechNotes = new TechNotes(ele);
                refinedEle = Ele_TechNotes;
            }
            else if (ele.LocalNameEquals(Example.ElementName))
            {
                Ele_Example = new Example(ele);
                refinedEle = Ele_Example;
            }
            else if (ele.LocalNameEquals(Changes_to_AN.ElementName))
            {
                Ele_Changes_to_AN = new Changes_to_AN(ele);
                refinedEle = Ele_Changes_to_AN;
            }
            else if (ele.LocalNameEquals(Notes.ElementName))
            {
                Ele_Notes = new Notes(ele);
                refinedEle = Ele_Notes;
            }
            else if (ele.LocalNameEquals(OpenIssues.ElementName))
            {
                Ele_OpenIssues = new OpenIssues(ele);
                refinedEle = Ele_OpenIssues;
            }
            else
            {
                // Unrecognized names are reported through LogOrThrowMrtException. When that call
                // returns instead of throwing, the element is rejected with false and no Ele_
                // property changes.
                LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds both conditional lists from scratch on each call, reading the live Type and the
        /// current Ele_ properties, so the rules reflect whatever sub-elements are present when it
        /// runs. ContentType, FieldID and TradXML are dereferenced without null checks; all three
        /// are in the mandatory list.
        /// </summary>
        protected override void SetConditionallyMandatorySubElementNames()
        {
            ConditionallyMandatorySubElementNamesAndMessages =
                new List<Tuple<string, string>>();
            ConditionalsForManyElements = new List<ConditionalForManyElements>();

            eFieldDefType elementType = Type;
            // Record headers, XML containers and MultipleFieldDefs entries are the only
            // classifications exempt from needing a Mnemonic.
            if (elementType != eFieldDefType.Record &&
                elementType != eFieldDefType.XmlContainer &&
                elementType != eFieldDefType.MultipleFieldDefs)
            {
                ConditionallyMandatorySubElementNamesAndMessages.Add(
                    new Tuple<string, string>(Mnemonic.ElementName, 
                        "Required, except for record XML headers (e.g., [01]) and XML parents encompassing multiple fields (e.g., 1/VER_1/ANM)")
                        );
            }
            // CondCode is exempt only for record type 2 with a field number of 3 or higher.
            // Example: record type 2, field 2 still needs it; record type 2, field 5 does not;
            // every field of record type 4 needs it.
            if (Ele_FieldID.ValueRecordType != 2 ||
                (Ele_FieldID.ValueRecordType == 2 && Ele_FieldID.ValueFieldNumber < 3))
            {
                ConditionallyMandatorySubElementNamesAndMessages.
                    Add(new Tuple<string, string>(CondCode.ElementName, 
                    "Required, except for Type-2 fields in EBTS"));
            }
            // MinOccur is exempt only for record type 2 entries whose FieldID is not an
            // InformationItem, so Type-2 information items keep the requirement.
            if (Ele_FieldID.ValueRecordType != 2 ||
                    (Ele_FieldID.ValueRecordType == 2 && Ele_FieldID.ValueType == FieldID.eFieldIDType.InformationItem))
            {
                ConditionallyMandatorySubElementNamesAndMessages.Add(new Tuple<string, string>(MinOccur.ElementName,
                    String.Format("{0}", "Required, except for Type-2 fields (required for Type-2 Info Items)")));
            }

            // Any ContentType kind other than Set requires DataType, MinLength and MaxLength; only
            // the Set kind exempts all three together.
            if (Ele_ContentType.ValueType != ContentType.eContentTypeType.Set)
            {
                ConditionallyMandatorySubElementNamesAndMessages.Add(
                    new Tuple<string, string>(DataType.ElementName, 
                    "Required, except if  ContentType = Set_X, Set_T or Set"));
                ConditionallyMandatorySubElementNamesAndMessages.Add(
                    new Tuple<string, string>(MinLength.ElementName, 
                    "Required, except if  ContentType = Set_X, Set_T or Set"));
                ConditionallyMandatorySubElementNamesAndMessages.Add(
                    new Tuple<string, string>(MaxLength.ElementName, 
                    "Required, except if  ContentType = Set_X, Set_T or Set"));
            }
            // Added only when DataType is special and neither SpecialChar nor NonPrintChar is
            // present. Both names go in with the same message, so having either one present skips
            // the pair entirely.
            if (Ele_DataType != null && Ele_DataType.ValueIsSpecial &&
                Ele_SpecialChar == null && Ele_NonPrintChar == null)
            {
                ConditionallyMandatorySubElementNamesAndMessages.Add(
                    new Tuple<string, string>(SpecialChar.ElementName, 
                    "SpecialChar and/or NonPrintChar Required for fields with DataType S (i.e., DataType = AS, ANS, NS, S)"));
                ConditionallyMandatorySubElementNamesAndMessages.
                    Add(new Tuple<string, string>(NonPrintChar.ElementName, 
                    "SpecialChar and/or NonPrintChar Required for fields with DataType S (i.e., DataType = AS, ANS, NS, S)"));
            }
            // X and TX definitions need an XMLPath.
            if (Ele_TradXML.Value == "X" || Ele_TradXML.Value == "TX")
            {
                ConditionallyMandatorySubElementNamesAndMessages.Add(
                    new Tuple<string, string>(XMLPath.ElementName, 
                    "Required for TradXML fields with X or TX"));
            }
            // TX passes both this test and the one above, so a TX field needs both XMLPath and
            // Summary.
            if (Ele_TradXML.Value == "T" || Ele_TradXML.Value == "TX")
            {
                ConditionallyMandatorySubElementNamesAndMessages.
                    Add(new Tuple<string, string>(Summary.ElementName, 
                    "Required for all traditional fields"));
            }
            // Any one of the three flags set to exactly Y requires TechNotes; absent flag elements
            // are skipped by the null checks.
            if ((Ele_InterFieldOther != null && Ele_InterFieldOther.Value == "Y") ||
                (Ele_DependOther != null && Ele_DependOther.Value == "Y") ||
                (Ele_ExceptionElement != null && Ele_ExceptionElement.Value == "Y")
                )
            {
                ConditionallyMandatorySubElementNamesAndMessages.Add(
                    new Tuple<string, string>(TechNotes.ElementName, 
                    "Required if InterFieldOther=Y, DependOther=Y, or Exception=Y"));
            }
            // CondCode D or D^ adds one group rule over the seven Depend elements instead of seven
            // separate entries. The message and the false flag are passed to
            // ConditionalForManyElements unchanged.
            if (Ele_CondCode != null && 
                (Ele_CondCode.Value == "D" || 
                    Ele_CondCode.Value == "D^"))
            {
                String message = String.Format("CondCode = {0} or CondCode = {1}",
                    "D", "D^");
                List<String> eleNamesForMessage = new List<string>()
                {
                    DependPresenceReq.ElementName, 
                    DependPresenceOpt.ElementName, 
                    DependAbsence.ElementName,
                    DependValue.ElementName,
                    DependValueReq.ElementName,
                    DependValueOpt.ElementName,
                    DependOther.ElementName
                };
                ConditionalForManyElements cond =
                    new ConditionalForManyElements(eleNamesForMessage, message, false);
                ConditionalsForManyElements.Add(cond);
            }
        }

        /// <summary>
        /// Six names every FieldDef must contain. FieldID, TradXML and ContentType among them are
        /// the ones that Type, IsTraditional, IsXml and the conditional rules read directly.
        /// </summary>
        protected override void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string>()
            {
                TradXML.ElementName,
                FieldRef.ElementName,
                FieldID.ElementName,
                Description.ElementName,
                MaxOccur.ElementName,
                ContentType.ElementName,
            };
        }

        /// <summary>
        /// Builds a two-line report from the stored FieldDefType, which it also returns through
        /// fldDefType: a header naming the enum value, then a description line. Example: a
        /// FieldSingleEntry field yields "FieldDef Type: FieldSingleEntry" followed by the
        /// no-information-item line, each ending with a newline from AppendLine.
        /// </summary>
        public static string GetFieldTypeDescription(FieldDef fieldDef, out eFieldDefType fldDefType)
        {
            StringBuilder sb = new StringBuilder();

            fldDefType = fieldDef.FieldDefType;
            sb.AppendLine(String.Format("FieldDef Type: {0}", fldDefType));
            switch (fldDefType)
            {
                case eFieldDefType.Record:
                    sb.AppendLine("Record.");
                    break;
                case eFieldDefType.XmlContainer:
                    sb.AppendLine("Container element in XML");
                    break;
                case eFieldDefType.InformationItem:
                    sb.AppendLine("Information Item");
                    break;

                case eFieldDefType.FieldSingleEntry:
                    sb.AppendLine("Field containing data with no information item definitions");
                    break;
                case eFieldDefType.FieldSingleInfoItemSet:
                    sb.AppendLine("Set Type: Field containing multiple values that do not repeat");
                    break;
                case eFieldDefType.FieldMultipleInfoItemSets:
                    sb.AppendLine("Set Type: Field containing values with different formats that repeat as a set");
                    break;
                case eFieldDefType.FieldMultipleEntries:
                    sb.AppendLine("Field containing a value that may have multiple entries");
                    break;
                case eFieldDefType.FieldSingleInfoItemSet_EntriesMayRepeat:
                    sb.AppendLine("Set Type: Field containing multiple values that may repeat within the same occurrence (InfoItemType = NUM)");
                    break;
                case eFieldDefType.FieldMultipleInfoItemSets_EntriesMayRepeat:
                    sb.AppendLine("Set Type: Field containing values with different formats that repeat as a sets, where some values may repeat within the same occurrence (InfoItemType = NUM)");
                     break;
                 case eFieldDefType.FieldMutlipleInfoItemSets_VaryBySet:
                    sb.AppendLine("Set Type: Field containing values with different formats that repeat as a sets, where the type of value depends upon the occurrence (InfoItemType = SET)");
                    break;
                // The error text shows the field type.
                case eFieldDefType.Undetermined:
                // FieldUdfSubfields counts as a field type in TypeIsFieldType but still gets the
                // error line here.
                case eFieldDefType.FieldUdfSubfields:
                    sb.AppendLine(String.Format("Error: Unexpected FieldDef Type {0}",
                        fldDefType));
                    break;
                // Covers values without their own case, such as UdfSingle, UdfContainer and
                // MultipleFieldDefs, producing the same error line as the explicit cases above.
                default:
                    sb.AppendLine(String.Format("Error: Unexpected FieldDef Type {0}",
                        fldDefType));
                    break;
            }
            // The result always holds the header line plus exactly one description or error line.
            return sb.ToString();
        }
    }
}
