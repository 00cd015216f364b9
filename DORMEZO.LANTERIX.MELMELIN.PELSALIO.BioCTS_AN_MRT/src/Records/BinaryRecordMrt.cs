/*
 * Wraps a parsed binary record so it can be checked against machine-readable field definitions and
 * report typed results. The constructor stores the config and parent transaction, and Refine,
 * after the base parse, swaps each raw field for a definition-aware wrapper that carries the
 * field's occurrence index. Test runs the base tests, converts their results, then appends
 * occurrence, conditional-code and total tests, followed by dependency and inter-field tests
 * unless the parent transaction excludes level 2. Lookup helpers let those testers find fields by
 * number, mnemonic or field reference, and the typed field lists feed XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
  [System.Xml.Serialization.XmlInclude(typeof(BinaryFieldMrt))]
  [System.Xml.Serialization.XmlInclude(typeof(UserDefinedBinaryFieldMrt))]
  [System.Xml.Serialization.XmlInclude(typeof(UserDefinedBinaryField))]
  [System.Xml.Serialization.XmlInclude(typeof(ResultMrt))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedBinaryFieldMrt))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedBinaryField))]
  public class BinaryRecordMrt : BinaryRecord, ITraditionalRecordMrt
  {
    protected const String XmlSerializationNs = "https://conformance.example/biometrics/biometric-conformance-test-software-biocts/DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records.Traditional.Binary";

    public BinaryRecordMrt() => TraditionalRecordMrtUtils.SetRecordDescription();

    public BinaryRecordMrt(Byte[] data, UInt32 recType, BinaryRecordParseTemplate template,
      MrtConfig config, TraditionalTransactionMrt parent)
    : base(data, recType, template)
    {
      Config = config;
      ParentTransaction = parent;
      // Both the processor and the reader stay null when the config is null or has no
      // field-definitions processor, so later lookups through them must allow for null.
      FldDefinitionsProcessor = config?.ProcessorFieldDefinitions;
      FldDefReader = FldDefinitionsProcessor == null ? null : new TraditionalMrtFieldDefReader(FldDefinitionsProcessor);
      TraditionalRecordMrtUtils.SetRecordDescription();
    }

    [System.Xml.Serialization.XmlArray("Fields", Namespace = XmlSerializationNs), System.Xml.Serialization.XmlArrayItem("Field", Namespace = XmlSerializationNs)
    ]
    public List<BinaryFieldMrt> BinaryFieldsMrt => Fields.OfType<BinaryFieldMrt>().ToList();

    [System.Xml.Serialization.XmlIgnore]
    public TraditionalMrtFieldDefReader? FldDefReader { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public FieldDefinitionsDocumentProcessor? FldDefinitionsProcessor { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public RecordMrtUtils RecMrtUtils => new RecordMrtUtils(this);

    [System.Xml.Serialization.XmlIgnore]
    public RecordTypeDescDocumentProcessor? RecordTypeDescProcessor { get; set; }

    [System.Xml.Serialization.XmlArray("Fields-UserDefined", Namespace = XmlSerializationNs),
     System.Xml.Serialization.XmlArrayItem("Field-UserDefined", Namespace = XmlSerializationNs)
    ]
    public List<UserDefinedBinaryFieldMrt> UserDefinedBinaryFieldsMrt =>
      Fields.OfType<UserDefinedBinaryFieldMrt>().ToList();

    /// <summary>
    /// Under the XmlSerializer "Specified" convention, a false value keeps the base Fields member
    /// out of the XML, leaving the typed field arrays above as the serialized form.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    // ReSharper disable once MemberCanBeProtected.Global
    public override Boolean FieldsSpecified { get; set; } = false;

    /// <summary>
    /// Maps each field number to how many fields with that number Refine has passed so far; the
    /// current count is the occurrence index given to the wrapper built for that field.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once FieldCanBeMadeReadOnly.Global
    protected Dictionary<UInt32, UInt32> FieldNumberCount = new();

    /// <summary>
    /// Adds one minimum-occurrence and one maximum-occurrence result for every field-type
    /// definition under this record's conditional codes; nothing is added when the record has no
    /// child definition info.
    /// </summary>
    public void AddTestsMinOccurAndMaxOccur()
    {
      var recDef = TraditionalRecordMrtUtils.GetRecordChildInfo(this);
      if(recDef == null)
        return;
      // Flattens the definition lists of all conditional codes into one sequence, so a definition
      // listed under two codes is tested twice.
      foreach(var fldDef in recDef.CondCodeChildren.SelectMany(conditionCode => conditionCode.Value))
      {
        // Entries that are not field definitions have no field number to count, so they are
        // skipped.
        if(fldDef.TypeIsFieldType() == false)
          continue;
        AddTestMinOccur(fldDef);
        AddTestMaxOccur(fldDef);
      }
    }

    protected override void Refine(Byte[]? data = null)
    {
      // The base parse must run first, since it fills Fields with the raw parsed fields that are
      // wrapped below.
      base.Refine(data);
      if(Fields == null || Fields.Any() == false)
        return;
      for(var x = 0; x < Fields.Count; x++)
      {
        var unrefinedField = Fields[x];
        // The count rises before wrapping, so occurrences are numbered from 1; for fields numbered
        // 2, 3, 2 the second field 2 gets index 2.
        if(FieldNumberCount.ContainsKey(unrefinedField.FieldNumber))
          FieldNumberCount[unrefinedField.FieldNumber]++;
        else
          FieldNumberCount[unrefinedField.FieldNumber] = 1;

        // Without record field definitions the field keeps its parsed type but has still been
        // counted.
        if(Config.ProcessorFieldDefinitions == null ||
          Config.ProcessorFieldDefinitions.FieldDefsRecordsT == null)
          continue;
        var fldDefReader = new TraditionalMrtFieldDefReader(Config.ProcessorFieldDefinitions);
        var success =
          fldDefReader.GetFieldDefTrad(unrefinedField, out var fieldDef, false);
        // Only consulted when no definition is found, to choose between the user-defined and the
        // undefined wrapper.
        var isUserDefined = fldDefReader.FieldIsUserDefined(unrefinedField);
        // A field with no definition is wrapped as user-defined or undefined, and refining then
        // moves on to the next field.
        if(success == false)
        {
          switch(isUserDefined)
          {
            case true:
              unrefinedField = new UserDefinedBinaryFieldMrt(unrefinedField as BinaryField, null, this,
                FieldNumberCount[unrefinedField.FieldNumber]);
              break;
            default:
              unrefinedField = new UndefinedBinaryFieldMrt(unrefinedField as BinaryField, null, this,
                FieldNumberCount[unrefinedField.FieldNumber]);
              break;
          }
          Fields[x] = unrefinedField;
          continue;
        }
        if(unrefinedField is not BinaryField binaryField)
          return;
        // A field with a definition becomes a BinaryFieldMrt holding that definition and its
        // occurrence index, replacing the raw entry at the same position.
        Fields[x] = new BinaryFieldMrt(binaryField, fieldDef, this, FieldNumberCount[unrefinedField.FieldNumber]);
      }
    }

    private void AddTestMaxOccur(FieldDef fldDef)
    {
      if(fldDef == null)
        return;
      var maxAllowedOccurrences = fldDef.Ele_MaxOccur.Value;
      // An unbounded maximum makes the test pass whatever the count, so the numeric value is then
      // ignored.
      var maxOccurIsStar = fldDef.Ele_MaxOccur.ValueType == MaxOccur.eMaxOccurType.Unbound;
      var numberOfFieldsPresent = CountFieldsByNumber(fldDef.Ele_FieldID.ValueFieldNumber);
      // The raw text of the maximum is shown, so an unbounded limit appears as written in the
      // definition rather than as a number.
      var msg = $"The the maximum number of field occurrences allowed is {fldDef.Ele_MaxOccur.GetValueRaw()}. The number of fields present is {numberOfFieldsPresent}.";
      // With a maximum of 1 and two fields of that number present, 2 <= 1 fails and the result is
      // Error.
      eResult eResult = maxOccurIsStar ? eResult.Ok : numberOfFieldsPresent <= maxAllowedOccurrences ? eResult.Ok : eResult.Error;
      var testName = new TestNameFormatterMrt().TestNameFormat(fldDef, MaxOccur.ElementName);
      Results.Add(new ResultMrt(eLevel.L1, testName, eResult, new MrtTestReference(fldDef.Ele_MaxOccur), msg));
    }

    private void AddTestMinOccur(FieldDef fldDef)
    {
      if(fldDef == null)
        return;
      var minAllowedOccurrences = fldDef.Ele_MinOccur.Value;
      var numberOfFieldsPresent = CountFieldsByNumber(fldDef.Ele_FieldID.ValueFieldNumber);
      var msg = $"The the minimum number of field occurrences allowed is {minAllowedOccurrences}. The number of fields present is {numberOfFieldsPresent}.";
      // With a minimum of 1 and no field of that number present, 0 >= 1 fails and the result is
      // Error; a minimum of 0 always passes.
      eResult eResult = numberOfFieldsPresent >= minAllowedOccurrences ? eResult.Ok : eResult.Error;
      var testName = new TestNameFormatterMrt().TestNameFormat(fldDef, MinOccur.ElementName);
      Results.Add(new ResultMrt(eLevel.L1, testName, eResult, new MrtTestReference(fldDef.Ele_MinOccur), msg));
    }

    [System.Xml.Serialization.XmlIgnore]
    public MrtConfig? Config { get; protected set; }

    /// <summary>
    /// Returns false with a null string when there is no parent transaction; otherwise the parent
    /// supplies both.
    /// </summary>
    public Boolean GetTypeOfTransaction(out String? str)
    {
      str = null;
      return ParentTransaction != null && ParentTransaction.GetTypeOfTransaction(out str);
    }

    [System.Xml.Serialization.XmlIgnore]
    public RecordMrtTester RecordMrtTester => new RecordMrtTester(this);

    [System.Xml.Serialization.XmlIgnore]
    public RecordMrtUtils RecordMrtUtils => new RecordMrtUtils(this);

    /// <summary>
    /// Returns this record when every named definition belongs to it, otherwise the parent
    /// transaction, which may be null; a null or empty list gives null.
    /// </summary>
    public Object? GetClosestCommonParent(IEnumerable<String>? fieldDefs)
    {
      if(fieldDefs == null)
        return null;
      var fldDefs = fieldDefs.ToArray();
      if(fldDefs.Any() == false)
        return null;
      if(RecMrtUtils.FieldDefsHaveSameParentRecord(this, fldDefs)) return this;
      return ParentTransaction;
    }

    public List<IHasFieldDefAndValue> GetFieldDefsAndValues(UInt32 fldNum, String? mnem = null)
    {
      // A null mnemonic matches any mnemonic; Cast needs each matching field to implement
      // IHasFieldDefAndValue, or the ToList call throws.
      var c = Fields.Where(f => f.FieldNumber == fldNum && (mnem == null || f.Mnemonic == mnem));
      return c.Cast<IHasFieldDefAndValue>().ToList();
    }

    [System.Xml.Serialization.XmlIgnore]
    public RecordDesc? RecordDesc { get; set; }

    public String? RecordDetails { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public TraditionalTransactionMrt? ParentTransaction { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public ITransactionMrt? ParentTx => ParentTransaction;

    [System.Xml.Serialization.XmlIgnore]
    public TraditionalRecordMrtUtils TraditionalRecordMrtUtils => new TraditionalRecordMrtUtils(this);

    List<TraditionalField> ITraditionalRecordMrt.Fields { get => base.Fields; set => base.Fields = value; }

    public List<IHasFieldDefAndValue>? GetEntitiesByFieldRef(String fldRef)
    {
      var r = new List<IHasFieldDefAndValue>();
      // Only BinaryFieldMrt entries are searched, and the field reference must match the raw text
      // exactly; no match gives an empty list, never null.
      foreach(var bf in BinaryFieldsMrt)
        if(bf.FieldDef != null)
          if(bf.FieldDef.Ele_FieldRef != null)
            if(bf.FieldDef.Ele_FieldRef.GetValueRaw() == fldRef)
              r.Add(bf);
      return r;
    }

    [System.Xml.Serialization.XmlIgnore]
    public override ResultListFormatter ResultsFormatter => new ResultListFormatterMrt();

    public override void Test()
    {
      base.Test();
      // Base results are converted before any MRT test appends results, so the whole list has one
      // result type.
      ResultMrt.ConvertToMrtResults(Results, null);
      RecordMrtTester.AddTestCondCode(this);
      AddTestsMinOccurAndMaxOccur();
      RecordMrtTester.AddTestTOTFieldOccurrences(this);
      RecordMrtTester.AddTestTOTRecordAllowed(this);
      RecordMrtTester.AddTestTOTFieldDetailTests(this, true);
      // Requires a parent transaction, since the null-forgiving access throws when it is null;
      // level-2 tests are skipped when its options exclude that level.
      if(ParentTransaction!.TestingOptions.ShouldExcludeTestLevel(eLevel.L2))
        return;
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

    public override String TestTitle => $"Record[{RecordType}]";
  }
}
