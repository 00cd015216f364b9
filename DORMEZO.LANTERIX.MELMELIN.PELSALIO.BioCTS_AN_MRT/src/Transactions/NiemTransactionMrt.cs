/*
 * Holds the records of a transaction parsed from an XML root and runs conformance tests on them,
 * driven by an MrtConfig that supplies field-definition and lookup-code processors. The
 * config-taking constructor wires those processors and a field-definition reader. Refine turns
 * each child element into a RecordElementMrt only when the config defines it as a record, and into
 * an UndefinedRecord otherwise. Pretest first adds per-record condition and occurrence tests, then
 * the level-3 dependency and inter-field tests unless that level is excluded, and last the
 * record-set occurrence test for the type of transaction. GetTypeOfTransaction reads the TOT value
 * through the TOT field definition and the first record of the matching type.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using XElement = System.Xml.Linq.XElement;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions
{
    [XmlInclude(typeof(RecordElementMrt))]
    [XmlInclude(typeof(ResultMrt))]
    [XmlInclude(typeof(UndefinedRecord))]
    public class NiemTransactionMrt : NiemTransaction, ITransactionMrt, IAnsiPelsalioTransaction
    {
        // Ensure that this XML namespace does NOT match the namespace for AN transactions
        protected new const string XmlSerializationNs =
            "https://conformance.example/biometrics/biocts/" +
            "DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions.Xml";

        /// <summary>
        /// Record-level tester bound to this instance; both constructors create it, and
        /// AddTestCondCodesAndOccur uses it for record and child tests.
        /// </summary>
        private readonly NiemTransactionMrtTester _tester;
        [XmlIgnore] public bool RecordsSpecified = false;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. With Config left null, Refine
        /// yields an UndefinedRecord for every child, and AddTestCondCodesAndOccur adds nothing
        /// because FldDefinitionsProcessor stays null.
        /// </summary>
        public NiemTransactionMrt()
        {
            Config = null;
            _tester = new NiemTransactionMrtTester(this);
        }

        public NiemTransactionMrt(MrtConfig config, XElement root,
            ConformanceTestingOptions testingOptions = null) : base(root)
        {
            // A null argument keeps the default ConformanceTestingOptions from the property
            // initializer rather than storing null.
            if (testingOptions != null)
                TestingOptions = testingOptions;
            Config = config;
            _tester = new NiemTransactionMrtTester(this);
            FldDefinitionsProcessor = config?.ProcessorFieldDefinitions;
            // The reader exists only when a field-definitions processor does, so a null config
            // leaves FldDefReader null as well.
            FldDefReader = FldDefinitionsProcessor == null
                ? null
                : new NiemMrtFieldDefReader(FldDefinitionsProcessor);
            LookupCodesProcessor = config?.ProcessorLookupCodes;
        }

        [XmlIgnore]
        public ConformanceTestingOptions TestingOptions { get; set; } = new ConformanceTestingOptions();

        [XmlIgnore]
        public NiemMrtFieldDefReader FldDefReader { get; set; }

        /// <summary>
        /// Serialized view of Records that keeps only RecordElementMrt entries, so UndefinedRecord
        /// items are left out. Each access builds a new list, so adding to it does not change
        /// Records.
        /// </summary>
        [XmlArray("Records", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Record", Namespace = XmlSerializationNs)]
        public List<RecordElementMrt> RecordsMrt
            =>
                Records.Where(rec => !(rec as RecordElementMrt == null))
                    .ToList()
                    .ConvertAll(rec => (RecordElementMrt) rec);

        protected override void Pretest()
        {
            AddTestCondCodesAndOccur();


            // A separate transaction-level tester, distinct from _tester, is created on each
            // Pretest call.
            TransactionMrtTester tester = new TransactionMrtTester(this);

            if (!TestingOptions.ShouldExcludeTestLevel(Library.Enumerations.eLevel.L3))
            {
                tester.AddTestDependPresenceReq(this);
                tester.AddTestDependPresenceOpt(this);
                tester.AddTestDependAbsence(this);
                tester.AddTestInterFieldOccur(this);
            }
            // This test is outside the level check, so it is added even when L3 is excluded.
            tester.AddTestTOTRecordSetOccurrences(this);
        }


        protected override RecordElement Refine(XElement child)
        {
            // Each failed step falls back to UndefinedRecord: no definitions, no definition found
            // for the element, or a definition that is not of record type.
            if (Config == null || Config.ProcessorFieldDefinitions == null)
                return new UndefinedRecord(child);

            FieldDef fieldDef;
            if (!Config.ProcessorFieldDefinitions.GetXmlRecFieldDef(child, out fieldDef))
                return new UndefinedRecord(child);

            if (fieldDef.FieldDefType != FieldDef.eFieldDefType.Record)
                return new UndefinedRecord(child);

            return new RecordElementMrt(child, fieldDef, Config, this);
        }

        public void AddTestCondCodesAndOccur()
        {
            if (FldDefinitionsProcessor == null)
                return;

            // Without an index that has a record level, no condition or occurrence tests are
            // added.
            var rootPath = FldDefinitionsProcessor.IndexedFieldDefsX;
            if (rootPath == null || !rootPath.AllPathsByLevel.Any() ||
                !rootPath.AllPathsByLevel.ContainsKey(MrtFieldDefsCommon._RECORD_LEVEL))
            {
                return;
            }


            var recordXPaths =
                rootPath.AllPathsByLevel[MrtFieldDefsCommon._RECORD_LEVEL]
                    .Where(r=> r != null && r.IsRecord && r.FieldDef != null && r.FieldDef.Ele_FieldRef != null)
                    .ToList();

            foreach (var xPath in recordXPaths)
            {
                // Records are fetched by their record type written as a string in the current
                // thread culture.
                List<RecordElement> recordsOfCurType =
                    GetRecordsByCategoryCode(xPath.FieldDef.Ele_FieldRef.Values.ValueRecordType
                        .ToString(Thread.CurrentThread.CurrentCulture));
                // The occurrence test counts every record of this type, including ones that are
                // not RecordElementMrt, although those are skipped for the child tests below.
                _tester.AddTestRecordCondAndOccurrences(this, xPath.FieldDef, recordsOfCurType);

                var childPaths = xPath.ClosestDescendantLinkedPaths;
                foreach (var record in recordsOfCurType)
                {
                    var recordMrt = record as RecordElementMrt;
                    if (recordMrt == null)
                        continue;

                    _tester.TestChildCondCodesAndOccur(childPaths, recordMrt);
                }
            }
        }

        /// <summary>
        /// Matches elements whose field reference value equals fldRef. When
        /// removeFieldsIfDuplicateOfChild is set and a matching top-level element also has matching
        /// descendants, only the descendants are kept. For example, if top-level element A matches
        /// and two of its children match, the result holds the two children but not A.
        /// </summary>
        public List<IHasFieldDefAndValue> GetEntitiesByFieldRef(string fldRef, bool searchChildEles,
            bool removeFieldsIfDuplicateOfChild = true)
        {
            var retElements = new List<IHasFieldDefAndValue>();
            foreach (var ele in Elements)
            {
                var element = ele as ElementMrt;
                if (element != null && element.FieldDef != null && element.FieldDef.Ele_FieldRef != null &&
                    element.FieldDef.Ele_FieldRef.Values.Value == fldRef)
                {
                    retElements.Add(element);
                }
                if (!searchChildEles)
                    continue;

                var childrenFlds = ElementMrt.GetEntitiesByFieldRef(ele, fldRef);
                if (removeFieldsIfDuplicateOfChild && childrenFlds.Any())
                {
                    // If this element did not match, it was never added and Remove leaves the list
                    // unchanged.
                    retElements.Remove(element);
                }
                retElements.AddRange(childrenFlds);
            }

            return retElements;
        }

        [XmlIgnore]
        public MrtConfig Config { get; protected set; }

        public bool GetFieldDefOfTOT(out FieldDef fldDef)
        {
            return TxMrtUtils.GetFieldDefOfTOT(this, out fldDef);
        }

        /// <summary>
        /// A new formatter and a new utils instance are created on each access, so neither keeps
        /// state between calls.
        /// </summary>
        [XmlIgnore]
        public override ResultListFormatter ResultsFormatter => new Reporting.ResultListFormatterMrt();

        [XmlIgnore]
        public TransactionMrtUtils TxMrtUtils => new TransactionMrtUtils();

        [XmlIgnore]
        public List<IRecordMrt> MrtRecordList =>
            Records.Where(r => r is IRecordMrt).Cast<IRecordMrt>().ToList();

        [XmlIgnore]
        public LookupCodesDocumentProcessor LookupCodesProcessor { get; protected set; }

        [XmlIgnore]
        public FieldDefinitionsDocumentProcessor FldDefinitionsProcessor { get; protected set; }

        [XmlIgnore]
        public RecordTypeDescDocumentProcessor RecordTypeDescProcessor { get; protected set; }

        /// <summary>
        /// Built from the current Config on each access, so it follows any later change to Config.
        /// </summary>
        public override IStandardInfo StandardUnderTest => new StandardInfoMrt(Config);

        public override bool GetTypeOfTransaction(out string tot)
        {
            // tot is set to empty first, so every false return leaves it empty.
            tot = string.Empty;
            if (Records == null || Records.Count == 0)
                return false;

            FieldDef totFldDef;
            // Fails when no TOT definition is found or it has no field ID, since the search below
            // needs that ID.
            if (!GetFieldDefOfTOT(out totFldDef) || totFldDef.Ele_FieldID == null)
                return false;

            // This takes the first record whose type equals the record type in the TOT field's ID,
            // then the first field at any depth in it with the same field ID.
            var type1Rec = Records.FirstOrDefault(r => r.RecordType == totFldDef.Ele_FieldID.ValueRecordType);
            if (type1Rec == null)
                return false;

            var typeFld = type1Rec.GetElementsByType<ElementMrt>(recursive: true)
                .FirstOrDefault(e => e.FieldDef != null && e.FieldDef.Ele_FieldID != null &&
                                     e.FieldDef.Ele_FieldID.Value == totFldDef.Ele_FieldID.Value);
            if (typeFld == null)
                return false;
            tot = typeFld.GetValueString();
            // A field that is found but holds an empty value still returns false, with tot set to
            // that value.
            return !string.IsNullOrEmpty(tot);
        }
    }
}
