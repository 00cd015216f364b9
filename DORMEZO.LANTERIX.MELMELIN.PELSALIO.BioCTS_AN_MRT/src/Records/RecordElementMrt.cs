/*
 * Splits one record node of an XML transaction into typed child elements, then tests, queries and
 * reports on them. Refine walks the record root's children and uses the configured field
 * definitions to file each one in the inherited Elements list as a defined, user-defined,
 * structural, repeated or undefined element. The typed list properties filter that same list for
 * XML serialization. Test runs the base tests, converts the results and adds record-level tests,
 * skipping the dependency and inter-field tests when the parent transaction excludes level L3. The
 * lookup methods search Elements and their descendants by field reference or number, and
 * GetClosestCommonParent descends to the deepest element holding all given references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Parsing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using System.Text;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
    /// <summary>
    /// These attributes tell XmlSerializer about these concrete element, result and builder types,
    /// so it can write them when they appear through base-typed members.
    /// </summary>
    [XmlInclude(typeof(StringBuilder))]
    [XmlInclude(typeof(ResultMrt))]
    [XmlInclude(typeof(UserDefinedElementMrt))]
    [XmlInclude(typeof(ElementMrt))]
    [XmlInclude(typeof(UndefinedElementMrt))]
    public class RecordElementMrt : RecordElement, INiemRecordMrt
    { 
        /// <summary>
        /// Every serialized array and array item below uses this namespace.
        /// </summary>
        protected const string  XmlSerializationNs 
                            = "https://www.conformance.example/biometrics/conformance-test" +
                              "-software/BioCTS_AN_MRT.Records.Xml";

        /// <summary>
        /// Refine uses this to expand one definition into several repeated field elements.
        /// </summary>
        protected readonly CommonParsingUtils 
                        ParsingUtils = new CommonParsingUtils();
        /// <summary>
        /// Only the four-argument constructor assigns this, so it stays null after the
        /// parameterless constructor.
        /// </summary>
        protected readonly NiemMrtFieldDefReader 
                        FldDefReader;

        [XmlIgnore] public bool ElementsSpecified = false;

        [XmlArray("Elements", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Element", Namespace = XmlSerializationNs)]
        public List<ElementMrt> ElementsMrt
        {
            // Each read builds a new list, so adding to the result does not change Elements; the
            // is-test also admits subclasses of ElementMrt.
            get { return Elements.Where(ele => ele is ElementMrt).Cast<ElementMrt>().ToList(); }
        }

        [XmlIgnore]
        public bool ResultsSpecified = false;

        [XmlArray("Results", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Result", Namespace = XmlSerializationNs)]
        public List<ResultMrt> ResultsMrt
        {
            // The getter rebuilds the list on each read, like ElementsMrt, so changes to the
            // returned list do not reach Results.
            get { return Results.OfType<ResultMrt>().ToList(); }
        }

        [XmlIgnore]
        public MrtConfig Config { get; protected set; }

        [XmlArrayItem("Elements-Undefined", Namespace = XmlSerializationNs)]
        [XmlArray("Elements-Undefined", Namespace = XmlSerializationNs)]
        public List<UndefinedElementMrt> UndefinedElementsMrt
        {
            get
            {
                // Holds the children that Refine could not match to any definition, in their
                // original order.
                return Elements.Where(ele => ele is UndefinedElementMrt).Cast<UndefinedElementMrt>().ToList();
            }
        }

        [XmlArrayItem("Elements-UserDefined", Namespace = XmlSerializationNs)]
        [XmlArray("Elements-UserDefined", Namespace = XmlSerializationNs)]
        public List<UserDefinedElementMrt> UserDefinedElementsMrt
        {
            get
            {
                return Elements.Where(ele => ele is UserDefinedElementMrt).Cast<UserDefinedElementMrt>().ToList();
            }
        }

        /// <summary>
        /// Config is left unset here, so Refine files every non-comment child as an
        /// UndefinedElementMrt.
        /// </summary>
        public RecordElementMrt()
        {
            SetUp();
            NiemRecordMrtUtils.SetRecordDescription();
        }

        /// <summary>
        /// The base constructor takes its record type from the field ID of fldDef, and config must
        /// be non-null because the reader is built from its processor definitions and namespace
        /// map.
        /// </summary>
        public RecordElementMrt(XElement root, FieldDef fldDef,
            MrtConfig config, NiemTransactionMrt parent) 
                : 
            base(root, fldDef.Ele_FieldID.ValueRecordType )
        {
            FieldDef = fldDef;
            Config = config;
            ParentTransaction = parent;
            NiemRecordMrtUtils.SetRecordDescription();
            FldDefReader = new NiemMrtFieldDefReader(Config.ProcessorFieldDefinitions, Config.ProcessorNsMap);
        }

        /// <summary>
        /// Finds the element that implements INiemFieldElementMrt and carries field number 1, and
        /// returns its value string, or an empty string if there is none; if several match, the
        /// first in Elements wins.
        /// </summary>
        public override string GetRecordCategoryCode()
        {
            List<INiemFieldElementMrt> fields = Elements.Where(e =>
                e is INiemFieldElementMrt &&
                (e as INiemFieldElementMrt).FieldNumber == 1).Cast<INiemFieldElementMrt>().ToList();

            if (fields.Count == 0)
            {
                return String.Empty;
            }

            return fields.First().GetValueString();
        }

        /// <summary>
        /// Classifies each child in this order: comments skipped, no config gives undefined, no
        /// definition tries user-defined then structural then undefined, a UdfSingle definition
        /// gives user-defined, child field info gives ElementMrt with that info, then repeated
        /// fields, then a plain ElementMrt.
        /// </summary>
        public override void Refine()
        {
            int count = 0;

            foreach (XElement childNode in RootNode.Elements())
            {
                // Comment nodes carry no field data, so they are left out of Elements altogether.
                if (childNode.FullyQualifiedName() == SharedConstants.CommentId)
                {
                    continue;
                }

                // Without processor definitions there is nothing to match against, so no child can
                // be classified.
                if (Config == null || Config.ProcessorFieldDefinitions == null)
                {
                    Elements.Add(new UndefinedElementMrt(childNode, ParseXmlInfoFromRoot, RecordType));

                    continue;
                }

                FieldDef fieldDef;

                bool fieldDefDefined = FldDefReader.GetFieldDefXml(childNode, out fieldDef);

                // When the child has no direct definition, it is looked up as a user-defined field
                // of this record type before the structural check runs.
                if (!fieldDefDefined)
                {
                    FieldDef defFromRecordByNiemName;

                    var foundMatch = FldDefReader.FieldIsUserDefined(childNode, RecordType, out defFromRecordByNiemName);
       
                    if (foundMatch)                   
                    {
                        Elements.Add(new UserDefinedElementMrt(childNode, ParseXmlInfoFromRoot, RecordType, defFromRecordByNiemName));
                        continue;
                    }

                    // The new element gets no definition and no child info; only its own child
                    // elements make it more than an undefined field.
                    if (childNode.ContainsChildElementsOnly())
                    {
                        //This is likely a type or structures file
                        Elements.Add(new ElementMrt(childNode, RecordType, null, this, null));
                        continue;
                    }

                    Elements.Add(new UndefinedElementMrt(childNode, ParseXmlInfoFromRoot, RecordType));

                    continue;
                }

                // A user-defined definition found by the direct lookup also yields
                // UserDefinedElementMrt, not ElementMrt.
                if (fieldDef.FieldDefType == FieldDef.eFieldDefType.UdfSingle)
                {
                    Elements.Add(new UserDefinedElementMrt(childNode, ParseXmlInfoFromRoot, RecordType, fieldDef));
                    continue;
                }

                // Children that carry child-field info are kept as one element and skip the
                // repeated-field expansion.
                if (FldDefReader.GetChildFieldInfo(childNode, out var childFieldDefInfo))
                {
                    Elements.Add(new ElementMrt(childNode, RecordType, fieldDef, this, childFieldDefInfo));
                    continue;
                }

                //[count] is passed to GetMultiFields as a ref
                //[count] is incremented to account for all fields that reside w/in the record regardless if they
                // reside in the sub-fields of another field
                var multiFields = ParsingUtils.GetMultiFields(fieldDef, childNode, this, ref count);

                // An empty result means no repeated form applies, so the child falls through to a
                // single ElementMrt without child info.
                if (multiFields.Any())
                {
                    Elements.AddRange(multiFields);
                    continue;
                }

                Elements.Add(new ElementMrt(childNode, RecordType, fieldDef, this, null));
            }
        }

        public override string ToString()
        {
            return PrintResultsReport(false);
        }

        /// <summary>
        /// Collects top-level ElementMrt entries whose FieldRef value equals fldRef, plus, when
        /// searchChildEles is set, matches found inside every element. With removal on, a parent
        /// that matched and also has matching descendants is replaced by them: if A and its child
        /// A.1 both match, only A.1 is returned.
        /// </summary>
        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef, bool searchChildEles,
            bool removeFieldsIfDuplicateOfChild = true)
        {
            List<IHasFieldDefAndValue> entities = new List<IHasFieldDefAndValue>();

            foreach (Element ele in Elements)
            {
                ElementMrt eleMrt = ele as ElementMrt;

                if (eleMrt != null)
                {
                    if (eleMrt.FieldDef != null && eleMrt.FieldDef.Ele_FieldRef != null &&
                        eleMrt.FieldDef.Ele_FieldRef.Values.Value == fldRef)
                    {
                        entities.Add(eleMrt);
                    }
                }

                if (!searchChildEles)
                {
                    continue;
                }

                var e = ElementMrt.GetEntitiesByFieldRef(ele, fldRef, true);

                if (removeFieldsIfDuplicateOfChild && e.Any())
                {
                    // Remove does nothing when eleMrt is null or was not added, so non-ElementMrt
                    // entries and unmatched parents pass through without harm.
                    entities.Remove(eleMrt);
                }

                entities.AddRange(e);
            }

            return entities;
        }

        /// <summary>
        /// Defaults to searching descendants and dropping parents that duplicate a matching child.
        /// </summary>
        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef)
        {
            return GetEntitiesByFieldRef(fldRef, true, true);
        }

        /// <summary>
        /// Returns the deepest ElementMrt whose subtree holds every given reference, else this
        /// record if RecordMrtUtils finds they share it, else the parent transaction; a null or
        /// empty input gives null.
        /// </summary>
        public object GetClosestCommonParent(IEnumerable<string> fieldDefs)
        {
            if (fieldDefs == null)
            {
                return null;
            }

            var fDefs = fieldDefs.ToArray();

            if (!fDefs.Any())
            {
                return null;
            }

            ElementMrt prevEle;

            var hasCommonParent = HasCommonParent(fDefs, ElementsMrt, out prevEle);

            ElementMrt closestParent = null;

            // Each pass moves one level down and keeps the last element that still held every
            // reference, so the loop stops at the deepest such element.
            while (hasCommonParent)
            {
                closestParent = prevEle;

                var children = prevEle.ElementsMrt;

                hasCommonParent = HasCommonParent(fDefs, children, out prevEle);
            }

            if (closestParent != null)
            {
                return closestParent;
            }

            if (RecordMrtUtils.FieldDefsHaveSameParentRecord(this, fDefs))
            {
                return this;
            }

            // No element or record holds them all, so the transaction is the nearest shared owner,
            // which may be null.
            return ParentTransaction;
        }

        /// <summary>
        /// Returns the first element, in list order, whose own lookup finds each reference at least
        /// once; later elements that also qualify are never considered.
        /// </summary>
        private bool HasCommonParent(string[] fDefs, IEnumerable<ElementMrt> elementsMrt, out ElementMrt elementMrt)
        {
            elementMrt = null;

            foreach (var ele in elementsMrt)
            {
                if (fDefs.All(fd => ele.GetEntitiesByFieldRef(fd).Any()))
                {
                    elementMrt = ele;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false with a null string when the record has no parent transaction.
        /// </summary>
        public bool GetTypeOfTransaction(out string str)
        {
            str = null;

            return ParentTransaction != null && ParentTransaction.GetTypeOfTransaction(out str);
        }

        /// <summary>
        /// Each access creates a new tester bound to this record, so it keeps no state between
        /// calls.
        /// </summary>
        [XmlIgnore]
        public RecordMrtTester RecordMrtTester {  get { return new RecordMrtTester(this); } }

        [XmlIgnore]
        public RecordMrtUtils RecordMrtUtils {  get { return new RecordMrtUtils(this); } }

        /// <summary>
        /// A null mnemonic matches any mnemonic. Top-level ElementMrt matches come first, then the
        /// nested matches each element reports for the same number and mnemonic.
        /// </summary>
        public List<IHasFieldDefAndValue> GetFieldDefsAndValues(uint fldNum, string mnem = null)
        {
            List<IHasFieldDefAndValue> evs = Elements.Where(e => !(e as ElementMrt == null)).Select(e => e as ElementMrt).Where(
                e => e.FieldNumber == fldNum && (mnem == null || e.Mnemonic == mnem)).Cast<IHasFieldDefAndValue>().ToList();

            foreach (ElementMrt ele in Elements.Where(e => e is ElementMrt).Cast<ElementMrt>())
            {
                evs.AddRange(ele.GetFldDefValueByFldNumAndMnem(fldNum, mnem, true));
            }

            return evs;
        }

        [XmlIgnore]
        public FieldDef FieldDef { get; set; }

        [XmlIgnore]
        public RecordDesc RecordDesc { get; set; }

        public string RecordDetails { get; set; }

        [XmlIgnore]
        public NiemTransactionMrt ParentTransaction {  get; set; }

        [XmlIgnore]
        public ITransactionMrt ParentTx { get { return ParentTransaction; } }

        /// <summary>
        /// Like the tester and utils properties, this creates a new helper on every access.
        /// </summary>
        [XmlIgnore]
        public NiemRecordMrtUtils NiemRecordMrtUtils { get { return new NiemRecordMrtUtils(this); } }

        [XmlIgnore]
        public override ResultListFormatter ResultsFormatter
        {
            get
            {
                return new ResultListFormatterMrt();
            }
        }

        public override string Title
        {
            // For record type 10 this reads "Type-10 Record: <" followed by the root's qualified
            // name and ">".
            get { return string.Format("Type-{0} Record: <{1}>", RecordType, RootNode.FullyQualifiedName()); }
        }

        public override string TestTitle
        {
            get
            {
                // Without both a field ID and a field reference, the title falls back to the bare
                // record type, for example "Type10".
                if (FieldDef.Ele_FieldID == null || FieldDef.Ele_FieldRef == null)
                {
                    return string.Format("Type{0}", RecordType);
                }
                
                return string.Format("[{0}][{1}]",
                    FieldDef.Ele_FieldID.Value, FieldDef.Ele_FieldRef.GetValueRaw());
            }
        }

        /// <summary>
        /// The base tests must run before conversion so that their results are already in ResultMrt
        /// form when the record tests add their own.
        /// </summary>
        public override void Test()
        {
            base.Test();

            ResultMrt.ConvertToMrtResults(Results, null);

            RecordMrtTester.AddTestTOTFieldOccurrences(this);
            RecordMrtTester.AddTestTOTRecordAllowed(this);
            RecordMrtTester.AddTestTOTFieldDetailTests(this, false);

            // The level-L3 dependency and inter-field tests run only when the transaction's
            // options allow that level; this check reads ParentTransaction, which must be set.
            if (ParentTransaction.TestingOptions.ShouldExcludeTestLevel(eLevel.L3))
            {
                return;
            }

            RecordMrtTester.AddTestDependPresenceReq(this);
            RecordMrtTester.AddTestDependPresenceOpt(this);
            RecordMrtTester.AddTestDependAbsence(this);
            RecordMrtTester.AddTestDependValue(this);
            RecordMrtTester.AddTestDependValueReq(this);
            RecordMrtTester.AddTestDependValueOpt(this);
            RecordMrtTester.AddTestInterFieldOccur(this);
            RecordMrtTester.AddTestInterFieldCount(this);
            RecordMrtTester.AddTestInterFieldValue(this);
        }

        /// <summary>
        /// Writes the title, a break, the XPath, this record's results and a second break, then
        /// each child element's report after a blank line.
        /// </summary>
        public override string PrintResultsReport(bool errorsOnly)
        {
            StringBuilder txt = new StringBuilder();

            txt.AppendLine(Title);
            txt.AppendLine(StringMarkup.SectionBreak);

            txt.AppendLine(PrintFullXPath);

            txt.Append(PrintResults(errorsOnly));

            txt.AppendLine(StringMarkup.SectionBreak);

            // The loop runs over a copy of the list, so reports that alter Elements cannot break
            // the enumeration.
            var eles = Elements.ToList();

            foreach (var ele in eles)
            {
                txt.AppendLine(Environment.NewLine);
                txt.Append(ele.PrintResultsReport(errorsOnly));
            }

            return txt.ToString();
        }

        /// <summary>
        /// Counts the occurrences of field num in this record, using the identifiers the reader
        /// gives as representative of that number and record type.
        /// </summary>
        public override uint CountFieldsByNumber(uint num)
        {
            if (Elements == null || !Elements.Any())
            {
                return 0;
            }

            var fldIds = FldDefReader.GetRepresentativeFieldIdentifers(RecordType, num);

            if (fldIds == null)
            {
                return 0;
            }

            var fieldsWithSameTypeInRecord = GetElementsByType<ElementMrt>().Where(e => fldIds.Contains(e.FieldIdentifier) && e.FieldNumber == num).ToList();

            if (!fieldsWithSameTypeInRecord.Any())
            {
                return 0;
            }

            if (fieldsWithSameTypeInRecord.Count() == 1)
            {
                return 1;
            }

            // When every identifier is a plain field, each distinct XML parent counts as one
            // occurrence: three matching elements under two parents count as 2. Otherwise each
            // matching element counts once.
            if (fldIds.All(fid => FieldID.GetType(fid) == FieldID.eFieldIDType.Field))
            {
                var indxs = new List<XElement> {fieldsWithSameTypeInRecord[0].RootNode.Parent};

                for (int i = 1; i < fieldsWithSameTypeInRecord.Count; i++)
                {
                    var indxParent = fieldsWithSameTypeInRecord[i].RootNode.Parent;

                    if (!indxs.Contains(indxParent))
                    {
                        indxs.Add(indxParent);
                    }
                }

                return (uint) indxs.Count();
            }

            return (uint)fieldsWithSameTypeInRecord.Count();
        }

        #region Explicit Implementation
            /// <summary>
            /// Exposes the inherited Elements list through the interface, so setting it replaces
            /// the record's list itself.
            /// </summary>
            List<Element> INiemRecordMrt.Elements
            {
                get => this.Elements;
                set => this.Elements = value;
            }
        #endregion
    }
}
