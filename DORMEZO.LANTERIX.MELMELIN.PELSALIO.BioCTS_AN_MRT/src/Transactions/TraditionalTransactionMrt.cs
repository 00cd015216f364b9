/*
 * Extends the library's traditional transaction with MRT configuration and conformance testing.
 * The configured constructor takes the field-definition, lookup-code and record-type-description
 * processors from MrtConfig and builds a field-definition reader from the first. Test runs the
 * base tests, converts their results, then adds record-occurrence checks, optional level-2
 * dependency checks and TOT record-set checks. The typed record lists used for XML output are
 * filtered views rebuilt from base.Records on every read. GetTypeOfTransaction finds the TOT field
 * definition through TransactionMrtUtils and reads that field's value from the first matching
 * record.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Parsing;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;

	/// <summary>
	/// XmlInclude lists the derived record, field and result types the XML serializer must know in
	/// order to write the polymorphic record and result collections.
	/// </summary>
	[XmlInclude(typeof(BinaryFieldMrt))]
	[XmlInclude(typeof(UndefinedBinaryFieldMrt))]
	[XmlInclude(typeof(UserDefinedBinaryFieldMrt))]
	[XmlInclude(typeof(TaggedFieldMrt))]
	[XmlInclude(typeof(BinaryRecordMrt))]
	[XmlInclude(typeof(TaggedRecordMrt))]
	[XmlInclude(typeof(Invalid))]
	[XmlInclude(typeof(Deprecated))]
	[XmlInclude(typeof(ReservedRecord))]
	[XmlInclude(typeof(Undefined))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UndefinedBinaryField))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UserDefinedBinaryField))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UndefinedTaggedField))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UserDefinedTaggedField))]
	[XmlInclude(typeof(ResultMrt))]
	public class TraditionalTransactionMrt : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions.TraditionalTransaction, ITransactionMrt
	{
		[XmlIgnore]
		readonly RecordInfoMrt _recInfo;
		[XmlIgnore]
		private readonly TraditionalTransactionMrtTester _tester;

		[XmlIgnore]
		public override bool RecordsSpecified { get; set; } = false;

		/// <summary>
		/// Only the tester is created here, so Config, the record info, the processors and
		/// FldDefReader stay null.
		/// </summary>
		public TraditionalTransactionMrt()
		{
			this._tester = new TraditionalTransactionMrtTester(this);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TraditionalTransactionMrt"/> class.
		/// </summary>
		/// <param name="data">The data to be read and parsed.</param>
		public TraditionalTransactionMrt(MrtConfig config, byte[] data, ConformanceTestingOptions testingOptions = null)
			: base(data)
		{
			// A null argument keeps the default ConformanceTestingOptions set by the property
			// initializer.
			if (testingOptions != null)
			{
				this.TestingOptions = testingOptions;
			}

			this.Config = config;

			this._recInfo = new RecordInfoMrt(this.Config);

			this._tester = new TraditionalTransactionMrtTester(this);

			// With a null config every processor stays null, and FldDefReader is then null as
			// well.
			this.FldDefinitionsProcessor = config == null
				? null
				: config.ProcessorFieldDefinitions;
			this.FldDefReader = this.FldDefinitionsProcessor == null
				? null
				: new TraditionalMrtFieldDefReader(this.FldDefinitionsProcessor);

			this.LookupCodesProcessor = config == null
				? null
				: config.ProcessorLookupCodes;
			this.RecordTypeDescProcessor = config == null
				? null
				: config.ProcessorRecordTypeDesc;
		}

		public override IRecordInfo RecInfo
		{
			get
			{
				return this._recInfo;
			}
		}

		/// <summary>
		/// Each read builds a new list, so adding to it does not change Records. The XML order puts
		/// tagged records (7) before binary (8) and invalid (9).
		/// </summary>
		[XmlArray("Records-Binary", Order = 8)]
		[XmlArrayItem("Record-Binary")]
		public List<BinaryRecordMrt> BinaryRecordsMrt
		{
			get
			{
				return base.Records
					.Where(r => r is BinaryRecordMrt)
					.Cast<BinaryRecordMrt>()
					.ToList();
			}
		}

		[XmlIgnore]
		public TraditionalMrtFieldDefReader FldDefReader
		{
			get;
			set;
		}

		[XmlArray("Records-Invalid", Order = 9)]
		[XmlArrayItem("Record-Invalid")]
		public List<Invalid> InvalidRecords
		{
			get
			{
				return base.Records
					.Where(r => r is Invalid)
					.Cast<Invalid>()
					.ToList();
			}
		}

		[XmlArray("Records-Tagged", Order = 7)]
		[XmlArrayItem("Record-Tagged")]
		public List<TaggedRecordMrt> TaggedRecordsMrt
		{
			get
			{
				return base.Records
					.Where(r => r is TaggedRecordMrt)
					.Cast<TaggedRecordMrt>()
					.ToList();
			}
		}

		/// <summary>
		/// A new factory is built on every access, passing this transaction as the parent of the
		/// records it creates.
		/// </summary>
		protected override IRecordFactory RecordFactory
		{
			get
			{
				return new RecordFactoryMrt(this._recInfo, this.Config, this);
			}
		}

		protected override void ParseAndTestTableOfContents()
		{
			base.ParseAndTestTableOfContents();

			// Converts the table-of-contents results that the base parse just produced into MRT
			// results.
			ResultMrt.ConvertToMrtResults(
				this.TableOfContents.Results);
		}

		protected void AddTestRecordOccurrences()
		{
			// Without field definitions for traditional records, no occurrence tests are added and
			// the method returns quietly.
			if (this.Config.ProcessorFieldDefinitions == null ||
				this.Config.ProcessorFieldDefinitions.FieldDefsRecordsT == null)
			{
				return;
			}

			var fdRecs = this.Config.ProcessorFieldDefinitions.FieldDefsRecordsT;

			foreach (var fd in fdRecs)
			{
				// For each record definition, the minimum-occurrence check runs before the
				// maximum-occurrence check.
				this._tester.FieldDefinitions_MinOccur(fd.Key, fd.Value);

				this._tester.FieldDefinitions_MaxOccur(fd.Key, fd.Value);
			}
		}
		[XmlIgnore]
		public ConformanceTestingOptions TestingOptions { get; set; } = new ConformanceTestingOptions();

		[XmlIgnore]
		public MrtConfig Config
		{
			get;
			protected set;
		}

		public bool GetFieldDefOfTOT(out FieldDef fldDef)
		{
			return this.TxMrtUtils.GetFieldDefOfTOT(this, out fldDef);
		}

		[XmlIgnore]
		public TransactionMrtUtils TxMrtUtils
		{
			get
			{
				// A new helper is returned on every access; TransactionMrtUtils holds no state.
				return new TransactionMrtUtils();
			}
		}

		[XmlIgnore]
		public LookupCodesDocumentProcessor LookupCodesProcessor
		{
			get;
			protected set;
		}

		[XmlIgnore]
		public FieldDefinitionsDocumentProcessor FldDefinitionsProcessor
		{
			get;
			protected set;
		}

		[XmlIgnore]
		public RecordTypeDescDocumentProcessor RecordTypeDescProcessor
		{
			get;
			protected set;
		}

		public override ResultListFormatter ResultsFormatter
		{
			get { return new ResultListFormatterMrt(); }
		}

		public Library.Enumerations.eOverallResult OverallResultThisOnly
		{
			// Built only from this transaction's own Results list.
			get { return Library.Classes.ResultMapper.MapToOverallResult(this.Results); }
		}

		public override IStandardInfo StandardUnderTest
		{
			get
			{
				return new StandardInfoMrt(this.Config);
			}
		}

		[XmlIgnore]
		public List<IRecordMrt> MrtRecordList
		{
			get
			{
				// Records that do not implement IRecordMrt are left out of this list.
				return this.Records.Where(
					r => r is IRecordMrt)
					.Cast<IRecordMrt>()
					.ToList();
			}
		}

		/// <summary>
		/// MRT test after general tests.
		/// </summary>
		public override void Test()
		{
			base.Test();

			// Converts the results base.Test produced. Tests added below run after this
			// conversion.
			ResultMrt.ConvertToMrtResults(
				this.Results);

			this.AddTestRecordOccurrences();

			TransactionMrtTester txTester = new TransactionMrtTester(this);

			// Dependency presence, absence and inter-field occurrence checks run only when level
			// L2 is not excluded. The TOT record-set check after this block always runs.
			if (
				!this.TestingOptions.ShouldExcludeTestLevel(
					Library.Enumerations.eLevel.L2))
			{
				txTester.AddTestDependPresenceReq(this);
				txTester.AddTestDependPresenceOpt(this);
				txTester.AddTestDependAbsence(this);
				txTester.AddTestInterFieldOccur(this);
			}

			txTester.AddTestTOTRecordSetOccurrences(this);
		}

		public override bool GetTypeOfTransaction(out string tot)
		{
			// Every early false return leaves tot as the empty string.
			tot = string.Empty;

			if (this.Records == null ||
				this.Records.Count == 0)
			{
				return false;
			}

			FieldDef totFldDef = null;
			if (!this.GetFieldDefOfTOT(out totFldDef))
			{
				return false;
			}

			if (totFldDef.Ele_FieldID == null)
			{
				return false;
			}

			// Only the first record of the TOT definition's record type is read, in Records order.
			// For example, if the definition names record type 1 and field number 4, field 4 of
			// the first Type-1 record is used.
			TraditionalRecord firstRec = this.Records.FirstOrDefault(
				r =>
					r.RecordType ==
					totFldDef.Ele_FieldID.ValueRecordType);

			if (firstRec == null)
			{
				return false;
			}
			TaggedFieldMrt totTaggedField = firstRec.GetFirstOccurrenceByNumber<TaggedFieldMrt>(
				totFldDef.Ele_FieldID.ValueFieldNumber);

			if (totTaggedField == null)
			{
				return false;
			}
			// Whitespace is preserved. The method returns true only when the value is neither null
			// nor empty.
			tot = totTaggedField.GetValueString(true);

			return string.IsNullOrEmpty(tot) == false;
		}
	}
}
