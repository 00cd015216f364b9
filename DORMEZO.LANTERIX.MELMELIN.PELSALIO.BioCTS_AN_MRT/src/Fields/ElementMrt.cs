/*
 * Wraps one XML element of a record as a testable field and builds its subtree as it is
 * constructed. The constructors copy the ID, number, description and mnemonic from the supplied
 * FieldDef, then call Initialize, which runs Refine. Refine sorts each XML child by what the
 * parent record's field-definition reader finds, and wraps it as an ElementMrt,
 * UserDefinedElementMrt, UndefinedElementMrt or generic UndefinedElement. Test adds value checks
 * only for value-bearing definition types. Lookups by field reference, or by number and mnemonic,
 * search child lists and can recurse. The report methods print this element and then each child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Parsing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
    /// <summary>
    /// Lets XmlSerializer write and read the listed derived types wherever this class is the
    /// declared type.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Result))]
    [System.Xml.Serialization.XmlInclude(typeof(UserDefinedElementMrt))]
    [System.Xml.Serialization.XmlInclude(typeof(ElementMrt))]
    [System.Xml.Serialization.XmlInclude(typeof(ResultMrt))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElementMrt))]
    public class ElementMrt : FieldTypeElement, IHasFieldDefAndValue, IHasValue, IHasFieldDef, INiemFieldElementMrt, IContainsFieldDefs, ITestable
    {
        #region Constants & Predefined Elements

        /// <summary>
        /// Namespace for the serialized Results array and each of its Result items.
        /// </summary>
        protected const string XmlSerializationNs = "https://biocts.example/biometrics/biometric-conformance-test-software-biocts/" +
                                                    "DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields.Xml";

        #endregion

        #region Fields and Default Properties

        /// <summary>
        /// Comes from the definition's field ID value or from the explicit constructor argument; it
        /// is empty when the definition has no ID.
        /// </summary>
        public string FieldIdentifier;
        [System.Xml.Serialization.XmlIgnore] public bool ResultsSpecified = false;
        private ValueDescriptions _valueDescriptions;
        private bool _allowLeadingZeros;
        private bool _allowWhiteSpace;
        /// <summary>
        /// Refine uses it to split one XML element into several multi-field instances.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] protected CommonParsingUtils ParsingUtils = new CommonParsingUtils();
        private CharacterConstraints _charFormat;
        private FieldDefChildInfo _childInfo;
        /// <summary>
        /// Initialize fills this from GetOrderedChildren; it stays null when FieldDef is null or
        /// there is no child info.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] protected List<FieldDef> ChildDefs;
        /// <summary>
        /// Taken from the parent record; it is null without one, and then Test skips the code-table
        /// check.
        /// </summary>
        private NiemTransactionMrt _parentTransaction;
        /// <summary>
        /// Passed to every XElementUtils value read; HasLeafElement reports whether it is assigned.
        /// </summary>
        private List<Xml_Information> _validSubElements;
        [System.Xml.Serialization.XmlIgnore] protected Reporting.TestNameFormatterMrt TestNameFormatter = new TestNameFormatterMrt();
        private FieldDef _fieldDef;
        private RecordElementMrt _parentRecord;

        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one builds no children and never
        /// runs Initialize.
        /// </summary>
        public ElementMrt()
        {
        }

        /// <summary>
        /// The order matters: ParentRecord and ChildInfo must be set before Initialize, because
        /// Refine reads ParentRecord.Config and GetOrderedChildren reads ChildInfo.
        /// </summary>
        public ElementMrt(XElement root, uint recType, FieldDef fieldDef, RecordElementMrt parent,
            FieldDefChildInfo childInfo = null) : base(root, recType)
        {
            ResultsSpecified = false;
            ParsingUtils     = new CommonParsingUtils();
            TestNameFormatter = new TestNameFormatterMrt();
            FieldDef = fieldDef;
            AllowLeadingZeros = true;
            AllowWhiteSpace = true;
            ChildInfo = childInfo;
            ParentRecord = parent;
            // With no parent record there is no transaction.
            ParentTransaction = ParentRecord == null ? null : ParentRecord.ParentTransaction;
            if (FieldDef != null)
            {
                // A missing field ID gives an empty identifier and field number 0.
                FieldIdentifier = FieldDef.Ele_FieldID == null ? String.Empty : FieldDef.Ele_FieldID.Value;
                FieldNumber = FieldDef.Ele_FieldID == null ? 0 : FieldDef.Ele_FieldID.ValueFieldNumber;
                ContentDescription = FieldDef.Ele_Description == null
                    ? String.Empty
                    : FieldDef.Ele_Description.Value;

                if (FieldDef.Ele_Mnemonic != null)
                {
                    int mnemCount = FieldDef.Ele_Mnemonic.Value.Count;
                    // Takes the last mnemonic in the list, so ["A","B"] gives "B"; an empty list
                    // gives "". A null Ele_Mnemonic leaves Mnemonic at its inherited value.
                    Mnemonic      = mnemCount == 0 ? String.Empty : FieldDef.Ele_Mnemonic.Value[mnemCount - 1];
                }
            }

            // Must run last; it builds the children, which in turn build their own children.
            Initialize();
        }

        /// <summary>
        /// The caller supplies the identifier and mnemonic instead of having them read from the
        /// definition. fieldDef must be non-null here, because its description is read without a
        /// check.
        /// </summary>
        public ElementMrt(XElement root, uint recType, FieldDef fieldDef, string fieldIdentifier, string mnem, RecordElementMrt parent, FieldDefChildInfo childInfo = null) : base(root, recType)
        {
            ResultsSpecified = false;
            ParsingUtils     = new CommonParsingUtils();
            TestNameFormatter = new TestNameFormatterMrt();
            FieldDef = fieldDef;
            AllowLeadingZeros = true;
            AllowWhiteSpace = true;
            ChildInfo = childInfo;
            ParentRecord = parent;
            ParentTransaction = ParentRecord == null ? null : ParentRecord.ParentTransaction;
            FieldIdentifier = fieldIdentifier;
            // FieldNumber takes whatever number TryParseFieldNumber outputs; the success flag is
            // not checked.
            FieldID.TryParseFieldNumber(FieldIdentifier, out uint fldNum);
            FieldNumber = fldNum;
            ContentDescription = FieldDef.Ele_Description == null ? String.Empty : FieldDef.Ele_Description.Value;
            Mnemonic = mnem;
            Initialize();
        }

        #endregion


        #region Public Properties

        [System.Xml.Serialization.XmlIgnore]
        public virtual ValueDescriptions ValueDescriptions
        {
            get { return _valueDescriptions; }
            set { _valueDescriptions = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override ResultListFormatter ResultsFormatter => new ResultListFormatterMrt();

        /// <summary>
        /// Gives "[id][ref]" when the definition has both an ID and a field ref, for example
        /// "[X1][R2]". Otherwise it gives "&lt;qualified element name&gt;".
        /// </summary>
        public override string TestTitle  {
            get
            {
                if (FieldDef == null || FieldDef.Ele_FieldID == null || FieldDef.Ele_FieldRef == null)
                {
                    return string.Format("<{0}>", RootNode.FullyQualifiedName());
                }
                else
                    return string.Format("[{0}][{1}]", FieldDef.Ele_FieldID.Value, FieldDef.Ele_FieldRef.GetValueRaw(false));
            }
        }

        /// <summary>
        /// Same as TestTitle, but with the qualified element name also appended, as in
        /// "[X1][R2]&lt;name&gt;".
        /// </summary>
        public override string Title
        {
            get
            {
                if (FieldDef == null || FieldDef.Ele_FieldID == null || FieldDef.Ele_FieldRef == null)
                {
                    return string.Format("<{0}>", RootNode.FullyQualifiedName());
                }

                return string.Format("[{0}][{1}]<{2}>", 
                                     FieldDef.Ele_FieldID.Value, FieldDef.Ele_FieldRef.GetValueRaw(false),
                                     RootNode.FullyQualifiedName());
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public FieldDef FieldDef
        {
            get { return _fieldDef; }
            set { _fieldDef = value; }
        }

        /// <summary>
        /// Reads the value with whitespace preserved, so a value of only spaces still counts as
        /// present.
        /// </summary>
        public bool HasValue => !string.IsNullOrEmpty(GetValueString(true));

        /// <summary>
        /// True when the value read with whitespace preserved differs from the value read without
        /// it.
        /// </summary>
        public bool HasLeadingOrTrailingWhiteSpace
        {
            get
            {
                return XElementUtils.GetValue(RootNode, true, ValidSubElements) != XElementUtils.GetValue(RootNode, false, ValidSubElements);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AllowLeadingZeros
        {
            get { return _allowLeadingZeros; }
            set { _allowLeadingZeros = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AllowWhiteSpace
        {
            get { return _allowWhiteSpace; }
            set { _allowWhiteSpace = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ValueContainsNoLeadingZeroNumbers
        {
            get
            {
                string val = GetValueString(false);
                if (val == null)
                    return true;
                // Each number in the value must be "0" or start with 1-9, with an optional
                // fractional part, and numbers are separated by non-digits. For example, "12.5 abc
                // 0" matches but "007" fails, because after "0" the next character is a digit. A
                // null value passes.
                return Regex.IsMatch(val, @"^\D*((0|[1-9]\d*){0,1}(\.\d*){0,1})(\D+((0|[1-9]\d*){0,1}(\.\d*){0,1}))*$");
            }
        }

        /// <summary>
        /// Encodes the whitespace-preserving value with the encoding reported as present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte[] RawBytes
        {
            get
            {
                byte[] rawBytes;
                ValueEncoder            valEnc  = new ValueEncoder();
                valEnc.StringToEncodedBytes(GetValueString(true), SpecifiedCharacterEncoding, out rawBytes);

                return rawBytes;
            }
        }

        public CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding => CharacterEncodingPresent;

        [System.Xml.Serialization.XmlIgnore]
        public virtual HasFieldDefAndValueTester ValueTester => new HasFieldDefAndValueTester();

        [System.Xml.Serialization.XmlIgnore]
        public CharacterConstraints CharFormat
        {
            get { return _charFormat; }
            set { _charFormat = value; }
        }


        [System.Xml.Serialization.XmlIgnore]
        public FieldDefChildInfo ChildInfo
        {
            get { return _childInfo; }
            set { _childInfo = value; }
        }

        /// <summary>
        /// True whenever ValidSubElements is assigned, even if the list is empty.
        /// </summary>
        public bool HasLeafElement
        {
            get { return ValidSubElements != null; }
        }

        /// <summary>
        /// Length of the value read without preserved whitespace; a null value gives 0.
        /// </summary>
        public uint Length { get { return GetValueLength(); } }

        // Parent PELSALIO Transaction
        [System.Xml.Serialization.XmlIgnore]
        public NiemTransactionMrt ParentTransaction
        {
            get { return _parentTransaction; }
            set { _parentTransaction = value; }
        }

        [System.Xml.Serialization.XmlArrayItem("Result", Namespace=XmlSerializationNs)]
        [System.Xml.Serialization.XmlArray("Results",    Namespace=XmlSerializationNs)]
        public List<ResultMrt> ResultsMrt => (Results.OfType<ResultMrt>().ToList());

        [System.Xml.Serialization.XmlIgnore]
        public List<Xml_Information> ValidSubElements
        {
            get { return _validSubElements; }
            set { _validSubElements = value; }
        }

        #endregion

        #region Core Methods

        /// <summary>
        /// If there are child elements, lists their titles one per line. Otherwise it shows the
        /// value under a header that gives the character count and notes when the display is cut to
        /// MaxDataDisplayLength.
        /// </summary>
        public virtual string DisplayData()
        {
            StringBuilder   sb           = new StringBuilder();
            if (Elements.Count > 0)
            {
                sb.AppendLine(string.Format("Containing Elements:{0} {1}", Environment.NewLine, 
                                            CsvFormat.GetCsvFromList(
                                                Elements.Select(e => e.Title).ToList(), Environment.NewLine)));
                return sb.ToString();
            }
            else
            {
                // A missing value gives length 0 and the header "Data (0 Characters):". A length
                // of 1 uses the singular "Character".
                int valueLen = HasValue ? GetValueString(true).Length : 0;
                string desc = valueLen == 1 ? "Character" : "Characters";
                string dataHead = valueLen <= SharedConstants.MaxDataDisplayLength
                    ? $"Data ({valueLen} {desc}):"
                    : $"Data (Showing {SharedConstants.MaxDataDisplayLength} of {valueLen} {desc}):";

                sb.AppendLine($"{dataHead}{Environment.NewLine}{StringMarkup.SmallTab}|{GetValueStringVerbose()}|");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Prints title, break, XPath, data and any results for this element, then appends each
        /// child's own report, so the whole subtree is printed depth-first.
        /// </summary>
        public override string PrintResultsReport(bool errorsOnly)
        {
            StringBuilder   sb = new StringBuilder();
            sb.AppendLine(Title);
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine(PrintFullXPath);
            sb.AppendLine(DisplayData());
            if ((Results != null) && (Results.Count != 0))
            {
                sb.Append(PrintResults(errorsOnly));
            }

            sb.AppendLine(StringMarkup.SectionBreak);
            foreach (var ele in Elements.ToList())//Copy because delegates can modify list.
            {
                sb.AppendLine(Environment.NewLine);
                sb.Append(ele.PrintResultsReport(errorsOnly));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Classifies each XML child in a fixed order: comment nodes are skipped, then children
        /// become generic UndefinedElement objects when the record config is missing. After that it
        /// tries an exact field definition, then a user-defined field, then a parent or leaf
        /// unknown element, then UDF subfields, then child info, and finally a multi-field split.
        /// </summary>
        public override void Refine()
        {
            int     uniqueInstanceOrderID = 0;
            // Iterates over a copy, so the loop does not depend on the live child sequence.
            foreach (System.Xml.Linq.XElement element in RootNode.Elements().ToArray())
            {
                if (element.FullyQualifiedName() == SharedConstants.CommentId)
                {
                    continue;
                }

                // Without a parent record config there is no reader, so every child becomes a
                // generic UndefinedElement.
                if (ParentRecord == null || ParentRecord.Config == null ||
                    ParentRecord.Config.ProcessorFieldDefinitions == null)
                {
                    Elements.Add(new UndefinedElement(element, ParseXmlInfoFromRoot, RecordType));
                    continue;
                }

                // A new reader is created for each child element.
                NiemMrtFieldDefReader   fieldDefReader = new NiemMrtFieldDefReader(ParentRecord.Config.ProcessorFieldDefinitions, 
                    ParentRecord.Config.ProcessorNsMap);
                // First check to see if there is a corresponding FieldDef for the Element, and
                // also collect its FieldDefType and Description if it is found.

                bool fieldFound = fieldDefReader.GetFieldDefXml(element, out FieldDef fieldDef);
                if (!fieldFound)
                {
                    // Second, see if it is a User Defined Field
                    bool isUserDef = fieldDefReader.FieldIsUserDefined(element, RecordType, out FieldDef userFieldDef);
                    if (isUserDef)
                    {
                        Elements.Add(new UserDefinedElementMrt(element, ParseXmlInfoFromRoot, RecordType, userFieldDef));
                    }
                    else
                    {
                        // An unknown element that ContainsChildElementsOnly reports true for
                        // becomes an ElementMrt with no definition, so its own children still get
                        // classified. Any other unknown element becomes an UndefinedElementMrt.
                        bool parentElement = element.ContainsChildElementsOnly(false,true);
                        if (parentElement)
                        {
                            Elements.Add(new ElementMrt(element,RecordType,null,ParentRecord));
                        }
                        else
                            Elements.Add(new UndefinedElementMrt(element, ParseXmlInfoFromRoot, RecordType));
                    }

                    continue;
                }

                // Definitions of type FieldUdfSubfields are wrapped as user-defined; Initialize on
                // the new object then marks its nested elements with "This Element is
                // user-defined." messages.
                if (fieldDef.FieldDefType == FieldDef.eFieldDefType.FieldUdfSubfields)
                {
                    Elements.Add(new UserDefinedElementMrt(element, ParseXmlInfoFromRoot, RecordType,
                                                           fieldDef));
                    continue;
                }

                // Child info is passed on so that the new element's GetOrderedChildren can order
                // its sub-definitions.
                if (fieldDefReader.GetChildFieldInfo(element, out FieldDefChildInfo childInfo))
                {
                    Elements.Add(new ElementMrt(element, RecordType, fieldDef, ParentRecord, childInfo));
                    continue;
                }

                // uniqueInstanceOrderID is passed by ref, so one counter runs across all siblings
                // of this element. An empty result falls back to a single ElementMrt.
                List<ElementMrt> multiFields = this.ParsingUtils.GetMultiFields(fieldDef, element, ParentRecord, ref uniqueInstanceOrderID);
                if (multiFields.Any())
                {
                    Elements.AddRange(multiFields);
                }
                else
                    Elements.Add(new ElementMrt(element, RecordType, fieldDef, ParentRecord));
            }
        }

        /// <summary>
        /// Base tests always run. Elements without a definition stop there, and value tests are
        /// added only for the four value-bearing definition types.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (FieldDef == null)
                return;

            // Converts the results already present to ResultMrt form before more are added.
            ResultMrt.ConvertToMrtResults(Results);

            if (FieldDef.FieldDefType == FieldDef.eFieldDefType.FieldSingleEntry ||
                FieldDef.FieldDefType == FieldDef.eFieldDefType.InformationItem ||
                FieldDef.FieldDefType == FieldDef.eFieldDefType.FieldMultipleEntries ||
                FieldDef.FieldDefType == FieldDef.eFieldDefType.MultipleFieldDefs)
            {
                Results.Add(TestValueElementFormat());
                ValueTester.AddTestWhiteSpace(this, AllowWhiteSpace);

                ValueTester.AddTestCharCount(this);

                ValueTester.AddTestCharType(this);

                ValueTester.AddTestValueRange(this);

                // The code-table check needs the transaction's lookup processor, so it is skipped
                // when there is no parent transaction.
                if (ParentTransaction != null)
                {
                    ValueTester.AddTestCodeTable(this, ParentTransaction.LookupCodesProcessor);
                }
                ValueTester.AddTestRegEx(this);
            }
        }

        /// <summary>
        /// For example, prefix "P" and test "Len" give "P-[X1][R2]-Len"; a null prefix gives
        /// "[X1][R2]-Len".
        /// </summary>
        public override string TestNameFormat(string testName, string testPrefix = null)
        {
            string      prefix = testPrefix == null ? String.Empty : $"{testPrefix}-";
            return $"{prefix}{TestTitle}-{testName}";
        }

        /// <summary>
        /// Calls the base class report, not the override in this class.
        /// </summary>
        public override string ToString()
        {
            return base.PrintResultsReport(false);
        }

        /// <summary>
        /// Gets any elements that contain the field ref.
        /// </summary>
        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fieldRef)
        {
            // Always searches recursively.
            List<ElementMrt> entities = GetEntitiesByFieldRef(fieldRef, true);
            return entities.Cast<IHasFieldDefAndValue>().ToList();
        }

        /// <summary>
        /// Gets any elements that contain the field ref.
        /// </summary>
        public List<ElementMrt> GetEntitiesByFieldRef(string fieldRef, bool recursive)
        {
            // Matches direct ElementMrt children whose definition's field ref value equals
            // fieldRef exactly. When recursive, direct matches come first, followed by each
            // ElementMrt child's matches in turn. Children that are not ElementMrt are not
            // searched below.
            List<ElementMrt> entities;
            entities = Elements
                       .Where(e => !(e as ElementMrt is null))
                       .Select(e => e as ElementMrt).Where(e =>
                                                               e.FieldDef != null && e.FieldDef.Ele_FieldRef != null
                                                               && e.FieldDef.Ele_FieldRef.Values.Value ==
                                                               fieldRef).ToList();
            if (!recursive)
            {
                return entities;
            }
            foreach (ElementMrt element in Elements.Where(e => e is ElementMrt).Cast<ElementMrt>())
            {
                entities.AddRange(element.GetEntitiesByFieldRef(fieldRef, true));
            }

            return entities;
        }

        /// <summary>
        /// Always recursive; a null mnemonic matches any mnemonic.
        /// </summary>
        public List<IHasFieldDefAndValue> GetFieldDefsAndValues(uint fldNum, string mnem = null)
        {
            return GetFldDefValueByFldNumAndMnem(fldNum, mnem, true);
        }

        /// <summary>
        /// Gets flds by fld num and mnem.
        /// </summary>
        /// <param name="fldNum">The fields number.</param>
        /// <param name="mnem">The mnemonic.</param>
        /// <param name="recursive">Recursive descent.</param>
        public List<IHasFieldDefAndValue> GetFldDefValueByFldNumAndMnem(uint fldNum, string mnem = null,
                                                                        bool recursive = false)
        {
            // Matching is on field number alone when mnem is null.
            List<IHasFieldDefAndValue> elements =
                Elements
                    .Where(e => !(e as ElementMrt is null))
                    .Select(e => e as ElementMrt).Where(e => e.FieldNumber == fldNum
                                                             && (mnem == null || e.Mnemonic == mnem)).Cast<IHasFieldDefAndValue>().ToList();

            if (!recursive)
                return elements;

            foreach (ElementMrt element in Elements.Where(e => e is ElementMrt).Cast<ElementMrt>())
            {
                elements.AddRange(element.GetFldDefValueByFldNumAndMnem(fldNum, mnem, true));
            }

            return elements;
        }

        [System.Xml.Serialization.XmlIgnore]
        public List<ElementMrt> ElementsMrt => Elements.Where(ele => ele is ElementMrt).Cast<ElementMrt>().ToList();

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns null, not an empty list, when there is no child info or it has no definitions.
        /// Otherwise it keeps only non-null definitions whose info item type is Child, sorted by
        /// info item value; the result can be empty.
        /// </summary>
        public List<FieldDef> GetOrderedChildren()
        {
            // There are no ordered children for this FieldDef
            if (ChildInfo == null || !ChildInfo.ChildFieldDefs.Any())
                return null;
            List<FieldDef> children = ChildInfo.ChildFieldDefs.Select(fdp => fdp.Value).Where(fd => fd != null).ToList();
            return children.Where(fd => fd.Ele_InfoItem != null && fd.Ele_InfoItem.Type == InfoItem.eInfoItemType.Child)
                           .OrderBy(fd => fd.Ele_InfoItem.Value).ToList();
        }

        /// <summary>
        /// Cuts the verbose value to MaxDataDisplayLength characters with no marker; DisplayData's
        /// header states the cut.
        /// </summary>
        public string GetValueStringVerbose()
        {
            string      value      = XElementUtils.GetValueVerbose(RootNode, true, ValidSubElements);
            if (value.Length > SharedConstants.MaxDataDisplayLength)
            {
                StringBuilder stb = new StringBuilder();
                stb.Append(value.Substring(0, SharedConstants.MaxDataDisplayLength));
                return stb.ToString();
            }

            return value;
        }

        /// <summary>
        /// Visits every descendant of ele depth-first, but does not visit ele itself.
        /// </summary>
        protected virtual void AddUserDefinedResultToAllSubElements(Element ele)
        {
            foreach (Element e in ele.Elements)
            {
                AddUserDefinedResultToElement(e);
                AddUserDefinedResultToAllSubElements(e);
            }
        }

        protected virtual void AddUserDefinedResultToElement(Element ele)
        {
            string          resultTestName = ele.TestNameFormat("FieldNotDefined");
            ele.Results.Add(new Result(eLevel.L1, resultTestName, eResult.Message, "This Element is user-defined."));
        }

        /// <summary>
        /// The test name ends in "ValuePresent"; the XElementUtils result is wrapped as a
        /// ResultMrt.
        /// </summary>
        protected virtual Result TestValueElementFormat()
        {
            string      testName    = TestNameFormatter.TestNameFormat(FieldDef, "ValuePresent");
            return new ResultMrt(XElementUtils.IsValueElement(testName, RootNode, ValidSubElements));
        }

        /// <summary>
        /// Refine runs first so the children exist before they are given formatters.
        /// </summary>
        protected void Initialize()
        {
            Refine();
            foreach (Element e in Elements)
            {
                // ResultsFormatter creates a new formatter on each read, so each child gets its
                // own instance.
                e.ResultsFormatter = ResultsFormatter;
                if (e.Results.Any())
                {
                    ResultMrt.ConvertToMrtResults(e.Results);
                }
            }

            // Without a definition, ChildDefs stays null and no user-defined marking happens.
            if (FieldDef == null)
                return;
            ChildDefs = GetOrderedChildren();
            if (FieldDef.FieldDefType == FieldDef.eFieldDefType.FieldUdfSubfields)
            {
                // The marking reaches the descendants of each child, not the direct children
                // themselves.
                foreach (Element e in Elements)
                {
                    AddUserDefinedResultToAllSubElements(e);
                }
            }
        }

        #endregion
        /// <summary>
        /// Whitespace is not preserved unless asked for.
        /// </summary>
        public virtual string GetValueString(bool preserveWhiteSpace = false)
        {
            return XElementUtils.GetValue(RootNode, preserveWhiteSpace, ValidSubElements);
        }

        /// <summary>
        /// Returns false for input uint.TryParse rejects, such as "-1" or text; uintValue is then
        /// 0.
        /// </summary>
        public bool GetValueUint(out uint uintValue, bool preserveWhiteSpace = false)
        {
            string value = GetValueString(preserveWhiteSpace);
            return (uint.TryParse(value, out uintValue));
        }

        /// <summary>
        /// Gets the type of the value.
        /// </summary>
        /// <param name="allowWhiteSpace">Allow white space.</param>
        /// <returns>eValueType.</returns>
        public eValueType GetValueType(bool allowWhiteSpace = true)
        {
            // The hex-as-string test result is passed to the value-type check.
            return new HasValueUtil().GetValueType(this, new HasFieldDefAndValueTester().TestHexAsString(this), allowWhiteSpace);
        }

        /// <summary>
        /// double.TryParse with no culture argument uses the current culture, so "1,5" and "1.5"
        /// may parse differently.
        /// </summary>
        public bool GetValueDouble(out double doubleValue, bool preserveWhiteSpace = false)
        {
            string value = GetValueString(preserveWhiteSpace);
            return (double.TryParse(value, out doubleValue));
        }

        /// <summary>
        /// A null value gives 0.
        /// </summary>
        public uint GetValueLength(bool preserveWhiteSpace = false)
        {
            string value = GetValueString(preserveWhiteSpace);
            return (uint)(value == null ? 0 : value.Length);
        }

        [System.Xml.Serialization.XmlIgnore]
        public RecordElementMrt ParentRecord
        {
            get { return _parentRecord; }
            set { _parentRecord = value; }
        }

        /// <summary>
        /// Unlike the instance overload, this one recurses into every child Element, not only
        /// ElementMrt ones. It is non-recursive by default.
        /// </summary>
        public static List<ElementMrt> GetEntitiesByFieldRef(Element element, string fieldRef, bool recursive = false)
        {
            List<ElementMrt> entities;
            entities = element.Elements
                              .Where(e => !(e as ElementMrt is null))
                              .Select(e => e as ElementMrt)
                              .Where(e => e.FieldDef != null && e.FieldDef.Ele_FieldRef != null
                                                             && e.FieldDef.Ele_FieldRef.Values.Value == fieldRef).ToList();
            if (!recursive)
            {
                return entities;
            }
            foreach (Element e in element.Elements)
            {
                entities.AddRange(ElementMrt.GetEntitiesByFieldRef(e, fieldRef, true));
            }

            return entities;
        }


        /// <summary>
        /// Re-declared with new and passed straight through to the base property.
        /// </summary>
        public new uint FieldNumber
        {
            get { return base.FieldNumber; }
            set { base.FieldNumber = value; }
        }

        public new uint RecordType
        {
            get { return base.RecordType; }
            set { base.RecordType = value; }
        }
    }
}
