using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser.Toc;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;
using File = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.FileIO;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.InformationItem;
using Util = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions
{
    /// <summary>
    ///     Generic Class of a Transaction and Facilitates Reading and Writing Transactions as well as
    ///     Parsing of content. Inheriting types should have any specific functionality implemented that pertains
    ///     to the Tagged Standard. Any functionality that pertains specifically to the Traditional Standard AND
    ///     is relevant to all inheriting types should be implemented here.
    /// </summary>
    public abstract class TraditionalTransaction : IAnsiPelsalioTransaction, ITestTransaction
    {
        /// <summary>
        ///     Any Parsing Nuances found by the Transaction will be displayed here. Additionally, this class
        ///     provides methods that verify various aspects of the Transaction.
        /// </summary>
        [XmlIgnore]
        public TransactionParsingTester ParsingTester;

        private List<TraditionalRecord> records;
        private TransactionContentTable toc;

        /// <summary>
        ///     The Record Information used to build the Table of Contents.
        /// </summary>
        public abstract IRecordInfo RecInfo { get; }

        /// <summary>
        ///     The Factory used to create Records.
        /// </summary>
        [XmlIgnore]
        protected abstract IRecordFactory RecordFactory { get; }

        /// <summary>
        ///     Information about the Standard under test.
        /// </summary>
        public abstract IStandardInfo StandardUnderTest { get; }

        /// <summary>
        ///     Gets the Type of Transaction value.
        /// </summary>
        /// <param name="tot">The Type of Transaction found.</param>
        /// <returns>Returns True if the Type of Transaction was found.</returns>
        public abstract bool GetTypeOfTransaction(out string tot);

        /// <summary>
        ///     Determines if the Records are specified.
        /// </summary>
        [XmlIgnore]
        public virtual bool RecordsSpecified { get; set; } = true;

        /// <summary>
        ///     Constructor of Transaction Class.
        /// </summary>
        protected TraditionalTransaction()
        {
            ParsingTester = new TransactionParsingTester(this);
            GenerateUserDefinedFieldDataOverrideList();
            // Results and Records are created after the override list is loaded, so a failure
            // reading the file happens before any state is set.
            Results = new List<Result>();
            Records = new List<TraditionalRecord>();
        }

        /// <summary>
        ///     Constructor of Transaction Class.
        /// </summary>
        /// <param name="data">The byte array of data in a file.</param>
        protected TraditionalTransaction(byte[] data) : this()
        {
            Data = data;
        }

        // Order is needed to ensure it comes after this Records in the XML output.
        [XmlArrayItem("Record")]
        [XmlArray("Records", Order = 7)]
        public List<TraditionalRecord> Records
        {
            get { return records; }
            set { records = value; }
        }

        #region Properties specific to the Traditional Encoding

        /// <summary>
        ///     Represents the Contents of a Type-1 Record. It is also the static structure for all Records within a Transaction.
        /// </summary>
        [XmlElement(Order = 5)]
        public TransactionContentTable TableOfContents
        {
            get { return toc; }
            set { toc = value; }
        }

        #endregion

        /// <summary>
        ///     The data will set the Transaction Data; Parse the Data; Run Tests on the Parsed Data.
        /// </summary>
        /// <param name="data">The data under test.</param>
        /// <param name="udfpath">The User-Defined Field override data.</param>
        public virtual void CreateInstance(byte[] data, string udfpath)
        {
            if (udfpath != UdfOverrideFilePath)
            {
                UdfOverrideList = null;
            }
            UdfOverrideFilePath = udfpath;
            GenerateUserDefinedFieldDataOverrideList();
            Reset();
            Data = data;
            // The table is only constructed here. Parse builds a new one again before reading
            // records.
            TableOfContents = new TransactionContentTable(RecInfo, Data);
        }

        /// <summary>
        ///     Adds an Empty Record of the specified type.
        /// </summary>
        /// <param name="type">The Type of Record to Add.</param>
        public void AddEmptyRecord(uint type)
        {
            // Records added this way start with no bytes.
            Records.Add(RecordFactory.MakeRecord(type, new byte[0]));
        }

        /// <summary>
        ///     Automatically invokes AutoFix() on all Records.
        /// </summary>
        public void AutoFix()
        {
            // ToList takes a snapshot so that a record's AutoFix cannot break this enumeration if
            // it changes the list.
            foreach (TraditionalRecord rec in Records.ToList())
            {
                rec.AutoFix();
            }
        }

        /// <summary>
        ///     Pulls out all information about users and last updates to certain records to add to the Type-1 Record.
        /// </summary>
        /// <param name="sortRec1Fields">
        ///     If true will also cause Fields to be sorted. False will not sort Fields. If this is left
        ///     unspecified, it will default to sorting the Type-1 Record. This parameter exists to support certain ANSI/PELSALIO standards that
        ///     placed Field Number 1 IDC after Field Num 2.001 IDC.
        /// </param>
        public void AutoFixTocTable(bool sortRec1Fields = true)
        {
            // The table is only rebuilt for a transaction that has been loaded. With no Data,
            // nothing changes.
            if (Data == null || Records == null)
            {
                return;
            }

            uint amtOfRecs = 0;
            var recInfo = new List<SubField>();

            // The leading Type-1 record is left out of the count because the count item below
            // lists Type-1 itself. A Type-1 record found at any other position is still listed as
            // a content entry.
            foreach (TraditionalRecord rec in Records.Where(rec => rec != null && !(rec.RecordType == 1 && Records.IndexOf(rec) == 0)))
            {
                // The count is taken after filtering, so it matches the number of content
                // subfields that follow. For example, a Type-1 record followed by Types 2, 14 and
                // 14 gives a count of 3 and three subfields.
                amtOfRecs++;
                recInfo.Add(new SubField(new List<IInformationItem>
                {
                    new InformationItem(Ascii.DigitsInNumberToAsciiBytes(rec.RecordType)) { ParentRecordType = 1, ParentFieldNumber = 3 },
                    new InformationItem(Ascii.DigitsInNumberToAsciiBytes(rec.Idc ?? 0)) { ParentRecordType = 1, ParentFieldNumber = 3 }
                }));
            }

            var rt = new List<SubField>();
            rt.Add(new SubField(new List<IInformationItem>
            {
                // Record Type is 1.
                new InformationItem(new byte[] {49}) { ParentRecordType = 1, ParentFieldNumber = 3 },
                // Amount of Record
                new InformationItem(Ascii.DigitsInNumberToAsciiBytes(amtOfRecs)) { ParentRecordType = 1, ParentFieldNumber = 3 }
            }));
            rt.AddRange(recInfo);

            // This cast throws if the first Type-1 record is not a TaggedRecord.
            var rec1 = (TaggedRecord)GetAllRecordsOfType(1).FirstOrDefault();
            // When there is no Type-1 record, a minimal one is built with field 1.001 and field
            // 1.003, serialized, and then re-created through the factory. This gives it the
            // concrete record type used for Type-1 records.
            if (null == rec1)
            {
                var temp = new TaggedRecord(new TaggedField(new SubField(new InformationItem()))
                {
                    RecordType = 1,
                    FieldNumber = 1,
                    FieldNumberRaw = new List<byte>(new byte[] { 0x30, 0x30, 0x31 }),
                    RecordTypeRaw = new List<byte>(new byte[] { 0x31 })
                });
                temp.RecordType = 1;
                var rec1Type = temp.Refine(new TaggedField(rt)
                {
                    RecordType = 1,
                    FieldNumber = 3,
                    FieldNumberRaw = new List<byte>(new byte[] { 0x30, 0x30, 0x33 }),
                    RecordTypeRaw = new List<byte>(new byte[] { 0x31 })
                });
                temp.Fields.Add(rec1Type);

                // AutoFix runs before Write, presumably so that lengths and derived fields are
                // correct before the bytes are captured.
                temp.AutoFix();
                temp.Data = temp.Write().ToArray();
                var tempRec = RecordFactory.MakeRecord(1, temp.Data);
                tempRec.Parse();
                // The new Type-1 record is inserted first, which is the position the parser and
                // the Type-1-first test expect.
                Records.Insert(0, tempRec);
            }
            else
            {
                TraditionalField recType = rec1.GetFirstOccurrenceByNumber<TraditionalField>(3);

                if (recType == null)
                {
                    // In this branch the record is not re-sorted, fixed or rewritten, so rec1.Data
                    // still holds the earlier bytes until something else rewrites it.
                    rec1.Fields.Add(rec1.Refine(new TaggedField(rt)
                    {
                        RecordType = 1,
                        FieldNumber = 3,
                        FieldNumberRaw = new List<byte>(new byte[] { 0x30, 0x30, 0x33 }),
                        RecordTypeRaw = new List<byte>(new byte[] { 0x31 })
                    }));
                }
                else
                {
                    // The whole subfield list is replaced, so any content entries that were there
                    // before are discarded.
                    recType.SubFields = rt;

                    // Sorting is optional because some standards place field 1 after field 2
                    // within Type-1.
                    if (sortRec1Fields)
                    {
                        rec1.Fields = rec1.Fields.OrderBy(o => o.FieldNumber).ToList();
                    }

                    rec1.AutoFix();
                    rec1.Data = rec1.Write().ToArray();
                }
            }
        }

        /// <summary>
        ///     Clears the Comparison Results from the transaction, all records, and all fields.
        /// </summary>
        public void Clear()
        {
            Results.Clear();

            foreach (TraditionalRecord rec in Records.ToList())
            {
                rec.Results.Clear();
                foreach (TraditionalField field in rec.Fields)
                {
                    field.Results.Clear();
                }
            }
            // Subfields and information items exist only on tagged records, so their results are
            // cleared in a second pass.
            foreach (var rec in Records.Where(rec => rec is TaggedRecord))
            {
                foreach (TaggedField field in ((TaggedRecord)rec).TaggedFields)
                {
                    foreach (SubField subField in field.SubFields)
                    {
                        subField.Results.Clear();
                        foreach (InformationItem infoItem in subField.InformationItems)
                        {
                            infoItem.Results.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Determines if the Transaction's Data was Parsed.
        /// </summary>
        /// <returns>Returns a Result.</returns>
        public Result DataWasParsed()
        {
            return ParsingTester.DataWasParsed();
        }

        /// <summary>
        ///     Generates a List of key-pair entries for the user-defined field data overrides. This is used to
        ///     create user-defined field data which did not meet the packing constraint rules in the transtaction. This
        ///     list usually comes from a text file with the parameters separated by a comma.
        /// </summary>
        public void GenerateUserDefinedFieldDataOverrideList()
        {
            // The override list is static and is read only once per process. After that, a
            // different path has no effect until UdfOverrideList is set to null.
            if (UdfOverrideList != null)
            {
                return;
            }
            if (UdfOverrideFilePath == null)
            {
                return;
            }

            // This is reached from the constructor too, so a path that cannot be read surfaces
            // when a transaction is constructed.
            List<string> fileLines = File.ReadTextFileAsLines(UdfOverrideFilePath);

            var parameters = new List<UdfOverride>();
            foreach (string line in fileLines.ToList())
            {
                string l = line.Trim();
                if (string.IsNullOrEmpty(l))
                {
                    continue;
                }
                // Lines that begin with '#' are comments. Blank lines are skipped as well.
                if (l.StartsWith("#"))
                {
                    continue;
                }
                // The expected line format is record, field, type, data, and then optional extra
                // values. For example, "2,5,AN,ABC,x,y" gives record 2, field 5, type "AN", data
                // "ABC" and extras x and y. Lines with fewer than four values, or with a
                // non-numeric record or field, are skipped without any message.
                string[] vals = l.Split(',');
                if (vals.Count() < 4)
                    continue;
                if (vals[0] == null || vals[1] == null || vals[2] == null || vals[3] == null)
                    continue;
                int vr;
                if (!int.TryParse(vals[0].Trim(), out vr))
                    continue;
                int vf;
                if (!int.TryParse(vals[1].Trim(), out vf))
                    continue;
                string vt = vals[2].Trim();
                if (string.IsNullOrEmpty(vt))
                    continue;
                string vd = vals[3].Trim();
                if (string.IsNullOrEmpty(vd))
                    continue;
                var vc = new List<string>();
                for (int x = 4; x < vals.Count(); x++)
                {
                    // The extra values are stored untrimmed, unlike the first four.
                    vc.Add(vals[x]);
                }
                parameters.Add(new UdfOverride(vr, vf, vt, vd, vc));
            }

            UdfOverrideList = parameters;
        }

        /// <summary>
        ///     Gets all the fields in the Transaction.
        /// </summary>
        public List<TraditionalField> GetAllFields()
        {
            var rtn = new List<TraditionalField>();
            foreach (TraditionalRecord rec in Records.ToList())
            {
                rtn.AddRange(rec.Fields);
            }

            // ToList returns a copy, so callers can change the result without touching the
            // records' own field lists.
            return rtn.ToList();
        }

        /// <summary>
        ///     Gets all the fields of a particular type and field number in the Transaction.
        /// </summary>
        /// <param name="recType">The Type of Record.</param>
        /// <param name="fldNum">The Field Number.</param>
        /// <returns>Returns all fields of the specified type.</returns>
        public List<TraditionalField> GetAllFields(uint recType, uint fldNum)
        {
            var fields = new List<TraditionalField>();
            if (Records != null)
            {
                foreach (TraditionalRecord rec in Records.Where(rec => rec.RecordType == recType))
                {
                    List<TraditionalField> fld = rec.GetAllFieldsByNumber<TraditionalField>(fldNum);
                    if (fld == null)
                    {
                        continue;
                    }

                    fields.AddRange(fld);
                }
            }
            return fields;
        }

        /// <summary>
        ///     Gets all the fields of a particular type and field number in the Transaction.
        /// </summary>
        /// <param name="fldNum">The Field Number.</param>
        /// <returns>Returns all fields of the specified type.</returns>
        public List<TraditionalField> GetAllFields(uint fldNum)
        {
            var fields = new List<TraditionalField>();
            if (Records != null)
            {
                foreach (TraditionalRecord rec in Records.ToList())
                {
                    List<TraditionalField> fld = rec.GetAllFieldsByNumber<TraditionalField>(fldNum);
                    if (fld == null)
                    {
                        continue;
                    }

                    fields.AddRange(fld);
                }
            }
            return fields;
        }

        /// <summary>
        ///     Gets all the records of a particular type in the Transaction.
        /// </summary>
        /// <param name="type">The Type of Record.</param>
        public List<TraditionalRecord> GetAllRecordsOfType(uint type)
        {
            // A null Records list yields an empty list rather than null.
            return Records == null ? new List<TraditionalRecord>() : Records.Where(record => record.RecordType == type).ToList();
        }

        /// <summary>
        ///     Gets all the fields with vendor extensions in the Transaction.
        /// </summary>
        public List<TaggedField> GetAllTaggedFields()
        {
            var rtn = new List<TaggedField>();
            if (Records != null)
            {
                foreach (var rec in Records.Where(rec => rec is TaggedRecord))
                {
                    rtn.AddRange(((TaggedRecord)rec).TaggedFields);
                }
            }
            return rtn;
        }

        /// <summary>
        ///     Determines if the Transaction has data.
        /// </summary>
        /// <returns>Returns a Result.</returns>
        public Result HasData()
        {
            return ParsingTester.HasData();
        }

        /// <summary>
        ///     The data will set the Transaction Data; Parse the Data; The Data is not tested.
        /// </summary>
        /// <param name="data">Byte Array representation of PELSALIO Data.</param>
        /// <returns>Returns True if no Warnings or Errors are found.</returns>
        public bool Parse(byte[] data)
        {
            Data = data;
            return Parse();
        }

        /// <summary>
        ///     Prints a Summary of the Parsed Data. This is a quick summary of Records in the Transaction.
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        public void PrintRecordSummary(StringBuilder sb)
        {
            if (Data == null)
            {
                sb.AppendLine("There was No Data passed in.");
                return;
            }
            sb.AppendLine(Util.LineBreakTitleBetween("Record Summary", '='));
            sb.AppendLine();
            // This assumes the table exists. Data set without going through Parse or
            // CreateInstance leaves it unset.
            sb.Append(TableOfContents.ToStringWithoutResults());
        }

        /// <summary>
        ///     Processes the Traditional Transaction
        /// </summary>
        public bool Process()
        {
            // Process reads the override list before parsing so the overrides are available to
            // record parsing.
            GenerateUserDefinedFieldDataOverrideList();
            // Tests run even when parsing reports a failure. The returned value reflects only the
            // parse.
            bool result = Parse();
            Test();
            return result;
        }

        /// <summary>
        ///     Resets the Transaction to an empty state.
        /// </summary>
        public void Reset()
        {
            // TableOfContents is not cleared here, so it keeps its previous value until Parse or
            // CreateInstance sets a new one.
            Data = null;
            Records = new List<TraditionalRecord>();
            Results = new List<Result>();
        }

        /// <summary>
        ///     Updates the Transaction Data from the collection of Fields.
        /// </summary>
        /// <returns>Returns the updated Transaction Data.</returns>
        public byte[] UpdateData()
        {
            Data = Write();
            return Data;
        }

        /// <summary>
        ///     Writes out the Fields to a byte[].
        /// </summary>
        /// <returns>Returns the Fields of the Transaction as an instance of a byte[].</returns>
        public byte[] Write()
        {
            // The output is the records written one after another in list order. No separators are
            // added, because each record carries its own length.
            var temp = new List<byte>();
            foreach (TraditionalRecord rec in Records.ToList())
            {
                temp.AddRange(rec.Write());
            }
            return temp.ToArray();
        }

        /// <summary>
        ///     Parses the Table of Contents. This is a separate method so that inheriting classes can assign specific types
        ///     to the TableOfContents and invoke this method which will in turn use those type specific structures (Indexes) instead of parsing T1
        ///     from the original data., instead of relying on the base type (such as V2_0
        /// </summary>
        protected virtual void ParseAndTestTableOfContents()
        {
            TableOfContents.Parse();
            TableOfContents.Test();
        }

        /// <summary>
        ///     Performs Basic Parse Tests.
        /// </summary>
        protected virtual void PerformBasicParsingTests()
        {
            // Results are produced under en-US on this thread. The thread's culture is changed and
            // is not restored afterwards.
            var culture = new CultureInfo(EnglishLocality);
            Thread.CurrentThread.CurrentCulture = culture;

            if (Data == null)
            {
                // Checks still run without data. The later tests report their own results for that
                // case.
                Results.Add(new Result(eLevel.L2, "No Data", eResult.Critical, "No data was passed in. The file may have been deleted after loading but before parsing."));
            }

            // Test names from the table are prefixed with "Transaction-" before being copied, so
            // they can be told apart from record-level names.
            if (TableOfContents != null)
            {
                TableOfContents.Results.ForEach(res => res.Test = TestNameFormat(res.Test));

                Results.AddRange(TableOfContents.Results);
            }
            Results.Add(HasData());
            Results.Add(DataWasParsed());
            Results.Add(ParsingTester.TestMaxRecordCount());
            Results.Add(ParsingTester.TestNoReservedRecords());
            Results.Add(ParsingTester.TestType1First());
            // This test adds its result itself, unlike the tests around it.
            ParsingTester.AddTestType1Ascii();
            Results.Add(ParsingTester.TestOnlyOneType1());
            Results.Add(ParsingTester.TestAdditionalRecordPresent());
            Results.Add(ParsingTester.TestTransactionContentMatchesRecords());
        }

        /// <summary>
        ///     Performs a Character Encoding process after parsing on all Binary Fields in the transaction.
        /// </summary>
        protected virtual void SetBinaryRecordEncodings()
        {
            foreach (TraditionalRecord rec in Records.Where(rec => rec is BinaryRecord))
            {
                rec.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
                foreach (BinaryField field in ((BinaryRecord)rec).BinaryFields)
                {
                    field.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
                    foreach (SubField subField in field.SubFields)
                    {
                        subField.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
                        foreach (InformationItem infoItem in subField.InformationItems)
                        {
                            infoItem.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Performs a Character Encoding process after parsing on all Image Fields in the transaction.
        /// </summary>
        /// <param name="field">The Field being parsed.</param>
        /// <returns>Returns True if Image Data was encountered.</returns>
        protected virtual bool SetImageDataEncodings(TaggedField field)
        {
            // Field 999 holds image data and is marked Binary. The caller skips the ASCII
            // assignment for it.
            if (field.FieldNumber == 999)
            {
                field.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
                foreach (SubField subField in field.SubFields)
                {
                    subField.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
                    foreach (InformationItem infoItem in subField.InformationItems)
                    {
                        infoItem.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Performs a Character Encoding process after parsing on all Vendor Extended Fields in the transaction.
        /// </summary>
        protected virtual void SetTaggedRecordEncodings()
        {
            // This runs after every record and field has been set to ASCII, and overrides
            // subfields and items. The binary pass runs last, so it takes precedence for binary
            // records.
            foreach (TraditionalRecord rec in Records.Where(rec => rec is TaggedRecord))
            {
                foreach (TaggedField field in ((TaggedRecord)rec).TaggedFields)
                {
                    if (SetImageDataEncodings(field))
                    {
                        continue;
                    }

                    foreach (SubField subField in field.SubFields)
                    {
                        subField.SpecifiedCharacterEncoding = CharacterEncodingPresent;
                        foreach (InformationItem infoItem in subField.InformationItems)
                        {
                            infoItem.SpecifiedCharacterEncoding = CharacterEncodingPresent;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Tests Records.
        /// </summary>
        protected virtual void TestRecords()
        {
            foreach (TraditionalRecord rec in Records.ToList())
            {
                rec.Test();                
            }
        }

        /// <summary>
        ///     This is used to show the Results of the Transaction Comparison Tests.
        /// </summary>
        public virtual ResultListFormatter ResultsFormatter
        {
            get { return new ResultListFormatter(); }
        }

        #region Generic Properties

        /// <summary>
        ///     Always returns EN-US.
        /// </summary>
        [XmlIgnore]
        public string EnglishLocality
        {
            get { return "en-US"; }
            // Setting this property does nothing, so the value is always "en-US".
            set { }
        }

        /// <summary>
        ///     The Standard Encoding of the Transaction. Always returns Traditional.
        /// </summary>
        public AnsiPelsalioStandardEncodings.eEncoding StandardEncoding
        {
            get { return AnsiPelsalioStandardEncodings.eEncoding.Traditional; }
        }

        /// <summary>
        ///     Returns the Setting of the ASCII Character Encoding Present.
        /// </summary>
        [XmlIgnore]
        public CharacterEncoding.eCharacterEncoding CharacterEncodingPresent
        {
            get { return CharacterEncoding.eCharacterEncoding.ASCII; }
        }

        /// <summary>
        ///     Stores the File in memory.
        /// </summary>
        [XmlIgnore]
        public byte[] Data { get; set; }

        /// <summary>
        ///     Determines if the Transaction was Modified in the Editor.
        /// </summary>
        [XmlIgnore]
        public bool ModifiedInEditor { get; set; }

        /// <summary>
        ///     This is an Overall Pass/Fail of the PELSALIO File.
        /// </summary>
        [XmlElement(Order = 1)]
        public eOverallResult OverallResult
        {
            get
            {
                // An empty result list means Test has not run. Records are not consulted in that
                // case.
                if (Results.Count == 0)
                {
                    return eOverallResult.None;
                }
                if (OverallResultTransactionLevel == eOverallResult.Fail)
                {
                    return eOverallResult.Fail;
                }

                // A warning alone never causes Fail. Only CRITICAL or ERROR, at transaction or
                // record level, does.
                return Records.ToList().Any(rec => rec.OverallResult == eOverallResult.Fail) ? eOverallResult.Fail : eOverallResult.Pass;
            }
        }

        /// <summary>
        ///     Comparison Results for Transaction Level Tests.
        /// </summary>
        [XmlArrayItem("Result")]
        [XmlArray("Results", Order = 6)]
        public List<Result> Results { get; set; }

        /// <summary>
        ///     This is an Overall Pass/Fail of the Transaction ONLY.
        /// </summary>
        public eOverallResult OverallResultTransactionLevel
        {
            // CRITICAL and ERROR count as failures. WARNING and MESSAGE do not.
            get { return Results.ToList().Any(result => result.Results == eResult.Critical || result.Results == eResult.Error) ? eOverallResult.Fail : eOverallResult.Pass; }
        }

        public eOverallResult OverallResultThisOnly
        {
            get { return OverallResultTransactionLevel; }
        }

        #endregion

        public Report MakeReport(string fileUnderTestPath, string logPath = null)
        {
            int pass = ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok);
            int message = ResultListAnalysis.GetCountOfResultType(Results, eResult.Message);
            int warning = ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning);
            int error = ResultListAnalysis.GetCountOfResultType(Results, eResult.Error);
            int critical = ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical);

            // Record totals are added to the transaction counts, so the report covers every level.
            foreach (TraditionalRecord rec in Records.ToList())
            {
                pass += rec.TotalPassResults;
                message += rec.TotalMessageResults;
                warning += rec.TotalWarningResults;
                error += rec.TotalErrorResults;
                critical += rec.TotalCriticalErrorResults;
            }

            return new Report(fileUnderTestPath, OverallResult, pass, message, warning, error, critical,
                    logPath);
        }

        /// <summary>
        ///     Title of the Document.
        /// </summary>
        public string Title
        {
            get { return string.Format("{0} {1} Document", StandardUnderTest.StandardTitle, StandardEncoding); }
        }

        #region Traditional Specific Methods

        /// <summary>
        ///     This method assumes procedurally that the Table of Contents was already parsed so it may use it. Performs the
        ///     process of Parsing the Table of Contents, Creates Records and add them to the master Record container, and assignes
        ///     character encodings.
        /// </summary>
        public bool Parse()
        {
            var message = new StringBuilder("The Record Lengths specified by each record header are used to parse the transaction. ");
            // Records are cleared before the null check, so parsing with no data leaves an empty
            // record list and returns false.
            Records.Clear();
            if (Data == null)
            {
                return false;
            }

            // The table is rebuilt from the current Data, so a table set earlier through
            // CreateInstance is replaced here.
            TableOfContents = new TransactionContentTable(RecInfo, Data);
            ParseAndTestTableOfContents();

            uint index = 0;

            // This is a long so that the subtraction can drop below zero once a truncated record
            // has been consumed.
            long remainingSize = Data.Length;
            bool reportDataSizeError = false;
            foreach (TableItem ti in TableOfContents.Contents)
            {
                if (remainingSize <= 0)
                {
                    break;
                }
                if (ti.Length > remainingSize)
                {
                    message.Append(string.Format("Record Type {0} at byte index {3} specifies a Record Length of {1} bytes, but only {2} bytes are available in the Transaction at byte index {3}. The Record is parsed with the available data and any Records specified after it are not parsed.",
                            ti.RecordType, ti.Length, remainingSize, index));
                    reportDataSizeError = true;
                }
                // The copy is clamped to the bytes that remain. For example, with 100 bytes left
                // and a declared length of 250, only 100 bytes are copied into the record.
                long size = System.Math.Min(ti.Length, remainingSize);
                // A zero-length table entry creates no record and leaves index unchanged, so the
                // next entry starts at the same byte.
                if (size <= 0)
                {
                    continue;
                }

                var data = new byte[size];
                System.Array.Copy(Data, index, data, 0, size);
                Records.Add(RecordFactory.MakeRecord(ti.RecordType, data));

                // The cursor advances by the declared length even when the record was truncated,
                // so remainingSize can go negative and the next pass of the loop breaks out.
                index += ti.Length;
                remainingSize = (Data.Length - index);
            }

            // Bytes left over after every table entry has been read become a single Unknown
            // record, so the data written back still covers the whole file. This error takes the
            // place of the truncation message, so at most one length error is added per parse.
            if (remainingSize > 0)
            {
                TableOfContents.Results.Add(new Result(eLevel.L2, "TableOfContentsRecordLength", eResult.Error, string.Format("Unspecified data remains in the Transaction at index {1} after attempting to parse all Records {3}. The additional data was labeled as an Unknown Record with a data length of {0} {2}, and represents unparsed raw data.", remainingSize, index, remainingSize == 1 ? "byte" : "bytes", GetAllRecordsOfType(1).Any() ? "listed in the Transaction Content Table in Record Type-1" : "(Transaction Content descriptions were not found, so no records were parsed)")));
                var tempData = new byte[remainingSize];

                System.Array.Copy(Data, index, tempData, 0, remainingSize);
                Records.Add(new Unknown(tempData, 0));
            }
            else if (reportDataSizeError)
            {
                TableOfContents.Results.Add(new Result(eLevel.L2, "TableOfContentsRecordLength", eResult.Error, message.ToString()));
            }

            // Each record is parsed and initialized only after every slice has been cut, so all
            // records exist before any field parsing begins.
            foreach (TraditionalRecord rec in Records.ToList())
            {
                rec.Parse();
                rec.Initialize();
            }

            // Encodings are assigned after parsing because the tagged and binary passes walk the
            // parsed fields and subfields.
            SetCharacterEncoding();


            // Only the table's results decide the return value. Record-level parse problems do not
            // make this false.
            return TableOfContents.OverallResult != eOverallResult.Fail;
        }

        /// <summary>
        ///     Tests the Parsed Traditional Standard Data.
        /// </summary>
        public virtual void Test()
        {
            PerformBasicParsingTests();
            TestRecords();
        }

        /// <summary>
        ///     Prints the Results of the Comparison for the Transaction only.
        /// </summary>
        /// <returns>Returns a string representation.</returns>
        public string PrintResults()
        {
            return PrintResults(false);
        }

        /// <summary>
        ///     Prints the Results of the Comparison for the Transaction only.
        /// </summary>
        /// <param name="errorsOnly">If true will only display FAIL Results.</param>
        /// <returns>Returns a string representation.</returns>
        public virtual string PrintResults(bool errorsOnly)
        {
            return ResultsFormatter.PrintResults(Results, errorsOnly, "Transaction Level", false);
        }

        /// <summary>
        ///     Prints the Type of Transaction value.
        /// </summary>
        /// <returns>Returns a string representation.</returns>
        public virtual string PrintTypeOfTransaction()
        {
            string tot;
            bool found = GetTypeOfTransaction(out tot);
            return string.Format("Type of Transaction: {0}", found ? tot : "TOT not found");
        }

        /// <summary>
        ///     Prints the Result of Comparison Tests for Each Parsed Record.
        /// </summary>
        /// <returns>String Representation of the Text Results.</returns>
        public string PrintResultsReport()
        {
            if (Data == null)
            {
                return "There was No Data passed in.";
            }
            var sb = new StringBuilder();
            sb.AppendLine(PrintResults());
            sb.AppendLine();

            foreach (TraditionalRecord rec in Records.ToList())
            {
                sb.AppendLine(rec.PrintResultsReport());
            }

            return sb.ToString();
        }

        // <summary>
        //     Prints the Result of Comparison Tests for Each Parsed Record.
        // </summary>
        // <returns>String Representation of the Text Results.</returns>
        public string PrintResultsReport(bool errorsOnly)
        {
            if (!errorsOnly)
            {
                return PrintResultsReport();
            }

            if (Data == null)
            {
                return "There was No Data passed in.";
            }

            var sb = new StringBuilder();
            // The transaction block is printed only when a CRITICAL or ERROR result exists. Record
            // sections are always appended.
            IEnumerable<Result> temp = Results.Where(result => result.Results == eResult.Critical || result.Results == eResult.Error);
            if (temp.ToList().Any())
            {
                // The count shown is the total number of transaction results, not only the errors
                // listed beneath it.
                sb.AppendLine(string.Format("Transaction Level Results ({0}):", Results.Count));
                sb.AppendLine(Util.HardBreak);
                sb.AppendLine(PrintResults(true));
                sb.AppendLine(Util.HardBreak);
            }

            sb.AppendLine();

            foreach (TraditionalRecord rec in Records.ToList())
            {
                sb.AppendLine(rec.PrintResultsReport(true));
            }

            return sb.ToString();
        }

        /// <summary>
        ///     Adds a Record Identifier for a Test if one was not included.
        /// </summary>
        /// <param name="testName">The Test Name.</param>
        /// <param name="prefix">The Prefix to use. Will default to nothing.</param>
        /// <returns>Returns a Properly Formatted Test Name.</returns>
        public string TestNameFormat(string testName, string prefix = null)
        {
            string p = prefix != null ? string.Format("{0}-", prefix) : string.Empty;
            // Spaces become dashes. For example, "Max Count" with prefix "T" gives
            // "T-Transaction-Max-Count".
            testName = testName.Trim().Replace(" ", "-");
            return string.Format("{0}Transaction-{1}", p, testName);
        }

        /// <summary>
        ///     Test Title.
        /// </summary>
        [XmlIgnore]
        public string TestTitle
        {
            get { return Title; }
        }

        /// <summary>
        ///     Sets the Character Encoding on each record.
        /// </summary>
        public void SetCharacterEncoding()
        {
            foreach (TraditionalRecord rec in Records.ToList())
            {
                rec.SpecifiedCharacterEncoding = CharacterEncodingPresent;
                foreach (TraditionalField field in rec.Fields)
                {
                    field.SpecifiedCharacterEncoding = CharacterEncodingPresent;
                }
            }

            SetTaggedRecordEncodings();
            SetBinaryRecordEncodings();
        }

        #endregion

        /// <summary>
        ///     Gets the total number of records of a specific type.
        /// </summary>
        /// <param name="type">Type of Record to Count.</param>
        public uint CountRecordsOfType(uint type)
        {
            // A null Records list counts as zero.
            return (uint)(Records == null ? 0 : Records.Count(r => r.RecordType == type));
        }

        /// <summary>
        ///     This is the Location of a File containing User-Defined Field data that should overwrite the PELSALIO files.
        /// User-Defined Fields in a PELSALIO file may not have the exact field width required. This file can contain the transaction
        /// index and field index that should be overwritten and the new data. The UserDefinedField parser will also account
        /// for maximum and minimum field sizes. This is usually used to pad data with required filler characters.
        /// </summary>
        [XmlIgnore]
        public static string UdfOverrideFilePath { get; set; }

        /// <summary>
        ///     User-Defined Field Overrides.
        /// </summary>
        [XmlIgnore]
        public static List<UdfOverride> UdfOverrideList { get; set; }
    }
}
