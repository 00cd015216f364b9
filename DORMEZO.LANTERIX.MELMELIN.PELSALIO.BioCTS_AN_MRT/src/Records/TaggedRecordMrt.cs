/*
 * Wraps a parsed tagged record so that its fields are checked against machine-readable field
 * definitions, with each test adding a result to Results. Refine is applied to each parsed field:
 * it counts how often each field number has occurred so far, then returns either a TaggedFieldMrt
 * tied to its definition, a UserDefinedTaggedField or an UndefinedTaggedField. Test runs the base
 * tests first, then condition-code, occurrence and TOT tests, and then the dependency and
 * inter-field tests unless level 2 is excluded. The lookup methods find fields by number and
 * mnemonic, or by field reference, searching down into subfields. Config and ParentTransaction are
 * set only by the parameterised constructor, and Refine and Test read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;
using SubElements = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records {
    /// <summary>
    /// XmlInclude tells XmlSerializer about these derived field and result types, so they can be
    /// written where the declared type is a base type.
    /// </summary>
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(UndefinedTaggedField))]
    [XmlInclude(typeof(ResultMrt))]
    [XmlInclude(typeof(TaggedFieldMrt))]
    public class TaggedRecordMrt : TaggedRecord, ITraditionalRecordMrt {
        /// <summary>
        /// Namespace given to the three serialised field arrays below.
        /// </summary>
        protected const string XmlSerializationNs = "https://www.standards.example/biometrics/biometric-conformance-test-software-biocts/DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records.Traditional.Tagged";
        private MrtConfig config;

        private RecordDesc recordDesc;
        private string recordDetails;
        private TraditionalTransactionMrt parentTransaction;

        /// <summary>
        /// Under XmlSerializer's "Specified" convention, a false FieldsSpecified stops the
        /// inherited Fields list from being written. The three typed lists below are written in its
        /// place.
        /// </summary>
        [XmlIgnore]
        public override bool FieldsSpecified { get; set; } = false;

        /// <summary>
        /// Parameterless constructor for XmlSerializer; Config and ParentTransaction stay null on
        /// this path.
        /// </summary>
        public TaggedRecordMrt() {
            TraditionalRecordMrtUtils.SetRecordDescription();
        }

        public TaggedRecordMrt(byte[] data, uint recType, MrtConfig config, TraditionalTransactionMrt parent) : base(data, recType) {
            Config = config;
            ParentTransaction = parent;
            TraditionalRecordMrtUtils.SetRecordDescription();
        }

        /// <summary>
        /// Each access builds a new helper around this record, so no state is kept between calls.
        /// </summary>
        [XmlIgnore] public RecordMrtUtils RecMrtUtils { get { return new RecordMrtUtils(this); } }

        /// <summary>
        /// Built fresh from Fields on each get: it holds the same field objects, but adding to or
        /// removing from the returned list does not change Fields.
        /// </summary>
        [XmlArray("Fields", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Field", Namespace = XmlSerializationNs)]
        public List<TaggedFieldMrt> TaggedFieldsMrt { get { return Fields.Where(fld => fld is TaggedFieldMrt).Cast<TaggedFieldMrt>().ToList(); } }

        [XmlArray("Fields-Undefined", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Field-Undefined", Namespace = XmlSerializationNs)]
        public List<UndefinedTaggedField> UndefinedTaggedFieldsMrt { get { return Fields.Where(fld => fld is UndefinedTaggedField).Cast<UndefinedTaggedField>().ToList(); } }


        [XmlArray("Fields-UserDefined", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Field-UserDefined", Namespace = XmlSerializationNs)]
        public List<UserDefinedTaggedField> UserDefinedTaggedFieldsMrt { get { return Fields.Where(fld => fld is UserDefinedTaggedField).Cast<UserDefinedTaggedField>().ToList(); } }

        /// <summary>
        /// Running count per field number of fields already passed through Refine, used as a
        /// 1-based occurrence position; for example, the third field numbered 14 gets position 3.
        /// </summary>
        [XmlIgnore]
        protected Dictionary<uint, uint> FieldNumberPositions = new Dictionary<uint, uint>();

        public override TaggedField Refine(TaggedField field) {
            if (field == null) {
                return null;
            }

            // The count is raised before any early return, so positions stay correct even for
            // fields that end up undefined.
            if (FieldNumberPositions.ContainsKey(field.FieldNumber)) {
                FieldNumberPositions[field.FieldNumber] = FieldNumberPositions[field.FieldNumber] + 1;
            } else {
                FieldNumberPositions[field.FieldNumber] = 1;
            }

            // With no processor definitions for traditional records, fields are left to the base
            // refinement and no MRT wrapping happens.
            if ((Config.ProcessorFieldDefinitions == null) || (Config.ProcessorFieldDefinitions.FieldDefsRecordsT == null)) {
                return base.Refine(field);
            }
            
            var trad = new TraditionalMrtFieldDefReader(Config.ProcessorFieldDefinitions);
            FieldDef fieldDef;
            bool defFound = trad.GetFieldDefTrad(field, out fieldDef, false);
            // With no matching definition, the reader decides between the user-defined and the
            // undefined wrapper.
            if (!defFound) {
                var isUserDefined = trad.FieldIsUserDefined(field);
                if (isUserDefined) {
                    return new UserDefinedTaggedField(field);
                }

                return new UndefinedTaggedField(field);
            }

            FieldDefChildInfo childInfo;
            // Child information from the reader is passed on when found; otherwise the field is
            // built with null child info.
            if (trad.GetChildFieldInfo(field, out childInfo)) {
                return new TaggedFieldMrt(field, fieldDef, this, FieldNumberPositions[field.FieldNumber], childInfo);
            }

            return new TaggedFieldMrt(field, fieldDef, this, FieldNumberPositions[field.FieldNumber], null);
        }

        public void AddTestsMinOccurAndMaxOccur() {

            // Without child info for the record there are no definitions to test, so no occurrence
            // results are added.
            var fldChildInfo = TraditionalRecordMrtUtils.GetRecordChildInfo(this);
            if (fldChildInfo == null) {
                return;
            }

            // Children of all condition codes are flattened together, so a definition listed under
            // more than one code is tested once for each listing.
            foreach (var fldDef in fldChildInfo.CondCodeChildren.SelectMany(conditionCode => conditionCode.Value)) {
                if (!fldDef.TypeIsFieldType()) {
                    continue;
                }

                AddTestMinOccur(fldDef);
                AddTestMaxOccur(fldDef);
            }
        }

        private void AddTestMaxOccur(FieldDef fldDef) {
            if (fldDef == null) {
                return;
            }

            // An Unbound max always passes. Otherwise, for example, a max of 2 with 3 subfields
            // present gives Error.
            var max = fldDef.Ele_MaxOccur.Value;
            var isVariable = (fldDef.Ele_MaxOccur.ValueType == SubElements.MaxOccur.eMaxOccurType.Unbound);
            // Occurrences are counted as subfields across every field with this number, not as the
            // number of fields.
            var instanceCount = CountSubFieldsByFieldNumber(fldDef.Ele_FieldID.ValueFieldNumber);

            var message = $@"The the maximum number of occurrences (represented by Sub Fields) allowed is {fldDef.Ele_MaxOccur.GetValueRaw(false)}. The number present is {instanceCount}.";

            var result = isVariable
                ? eResult.Ok
                : (instanceCount <= max)
                    ? eResult.Ok
                    : eResult.Error;

            // The test name is built from the definition, the MaxOccur element name and index 0;
            // MinOccur below follows the same pattern.
            var testName = new TestNameFormatterMrt().TestNameFormat(fldDef, SubElements.MaxOccur.ElementName, 0);
            Results.Add(new ResultMrt(eLevel.L1, testName, result, new MrtTestReference(fldDef.Ele_MaxOccur),
                message));
        }

        private void AddTestMinOccur(FieldDef fldDef) {
            if (fldDef == null) {
                return;
            }

            var min = fldDef.Ele_MinOccur.Value;
            var instanceCount = CountSubFieldsByFieldNumber(fldDef.Ele_FieldID.ValueFieldNumber);

            var message = $@"The the minimum number of occurrences (represented by Sub Fields) allowed is {min}. The number present is {instanceCount}.";

            // For example, a min of 1 with 0 subfields present gives Error, and a min of 0 always
            // passes.
            var result = (instanceCount >= min) ? eResult.Ok : eResult.Error;

            var testName = new TestNameFormatterMrt().TestNameFormat(fldDef, SubElements.MinOccur.ElementName, 0);
            Results.Add(new ResultMrt(eLevel.L1, testName, result, new MrtTestReference(fldDef.Ele_MinOccur),
                message));
        }

        /// <summary>
        /// Number of subfields present in all fields with this field number.
        /// </summary>
        public uint CountSubFieldsByFieldNumber(uint fieldNumber) {
            // Returns 0 when no field has this number.
            return (uint)Fields.Where(f => f.FieldNumber == fieldNumber).Sum(f => f.CountSubFieldsPresent());
        }

        [XmlIgnore]
        public MrtConfig Config {
            get { return config; }
            protected set { config = value; }
        }

        public bool GetTypeOfTransaction(out string str) {
            // With no parent transaction, the result is false and str stays null.
            str = null;
            return (ParentTransaction != null) && ParentTransaction.GetTypeOfTransaction(out str);
        }

        public RecordMrtTester RecordMrtTester {
            get { return new RecordMrtTester(this); }
        }

        public RecordMrtUtils RecordMrtUtils {
            get { return new RecordMrtUtils(this); }
        }


        /// <summary>
        /// Returns the first tagged field, in Fields order, that holds entities for every given
        /// reference. Failing that, it returns this record when the reference helper reports that
        /// all the references share this record as parent, and otherwise the parent transaction,
        /// which may be null. A null or empty input returns null.
        /// </summary>
        public object GetClosestCommonParent(IEnumerable<string> fieldDefs) {
            if (fieldDefs == null) {
                return null;
            }

            var fieldDefsSet = fieldDefs.ToArray();
            if (!fieldDefsSet.Any()) {
                return null;
            }

            foreach (var field in TaggedFieldsMrt) {
                if (fieldDefsSet.All(fd => field.GetEntitiesByFieldRef(fd).Any())) {
                    return field;
                }
            }

            if (RecMrtUtils.FieldDefsHaveSameParentRecord(this, fieldDefsSet)) {
                    return this;
            }

            return ParentTransaction;
        }

        /// <summary>
        /// A null mnemonic matches every mnemonic; only the field number must match.
        /// </summary>
        public List<IHasFieldDefAndValue> GetFieldDefsAndValues(uint fldNum, string mnem = null) {
            return Fields.Where(f => (f.FieldNumber == fldNum) && ((mnem == null) || (f.Mnemonic == mnem))).Cast<IHasFieldDefAndValue>().ToList();
        }

        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef) {
            return GetEntitiesByFieldRef(fldRef, true, true);
        }

        /// <summary>
        /// A field whose own reference matches is added first, then replaced by its matching
        /// subfields when removeFieldsIfDuplicateOfChild is set. For example, if a field and two of
        /// its subfields match, only the two subfields are returned. When
        /// removeFieldsIfDuplicateOfChild is false, the field and its subfields are all kept.
        /// </summary>
        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef, bool searchSubfields, bool removeFieldsIfDuplicateOfChild = true) {
            var relatedFields = new List<IHasFieldDefAndValue>();
            foreach (var field in TaggedFieldsMrt) {
                if ((field.FieldDef != null) && (field.FieldDef.Ele_FieldRef != null) && (field.FieldDef.Ele_FieldRef.GetValueRaw(false) == fldRef)) {
                    relatedFields.Add(field);
                }

                if (!searchSubfields) {
                    continue;
                }

                var subFields = field.GetEntitiesByFieldRef(fldRef);

                if (removeFieldsIfDuplicateOfChild && subFields.Any()) {
                    relatedFields.Remove(field);
                }

                relatedFields.AddRange(subFields);
            }

            return relatedFields;
        }

        /// <summary>
        /// Top-level tagged fields only: unlike GetEntitiesByFieldRef, subfields are not searched.
        /// </summary>
        public List<IHasFieldDefAndValue> GetFieldDefsAndValues(string fldRef) {
            return (from f in TaggedFieldsMrt where (f.FieldDef != null) && (f.FieldDef.Ele_FieldRef != null) && (f.FieldDef.Ele_FieldRef.GetValueRaw(false) == fldRef) select (IHasFieldDefAndValue)f).ToList();
        }

        [XmlIgnore]
        public RecordDesc RecordDesc { get { return recordDesc; } set { recordDesc = value; } }

        public string RecordDetails { get { return recordDetails; } set { recordDetails = value; } }

        [XmlIgnore]
        public TraditionalTransactionMrt ParentTransaction { get { return parentTransaction; } set { parentTransaction = value; } }

        /// <summary>
        /// The same parent, exposed through the ITransactionMrt interface.
        /// </summary>
        [XmlIgnore]
        public ITransactionMrt ParentTx { get { return this.ParentTransaction; } }

        #region Cast to another type

        [XmlIgnore]
        public TraditionalRecordMrtUtils TraditionalRecordMrtUtils { get { return new TraditionalRecordMrtUtils(this); } }

        #endregion

        [XmlIgnore]
        public override ResultListFormatter ResultsFormatter {
            get { return new ResultListFormatterMrt(); }
        }

        /// <summary>
        /// Explicit interface member that reads and replaces the inherited Fields list directly.
        /// </summary>
        List<TraditionalField> ITraditionalRecordMrt.Fields { get { return Fields; } set { Fields = value; } }

        bool IRecord.IsSortable { get { return base.IsSortable; } }

        public override void Test() {
            // The base tests run first, so the results they add are already in Results when the
            // conversion below runs; the MRT tests then append after them.
            base.Test();
            ResultMrt.ConvertToMrtResults(Results, null);

            RecordMrtTester.AddTestCondCode(this);

            // These occurrence tests, together with the condition-code and TOT tests, run at every
            // test level.
            AddTestsMinOccurAndMaxOccur();

            RecordMrtTester.AddTestTOTFieldOccurrences(this);
            RecordMrtTester.AddTestTOTRecordAllowed(this);
            RecordMrtTester.AddTestTOTFieldDetailTests(this, true);

            // Reads ParentTransaction's testing options, so a parent must be set before Test is
            // called. When level 2 is excluded, the dependency and inter-field tests below are
            // skipped.
            if (ParentTransaction.TestingOptions.ShouldExcludeTestLevel(eLevel.L2)) {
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

        public override string TestTitle {
            get {
                // For example, record type 10 gives "Record[10]".
                return String.Format("Record[{0}]", RecordType);
            }
        }
    }
}
