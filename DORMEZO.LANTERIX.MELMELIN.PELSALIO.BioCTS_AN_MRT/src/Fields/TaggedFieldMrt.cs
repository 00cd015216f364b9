/*
 * Wraps a parsed tagged field in the MRT model. It binds each subfield and information item to
 * field definitions from a spec and produces conformance test results. On construction, Initialize
 * wraps every subfield in a SubFieldMrt. It then matches the raw information items, by position,
 * to the ordered child definitions, using a strategy picked by the FieldDef type. It keeps a
 * per-field-ID occurrence tally in InformationItemCount. Test later reads the bound definitions
 * and the vary-by-type lists to attach field-, subfield- and item-level results. The value
 * accessors let a single-valued field stand in for its first information item.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields {
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using Records;
    using Tests;
    using Library.Classes;
    using Library.Enumerations;
    using Library.Interfaces;
    using Library.StringFormats;
    using Library_AN.CharacterEncodings;
    using Library_AN.Fields;
    using Library_AN.Tests;
    using Library_AN.Values;
    using MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
    using MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
    using MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
    using MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
    using Reporting;
    using Transactions;

    /// <summary>
    /// XmlInclude tells XmlSerializer about the derived result, subfield and tagged-field types
    /// that may appear in place of their declared base types when an instance is serialized.
    /// </summary>
    [XmlInclude(typeof(ResultMrt))]
    [XmlInclude(typeof(SubFieldMrt))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(UndefinedTaggedField))]
    [XmlInclude(typeof(SubField))]
    public class TaggedFieldMrt : TaggedField, ITraditionalFieldMrt, IHasFieldDefAndValue, IContainsFieldDefs {
        #region  XML Serialization

        /// <summary>
        /// XML namespace shared by the serialized SubFields and Results arrays declared further
        /// down.
        /// </summary>
        protected const string XmlSerializationNs = "https://conformance.example/biometrics/test-software/DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields.Traditional.Tagged";

        #endregion

        #region  Variables

        /// <summary>
        /// Under XmlSerializer's Specified convention, returning false keeps the base Results
        /// member out of the XML, so ResultsMrt is the list that gets written.
        /// </summary>
        [XmlIgnore]
        public override bool ResultsSpecified { get; set; } = false;

        /// <summary>
        /// Likewise keeps the base SubFields member out of the XML, leaving SubFieldsMrt as the
        /// serialized subfield list.
        /// </summary>
        [XmlIgnore]
        public override bool SubFieldsSpecified { get; set; } = false;

        /// <summary>
        /// Child definitions of type Child ordered by InfoItem value, as returned by
        /// GetOrderedChildren; null when there is no ChildInfo or it has no children, which makes
        /// every refine and occurrence routine return early.
        /// </summary>
        [XmlIgnore]
        protected List<FieldDef> ChildDefs;

        /// <summary>
        /// Subset of ChildDefs whose InfoItemsVary is Num; assigned only by RefineInformationItems
        /// when called with Num, otherwise it stays null.
        /// </summary>
        [XmlIgnore]
        protected List<FieldDef> ChildDefsMayRepeat;

        /// <summary>
        /// IfMatches definitions keyed by their InfoItemsVary value, a 1-based subfield position,
        /// sorted by key; assigned only by RefineInformationItemVariesByType.
        /// </summary>
        [XmlIgnore]
        protected List<KeyValuePair<uint, FieldDef>> ChildDefsVaryByTypeEquals;

        /// <summary>
        /// IfAfter definitions keyed by the first 1-based subfield position from which they apply,
        /// sorted by key; also assigned only by RefineInformationItemVariesByType.
        /// </summary>
        [XmlIgnore]
        protected List<KeyValuePair<uint, FieldDef>> ChildDefsVaryByTypeGreaterThan;

        /// <summary>
        /// Tally of bindings: field ID, then 1-based subfield position, then how many items have
        /// been bound to that ID there so far; the running value becomes the occurrence number
        /// passed to each InformationItemMrt.
        /// </summary>
        [XmlIgnore]
        protected Dictionary<string, Dictionary<uint, uint>> InformationItemCount = new Dictionary<string, Dictionary<uint, uint>>();

        [XmlIgnore]
        protected HasValueUtil ValueUtils = new HasValueUtil();

        #endregion

        #region  Constructors

        /// <summary>
        /// Parameterless construction is what XmlSerializer requires; FieldPosition starts at 1,
        /// the same default the other constructor uses.
        /// </summary>
        public TaggedFieldMrt() {
            FieldPosition = 1;
            if (FieldDef != null) Initialize();
        }

        /// <summary>
        /// With a null fldDef only the base field is copied and nothing is bound or refined.
        /// ChildInfo and ParentRecord are set before Initialize runs, because GetOrderedChildren
        /// reads ChildInfo.
        /// </summary>
        public TaggedFieldMrt(TraditionalField baseField, FieldDef fldDef, ITraditionalRecordMrt parent, uint fieldPosition = 1, FieldDefChildInfo childInfo = null) : base(baseField) {
            if (fldDef == null) return;

            FieldDef = fldDef;
            FieldPosition = fieldPosition;
            ChildInfo = childInfo;

            ParentRecord = parent;
            ParentTransaction = ParentRecord == null ? null : ParentRecord.ParentTransaction;

            RecordType = FieldDef.Ele_FieldID.ValueRecordType;
            FieldNumber = FieldDef.Ele_FieldID.ValueFieldNumber;
            ContentDescription = FieldDef.Ele_Description.Value;
            // Picks the mnemonic for this position, clamped to the last one: with three mnemonics
            // and FieldPosition 5, index becomes 3 and element [2] is used; with none the mnemonic
            // is empty.
            uint count = (uint) FieldDef.Ele_Mnemonic.Value.Count;
            int index = (int) (FieldPosition > count ? count : FieldPosition);
            Mnemonic = count == 0 ? string.Empty : FieldDef.Ele_Mnemonic.Value[index - 1];

            Initialize();
        }

        #endregion

        #region  ITestable Implementation

        /// <summary>
        /// FieldLevelTests builds a new FieldLevelTestsMrt on every access, so each call through
        /// this property works on a fresh tester.
        /// </summary>
        public virtual FieldLevelTestsMrt FieldLevelTestsMrt {
            get { return (FieldLevelTestsMrt) FieldLevelTests; }
        }

        public override FieldLevelTestsBase FieldLevelTests {
            get { return new FieldLevelTestsMrt(); }
        }

        public override ResultListFormatter ResultsFormatter {
            get { return new ResultListFormatterMrt(); }
        }

        public override string TestTitle {
            get {
                // When both the field ID and field reference are defined, the title reads "[field
                // ID][raw field ref]"; otherwise the base title is used.
                return FieldDef.Ele_FieldID == null || FieldDef.Ele_FieldRef == null
                    ? base.TestTitle
                    : $"[{FieldDef.Ele_FieldID.Value}][{FieldDef.Ele_FieldRef.GetValueRaw(false)}]";
            }
        }

        public override void Test() {
            base.Test();

            // Base test results are converted to the MRT result type here, so they are the ones
            // that later appear in the serialized ResultsMrt list.
            ResultMrt.ConvertToMrtResults(Results);
            AddSubfieldCountTest();
            AddInformationItemCountTests();

            // Character count, type, range, code-table and regex checks run only for single-entry
            // fields, where the field's value is its first information item. The code-table check
            // is skipped when there is no parent transaction to supply lookup codes.
            if (FieldDef.FieldDefType == FieldDef.eFieldDefType.FieldSingleEntry) {
                ValueTester.AddTestCharCount(this);
                ValueTester.AddTestCharType(this);
                ValueTester.AddTestValueRange(this);
                if (ParentTransaction != null) {
                    ValueTester.AddTestCodeTable(this, ParentTransaction.LookupCodesProcessor);
                }
                ValueTester.AddTestRegEx(this);
            }
        }

        #endregion

        #region  ITraditionalField Implementation

        [XmlIgnore]
        public FieldDefChildInfo ChildInfo { get; set; }

        [XmlIgnore]
        public TraditionalTransactionMrt ParentTransaction { get; set; }

        [XmlArray("SubFields", Namespace = XmlSerializationNs)]
        [XmlArrayItem("SubField", Namespace = XmlSerializationNs)]
        public List<SubFieldMrt> SubFieldsMrt {
            // Filters by type, so any subfield that RefineSubFields has not wrapped is left out;
            // the list is rebuilt on every read.
            get { return SubFields.OfType<SubFieldMrt>().ToList(); }
        }

        /// <summary>
        /// Concatenates each subfield's matches in subfield order; the result is empty when no
        /// subfield matches.
        /// </summary>
        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef) {
            List<IHasFieldDefAndValue> listEntRef = new List<IHasFieldDefAndValue>();
            foreach (SubFieldMrt sf in SubFieldsMrt) {
                listEntRef.AddRange(sf.GetEntitiesByFieldRef(fldRef));
            }
            return listEntRef;
        }

        /// <summary>
        /// Flattens items across all subfields and keeps those with the given parent field number.
        /// A null mnemonic accepts any mnemonic, while a non-null one must match exactly.
        /// </summary>
        public List<IHasFieldDefAndValue> GetFieldDefsAndValues(uint fldNum, string mnem = null) {
            return SubFieldsMrt
                .SelectMany(sf => sf.InformationItemsMrt, (sf, ii) => new {sf, ii})
                .Where(c => c.ii.ParentFieldNumber == fldNum && (mnem == null || mnem == c.ii.Mnemonic))
                .Select(c => c.ii)
                .Cast<IHasFieldDefAndValue>()
                .ToList();
        }

        public List<FieldDef> GetOrderedChildren() {
            // Returns null, not an empty list, when there are no children. A non-empty child set
            // with no Child-type entries yields an empty list, and then RefineInformationItems
            // marks every item undefined.
            if (ChildInfo == null || ChildInfo.ChildFieldDefs.Any() == false) return null;

            List<FieldDef> fields =
                ChildInfo.ChildFieldDefs
                    .Select(fdp => fdp.Value)
                    .Where(fd => fd != null)
                    .ToList();

            // Only definitions whose InfoItem type is Child survive, and their InfoItem value sets
            // the positional order used for binding items.
            return fields
                .Where(fd => fd.Ele_InfoItem != null && fd.Ele_InfoItem.Type == InfoItem.eInfoItemType.Child)
                .OrderBy(fd => fd.Ele_InfoItem.Value)
                .ToList();
        }

        /// <summary>
        /// A new tester is created on each access.
        /// </summary>
        public virtual HasFieldDefAndValueTester ValueTester {
            get { return new HasFieldDefAndValueTester(); }
        }

        #endregion

        #region  Protected Virtual Methods

        /// <summary>
        /// For every child definition that has both a field reference and a conditional code,
        /// counts the non-empty items in this subfield bound to the same field ID. That presence
        /// check is recorded on the subfield.
        /// </summary>
        protected virtual void AddTestInfoItemCondCode(List<FieldDef> childDefs, ISubField sf, uint sfIdx) {
            foreach (FieldDef cd in childDefs) {
                if (cd.Ele_FieldRef == null || cd.Ele_CondCode == null) continue;

                string cc = cd.Ele_CondCode.Value;
                int count = sf.InformationItems.Where(
                    ii => ii is InformationItemMrt && ((InformationItemMrt) ii).FieldDef.Ele_FieldID.Value == cd.Ele_FieldID.Value)
                    .Count(ii => !SubFieldUtilities.InformationItemIsNullOrEmpty(ii));
                // "M" and "M^" require at least one present item; any other code expects 0, which
                // a count can never fall below, so those codes always yield Ok.
                int expected = cc == "M" || cc == "M^" ? 1 : 0;
                eResult result = count >= expected ? eResult.Ok : eResult.Error;
                string expectedStr = string.Format("{0} or greater", expected);
                string actual = string.Format("For information item with conditional code value {0}, the expected occurrence is {1}. The number present is {2}.", cc, expectedStr, count);

                string tstName = new TestNameFormatterMrt().TestNameFormat(cd, MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.CondCode.ElementName);

                sf.Results.Add(
                    new ResultMrt(eLevel.Parse, tstName, result, cd.Ele_CondCode, actual));
            }
        }

        /// <summary>
        /// Chooses, per subfield, which child definitions govern min/max occurrence and delegates
        /// to AddTestInfoItemMinMaxOccur.
        /// </summary>
        protected virtual void AddTestInfoItemDataOccurrenceTest() {
            if (ChildDefs == null) return;

            for (uint sfIdx = 0; sfIdx < SubFields.Count; sfIdx++) {
                SubField sf = SubFields[(int) sfIdx];

                // Once RefineInformationItemVariesByType has assigned the vary lists, even as
                // empty lists, this branch is taken and the plain ChildDefs are never used for any
                // subfield.
                if (ChildDefsVaryByTypeEquals != null || ChildDefsVaryByTypeGreaterThan != null) {
                    List<FieldDef> info;
                    if (ChildDefsVaryByTypeEquals != null) {
                        info = ChildDefsVaryByTypeEquals
                            .Where(kvp => kvp.Key == sfIdx + 1)
                            .Select(kvp => kvp.Value)
                            .ToList();
                    }
                    else {
                        info = new List<FieldDef>();
                    }

                    // IfMatches entries for this exact 1-based position take priority. Only when
                    // none match do IfAfter entries with key ≤ position apply: with IfMatches keys
                    // {1,2} and IfAfter key 3, subfield 1 uses the key-1 definitions and subfield
                    // 4 uses the key-3 ones.
                    if (info.Any()) {
                        AddTestInfoItemMinMaxOccur(info, sf, sfIdx);
                    }
                    else {
                        List<FieldDef> exc;
                        if (ChildDefsVaryByTypeGreaterThan != null) {
                            exc = ChildDefsVaryByTypeGreaterThan
                                .Where(kvp => sfIdx + 1 >= kvp.Key)
                                .Select(kvp => kvp.Value)
                                .ToList();
                        }

                        else
                            exc = new List<FieldDef>();

                        if (exc.Any()) {
                            AddTestInfoItemMinMaxOccur(exc, sf, sfIdx);
                        }
                    }
                    // A subfield with neither kind of matching definition gets no occurrence
                    // result at all.
                    continue;
                }

                if (ChildDefs != null) {
                    AddTestInfoItemMinMaxOccur(ChildDefs, sf, sfIdx);
                }
            }
        }

        /// <summary>
        /// Same per-subfield definition selection as the occurrence test, but each subfield's
        /// definitions are passed to the conditional-code presence check instead.
        /// </summary>
        protected virtual void AddTestInfoItemDataPresentTest() {
            if (ChildDefs == null) return;

            for (uint sfIdx = 0; sfIdx < SubFields.Count; sfIdx++) {
                SubField sf = SubFields[(int) sfIdx];

                if (ChildDefsVaryByTypeEquals != null || ChildDefsVaryByTypeGreaterThan != null) {
                    List<FieldDef> info;
                    if (ChildDefsVaryByTypeEquals != null) {
                        info = ChildDefsVaryByTypeEquals
                            .Where(kvp => kvp.Key == sfIdx + 1)
                            .Select(kvp => kvp.Value)
                            .ToList();
                    }
                    else {
                        info = new List<FieldDef>();
                    }

                    if (info.Any()) {
                        AddTestInfoItemCondCode(info, sf, sfIdx);
                    }
                   else {
                        List<FieldDef> exc;
                        if (ChildDefsVaryByTypeGreaterThan != null) {
                            exc = ChildDefsVaryByTypeGreaterThan
                                .Where(kvp => sfIdx + 1 >= kvp.Key)
                                .Select(kvp => kvp.Value)
                                .ToList();
                        }

                        else
                            exc = new List<FieldDef>();

                        if (exc.Any()) {
                            AddTestInfoItemCondCode(exc, sf, sfIdx);
                        }
                    }
                    continue;
                }

                if (ChildDefs != null) {
                    AddTestInfoItemCondCode(ChildDefs, sf, sfIdx);
                }
            }
        }

        /// <summary>
        /// Occurrence counts items that hold data, so empty items between separators do not count
        /// toward the minimum or maximum.
        /// </summary>
        protected virtual void AddTestInfoItemMinMaxOccur(List<FieldDef> childDefs, SubField sf, uint sfIdx) {
            foreach (FieldDef cd in childDefs) {
                if (cd.Ele_FieldRef == null) continue;

                // Occurrence might differ from SeparatorCount if the number of information items is equal to the
                // max separator count but there are present information items that are not separated.

                uint occurrence = GetNumberOfInfoItemsPresentInSubfield(cd, sf);

                // MRT Values Tests

                if (cd.Ele_MinOccur != null) {
                    uint minOccur = cd.Ele_MinOccur.Value;
                    string actual = string.Format("The the minimum number of occurrences of information item ({0}) allowed is {1}. The number present is {2}. Occurrence is determined by the presence of data, not information item separators.",
                        cd.Ele_FieldRef.GetValueRaw(false), minOccur, occurrence);
                    // Example: MinOccur 1 with two present items gives Ok; zero present gives
                    // Error.
                    eResult result = occurrence >= minOccur ? eResult.Ok : eResult.Error;

                    string tstName = new TestNameFormatterMrt().TestNameFormat(cd, MinOccur.ElementName);

                    sf.Results.Add(
                        new ResultMrt(eLevel.Parse, tstName, result, new MrtTestReference(cd.Ele_MinOccur), actual));
                }

                if (cd.Ele_MaxOccur != null) {
                    uint maxOccur = cd.Ele_MaxOccur.Value;
                    // Unbound maximum always passes; otherwise, with MaxOccur 2, three present
                    // items give Error and two give Ok.
                    bool unlimited = cd.Ele_MaxOccur.ValueType == MaxOccur.eMaxOccurType.Unbound;
                    string actual = string.Format("The the maximum number of occurrences of information item ({0}) allowed is {1}. The number present is {2}. Occurrence is determined by the presence of data, not information item separators.",
                        cd.Ele_FieldRef.GetValueRaw(false), unlimited ? "unlimited" : cd.Ele_MaxOccur.GetValueRaw(false), occurrence);
                    eResult result = unlimited ? eResult.Ok : occurrence > maxOccur ? eResult.Error : eResult.Ok;

                    string tstName = new TestNameFormatterMrt().TestNameFormat(cd, MaxOccur.ElementName);

                    sf.Results.Add(
                        new ResultMrt(eLevel.Parse, tstName, result, new MrtTestReference(cd.Ele_MaxOccur), actual));
                }
            }
        }

        /// <summary>
        /// User-defined items get an informational Ok result rather than a validation outcome.
        /// </summary>
        protected virtual void AddUserDefinedResultToInfoItem(IInformationItem ii) {
            string tstName = ii.TestNameFormat("FieldNotDefined");
            ii.Results.Add(new Result(eLevel.Parse, tstName, eResult.Ok, "This information item is user-defined."));
        }

        protected virtual void AddUserDefinedResultToSubField(SubField sf) {
            string tstName = sf.TestNameFormat("FieldNotDefined");
            sf.Results.Add(new Result(eLevel.Parse, tstName, eResult.Ok, "This SubField is user-defined."));
        }

        /// <summary>
        /// Matches by field ID, not by position, and skips items the utility reports as null or
        /// empty: items "A", "" and "B" all bound to the same ID count as 2.
        /// </summary>
        protected virtual uint GetNumberOfInfoItemsPresentInSubfield(FieldDef infoItemFldDef, SubField sf) {
            // Occurrence can differ from number of separators if the number of information items is equal to the
            // max separator count but there are present information items that are not separated.

            return (uint) sf.InformationItems.Where(ii => ii is InformationItemMrt && ((InformationItemMrt) ii).FieldDef.Ele_FieldID.Value == infoItemFldDef.Ele_FieldID.Value)
                .Count(ii => !SubFieldUtilities.InformationItemIsNullOrEmpty(ii));
        }

        protected virtual void RefineInformationItemVariesByType() {
            // Both vary lists are assigned before the early return below, so the occurrence and
            // presence tests take their vary-by-type branch even when both lists end up empty.
            if (ChildDefs == null || ChildDefs.Any() == false) return;

            // only perform this refinement when there is a childField that sets infoItemsVary = 3 or 4

            ChildDefsVaryByTypeEquals = ChildDefs
                .Where(cd => cd.Ele_InfoItemsVary != null && cd.Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.IfMatches)
                .Select(cd => new KeyValuePair<uint, FieldDef>(cd.Ele_InfoItemsVary.Value, cd))
                .OrderBy(kvp => kvp.Key)
                .ToList();

            ChildDefsVaryByTypeGreaterThan = ChildDefs
                .Where(cd => cd.Ele_InfoItemsVary != null && cd.Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.IfAfter)
                .Select(cd => new KeyValuePair<uint, FieldDef>(cd.Ele_InfoItemsVary.Value, cd))
                .OrderBy(kvp => kvp.Key)
                .ToList();

            // With no IfMatches or IfAfter definitions, items stay unbound and keep their raw
            // type.
            if (ChildDefsVaryByTypeEquals.Any() == false && ChildDefsVaryByTypeGreaterThan.Any() == false) return;

            // It is possible the number of subfield separators could be 0 if there are 2 or more subfields -> [28.999] 9.999

            for (uint sfIdx = 0; sfIdx < SubFields.Count; sfIdx++) {
                SubField sf = SubFields[(int) sfIdx];

                // Same selection rule as the tests: exact-position IfMatches definitions first,
                // then IfAfter definitions whose key is at or below the 1-based position.
                List<FieldDef> info = ChildDefsVaryByTypeEquals
                    .Where(kvp => kvp.Key == sfIdx + 1)
                    .Select(kvp => kvp.Value)
                    .ToList();
                if (info.Any() == false) {
                    info = ChildDefsVaryByTypeGreaterThan
                        .Where(kvp => sfIdx + 1 >= kvp.Key)
                        .Select(kvp => kvp.Value)
                        .ToList();
                }
                if (info.Any() == false) continue;

                // Set InformationItemsVary

                int defIdx = 0;
                int infoItemIdx;
                // Binds items to the selected definitions strictly by position within the
                // subfield.
                for (infoItemIdx = 0; infoItemIdx < sf.InformationItems.Count; infoItemIdx++) {
                    // Items beyond the selected definitions are wrapped as undefined: two
                    // definitions and three items leave the third item undefined.
                    if (defIdx >= info.Count()) {
                        sf.InformationItems[infoItemIdx] = new UndefinedInformationItem(sf.InformationItems[infoItemIdx]);
                        continue;
                    }

                    if (info[defIdx].Ele_FieldID == null) {
                        defIdx++;
                        continue;
                    }

                    // values = InformationItem from file; options = child fields defined in FieldDef in spec
                    string fldIdFld = info[defIdx].Ele_FieldID.Value;
                    // The tally must be bumped before it is read on the next line, so the first
                    // item for an ID in a subfield gets occurrence 1.
                    UpdateInformationItemCount(fldIdFld, sfIdx + 1);
                    sf.InformationItems[infoItemIdx] = new InformationItemMrt(sf.InformationItems[infoItemIdx], info[defIdx++], this, InformationItemCount[fldIdFld][sfIdx + 1]);

                }
            }
        }

        /// <summary>
        /// The default No type binds items to ChildDefs once in order, Num adds cycling through the
        /// repeatable definitions, and Type hands off entirely to
        /// RefineInformationItemVariesByType.
        /// </summary>
        protected virtual void RefineInformationItems(InfoItemsVary.eInfoItemsVaryType type = InfoItemsVary.eInfoItemsVaryType.No) {
            if (ChildDefs == null) return;

            bool typeIsVaryByType = type == InfoItemsVary.eInfoItemsVaryType.Type;
            if (typeIsVaryByType) {
                RefineInformationItemVariesByType();
                return;
            }

            // It is possible the number of subfield separators could be 0 if there are 2 or more subfields -> [28.999] 9.999

            bool typeIsMayRepeat = type == InfoItemsVary.eInfoItemsVaryType.Num;
            // ChildDefsMayRepeat is assigned only here. The later check tests typeIsMayRepeat
            // first, so the short-circuit avoids reading this list while it is still null.
            if (typeIsMayRepeat) {
                ChildDefsMayRepeat = ChildDefs
                    .Where(cd => cd.Ele_InfoItemsVary != null && cd.Ele_InfoItemsVary.ValueType == InfoItemsVary.eInfoItemsVaryType.Num)
                    .ToList();
            }

            // Tracks the 1-based subfield position used as the tally key, because foreach gives no
            // index.
            uint sfIdx = 0;
            foreach (SubField sf in SubFields) {
                int defIdx = 0;
                int defRepeatIdx = 0;
                int infoItemIdx;
                for (infoItemIdx = 0; infoItemIdx < sf.InformationItems.Count; infoItemIdx++) {
                    // Once every ChildDefs entry has been used, surplus items are either marked
                    // undefined or, for Num fields, bound to the repeatable definitions.
                    if (defIdx >= ChildDefs.Count()) {
                        if (typeIsMayRepeat == false || ChildDefsMayRepeat.Any() == false) {
                            sf.InformationItems[infoItemIdx] = new UndefinedInformationItem(sf.InformationItems[infoItemIdx]);
                            continue;
                        }
                        else {
                            // onto the InfoItemsVary="2" InfoItems.

                            // Child InfoItem rule:
                            //  In this subfield, defined to repeat, there was more than one child InfoItem.
                            //  An identical rule is applied to child subfields.
                            //  defIdx is reused for fields set with InfoItemsVary = 2

                            if (ChildDefsMayRepeat[defRepeatIdx].Ele_FieldID == null) {
                                defRepeatIdx++;
                                continue;
                            }

                            // values = InformationItem from file; options = child fields defined in FieldDef in spec
                            string fldIdRepeat = ChildDefsMayRepeat[defRepeatIdx].Ele_FieldID.Value;
                            // Example: ChildDefs [A,B,C] with B and C repeatable and seven items
                            // binds them as A,B,C,B,C,B,C. B's occurrences in that subfield are
                            // then 1, 2 and 3.
                            UpdateInformationItemCount(fldIdRepeat, sfIdx + 1);
                            sf.InformationItems[infoItemIdx] = new InformationItemMrt(sf.InformationItems[infoItemIdx], ChildDefsMayRepeat[defRepeatIdx++], this, InformationItemCount[fldIdRepeat][sfIdx + 1]);
                            // Wraps back to the first repeatable definition; defRepeatIdx restarts
                            // at 0 for each subfield.
                            if (defRepeatIdx >= ChildDefsMayRepeat.Count()) {
                                defRepeatIdx = 0;
                            }
                            continue;
                        }
                    }

                    if (ChildDefs[defIdx].Ele_FieldID == null) {
                        defIdx++;
                        continue;
                    }

                    // values = InformationItem from file; options = child fields defined in FieldDef in spec
                    string fldId = ChildDefs[defIdx].Ele_FieldID.Value;
                    // Items that fall within ChildDefs are bound one-to-one in the order set by
                    // GetOrderedChildren.
                    UpdateInformationItemCount(fldId, sfIdx + 1);
                    sf.InformationItems[infoItemIdx] = new InformationItemMrt(sf.InformationItems[infoItemIdx], ChildDefs[defIdx++], this, InformationItemCount[fldId][sfIdx + 1]);
                }
                // Advanced once per subfield, so the tally key starts at 1 for the first subfield.
                sfIdx++;
            }
        }

        /// <summary>
        /// For multiple-entry fields, the field's own definition describes the single value in each
        /// subfield, so that value becomes a mandatory item with occurrence 1.
        /// </summary>
        protected virtual void RefineInformationItemsRepeatingValue(FieldDef fieldDef) {
            if (fieldDef == null || fieldDef.Ele_FieldID == null) return;

            for (int sfIdx = 0; sfIdx < SubFields.Count; sfIdx++) {
                // Subfields for which SubFieldUtilities.GetSingleInformationItem returns null are
                // left untouched.
                InformationItem ii = SubFieldUtilities.GetSingleInformationItem(SubFields[sfIdx]);
                if (ii == null) continue;

                string fldId = fieldDef.Ele_FieldID.Value;
                // The tally is still updated per subfield, although the wrapped item always
                // receives occurrence 1 rather than the tally value.
                UpdateInformationItemCount(fldId, (uint) (sfIdx + 1));

                // Single information item
                // [1.2] 2.006 -> { [1.2] 2.006 }
                // [1.2] 2.006 /7 -> { [1.2] 2.006 /7 }

                // The information item in the SubField is used to create it's /1 equivalent
                SubFields[sfIdx].InformationItems[0] = new InformationItemMrt(ii, fieldDef, this, 1) {CondCode = Library_AN.Enumerations.eCondition.Mandatory};
            }
        }

        /// <summary>
        /// Runs first in Initialize: the binding steps and SubFieldsMrt expect SubFieldMrt
        /// instances, and unwrapped subfields would drop out of the OfType filter.
        /// </summary>
        protected virtual void RefineSubFields() {
            for (int sfIdx = 0; sfIdx < SubFields.Count; sfIdx++) {
                SubFields[sfIdx] = new SubFieldMrt(SubFields[sfIdx]);
            }
        }

        /// <summary>
        /// User-defined fields have no child definitions to bind, so each subfield and its items
        /// only receive an informational Ok result.
        /// </summary>
        protected virtual void RefineUserDefinedSubfields() {
            // user defined/not defined taggedField records

            foreach (var sf in SubFields) {
                AddUserDefinedResultToSubField(sf);
                foreach (var ii in sf.InformationItems) {
                    AddUserDefinedResultToInfoItem(ii);
                }
            }
        }

        #endregion

        #region  Protected Methods

        /// <summary>
        /// Separator-count tests differ by field shape: single-value fields use the single-item
        /// check, item-set fields add presence and occurrence tests, and repeating sets use the
        /// repeating separator test. User-defined subfields get no count tests.
        /// </summary>
        protected void AddInformationItemCountTests() {
            switch (FieldDef.FieldDefType) {
                case FieldDef.eFieldDefType.FieldSingleEntry:
                case FieldDef.eFieldDefType.FieldMultipleEntries:
                    FieldLevelTestsMrt.AddTestSingleInfoItemSeparatorCounts(this);
                    break;

                case FieldDef.eFieldDefType.FieldMultipleInfoItemSets:
                case FieldDef.eFieldDefType.FieldSingleInfoItemSet:
                case FieldDef.eFieldDefType.FieldMutlipleInfoItemSets_VaryBySet:
                    FieldLevelTestsMrt.AddTestInfoItemSeparatorCountTest(this);
                    AddTestInfoItemDataPresentTest();
                    AddTestInfoItemDataOccurrenceTest();
                    break;

                case FieldDef.eFieldDefType.FieldMultipleInfoItemSets_EntriesMayRepeat:
                case FieldDef.eFieldDefType.FieldSingleInfoItemSet_EntriesMayRepeat:
                    FieldLevelTestsMrt.AddTestInfoItemSeparatorCountRepeatingTest(this);
                    AddTestInfoItemDataPresentTest();
                    AddTestInfoItemDataOccurrenceTest();
                    break;

                case FieldDef.eFieldDefType.FieldUdfSubfields:
                    break;
            }
        }

        /// <summary>
        /// Checks the number of subfields against the field definition's minimum and maximum
        /// occurrence through the field-level tester.
        /// </summary>
        protected void AddSubfieldCountTest() {
            FieldLevelTestsMrt.AddTestMinOccur(this);
            FieldLevelTestsMrt.AddTestMaxOccur(this);
        }

        /// <summary>
        /// Used by the value accessors below, so the field can be read as a single value through
        /// its first information item.
        /// </summary>
        protected InformationItem GetFirstInformationItem() {
            return SubFieldUtilities.GetSingleInformationItem(this);
        }

        /// <summary>
        /// The order matters: subfields are wrapped, then the ordered child definitions are loaded,
        /// then items are bound by field type. The tests in Test depend on the bound definitions
        /// and vary lists this leaves behind.
        /// </summary>
        protected void Initialize() {
            #region  SubFields

            RefineSubFields();

            #endregion

            #region  Child FieldDefs

            // ChildInfo must already be set, or ChildDefs becomes null and every item-binding
            // routine does nothing.
            ChildDefs = GetOrderedChildren();

            // Field types not listed here, such as single entry, keep their items unbound.
            switch (FieldDef.FieldDefType) {
                case FieldDef.eFieldDefType.FieldSingleInfoItemSet:
                case FieldDef.eFieldDefType.FieldMultipleInfoItemSets:
                    // Child InfoItem rule:
                    //  All child InfoItems in FieldDef are assumed to appear,
                    //  but may appear in any order.  An identical rule is applied to child subfields.

                    RefineInformationItems();
                    break;

                case FieldDef.eFieldDefType.FieldUdfSubfields:
                    RefineUserDefinedSubfields();
                    break;

                case FieldDef.eFieldDefType.FieldMultipleEntries:
                    RefineInformationItemsRepeatingValue(FieldDef);
                    break;

                case FieldDef.eFieldDefType.FieldSingleInfoItemSet_EntriesMayRepeat:
                case FieldDef.eFieldDefType.FieldMultipleInfoItemSets_EntriesMayRepeat:
                    // Child InfoItem rule:
                    // InfoItems will appear in any order and may repeat.
                    // This rule is not satisfied if the order specified in the ASCII is maintained.
                    // An identical rule is applied to child subfields.

                    RefineInformationItems(InfoItemsVary.eInfoItemsVaryType.Num);
                    break;

                case FieldDef.eFieldDefType.FieldMutlipleInfoItemSets_VaryBySet:
                    RefineInformationItems(InfoItemsVary.eInfoItemsVaryType.Type);
                    break;
            }

            #endregion
        }

        /// <summary>
        /// Creates the inner dictionary on first use of an ID and starts each new position at 1:
        /// two bindings of "X" in subfield 2 leave {X: {2: 2}}.
        /// </summary>
        protected void UpdateInformationItemCount(string id, uint sfPos) {
            if (InformationItemCount.ContainsKey(id)) {
                if (InformationItemCount[id].ContainsKey(sfPos)) {
                    InformationItemCount[id][sfPos] += 1;
                }
                else {
                    InformationItemCount[id][sfPos] = 1;
                }
            }
            else {
                InformationItemCount[id] = new Dictionary<uint, uint>();
                InformationItemCount[id][sfPos] = 1;
            }
        }

        #endregion

        #region  InfoItem Class Equivelant

        /// <summary>
        /// This and the accessors below all forward to the first information item, so they describe
        /// only that item even when the field has several.
        /// </summary>
        public bool HasLeadingOrTrailingWhiteSpace {
            get { return GetFirstInformationItem().HasLeadingOrTrailingWhiteSpace; }
        }

        public bool HasValue {
            get { return GetFirstInformationItem().HasValue; }
        }

        public byte[] RawBytes {
            get { return GetFirstInformationItem().RawBytes; }
        }

        public bool ValueContainsNoLeadingZeroNumbers {
            get { return GetFirstInformationItem().ValueContainsNoLeadingZeroNumbers; }
        }

        public bool GetValueDouble(out double value, bool allowWhiteSpace = false) {
            return GetFirstInformationItem().GetValueDouble(out value, allowWhiteSpace);
        }

        public uint GetValueLength(bool preserveWhiteSpace = true) {
            return GetFirstInformationItem().GetValueLength(preserveWhiteSpace);
        }

        public string GetValueString(bool allowWhiteSpace = true) {
            return GetFirstInformationItem().GetValueString(allowWhiteSpace);
        }

        public bool GetValueUint(out uint value, bool allowWhiteSpace = true) {
            return GetFirstInformationItem().GetValueUint(out value, allowWhiteSpace);
        }

        /// <summary>
        /// Classifies the value using a fresh HasValueUtil, taking the hex-as-string flag from a
        /// new HasFieldDefAndValueTester run against this field.
        /// </summary>
        public eValueType GetValueType(bool allowWhiteSpace = true) {
            return (new HasValueUtil()).GetValueType(this, (new HasFieldDefAndValueTester()).TestHexAsString(this), allowWhiteSpace);
        }

        #endregion

        #region  Class TaggedField Implementation

        /// <summary>
        /// Only results already of the MRT type appear in the serialized output; the list is
        /// rebuilt on each read.
        /// </summary>
        [XmlArray("Results", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Result", Namespace = XmlSerializationNs)]
        public List<ResultMrt> ResultsMrt => Results.OfType<ResultMrt>().ToList();
        #endregion
        #region  ITraditionalFieldMrt Implementation

        [XmlIgnore]
        public ITraditionalRecordMrt ParentRecord { get; set; }

        [XmlIgnore]
        public FieldDef FieldDef { get; set; }

        [XmlIgnore]
        public uint FieldPosition { get; set; }


        /// <summary>
        /// Explicit interface implementation that forwards to the base class's specified encoding.
        /// </summary>
        CharacterEncoding.eCharacterEncoding IHasValue.SpecifiedCharacterEncoding {
            get { return base.SpecifiedCharacterEncoding; }
        }

        #endregion

    }
}
