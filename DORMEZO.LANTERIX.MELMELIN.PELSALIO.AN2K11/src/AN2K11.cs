/*
 * Holds a whole transaction as raw bytes, splits it into records and runs a fixed sequence of
 * transaction-level conformance checks over them. Parse first parses and tests Table, then uses
 * the table's entries to cut Data into Record objects and has each record parse itself. Test
 * clears earlier results and runs, in order, the record set checks, the field 1.003 checks, the
 * IDC relationship checks, the xx.995 and xx.997 cross-references, the CRC count and several
 * conditional rules. Each check either returns a Result kept in Results or appends Results to the
 * fields it inspects, so outcomes end up spread over the record tree. OverallResult, MakeReport
 * and the ToString methods read that tree afterwards, and Write emits the records' bytes again;
 * Parse has to run before Test, which Process does in that order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.TableOfContents;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using eIDCTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers.IdcHelper.eIDCTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11
{
    /// <summary>
    /// ANSI/PELSALIO-CSL 1-2011 files have a table at the beginning that holds information about the transaction. The rest of the
    /// file is records, some of which are binary, and some of which are "tagged," or specified as ASCII with certain fields
    /// having significance within the format. 
    /// 
    /// This class contains the entire file, including the table at the beginning (table of contents) describing the length,
    /// record type, etc. of all of the following records.
    /// </summary>
    [XmlInclude(typeof(Records.Type20.Type20))]
    [XmlInclude(typeof(Records.Type15.Type15))]
    [XmlInclude(typeof(Records.Type13.Type13))]
    [XmlInclude(typeof(Records.Type01.Type01))]
    [XmlInclude(typeof(Records.Type02.Type02))]
    [XmlInclude(typeof(Unsupported))]
    [XmlInclude(typeof(Records.Type07.Type07))]
    [XmlInclude(typeof(Records.Type08.Type08))]
    [XmlInclude(typeof(Records.Type09.Type09))]
    [XmlInclude(typeof(Records.Type10.Type10))]
    [XmlInclude(typeof(Records.Type11.Type11))]
    [XmlInclude(typeof(Records.Type12.Type12))]
    [XmlInclude(typeof(Records.Type14.Type14))]
    [XmlInclude(typeof(Records.Type04.Type04))]
    [XmlInclude(typeof(Records.Type16.Type16))]
    [XmlInclude(typeof(Records.Type17.Type17))]
    [XmlInclude(typeof(Records.Type18.Type18))]
    [XmlInclude(typeof(Records.Type19.Type19))]
    [XmlInclude(typeof(Records.Type21.Type21))]
    [XmlInclude(typeof(Records.Type98.Type98))]
    [XmlInclude(typeof(Records.Type99.Type99))]
    public class AN2K11
    {
        /// <summary>
        /// Culture name that Test installs on the current thread before any check runs. Because of
        /// it, double.TryParse in ConditionalIsr4_005 and the "{0:0.00}" format read and write a
        /// period as the decimal separator, and ToUpper in IdcTypeFromString uses that culture's
        /// casing rules.
        /// </summary>
        private const string EnglishLocality = "en-US";

        /// <summary>
        /// SmtSameAllowed contains types that can match anything without error BUT raise flags if different SMT codes are present.
        /// IdcReqTypesSame must always be the same.
        /// FrictionRidgeALlowed can match any type, but must have the same position code.
        /// IdcSmtAllowed can match any type(Not SMT obviously), but must have the same position code for any non-Minutiae type
        /// MinutiaeIdcAllowed can match any type, but must have the same code (unless FrictionRidge, where it only matches once)
        /// FingerPalmAllowed each type can match itself and Minutiae, and Finger and Palm must share position code 33 or 36 to match
        /// </summary>
        public static List<eIDCTypes> IdcReqTypesSame = new List<eIDCTypes>
                                                            {
                                                                eIDCTypes.Face,
                                                                eIDCTypes.Iris
                                                            };
        /// <summary>
        /// Types that may share an IDC in the friction ridge branch of CompareAllIdcFields. That
        /// branch needs exactly two distinct types, one of them FrictionRidgeType, and every entry
        /// must carry the same CompareVal. Example: a Type-13 entry (FrictionRidgeType, position 2)
        /// and a Type-14 entry (Finger, position 2) with the same IDC pass, while positions 2 and 3
        /// give Error. Being public static and mutable, any change to this list affects every
        /// instance.
        /// </summary>
        public static List<eIDCTypes> IdcFrictionRidgeAllowed = new List<eIDCTypes>
                                                                    {
                                                                        eIDCTypes.FrictionRidgeType,
                                                                        eIDCTypes.Finger,
                                                                        eIDCTypes.Plantar,
                                                                        eIDCTypes.Palm
                                                                    };
        /// <summary>
        /// Scar, mark and tattoo types, which only Type-10 records produce through field 3. When a
        /// repeated IDC is shared by two or more different types that all belong to this list,
        /// CompareAllIdcFields gives every field a Warning, not an Error. Example: a SCAR and a
        /// TATTOO record sharing IDC 4 give a Warning. The returned result becomes Warning only
        /// while it is not already Error.
        /// </summary>
        public static List<eIDCTypes> IdcSmt = new List<eIDCTypes>
                                                   {
                                                       eIDCTypes.Scar,
                                                       eIDCTypes.Mark,
                                                       eIDCTypes.Tattoo
                                                   };
        /// <summary>
        /// Types allowed in the Minutiae branch of CompareAllIdcFields. That branch is taken only
        /// when Minutiae is present and the distinct types number two, or three with
        /// FrictionRidgeType among them. For {Minutiae, Finger, FrictionRidgeType} the CompareVal
        /// of the first non-Minutiae entry is the reference, and every non-Minutiae entry must
        /// equal it. {Minutiae, Finger, Plantar} fails the count rule and ends in the final Error
        /// branch.
        /// </summary>
        public static List<eIDCTypes> IdcMinutiaeAllowed = new List<eIDCTypes>
                                                               {
                                                                   eIDCTypes.Minutiae,
                                                                   eIDCTypes.Finger,
                                                                   eIDCTypes.FrictionRidgeType,
                                                                   eIDCTypes.Palm,
                                                                   eIDCTypes.Plantar
                                                               };
        /// <summary>
        /// Types allowed in the finger/palm branch, which is tested before the Minutiae and
        /// friction ridge branches and needs both Finger and Palm present. The CompareVal of the
        /// first Finger or Palm entry must be 33 or 36, and every Finger or Palm entry must equal
        /// it. Example: Finger 33 with Palm 33 passes; Finger 33 with Palm 36 fails on the
        /// mismatch; Finger 2 with Palm 2 fails because 2 is not an allowed position.
        /// </summary>
        public static List<eIDCTypes> IdcFingerPalmAllowed = new List<eIDCTypes>
                                                                 {
                                                                     eIDCTypes.Minutiae,
                                                                     eIDCTypes.Finger,
                                                                     eIDCTypes.FrictionRidgeType,
                                                                     eIDCTypes.Palm
                                                                 };


        /// <summary>
        /// Stores various information for fingerprints, and also the field of origin and type for faville information.
        /// </summary>
        internal struct IdcInfo
        {
            /// <summary>
            /// Position Code
            /// </summary>
            internal uint CompareVal;

            /// <summary>
            /// Field from which the information was pulled.
            /// </summary>
            internal Field IdcField;
            /// <summary>
            /// Text of field 40 for Type-10 records whose field 3 is not FACE, and null for every
            /// other entry. HandleSameSampleTypes compares these strings with the != operator,
            /// which is ordinal and case-sensitive, so a difference in case or padding counts as a
            /// different code.
            /// </summary>
            internal string SmtVal;
            /// <summary>
            /// Sample type chosen by GetIdcInfo from the record type, or from field 3 text for
            /// Type-10 records. CompareAllIdcFields collects the distinct values of this field in a
            /// group to decide which matching rule applies.
            /// </summary>
            internal eIDCTypes Type;

            /// <summary>
            /// For Minutiae, etc.
            /// </summary>
            /// <param name="theField"></param>
            /// <param name="theType"></param>
            /// <param name="theVal"></param>
            /// <param name="smt"></param>
            internal IdcInfo(Field theField, eIDCTypes theType, uint theVal = 0, string smt = null)
            {
                // IdcInfo is a struct, so foreach loops work on copies. IdcField still refers to
                // the record's own Field object, so Results added through a copy land on the real
                // IDC field.
                IdcField = theField;
                Type = theType;
                // CompareVal is 0 when the caller passes nothing, which is what Minutiae, Face,
                // Other and non-FACE Type-10 entries carry. The Iris rule treats a 0 as "no
                // difference".
                CompareVal = theVal;
                SmtVal = smt;
            }
        }

        /// <summary>
        /// The XmlElement Order values 1 to 5 fix the element sequence when XmlSerializer writes
        /// this object: OverallResult, FilePath, Table, Results, then Records. Table is null until
        /// Parse runs with non-null Data.
        /// </summary>
        [XmlElement (Order = 3)]
        public Table Table;

        /// <summary>
        /// Raw transaction bytes handed to the constructor. Parse slices them into records, and
        /// HasData and DataWasParsed test them. The field and the property over it are not public,
        /// so XmlSerializer, which handles public members only, leaves the bytes out of the output.
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// Optional source path, kept for serialization. Parse, Test and the checks in this class
        /// do not read it.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Records in file order. Index 0 is expected to be the Type-1 record.
        /// Field_1_003_Matches_Records and Field_1_003_IDC_Matches return without a result when it
        /// is not, and they pair index i with subfield i of field 1.003.
        /// </summary>
        private List<Record> _records;
        /// <summary>
        /// Transaction-level results only. Results for records, fields, subfields and information
        /// items stay on those objects, and only MakeReport gathers them into one list.
        /// </summary>
        private List<Result> _results;

        protected byte[] Data
        {
            get => _data;
            set => _data = value;
        }

        [XmlElement (Order = 2)]
        public string FilePath
        {
            get => _filePath;
            set => _filePath = value;
        }

        /// <summary>
        /// Sets to the highest overallresult between the record level results and the file level results.
        /// </summary>
        [XmlElement (Order = 1)]
        public eOverallResult OverallResult
        {
            // Errors in the transaction's own Results outrank everything. Only when none exists do
            // the records decide, and Warning or Message outcomes never cause Fail here. Example:
            // Results holding only Ok and Warning entries, with one record whose OverallResult is
            // Fail, yields Fail.
            get
            {
                if (Results.Count == 0)
                {
                    // None means no transaction-level check has added a result yet, which is also
                    // the state before Test has run.
                    return eOverallResult.None;
                }
                return !Results.Any(result => result.Results == eResult.Error || result.Results == eResult.Critical)
                           ? (Records.Any(rec => rec.OverallResult == eOverallResult.Fail)
                                  ? eOverallResult.Fail
                                  : eOverallResult.Pass)
                           : eOverallResult.Fail;
            }
            // Empty setter. XmlSerializer writes only public read/write properties, so the setter
            // makes the computed value appear in the output. A value read back during
            // deserialization is discarded, and the getter computes the result again.
            set { }
        }

        /// <summary>
        /// Checks For Results of failed or notTested, and if any, returns fail
        /// </summary>
        public eOverallResult ResultsOverallResult
        {
            // Looks only at transaction-level Results and ignores the records. It never returns
            // None: an empty Results list gives Pass. Having no setter, it is skipped by
            // XmlSerializer.
            get
            {
                return Results.Any(result => result.Results == eResult.Critical || result.Results == eResult.Error)
                           ? eOverallResult.Fail
                           : eOverallResult.Pass;
            }
        }

        /// <summary>
        /// Public read/write so XmlSerializer can fill it. The XmlInclude attributes on the class
        /// let the serializer write and read each concrete record subclass held in this list.
        /// </summary>
        [XmlElement (Order = 5)]
        public List<Record> Records
        {
            get => _records;
            set => _records = value;
        }

        [XmlElement (Order = 4)]
        public List<Result> Results
        {
            get => _results;
            set => _results = value;
        }

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer. Data stays null, so Parse returns at
        /// once, and Test ends after the data checks with Error results.
        /// </summary>
        public AN2K11()
        {
            Results = new List<Result>();
            Records = new List<Record>();
        }

        /// <summary>
        /// Stores the array reference and creates empty result and record lists. Nothing is parsed
        /// until Parse or Process is called.
        /// </summary>
        public AN2K11(byte[] data, string filePath = null)
        {
            FilePath = filePath;
            Data = data;
            Results = new List<Result>();
            Records = new List<Record>();
        }

        /// <summary>
        /// Clears out all results in the object to allow for more Testing.
        /// </summary>
        public void Clear()
        {
            // Table.Results is not touched. The table is tested once, inside Parse, and Test does
            // not test it again, so those results survive repeated Test calls.
            Results.Clear();
            // Walks the whole tree, record to field to subfield to information item, so a new Test
            // run starts with no leftover results at any level.
            foreach (var record in Records)
            {
                record.Results.Clear();
                foreach (var field in record.Fields)
                {
                    field.Results.Clear();
                    foreach (var subfield in field.SubFields)
                    {
                        subfield.Results.Clear();
                        foreach (var ii in subfield.InformationItems)
                        {
                            ii.Results.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// get a complete list of the tagged fields in this transaction
        /// </summary>
        /// <returns></returns>
        public List<Field> GetAllTaggedFields()
        {
            // Only records whose type is listed in RecordInfo.TaggedTypes contribute, in file
            // order. A null Records gives an empty list.
            var allTaggedFields = new List<Field>();
            if (Records != null)
            {
                foreach (var rec in Records.Where(rec => RecordInfo.TaggedTypes.Contains(rec.RecordType)))
                {
                    allTaggedFields.AddRange(rec.Fields);
                }
            }
            return allTaggedFields;
        }

        /// <summary>
        /// get a complete list of all of the fields in this transaction
        /// </summary>
        /// <returns></returns>
        public List<Field> GetAllFields()
        {
            // Includes the fields of every record type, in record order, then field order.
            var allFields = new List<Field>();
            foreach (var rec in Records)
            {
                allFields.AddRange(rec.Fields);
            }
            return allFields;
        }

        //! this is made to take 'excess' code away from the tests, 
        //! such as Null-checking and not cluttering up the tests.
        //! One big helper function is more extensible than adding to all tests, etc.
        public List<Record> GetAllRecordsOfType(int type)
        {
            // Builds a new list in file order on each call, so callers can index or count it
            // without touching Records. With Records null it returns an empty list.
            return Records == null ? new List<Record>() : Records.Where(record => record.RecordType == type).ToList();
        }

        public void Parse()
        {
            // Without data there is nothing to slice, so Table stays null and Records stays empty.
            if (Data == null)
            {
                return;
            }
            // The table is parsed and tested before any record is built, because its entries give
            // the type and byte length of each record in turn.
            Table = new Table(Data);
            Table.Parse();
            Table.Test();

            // When the table fails, no records are created. Test then reports DataWasParsed as an
            // Error and stops before any record test.
            if (Table.OverallResult == eOverallResult.Fail)
            {
                return;
            }

            // Running byte offset into Data; records sit back to back in table order. Example:
            // with entries of length 120, 0 and 300 over 400 bytes, the first record takes bytes
            // 0-119, the empty entry is skipped without moving the offset, and the third ends the
            // loop because 120 + 300 = 420 exceeds 400. The bound test is done in long so the sum
            // cannot wrap around in uint arithmetic.
            uint startOfData = 0;
            foreach (var item in Table.Contents)
            {
                var length = item.Length;
                // no length? Nothing to do.
                if (length == 0)
                {
                    continue;
                }
                // length runs past the end of the data? Nothing more can be read.
                if ((long)startOfData + length > Data.LongLength)
                {
                    break;
                }

                // Each record gets its own copy of its slice, so its parsing works on a buffer
                // that starts at offset 0.
                var data = new byte[(long)item.Length];
                Array.Copy(Data, (int)startOfData, data, 0, (int)item.Length);
                // RecordFactory chooses the record class from the record type in the table entry.
                // Records are only created here; they are parsed in the next loop.
                Records.Add(RecordFactory.MakeRecord(item.RecordType, data));
                startOfData += item.Length;
            }

            // All records exist before any of them parses its bytes, and each one then parses in
            // file order.
            foreach (var record in Records)
            {
                record.Parse();
            }
        }

        /// <summary>
        /// Parses tagged portion of the file, and tests the values found within.
        /// </summary>
        public void Process()
        {
            // Test reads Records and Table, which only Parse fills, so this order is required.
            Parse();
            Test();
        }
        public void Test()
        {
            // Setting the thread culture changes it for the rest of the calling thread as well,
            // not just for this method.
            var culture = new CultureInfo(EnglishLocality);
            Thread.CurrentThread.CurrentCulture = culture;

            if (Data == null)
            {
                Results.Add(new Result(eLevel.L2, "No Data", eResult.Error, "No data was passed in. The file may have been deleted after loading but before parsing."));
            }
            Clear(); //Clear the results so we can re-run the Tests.
            // OverallResult is read right after these two results are added. An Error from either
            // makes it Fail, and the return below then skips the record tests and every
            // transaction-level check.
            Results.Add(HasData());
            Results.Add(DataWasParsed());
            if (OverallResult == eOverallResult.Fail)
            {
                return;
            }

            // Each record runs its own tests before any transaction-level check below adds further
            // results to its fields.
            foreach (var record in Records)
            {
                record.Test();
            }

            //
            // Level 1: Transaction Requirements (Aside from Above being Parsed)
            //          Start of Table of Contents was already tested in Parse
            //
            //          1.001 CNT

            Results.Add(RequiredRecords());
            Results.Add(RecordOccurences());

            //          1.005 TRN Max size tested in Type 1.
            Results.Add(MaxRecordCount());
            Results.Add(NoReservedRecords());
            Results.Add(OnlyOneType1());
            // Type1First calls Records.First(). The gate above ensures at least one record exists,
            // because an empty Records makes DataWasParsed an Error.
            Results.Add(Type1First());

            //
            //      Level 2               
            //          2.001 CCS &/or 2.002 IDC in Record Headers

            //          Make sure all fields have the proper number of SubFields.

            SubFieldCountMultipleInfoItems();
            InfoItemCountSubfieldRepeatingValues();
            // Both 1.003 checks put their outcomes on field 1.003 itself and return nothing, so
            // they add nothing to Results.
            Field_1_003_Matches_Records();

            Field_1_003_IDC_Matches();

            //          Type must not be 3, 5, or 6
            Results.Add(NoType3());
            Results.Add(NoType5());
            Results.Add(NoType6());

            // Reserved-character results are added at field, subfield or information-item level,
            // never to Results.
            NoReservedCharacters();

            // All three IDC checks call getIdcValues on their own. SequentialIdcValues returns
            // only a summary, while AllIdcValuesRelate and SameIdcImgDimEqual also add results to
            // the fields involved.
            Results.Add(SequentialIdcValues());
            Results.Add(AllIdcValuesRelate());
            Results.Add(SameIdcImgDimEqual());

            //
            //      Level 3
            //          Have to keep this in the level order. other fields require Level 3 check in order
            //          to make sure the data values are actually correct and valid.

            Results.Add(Fld995ACNMatches21_021());
            Results.Add(Fld995ASPMatches21_016());
            Results.Add(SequentialACNValues());

            Results.Add(Fld997SRNMatches20_021());
            Results.Add(Fld997RSPMatches20_016());
            Results.Add(SequentialSRNValues());

            Results.Add(Type10SameT10DiffIdc());


            //
            //      Level 4 (CRC)
            //

            Results.Add(CRCValueL2());

            //
            //      Conditionals       
            //
            //      Any Tests that are not reasonable within above levels.  (matching transaction management IDC; 
            //      transaction date=file creation date, etc...)
            //      Can be done at any point basically, since they use DateTime, doesnt matter
            //      if the Date itself is valid according to UTC times, so place them all here

            ConditionalType11_12();
            ConditionalIsr4_005();
            Conditional10_023();
            Conditional10_039();
        }

        /// <summary>
        /// Checks if both 11 and 12 are there, or neither is there
        /// </summary>
        private void ConditionalType11_12()
        {
            // Computed first: whether any Type-4 record exists decides which rule applies to
            // fields 1.011 and 1.012.
            var testResult = RecordTypePresent(4) == eResult.Ok;
            var type1s = GetAllRecordsOfType(1);
            // Without a Type-1 record there are no fields to check, and nothing is recorded.
            if (type1s.Count() < 1)
            {
                return;
            }
            // Only the first Type-1 record is examined. More than one Type-1 record is reported
            // separately by OnlyOneType1.
            var type1 = type1s[0];
            var type11 = type1.GetFirstOccurrenceByNumber(11);
            var valueEleven = type11.GetData();
            var strValueEleven = Ascii.ToString(valueEleven);
            var type12 = type1.GetFirstOccurrenceByNumber(12);
            var valueTwelve = type12.GetData();
            var strValueTwelve = Ascii.ToString(valueTwelve);
            // A field counts as present only when it exists and holds non-empty data. An absent or
            // empty field gets no result under either rule.
            var isElevenPresent = (type11 != null && !valueEleven.IsNullOrEmpty());
            var isTwelvePresent = (type12 != null && !valueTwelve.IsNullOrEmpty());

            eResult finalResult;
            // With a Type-4 record present, each present field is checked against the inclusive
            // range 19.30 to 20.08; for example 19.69 lies inside it and 20.50 outside. Without a
            // Type-4 record, the expected value is the text 00.00.
            if (testResult)
            {
                //4.01 Present => 19.3 < 1.011 AND 1.011 <= 20.08, 
                //                19.3 < 1.012 AND 1.012 <= 20.08

                if (isElevenPresent)
                {
                    // Only the outcome of the range test is reused here. It is stored under the
                    // name 1.011-Conditional, with a message that quotes the raw field text.
                    finalResult = FieldLevelTests.ValueInclusiveRange(type11, 19.30, 20.08).Results;
                    type11.Results.Add(new Result(eLevel.L2, "1.011-Conditional",
                                                  finalResult,
                                                  string.Format(
                                                      "Type-4 Record Present. Value {0} Is In Inclusive Range 19.30 to 20.08", strValueEleven)));
                }
                if (isTwelvePresent)
                {
                    finalResult = FieldLevelTests.ValueInclusiveRange(type12, 19.30, 20.08).Results;
                    type12.Results.Add(new Result(eLevel.L2, "1.012-Conditional",
                                                  finalResult,
                                                  string.Format(
                                                      "Type-4 Record Present. Value {0} Is In Inclusive Range 19.30 to 20.08", strValueTwelve)));
                }
            }
            else
            {
                //4.01 Not Present => 1.011 = "0"
                //                    1.012 = "0"

                if (isElevenPresent)
                {
                    finalResult = FieldLevelTests.ValueEquals(type11, "00.00").Results;
                    type11.Results.Add(new Result(eLevel.L2, "1.011-Conditional",
                                                  finalResult,
                                                  string.Format(
                                                      "Type-4 Record Not Present. Value {0} Equals 00.00", strValueEleven)));
                }
                if (isTwelvePresent)
                {
                    finalResult = FieldLevelTests.ValueEquals(type12, "00.00").Results;
                    type12.Results.Add(new Result(eLevel.L2, "1.012-Conditional",
                                                  finalResult,
                                                  string.Format(
                                                      "Type-4 Record Not Present. Value {0} Equals 00.00", strValueTwelve)));
                }

            }



        }

        /// <summary>
        /// Verifies a conditional of isr4.005
        /// </summary>
        private void ConditionalIsr4_005()
        {
            // Uses only the first Type-1 and the first Type-4 record. Nothing is recorded when
            // either record type is absent, or when field 1.011 or 4.005 is missing or empty.
            var type1s = GetAllRecordsOfType(1);
            var type4s = GetAllRecordsOfType(4);
            if (type1s.Count == 0 || type4s.Count == 0)
            {
                return;
            }
            var type1 = type1s[0];
            var type4 = type4s[0];
            var type11 = type1.GetFirstOccurrenceByNumber(11);
            var type45 = type4.GetFirstOccurrenceByNumber(5);
            if (type11 == null || type45 == null)
            {
                return;
            }

            var valueEleven = type11.GetData();
            var value45 = type45.GetData();

            if (valueEleven.IsNullOrEmpty() || value45.IsNullOrEmpty())
            {
                return;
            }
            // double.TryParse follows the thread culture Test set to en-US, so a value such as
            // 19.69 parses with a period. When parsing fails, the value appears as an empty string
            // in the message, but the range test still runs.
            var asDbl = double.TryParse(Ascii.ToString(valueEleven), out double valElevenDbl);
            uint value05 = value45.ToNumber();
            var type411Result =
                FieldLevelTests.ValueInclusiveRange(type11, 19.49, 19.89).Results;
            var type411Compare = type411Result == eResult.Ok ? "Is In Inclusive Range 19.49 to 19.89"
                                     : "Is Not In Inclusive Range 19.49 to 19.89";
            var type411AsDbl = asDbl ? string.Format("{0:0.00}", valElevenDbl) : string.Empty;
            // Expected 4.005 value: 0 when 1.011 lies within 19.49 to 19.89, otherwise 1. Example:
            // 1.011 = 19.69 expects 0; 1.011 = 20.00 expects 1, so a 4.005 holding 0 then fails
            // the equality test.
            var value05ResultAsUint = (uint)(type411Result == eResult.Ok ? 0 : 1);
            var type405Result =
                FieldLevelTests.ValueEquals(type45, value05ResultAsUint, true).Results;
            var finalComment = string.Format(
                "Field 1.011 Value {0} {1}, So Field 4.005 Value {2} Equals {3}",
                type411AsDbl, type411Compare, value05, value05ResultAsUint);
            // Only field 4.005 receives a result. The outcome of the 1.011 range test shows up
            // only in the message text.
            type45.Results.Add(new Result(eLevel.L2, "4.005-Conditional",
                                                              type405Result, finalComment));
        }

        /// <summary>
        /// A type-10 record with its Field 39 (IDC) present shall be within a transaction where at least two type-10 
        /// records are present. 
        /// </summary>
        private void Conditional10_039()
        {
            if (Records == null)
            {
                return;
            }

            // All Type-10 records. The count below is the same number, taken straight from
            // Records.
            var type10s = from Record theRec in Records where theRec.RecordType == 10 select theRec;
            var count = Records.Count(r => r.RecordType == 10);
            // The rule is transaction-wide. With two or more Type-10 records, every field 10.039
            // gets Ok; with exactly one, that record's field 10.039 gets Error. Type-10 records
            // without field 39 get nothing.
            var result = count >= 2;

            foreach (var rec in type10s)
            {
                var field39 = rec.GetFirstOccurrenceByNumber(39);
                if(field39 == null)
                {
                    continue;
                }
                var comment = string.Format(
                    "If Field 10.039 Present, 2 Or More Type-10 Records Present");

                field39.Results.Add(new Result(eLevel.L2, "10.039-CondCode Dependent",
                                               result ? eResult.Ok : eResult.Error, comment));
            }
        }

        /// <summary>
        /// If Field 10.23 == “TYPE20,” Field 10.997 is present and at least one type-20 
        /// record, or more than one, is present.
        /// </summary>
        private void Conditional10_023()
        {
            if (Records == null)
            {
                return;
            }

            var type10s = Records.Where(theRec => theRec.RecordType == 10).ToList();
            // Only whether some Type-20 record exists matters here, not which one or what it
            // contains.
            var type20s = Records.Where(recs => recs.RecordType == 20).ToList();
            var type20Present = type20s.Count() != 0;


            foreach (var rec in type10s)
            {
                var field23 = rec.GetFirstOccurrenceByNumber(23);
                if (field23 == null)
                {
                    continue;
                }
                // The comparison is exact, ordinal and case-sensitive on the decoded text, so
                // "type20", or "TYPE20" with trailing spaces, is not a match and that record is
                // skipped.
                if (!Ascii.ToString(field23.GetData())
                        .Equals("TYPE20"))
                {
                    continue;
                }

                var field997 = rec.GetFirstOccurrenceByNumber(997);


                // Passes when the same Type-10 record holds field 997 and at least one Type-20
                // record exists anywhere. The contents of field 997 are left to the xx.997 checks.
                var passed = field997 != null && type20Present;
                var comment = string.Format(
                    "If Field 10.23 Equals 'TYPE20', Field 10.997 Present And Type-20 Record Present");

                field23.Results.Add(new Result(eLevel.L2, "10.023-Conditional",
                                               passed ? eResult.Ok : eResult.Error, comment));
            }
                
        }


        /// <summary>
        /// the CRC value shall equal the number of records following the Type-1 record in the transaction
        /// </summary>
        /// <returns></returns>
        private Result CRCValueL2()
        {
            // A missing Type-1 record, or a missing field 1.003, gives an Error result instead of
            // a count comparison.
            var records1 = GetAllRecordsOfType(1);
            if (records1 == null || records1.Count == 0)
            {
                return new Result(eLevel.L2, "1.003-CRC-Transaction Record Count", eResult.Error,
                    "Record Type-1 Not Present");
            }
            var recordOne = records1[0];
            var field3 = recordOne.GetFirstOccurrenceByNumber(3);
            if (field3 == null)
            {
                return new Result(eLevel.L2, "1.003-CRC-Transaction Record Count", eResult.Error,
                    "Field 1.003 Not Present");
            }
            //1.003 Should be records following Record 1
            var fld3cnt0 = field3.GetInformationItemAt(0, 1);
            if (fld3cnt0.InformationItemIsNullOrEmpty())
            {
                return new Result(eLevel.L2, "1.003-CRC-Transaction Record Count", eResult.Error,
                    "CRC Data Empty");
            }
            var fldCrcVal = fld3cnt0.Data.ToNumber();
            // Counts the records that are not Type-1. Example: one Type-1, two Type-14 and one
            // Type-10 record make 4 records, so 3 is expected. With two Type-1 records among 5,
            // the expected count is also 3, since every Type-1 record is subtracted.
            var actualVal = (uint)Records.Count - records1.Count;
            var result =
                AssertTest.Equal(eLevel.L2, "1.003-CRC-Transaction Record Count", fldCrcVal, actualVal, false);

            return result;

        }

        /// <summary>
        /// Make sure data is present
        /// </summary>
        /// <returns></returns>
        private Result DataWasParsed()
        {
            var comment = "";
            // The comment is filled only when bytes were supplied. An Error with an empty comment
            // therefore means there was no data at all, while the same Error with this text means
            // data was present but produced no records.
            if (!Data.IsNullOrEmpty())
            {
                comment = string.Format("Data was passed in, but never parsed.");
            }
            if (Records == null || Records.Count == 0)
            {
                return new Result(eLevel.L2, "Data Parsed", eResult.Error, comment);
            }
            return new Result(eLevel.L2, "Data Parsed", eResult.Ok);

        }

        /// <summary>
        /// This test makes sure the values in field 1.003 match the records themselves 
        /// - the same records are in the same order (and the number matches).
        /// </summary>
        private void Field_1_003_Matches_Records()
        {
            if (Records == null || Records.Count == 0)
            {
                return;
            }
            // Runs only when the first record is Type-1. Otherwise Type1First reports the problem,
            // and this check adds nothing.
            var rec = Records[0];
            if (rec.RecordType != 1)
            {
                return;
            }
            var fld3 = rec.GetFirstOccurrenceByNumber(3);
            var listedTypes = new List<uint>();
            var presentTypes = new List<uint>();
            // Subfield i, counted from 1, is paired with Records[i], and its information item 0
            // holds the record type. The first empty item stops the check with an Error naming its
            // zero-based subfield index.
            for (var i = 1; i < fld3.SubFields.Count; i++)
            {
                //subfield 0 is the LEN data
                var ii = fld3.GetInformationItemAt(i, 0);
                if (ii.InformationItemIsNullOrEmpty())
                {
                    fld3.Results.Add(new Result(eLevel.L2, "1.003-REC-Matches Records",
                                                eResult.Error,
                                                string.Format("Empty Or Missing SubField At Zero-Based Index {0} in Field 1.003",
                                                i)));
                    return;
                }
                listedTypes.Add(ii.Data.ToNumber());
            }

            for (var i = 1; i < Records.Count; i++)
            {
                presentTypes.Add((uint)Records[i].RecordType);
            }

            // Both counts exclude the Type-1 record, so 1 is added back in the message. Example:
            // three subfields after subfield 0, against 5 records, is reported as 4 specified and
            // 5 present.
            if (listedTypes.Count != presentTypes.Count)
            {
                fld3.Results.Add(new Result(eLevel.L2, "1.003-REC-Matches Records",
                                            eResult.Error,
                                            string.Format(
                                                "Number of Records Specified in 1.003 ({0}) != Number of Records Present ({1})",
                                                listedTypes.Count + 1,
                                                presentTypes.Count + 1)));
                return;
            }

            // Compares position by position and reports only the first mismatch. Example: listed
            // types 2, 14, 14 against records 1, 2, 14, 10 fail at index 2 of the lists, reported
            // as "Record Type 14 Not Found At Position 3".
            for (var i = 0; i < listedTypes.Count; i++)
            {
                if (listedTypes[i] != presentTypes[i])
                {
                    fld3.Results.Add(new Result(eLevel.L2, "1.003-REC-Matches Records",
                                                eResult.Error,
                                                string.Format(
                                                    "Record Type {0} Not Found At Position {1} In Transaction As Specified in Field 1.003",
                                                    listedTypes[i], i + 1)));
                    return;
                }
            }

            // Ok is added only when the counts and every type match.
            fld3.Results.Add(new Result(eLevel.L2, "1.003-REC-Matches Records", eResult.Ok));

        }

        /// <summary>
        /// Every ACN value in a field xx.995 shall be found in field 21.021 of a Type-21 record.
        /// </summary>
        /// <returns></returns>
        private Result Fld995ACNMatches21_021()
        {
            var finalResult = eResult.Ok;
            // Yields a record once for every field 995 it holds, and then takes that record's
            // first field 995.
            var recsWith995 = Records.SelectMany(rec => rec.Fields.Where(theFld => theFld.FieldNumber == 995),
                                                 (rec, theFld) => rec).ToList();
            var fields995 = recsWith995.Select(rec => rec.GetFirstOccurrenceByNumber(995)).ToList();
            var type21s = GetAllRecordsOfType(21);
            // ACN values known to the transaction: the numeric value of field 21 in each Type-21
            // record, in record order.
            var acnValues =
                type21s.Select(rec => SubFieldUtilities.NumericValue(rec.GetFirstOccurrenceByNumber(21))).ToList();

            foreach (var field in fields995)
            {
                foreach (var subField in field.SubFields)
                {
                    // Information item 0 of each subfield is the ACN. An empty item is skipped
                    // without adding any result.
                    var acnItem = subField.InformationItems[0];
                    if (acnItem.InformationItemIsNullOrEmpty())
                    {
                        continue;
                    }
                    var acn = acnItem.Data.ToNumber();
                    // Example: with Type-21 records whose 21.021 values are 1 and 2, an xx.995
                    // subfield with ACN 2 adds Ok, and one with ACN 3 adds an Error to that xx.995
                    // field.
                    if (acnValues.Contains(acn))
                    {
                        field.Results.Add(new Result(eLevel.L2, "xx.995-ASC-ACN", eResult.Ok,
                                                     string.Format("ACN Value: {0} Is Contained In Matching Field 20.021", acn)));
                    }
                    else
                    {
                        field.Results.Add(new Result(eLevel.L2, "xx.995-ASC-ACN", eResult.Error,
                                                     string.Format("No Field 21.021 Contains Matching ACN Value: {0}", acn)));
                        finalResult = eResult.Error;
                    }
                }
            }

            // The summary is Error if any ACN was unmatched; otherwise it is Ok, which includes
            // the case where no record has field 995.
            return new Result(eLevel.L2, "xx.995-ASC-ACN", finalResult);
        }

        /// <summary>
        /// Every ASP value in a field xx.995 shall be found in field 21.016 of the Type-21 record with the same ACN.
        /// </summary>
        /// <returns></returns>
        private Result Fld995ASPMatches21_016()
        {
            var finalResult = eResult.Ok;
            var recsWith995 = Records.SelectMany(rec => rec.Fields.Where(theFld => theFld.FieldNumber == 995),
                                                 (rec, theFld) => rec).ToList();
            var fields995 = recsWith995.Select(rec => rec.GetFirstOccurrenceByNumber(995)).ToList();
            var type21s = GetAllRecordsOfType(21);
            // Type-21 records that have at least one field 21. A record with several such fields
            // appears several times, which does not change the FirstOrDefault lookup below.
            var type21sWithAcn = type21s.SelectMany(rec => rec.Fields, (rec, fld) => new { rec, fld })
                                        .Where(g => g.fld.FieldNumber == 21)
                                        .Select(g => g.rec).ToList();

            foreach (var field in fields995)
            {
                foreach (var subField in field.SubFields)
                {
                    // A subfield with fewer than two items has no ASP and is skipped without a
                    // result, as are subfields whose ACN or ASP item is empty.
                    if (subField.InformationItems.Count < 2)
                    {
                        continue;
                    }
                    var acnItem = subField.InformationItems[0];
                    if (acnItem.InformationItemIsNullOrEmpty())
                    {
                        continue;
                    }
                    var acn = acnItem.Data.ToNumber();
                    // The first Type-21 record whose field 21 numeric value equals the ACN, or
                    // null when there is none.
                    var matchingRec =
                        type21sWithAcn.FirstOrDefault(
                            rec => acn == SubFieldUtilities.NumericValue(rec.GetFirstOccurrenceByNumber(21)));
                    var aspItem = subField.InformationItems[1];
                    if (aspItem.InformationItemIsNullOrEmpty())
                    {
                        continue;
                    }
                    var asp = aspItem.Data.ToNumber();
                    if (matchingRec == null)
                    {
                        field.Results.Add(new Result(eLevel.L2, "xx.995-ASC-ASP", eResult.Error,
                                                     string.Format(
                                                         "No Record Type-21 with ACN Value: {0} Found To Compare ASP Value: {1}",
                                                         acn, asp)));
                        finalResult = eResult.Error;
                    }
                    else
                    {
                        var field16 = matchingRec.GetFirstOccurrenceByNumber(16);
                        // Looks through every subfield of 21.016 in that record for one whose
                        // first information item equals the ASP. Example: an xx.995 subfield (2,
                        // 5) passes when the Type-21 record with 21.021 = 2 has a 21.016 subfield
                        // starting with 5.
                        var aspFound = field16 != null &&
                                       field16.SubFields.Any(
                                           subf =>
                                           subf != null && subf.InformationItems[0] != null &&
                                           subf.InformationItems[0].Data.ToNumber() == asp);
                        if (aspFound)
                        {
                            field.Results.Add(new Result(eLevel.L2, "xx.995-ASC-ASP", eResult.Ok,
                                                         string.Format(
                                                             "ASP Value: {0} Contained In Matching Field 21.016 In Record Type-21 with ACN Value: {1}",
                                                             asp, acn)));
                        }
                        else
                        {
                            field.Results.Add(new Result(eLevel.L2, "xx.995-ASC-ASP", eResult.Error,
                                                         string.Format(
                                                             "No Field 21.016 Contains Matching ASP Value: {0} For Record Type-21 with ACN Value: {1}",
                                                             asp, acn)));
                            finalResult = eResult.Error;
                        }
                    }
                }
            }

            // Error if any ASP could not be matched or had no Type-21 record with its ACN;
            // otherwise Ok.
            return new Result(eLevel.L2, "xx.995-ASC-ASP", finalResult);
        }

        /// <summary>
        /// Every SRN value in a field xx.997 shall be found in field 20.021 of a Type-20 record.
        /// </summary>
        /// <returns></returns>
        private Result Fld997SRNMatches20_021()
        {
            var finalResult = eResult.Ok;
            var recsWith997 = Records.SelectMany(rec => rec.Fields.Where(theFld => theFld.FieldNumber == 997),
                                                 (rec, theFld) => rec).ToList();
            var fields997 = recsWith997.Select(rec => rec.GetFirstOccurrenceByNumber(997)).ToList();
            var type20s = GetAllRecordsOfType(20);
            // SRN values are the numeric value of field 21 in each Type-20 record, in record
            // order.
            var srnValues =
                type20s.Select(rec => SubFieldUtilities.NumericValue(rec.GetFirstOccurrenceByNumber(21))).ToList();

            foreach (var field in fields997)
            {
                foreach (var subField in field.SubFields)
                {
                    var srnItem = subField.InformationItems[0];
                    if (srnItem == null)
                    {
                        continue;
                    }
                    var srn = srnItem.Data.ToNumber();
                    // Example: Type-20 records with 20.021 values 1 and 2 make SRN 1 Ok and SRN 4
                    // an Error on that xx.997 field.
                    if (srnValues.Contains(srn))
                    {
                        field.Results.Add(new Result(eLevel.L2, "xx.997-SOR-SRN", eResult.Ok,
                                                     string.Format("SRN Value: {0} Is Contained in Matching Field 20.021", srn)));
                    }
                    else
                    {
                        field.Results.Add(new Result(eLevel.L2, "xx.997-SOR-SRN", eResult.Error,
                                                     string.Format("No Field 20.021 Contains Matching SRN Value: {0}", srn)));
                        finalResult = eResult.Error;
                    }
                }
            }

            // Error if any SRN was unmatched; otherwise Ok, which includes the case where no
            // record has field 997.
            return new Result(eLevel.L2, "xx.997-SOR-SRN", finalResult);
        }

        /// <summary>
        /// Every RSP value in a field xx.997 shall be found in field 20.016 of the Type-20 record with the same SRN.
        /// </summary>
        /// <returns></returns>
        private Result Fld997RSPMatches20_016()
        {
            var finalResult = eResult.Ok;
            var recsWith997 = Records.SelectMany(rec => rec.Fields.Where(theFld => theFld.FieldNumber == 997),
                                                 (rec, theFld) => rec).ToList();
            var fields997 = recsWith997.Select(rec => rec.GetFirstOccurrenceByNumber(997)).ToList();
            var type20s = GetAllRecordsOfType(20);
            // Type-20 records holding field 21, searched for the record an SRN names.
            var type20sWithSrn = type20s.SelectMany(rec => rec.Fields, (rec, fld) => new { rec, fld })
                                        .Where(g => g.fld.FieldNumber == 21)
                                        .Select(g => g.rec).ToList();

            foreach (var field in fields997)
            {
                foreach (var subField in field.SubFields)
                {
                    // A subfield with fewer than two items, or with an empty SRN or RSP item, is
                    // skipped without adding a result.
                    if (subField.InformationItems.Count < 2)
                    {
                        continue;
                    }
                    var srnItem = subField.InformationItems[0];
                    if (srnItem.InformationItemIsNullOrEmpty())
                    {
                        continue;
                    }
                    var srn = srnItem.Data.ToNumber();
                    var matchingRec =
                        type20sWithSrn.FirstOrDefault(
                            rec => srn == SubFieldUtilities.NumericValue(rec.GetFirstOccurrenceByNumber(21)));
                    var rspItem = subField.InformationItems[1];
                    if (rspItem.InformationItemIsNullOrEmpty())
                    {
                        continue;
                    }
                    var rsp = rspItem.Data.ToNumber();
                    if (matchingRec == null)
                    {
                        field.Results.Add(new Result(eLevel.L2, "xx.997-SOR-RSP", eResult.Error,
                                                     string.Format(
                                                         "No Record Type-20 with SRN Value: {0} Found To Compare RSP Value: {1}",
                                                         srn, rsp)));
                        finalResult = eResult.Error;
                    }
                    else
                    {
                        var field16 = matchingRec.GetFirstOccurrenceByNumber(16);
                        // Example: an xx.997 subfield (1, 3) passes when the Type-20 record with
                        // 20.021 = 1 has a 20.016 subfield whose first item is 3. When no Type-20
                        // record carries SRN 1, the field gets the not-found Error instead.
                        var rspFound = field16 != null &&
                                       field16.SubFields.Any(
                                           subf =>
                                           subf != null && subf.InformationItems[0] != null &&
                                           subf.InformationItems[0].Data.ToNumber() == rsp);
                        if (rspFound)
                        {
                            field.Results.Add(new Result(eLevel.L2, "xx.997-SOR-RSP", eResult.Ok,
                                                         string.Format(
                                                             "RSP Value: {0} Contained In Matching Field 20.016 In Record Type-20 with SRN Value: {1}",
                                                             rsp, srn)));
                        }
                        else
                        {
                            field.Results.Add(new Result(eLevel.L2, "xx.997-SOR-RSP", eResult.Error,
                                                         string.Format(
                                                             "No Field 20.016 Contains Matching RSP Value: {0} For Record Type-20 with SRN Value: {1}",
                                                             rsp, srn)));
                            finalResult = eResult.Error;
                        }
                    }
                }
            }

            // Error if any RSP was unmatched or had no Type-20 record with its SRN; otherwise Ok.
            return new Result(eLevel.L2, "xx.997-SOR-RSP", finalResult);
        }

        /// <summary>
        /// This test makes sure the values in Field 1.003 match the IDCs themselves in Records.
        /// </summary>
        private void Field_1_003_IDC_Matches()
        {
            if (Records == null || Records.Count == 0)
            {
                return;
            }
            var rec = Records[0];
            if (rec.RecordType != 1)
            {
                return;
            }


            var fld3 = rec.GetFirstOccurrenceByNumber(3);
            // The subfield count includes subfield 0, and Records.Count includes the Type-1
            // record, so a consistent file gives equal numbers. A mismatch adds an Error, but the
            // per-record loop below still runs.
            var totalSubFields = fld3.SubFields.Count;
            if (totalSubFields != Records.Count)
            {
                fld3.Results.Add(new Result(eLevel.L2, "1.003-IDC-Matches Records",
                                eResult.Error,
                                string.Format(
                                    "Cannot Check IDC Values, Number of Records Specified in 1.003 ({0}) != Number of Records Present ({1})",
                                    totalSubFields,
                                    Records.Count)));
            }

            var reason = string.Empty;
            var result = eResult.Ok;
            // Walks the records from index 1, reading item 0 (record type) and item 1 (IDC) of
            // subfield i. It stops at the first missing item or mismatch, and reason stays empty
            // when everything matches.
            for (var i = 1; i < Records.Count; i++)
            {
                var currentRecord = Records[i];
                var subFieldRecordType = fld3.GetInformationItemAt(i, 0);
                var subFieldIDC = fld3.GetInformationItemAt(i, 1);
                var subFieldRecordTypeEmpty = subFieldRecordType.InformationItemIsNullOrEmpty();
                var subFieldIDCEmpty = subFieldIDC.InformationItemIsNullOrEmpty();
                if (subFieldRecordTypeEmpty || subFieldIDCEmpty)
                {
                    result = eResult.Error;
                    reason = string.Format("Missing Or Empty SubField Data At Zero-Based Position {0} In Field 1.003",
                                    i);
                    break;
                }
                var fld3RecordType = subFieldRecordType.Data.ToNumber();
                var fld3Idc = subFieldIDC.Data.ToNumber();
                // matches is true when Records[i] has an IDC and both its type and IDC equal
                // subfield i. False fails the test.
                var matches = currentRecord.HasIDC && currentRecord.RecordType == fld3RecordType &&
                               currentRecord.IDC == fld3Idc;
                if (!matches)
                {
                    result = eResult.Error;
                    reason = string.Format("Record Type {0} With IDC Value {1} Not Present At Position {2}",
                                    fld3RecordType, fld3Idc, i);
                    break;
                }
            }

            // Exactly one IDC-match result is added per run, besides the possible count Error
            // above.
            fld3.Results.Add(new Result(eLevel.L2, "1.003-IDC-Matches Records", result, reason));

        }

        /// <summary>
        /// Make sure that any non-SAME records that share an IDC value are significant also
        /// check for disallowed mixing of IDC sharing (general basic sanity check functionality)
        /// </summary>
        /// <returns></returns>
        private Result AllIdcValuesRelate()
        {
            var finalResult = eResult.Ok;
            // IDC values from every field 2 of every record except Type-1, in record order.
            var IDCValues = getIdcValues();

            // When every IDC appears only once, no records relate to each other, and no field gets
            // a result.
            if (IDCValues.Count() == IDCValues.Distinct().Count())
            {
                //There are no common IDC's
                return new Result(eLevel.L2, "xx.002-IDCRelate", eResult.Ok, "No Matching IDC Values");
            }
            //Get a list of the IDC's and the Field that they are from
            var idcFldRecs = Records.Where(rec => rec.RecordType != 1)
                                    .SelectMany(
                                        rec =>
                                        rec.Fields.Where(fld => fld.FieldNumber == 2), (rec, fld) => new KeyValuePair<Record, Field>(rec, fld)).ToList();

            // Groups equal IDC values. CompareAllIdcFields examines only groups with two or more
            // members.
            var idcOccur = IDCValues.GroupBy(x => x);


            //More than one use of IDC, process the IDC Values
            finalResult = CompareAllIdcFields("xx.002-IDCRelate", finalResult, idcFldRecs, idcOccur);

            // Ok, Warning or Error as accumulated over all groups; the per-field details are on
            // each field 2.
            return new Result(eLevel.L2, "xx.002-IDCRelate", finalResult);
        }

        /// <summary>
        /// Make sure that Similar Media images are of the same Height/Width, and
        /// That smaller media is not used by itself, without larger media of same IDC
        /// One Image Record will always be smaller but if there is a Greater Dimension defined, 
        /// There MUST be a Lesser One!. (or multiple ones)
        /// </summary>
        /// <returns></returns>
        private Result SameIdcImgDimEqual()
        {
            var finalResult = eResult.Ok;
            var idcValues = getIdcValues();

            // This first test looks at all non-Type-1 records, image or not.
            if (idcValues.Count() == idcValues.Distinct().Count())
            {
                //There are no common IDC's
                return new Result(eLevel.L2, "xx.002-SameDimension", eResult.Ok, "No Matching IDC Values");
            }

            //Get a list of the IDC's and the Field that they are from
            var idcFldRecs = Records.Where(rec => rec.RecordType != 1)
                                    .SelectMany(
                                        rec =>
                                        rec.Fields.Where(fld => fld.FieldNumber == 2), (rec, fld) => new KeyValuePair<Record, Field>(rec, fld)).ToList();
            //Only Select equal Image Field Recs
            var idcImgRecs = idcFldRecs.Where(set => RecordInfo.ImageTypes.Contains(set.Key.RecordType)).Select(set => set).ToList();

            //Get the keys
            var idcImgRecKeys = idcImgRecs.Select(fldRec => fldRec.Value.NumericValue()).ToList();


            // Only record types in RecordInfo.ImageTypes are kept, so an IDC shared between an
            // image record and a non-image record is not compared here.
            var idcOccur = idcImgRecKeys.GroupBy(x => x);

            // Example: IDC values 0, 1, 1 among image records give groups {0} and {1, 1}. Only the
            // {1, 1} group goes on to the dimension comparison.
            if (idcOccur.All(num => num.Count() == 1))
            {
                //No image records by themselves with matching IDC's
                //- Great can continue!
                return new Result(eLevel.L2, "xx.002-SameDimension", eResult.Ok, "No Image Records With Matching IDC Values");
            }

            //More than one use of IDC, process the IDC Values
            finalResult = CheckEqIdcImgDims("xx.002-SameDimension", finalResult, idcImgRecs, idcOccur);

            return new Result(eLevel.L2, "xx.002-SameDimension", finalResult);
        }

        /// <summary>
        /// Make sure there is exactly one Type-1 record
        /// </summary>
        /// <returns></returns>
        private Result OnlyOneType1()
        {
            // Both zero Type-1 records and two or more give Error.
            return RecordTypeOccurEquals(1, 1) != eResult.Ok
                       ? new Result(eLevel.L2, "Type1-Occur Once", eResult.Error)
                       : new Result(eLevel.L2, "Type1-Occur Once", eResult.Ok);
        }

        /// <summary>
        /// Static because it uses no instance state. Its outcome is whatever GenericTests.Opaque
        /// returns for this test name.
        /// </summary>
        private static Result RecordOccurences()
        {
            return GenericTests.Opaque("Transaction-Record Occurrences", "");

        }

        /// <summary>
        /// This dictates that Records shall be in a particular order.
        /// There shall be at least one Type-1 record
        /// </summary>
        /// <returns></returns>
        private Result RequiredRecords()
        {
            // Passes only when a Type-1 record and at least one record of another listed type are
            // present. A transaction made only of Type-1 records fails.
            return RecordTypePresent(1) == eResult.Ok && (AdditionalRecordPresent() == eResult.Ok)
                       ? new Result(eLevel.L2, "Transaction-Required Records", eResult.Ok)
                       : new Result(eLevel.L2, "Transaction-Required Records", eResult.Error);
        }

        /// <summary>
        /// Make sure the acns start at 1, and that there are no gaps 
        /// </summary>
        /// <returns></returns>
        private Result SequentialACNValues()
        {
            // ACN values from field 995, in record and then subfield order, without sorting. The
            // first one must be 1, and none found means Ok.
            var values = getAcnValues();
            if (values.Count == 0)
            {
                return new Result(eLevel.L2, "xx.995-ASC-ACN-SeqValues", eResult.Ok,
                                  "No ASC-ACN Values Found.");
            }
            if (values[0] != 1)
            {
                return new Result(eLevel.L2, "xx.995-ASC-ACN-SeqValues", eResult.Error,
                                  string.Format("The First SRN Value Is {0}, But 1 Is Required.", values[0]));
            }
            // Values may repeat or go back down, but never more than one past the highest seen so
            // far. Example: 1, 2, 2, 3 passes; 1, 3 fails at 3 with highest 1; 1, 2, 1, 3 passes.
            var highestSoFar = 1;
            foreach (var value in values)
            {
                if (value > highestSoFar + 1)
                {
                    return new Result(eLevel.L2, "xx.995-ASC-ACN-SeqValues", eResult.Error,
                            string.Format("{0} Is Not Sequential From Previous Largest IDC Value {1}.",
                                          value, highestSoFar));
                }

                if (value <= highestSoFar)
                {
                    continue;
                }

                // Here the value is exactly one above highestSoFar, since larger jumps already
                // returned above.
                highestSoFar++;
            }
            return new Result(eLevel.L2, "xx.995-ASC-ACN-SeqValues", eResult.Ok);
        }

        /// <summary>
        /// Make sure the srns start at 1, and that there are no gaps 
        /// </summary>
        /// <returns></returns>
        private Result SequentialSRNValues()
        {
            // Same rule as SequentialACNValues, applied to field 997 values. With no field 997
            // anywhere, the check passes.
            var values = getSrnValues();
            if (values.Count == 0)
            {
                return new Result(eLevel.L2, "xx.997-SOR-SRN-SeqValues", eResult.Ok,
                                  "No SRN-SOR Values Found.");
            }
            if (values[0] != 1)
            {
                return new Result(eLevel.L2, "xx.997-SOR-SRN-SeqValues", eResult.Error,
                                  string.Format("The First SRN Value Is {0}, But 1 Is Required.", values[0]));
            }
            // Example: SRN values 1, 1, 2 pass; 2, 3 fails at once, because the first value must
            // be 1.
            var highestSoFar = 1;
            foreach (var value in values)
            {
                if (value > highestSoFar + 1)
                {
                    return new Result(eLevel.L2, "xx.997-SOR-SRN-SeqValues", eResult.Error,
                            string.Format("{0} Is Not Sequential From Previous Largest IDC Value {1}.",
                                          value, highestSoFar));
                }

                if (value <= highestSoFar)
                {
                    continue;
                }

                highestSoFar++;
            }
            return new Result(eLevel.L2, "xx.997-SOR-SRN-SeqValues", eResult.Ok);
        }

        /// <summary>
        /// The first record shall be a Type-1 TOT record
        /// </summary>
        /// <returns></returns>
        private Result Type1First()
        {
            // Only the type of the first record is tested; Test ensures at least one record exists
            // before calling this.
            return Records.First().RecordType != 1
                       ? new Result(eLevel.L2, "Type1-First", eResult.Error)
                       : new Result(eLevel.L2, "Type1-First", eResult.Ok);
        }

        /// <summary>
        /// A type-10 record with its Field 39 (IDC) present shall not be identical to the 
        /// Field 39 (IDC) of another type-10 record. ["3.9.5.2 T10 Record Extension Fields"]
        /// ^ Meaning if there are multiple T10 records, their IDC must be different
        /// </summary>
        /// <returns></returns>
        private Result Type10SameT10DiffIdc()
        {
            var finalResult = eResult.Ok;
            // Numeric values of every field 39 in every Type-10 record.
            var t10Values = getT10Values();

            //Find out if there are any common T10 values.
            var t10FldRecs = Records.Where(rec => rec.RecordType == 10).SelectMany(
                rec =>
                rec.Fields.Where(fld => fld.FieldNumber == 39), (rec, fld) => new KeyValuePair<Record, Field>(rec, fld)).ToList();

            // If count of list is same as distinct, no repeating values
            if (t10Values.Count() == t10Values.Distinct().Count())
            {
                //There are no common T10's
                return new Result(eLevel.L2, "10.039-T10-DiffIDC", eResult.Ok, "No Matching T10 Values");
            }
            // Groups equal field 39 values; only groups with two or more members are examined.
            var t10Occur = t10Values.GroupBy(x => x);

            foreach (var set1 in t10Occur)
            {
                // if key occurs once, it represents a previously unknown IDC, and can move along
                if (set1.Count() <= 1)
                {
                    continue;
                }
                // The (record, field 39) pairs whose field 39 value equals the repeated value.
                var t10KeyList =
                    t10FldRecs.Where(fldRec => fldRec.Value.NumericValue() == set1.Key)
                              .Select(fldRec => fldRec).ToList();

                if (t10KeyList.Count() <= 0)
                {
                    continue;
                }
                // Collects the field 2 values of the records in this group. A record whose field 2
                // value was already seen in the same group gets an Error on its field 39; the
                // others get Ok. Example: three Type-10 records with field 39 = 5 and field 2
                // values 1, 2, 1 mark the third record Error and the first two Ok.
                var idcValsSeen = new List<uint>();
                foreach (var fldRec in t10KeyList)
                {
                    // Will always return the first occurrence
                    var record = fldRec.Key;
                    var fieldT10 = record.GetFirstOccurrenceByNumber(2);
                    var field39 = record.GetFirstOccurrenceByNumber(39);
                    var t10Val = fieldT10.NumericValue();
                    var idcVal = field39.NumericValue();
                    if (idcValsSeen.Count() != 0 && idcValsSeen.Contains(t10Val))
                    {
                        field39.Results.Add(new Result(eLevel.L2, "10.039-T10-DiffIDC", eResult.Error,
                                                       string.Format(
                                                           "Repeating IDC Value: {0} For Records With Equivalent T10 Value: {1}",
                                                           t10Val, idcVal)));
                        finalResult = eResult.Error;
                    }
                    else
                    {
                        field39.Results.Add(new Result(eLevel.L2, "10.039-T10-DiffIDC", eResult.Ok));
                    }
                    idcValsSeen.Add(t10Val);
                }
            }

            // Error if any group held a repeated field 2 value; otherwise Ok.
            return new Result(eLevel.L2, "10.039-T10-DiffIDC", finalResult);
        }

        /// <summary>
        /// True if type 2-99 exists in the record; false otherwise
        /// </summary>
        private eResult AdditionalRecordPresent()
        {
            // The candidates are the union of the binary and tagged type lists, with type 1
            // excluded in the test. A record whose type is in neither list does not count.
            var additionalTypes = new List<int>();
            additionalTypes.AddRange(RecordInfo.BinaryTypes);
            additionalTypes.AddRange(RecordInfo.TaggedTypes);

            return (additionalTypes.Any(rec => (rec != 1) && RecordTypePresent(rec) == eResult.Ok) ? eResult.Ok : eResult.Error);
        }

        /// <summary>
        /// Returns eResult.Ok if the number of records of the given type equals the expected count
        /// </summary>
        /// <returns></returns>
        private eResult RecordTypeOccurEquals(int recType, int expected)
        {
            int actual;
            //Equivalent to call to extension method 'Count' on IEnumerable<Record>
            actual = Records.Count(record => record.RecordType == recType);

            return (actual == expected) ? eResult.Ok : eResult.Error;
        }

        /// <summary>
        /// Passed if a record of the given type exists in the transaction; Failed otherwise
        /// </summary>
        private eResult RecordTypePresent(int recType)
        {
            // A null Records counts as absent.
            return (Records != null && Records.Any((theRec => theRec.RecordType == recType)) ? eResult.Ok : eResult.Error);
        }


        private List<uint> getAcnValues()
        {
            // Each subfield of every field 995 contributes its information item 0, converted to a
            // number, in record and then subfield order.
            var allFieldNum = (from rec in Records
                               from fld in rec.Fields.Where(theFld => theFld.FieldNumber == 995)
                               select fld).ToList<Field>();
            var numSet = allFieldNum.SelectMany(fld => fld.SubFields, (fld, sf) => sf.InformationItems[0].Data.ToNumber());
            return numSet.ToList<uint>();
        }

        private List<uint> getSrnValues()
        {
            var allFieldNum = (from rec in Records
                               from fld in rec.Fields.Where(theFld => theFld.FieldNumber == 997)
                               select fld).ToList<Field>();
            var numSet = allFieldNum.SelectMany(fld => fld.SubFields, (fld, sf) => sf.InformationItems[0].Data.ToNumber());
            return numSet.ToList<uint>();
        }

        private IEnumerable<uint> getT10Values()
        {
            // The result is a list even though the declared type is IEnumerable, so the repeated
            // Count and Distinct calls in Type10SameT10DiffIdc do not run the query again.
            return (from rec in Records.Where(theRec => theRec.RecordType == 10)
                    from fld in rec.Fields.Where(theFld => theFld.FieldNumber == 39) 
            select SubFieldUtilities.NumericValue(fld)).ToList<uint>();
        }


        private List<uint> getIdcValues()
        {
            // Type-1 records are excluded. A record with several field 2 occurrences contributes
            // one value per occurrence.
            return (from rec in Records.Where(theRec => theRec.RecordType != 1)
                    from fld in rec.Fields.Where(theFld => theFld.FieldNumber == 2)
            select fld.NumericValue()).ToList<uint>();
        }


        /// <summary>
        /// Gather IDCInfo for each record and IDC field pair
        /// </summary>
        /// <param name="fldRecs"></param>
        /// <param name="list"></param>
        private static void GetIdcInfo(IEnumerable<KeyValuePair<Record, Field>> fldRecs, ICollection<IdcInfo> list)
        {
            // Adds one IdcInfo per (record, IDC field) pair. Which field gives the position
            // depends on the record type, and IdcField always stores the IDC field, so later
            // results land on field 2.
            foreach (var fldRecordsDic in fldRecs)
            {
                switch (fldRecordsDic.Key.RecordType)
                {
                    case 4:
                        var fingerPositionData = fldRecordsDic.Key.GetFirstOccurrenceByNumber(4);
                        // The Type-4 position is the first byte of field 4, read as an unsigned
                        // value, not as ASCII digits.
                        var id = ByteUtilities.UnsignedValue(new[] { fingerPositionData.GetData()[0] });
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Finger, id));
                        break;
                    case 9:
                            // Minutiae entries carry CompareVal 0 and no code, so they are never
                            // used as the reference position.
                            list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Minutiae));
                        break;
                    case 10:
                        var fieldType = fldRecordsDic.Key.GetFirstOccurrenceByNumber(3);
                        // Field 3 text chooses the type. FACE gives a Face entry; any other text,
                        // including text that maps to Other, stores field 40 text as SmtVal with
                        // CompareVal 0.
                        var itemValType = IdcTypeFromString(Ascii.ToString(fieldType.GetData()));
                        if (itemValType == eIDCTypes.Face)
                        {
                            list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Face));
                        }
                        else
                        {
                            var fieldImpTag = fldRecordsDic.Key.GetFirstOccurrenceByNumber(40);
                            var impressionTagString = Ascii.ToString(fieldImpTag.GetData());
                            list.Add(new IdcInfo(fldRecordsDic.Value, itemValType, default(uint), impressionTagString));
                        }
                        break;
                    case 13:
                        var fingerCode = fldRecordsDic.Key.GetFirstOccurrenceByNumber(13);
                        // Type-13 entries are FrictionRidgeType, with the number in field 13 as
                        // their position.
                        var fcode = fingerCode.GetData().ToNumber();
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.FrictionRidgeType, fcode));
                        break;
                    case 14:
                        // Type-14 entries are Finger, also taken from field 13, so Type-4 and
                        // Type-14 fingers are compared on the same CompareVal.
                        var fingerCode14 = fldRecordsDic.Key.GetFirstOccurrenceByNumber(13);
                        var finger14 = fingerCode14.GetData().ToNumber();
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Finger, finger14));
                        break;
                    case 15:
                        var pcode15 = fldRecordsDic.Key.GetFirstOccurrenceByNumber(13);
                        var palm15 = pcode15.NumericValue();
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Palm, palm15));
                        break;

                    case 17:
                        var pcode17 = fldRecordsDic.Key.GetFirstOccurrenceByNumber(3);
                        // Iris entries take their value from field 3. HandleSameSampleTypes lets a
                        // 0 there match any other value.
                        var iris17 = pcode17.NumericValue();
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Iris, iris17));
                        break;

                    case 19:
                        var pcode19 = fldRecordsDic.Key.GetFirstOccurrenceByNumber(13);
                        var plantar19 = pcode19.NumericValue();
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Plantar, plantar19));
                        break;

                    default:
                        // Any record type without a case of its own becomes Other, with no value
                        // and no code.
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Other));
                        break;
                }


            }
        }


        /// <summary>
        /// Applies the rule for one IDC group whose entries all share one type, adds a result to
        /// each IDC field and returns the running result. Once the result is Error it stays Error;
        /// Warning is set only when it is not already Error.
        /// </summary>
        private static eResult HandleSameSampleTypes(string testName, eResult finalResult,
                                                     IEnumerable<IdcInfo> idcCompareList)
        {
            // A null list gives Error at once. The caller passes only lists with at least two
            // entries, so First() below has something to read.
            if (idcCompareList == null)
            {
                finalResult = eResult.Error;
                return finalResult;
            }
            // The first entry is the reference for every comparison below.
            var compareVal = idcCompareList.First().CompareVal;

            switch (idcCompareList.First().Type)
            {
                case eIDCTypes.Finger:
                case eIDCTypes.Plantar:
                case eIDCTypes.Palm:
                case eIDCTypes.Minutiae:
                    /*second crucial note here, Minutia will NEVER be compared against by Finger, Palm, Plantar or Palm
                             and the results of the minutia test shouldnt be included in the test failure results.
                             They need to be noted, but *pass* the test.*/

                    foreach (var ii in idcCompareList)
                    {
                        if (ii.Type == eIDCTypes.Minutiae)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Minutiae Types Found With Same IDC"));
                        }
                    }
                    // Minutiae entries are left out of the comparison. Example: Finger entries
                    // with positions 2, 2, 7 give Error on all three; 2, 2, 2 give Ok. A group
                    // made only of Minutiae gets just the Minutiae note.
                    if (idcCompareList.Any(g => (g.Type != eIDCTypes.Minutiae) && g.CompareVal != compareVal))
                    {
                        foreach (
                            var ii in idcCompareList.Where(ii => ii.Type != eIDCTypes.Minutiae))
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                                                               "Position Codes Not Equal"));
                        }
                        finalResult = eResult.Error;
                    }
                    else
                    {
                        foreach (
                            var ii in idcCompareList.Where(ii => ii.Type != eIDCTypes.Minutiae))
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Position Codes Equal"));
                        }
                    }

                    break;

                // A 0 never counts as a difference unless it is the reference. Example: reference
                // 1 with others 0 and 1 is Ok; reference 1 with a 2 is Error; reference 0 with a 1
                // is Error.
                case eIDCTypes.Iris:
                    //Eyes only Equal if field value is of eqal value. (0,1,2) are diff though.
                    if (idcCompareList.Any(g => g.CompareVal != compareVal && g.CompareVal != 0))
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                                                               "Eye Labels Not Equal"));
                        }
                        finalResult = eResult.Error;
                    }
                    else
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Eye Labels Equal"));
                        }
                    }
                    break;

                case eIDCTypes.Face: //Face can be matched to any other Field, Equality Checked elsewhere
                    // Every Face entry gets Ok; no value is compared.
                    foreach (var ii in idcCompareList)
                    {
                        ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                           "Other Matching IDCs Are Also Face Type."));
                    }
                    break;

                case eIDCTypes.Scar:
                case eIDCTypes.Mark:
                case eIDCTypes.Tattoo:
                    //Handle Smt's Here
                    var smtVal = idcCompareList.First().SmtVal;

                    // Any field 40 text that differs from the first entry's gives every entry a
                    // Warning, never an Error.
                    if (idcCompareList.Any(g => g.SmtVal != smtVal))
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                               "RALSAVIA SMT Codes Differ."));
                        }
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }
                    else
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "RALSAVIA SMT Codes Equal."));
                        }
                    }

                    break;
                default:
                    //Compare like Unsupported Records, but dont evaluate their data
                    //Just make sure theyre both unsupported or something else not supported
                    var typeVal = idcCompareList.First().IdcField.RecordType;

                    // Besides Other, this branch also receives groups made only of
                    // FrictionRidgeType entries, since that type has no case of its own, and only
                    // the RecordType of each IDC field is compared. Example: if every IDC field
                    // reports RecordType 2, all get Ok; if one reports 20, every entry gets a
                    // Warning.
                    var allSameType = idcCompareList.All(group => group.IdcField.RecordType == typeVal);
                    if (!allSameType)
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                               "Record Types Do Not Match For Unsupported Records With Matching IDC Values."));
                        }
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }
                    else
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Record Types Match For Unsupported Records With Matching IDC Values."));
                        }
                    }

                    break;
            }

            return finalResult;


        }

        /// <summary>
        ///     Takes a List of KeyValue Pairs of Record/Field, A List of key/fieldVal pairs of those same done before,
        ///     And a count of the occurrences of the key as grouped by the key
        ///     Check IDC's relationship with each, idcCompareList is the list by key/value.
        ///     gets tested against the keyval pair.
        /// </summary>
        /// <param name="testName"></param>
        /// <param name="finalResult"></param>
        /// <param name="IdcFldRecs"></param>
        /// <param name="idcOccur"></param>
        /// <returns></returns>
        private static eResult CompareAllIdcFields(string testName, eResult finalResult,
                                                   IEnumerable<KeyValuePair<Record, Field>> IdcFldRecs,
                                                   IEnumerable<IGrouping<uint, uint>> idcOccur)
        {
            // Each group is one IDC value with all its occurrences; values that occur only once
            // are skipped.
            foreach (var set1 in idcOccur)
            {
                if (set1.Count() <= 1)
                {
                    continue;
                }
                // Collects every (record, field 2) pair carrying this IDC value, and GetIdcInfo
                // turns them into typed entries.
                var idcKeyList =
                    IdcFldRecs.Where(fldRec => fldRec.Value.NumericValue() == set1.Key)
                              .Select(fldRec => fldRec).ToList();
                var idcCompareList = new List<IdcInfo>();
                GetIdcInfo(idcKeyList, idcCompareList);
                // The distinct sample types in the group decide the path. One type goes to
                // HandleSameSampleTypes; several types go through the ordered branches below.
                var idcListType = new List<eIDCTypes>();
                foreach (var item in idcCompareList)
                {
                    if (!idcListType.Contains(item.Type))
                    {
                        idcListType.Add(item.Type);
                    }
                }
                // The branches are tested in this order, and the first match wins: all SMT types,
                // Finger with Palm, Minutiae with one other type or with FrictionRidgeType,
                // FrictionRidgeType with one other type, Other with one other type, then Error for
                // everything else. Example: {Finger, Palm, Minutiae} takes the finger/palm branch,
                // because it is tested before the Minutiae one.
                if(idcListType.Count > 1) //! if different types have the same IDC
                {
                    //if Type in Allowed Types
                    if (idcListType.All(t => IdcSmt.Contains(t)))
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                               "Scar, Mark, or Tattoo Types Found With Same IDC."));
                        }
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }


                    else if (idcListType.All(t => IdcFingerPalmAllowed.Contains(t)) &&
                        idcListType.Contains(eIDCTypes.Finger) &&
                        (idcListType.Contains(eIDCTypes.Palm)))
                    {
                        // Per ANSI Spec, Finger and Palm can be compared only for 
                        // position 33 and 36 (hypothenars)
                        var posCodes = new List<uint>(){33,36};
                        // The reference is the first Finger or Palm entry's position. Minutiae and
                        // FrictionRidgeType entries are left out of the comparison but receive the
                        // same result as the rest.
                        var compareVal = idcCompareList.First(v => ((v.Type == eIDCTypes.Finger) || (v.Type == eIDCTypes.Palm))).CompareVal;
                        // Only 33 or 36 as the reference can pass. Any other reference fails the
                        // whole group at once, whatever the other positions are.
                        if (posCodes.Contains(compareVal))
                        {
                            if (idcCompareList.Any(g => ((g.Type == eIDCTypes.Finger) || (g.Type == eIDCTypes.Palm)) && g.CompareVal != compareVal))
                            {
                                foreach (var ii in idcCompareList)
                                {
                                    ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                                                   , "Position codes not equal for comparable types with same IDC."));
                                }
                                finalResult = eResult.Error;
                            }
                            else
                            {
                                foreach (var ii in idcCompareList)
                                {
                                    ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                                       string.Format("Finger and Palm are comparable for rolled hypothenar (position codes 33 and 36)")));
                                }
                            }
                        }
                        else
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                    , "Position codes must be 33 or 36 (hypothenar) for Finger and Palm with same IDC."));
                            }
                            finalResult = eResult.Error;
                        }
                    }
                    /*Check for the special case, that if one Type in the matching IDC-List is Minutiae,
                    then the others are okay to be with it,
                    If there are only two types, Minutiae, and One other type - Common Sense (any two others is not)
                    If three types, Minutiae, One other type, and Friction Ridge*/

                    else if (idcListType.All(t => IdcMinutiaeAllowed.Contains(t)) &&
                        idcListType.Contains(eIDCTypes.Minutiae) &&
                        (idcListType.Count == 2
                         ||
                         ((idcListType.Count == 3 && idcListType.Contains(eIDCTypes.FrictionRidgeType)))))
                    {
                        // this is minutiae comparable to something else
                        var compareVal = idcCompareList.First(v => v.Type != eIDCTypes.Minutiae).CompareVal;
                        // Minutiae entries have CompareVal 0 and are left out. Example: Minutiae
                        // with Finger 3 and FrictionRidgeType 3 is Ok; Finger 3 with
                        // FrictionRidgeType 4 is an Error on every entry, Minutiae included.
                        if (idcCompareList.Any(g => (g.Type != eIDCTypes.Minutiae) && g.CompareVal != compareVal))
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                                                   , "Position Codes Not Equal For Minutiae-comparable types"));
                            }
                            finalResult = eResult.Error;
                        }
                        else
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                                   string.Format(
                                                                       "Minutiae comparable to Friction Ridge and One Other Type (Finger, Palm, OR Plantar) With Same Position Code.")));
                            }
                        }
                    }
                    /*Check for the special case, that if one Type in the matching IDC-List is FricitonRidge,
                    Then the other is okay to be with it, as it is only allowed if 2 types occur!*/

                    else if (idcListType.All(t => IdcFrictionRidgeAllowed.Contains(t)) &&
                        idcListType.Contains(eIDCTypes.FrictionRidgeType) &&
                        (idcListType.Count == 2))
                    {
                        // Here every entry is compared, since no Minutiae can be in the group.
                        // Example: {FrictionRidgeType 5, Plantar 5} is Ok, and {FrictionRidgeType
                        // 5, Plantar 6} is Error.
                        var compareVal = idcCompareList.First().CompareVal;
                        if (idcCompareList.Any(g => g.CompareVal != compareVal))
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                                                   , "Position Codes Not Equal"));
                            }
                            finalResult = eResult.Error;
                        }
                        else
                        {
                            foreach (var ii in idcCompareList)
                            {
                                 ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                                   string.Format(
                                                                       "FrictionRidge comparable to Finger, Palm, or Plantar With Same Position Code.")));
                            }
                        }
                    }
                    else if (idcListType.Contains(eIDCTypes.Other) && idcListType.Count == 2) 
                    {     
                        // Only Other plus exactly one other type lands here. Both sides get
                        // Warnings, and this group never makes the result Error. Other with two
                        // further types falls through to the last branch.
                        foreach (var ii in idcCompareList)
                        {
                            if (ii.Type == eIDCTypes.Other)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                                   string.Format(
                                                                       "This Biometric Sample Type Is Not Currently Supported For IDC Comparison.")));
                            }
                            else
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                                   string.Format(
                                                                       "This Field Shares An IDC Value With Unsupported Biometric Sample Type(s).")));
                            
                        }

                        //Only set to Warning if not already set to failed
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }
                    else
                    {
                        // All remaining mixes are Errors. Each non-Other entry is named by its
                        // type text, Other entries get only a Warning, and the returned result is
                        // still Error. Example: {Face, Finger} sharing an IDC marks both fields
                        // Error.
                        foreach (var ii in idcCompareList)
                        {
                            if (ii.Type == eIDCTypes.Other)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                                   string.Format(
                                                                       "This Biometric Sample Type Is Not Currently Supported For IDC Comparison.")));
                            }
                            else
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                                                                   string.Format(
                                                                       "Biometric Sample Type {0} Not Comparable To Sample Types Found With Same IDC.",
                                                                       StringFromIdcType(ii.Type))));
                            }
                        }
                        finalResult = eResult.Error;
                    }
                }
                else //idclist type count is 1 <- They are all same type
                {
                    // A single entry has nothing to compare with, so nothing is recorded for it.
                    if (idcCompareList.Count <= 1)
                    {
                        continue;
                    }
                    finalResult = HandleSameSampleTypes(testName, finalResult, idcCompareList);
                }
            }



            return finalResult;
        }

        /// <summary>
        /// Test Dimensions of Images With That Value.
        /// </summary>
        /// <param name="testName"></param>
        /// <param name="finalResult"></param>
        /// <param name="idcOccur"></param>
        /// <returns></returns>
        private static eResult CheckEqIdcImgDims(string testName, eResult finalResult, IEnumerable<KeyValuePair<Record, Field>> IdcFldRecs,
                                                 IEnumerable<IGrouping<uint, uint>> idcOccur)
        {

            foreach (var set1 in idcOccur)
            {
                if (set1.Count() <= 1)
                {
                    continue;
                }
                var idcKeyList =
                    IdcFldRecs.Where(fldRec => fldRec.Value.NumericValue() == set1.Key)
                              .Select(fldRec => fldRec).ToList();

                // The first record in the group supplies the reference width (field 6) and length
                // (field 7, reported as height). Each record, the first included, gets an Ok or
                // Error on both fields. Example: two records with IDC 3, widths 500 and 500 and
                // heights 600 and 640, give Ok widths, Ok height on the first and an Error height
                // on the second.
                var distinctRecWidthField = idcKeyList.First().Key.GetFirstOccurrenceByNumber(6);
                var distinctRecWidth = distinctRecWidthField.NumericValue();
                var distinctRecLengthField = idcKeyList.First().Key.GetFirstOccurrenceByNumber(7);
                var distinctRecLength = distinctRecLengthField.NumericValue();
                foreach (var fldRecordsDic in idcKeyList)
                {
                    var fieldWidth = fldRecordsDic.Key.GetFirstOccurrenceByNumber(6);
                    var fieldLength = fldRecordsDic.Key.GetFirstOccurrenceByNumber(7);
                    var fieldWidthResult = fieldWidth.NumericValue() != distinctRecWidth
                                  ? eResult.Error
                                  : eResult.Ok;
                    fieldWidth.Results.Add(new Result(eLevel.L2, testName, fieldWidthResult,
                                                       "Image Width Equal Among Records With Same IDC Values"));
                    var fieldLengthResult = fieldLength.NumericValue() != distinctRecLength
                                  ? eResult.Error
                                  : eResult.Ok;
                    fieldLength.Results.Add(new Result(eLevel.L2, testName, fieldLengthResult,
                                                       "Image Height Equal Among Records With Same IDC Values"));
                    // A single mismatch makes the returned result Error, and it is never lowered
                    // again.
                    if (fieldWidthResult == eResult.Error || fieldLengthResult == eResult.Error)
                    {
                        finalResult = eResult.Error;
                    }

                }
            }

            return finalResult;
        }


        /// <summary>
        /// Maps Type-10 field 3 text to a sample type, ignoring case by upper-casing under the
        /// current culture. There is no case for Minutiae, so that text, like any unlisted text,
        /// gives Other.
        /// </summary>
        public static eIDCTypes IdcTypeFromString(string type)
        {
            switch (type.ToUpper())
            {
                case "FACE":
                    return eIDCTypes.Face;
                case "FINGER":
                    return eIDCTypes.Finger;
                case "FRICTIONRIDGE":
                    return eIDCTypes.FrictionRidgeType;
                case "IRIS":
                    return eIDCTypes.Iris;
                case "MARK":
                    return eIDCTypes.Mark;
                case "PALM":
                    return eIDCTypes.Palm;
                case "PLANTAR":
                    return eIDCTypes.Plantar;
                case "SCAR":
                    return eIDCTypes.Scar;
                case "TATTOO":
                    return eIDCTypes.Tattoo;
                default:
                    return eIDCTypes.Other;
            }
        }

        /// <summary>
        /// Reverse mapping used in error messages. Minutiae, Other and any unlisted value all give
        /// OTHER, so turning Minutiae into text and back yields Other.
        /// </summary>
        public static string StringFromIdcType(eIDCTypes type)
        {
            switch (type)
            {
                case eIDCTypes.Face:
                    return "FACE";
                case eIDCTypes.Finger:
                    return "FINGER";
                case eIDCTypes.FrictionRidgeType:
                    return "FRICTIONRIDGE";
                case eIDCTypes.Iris:
                    return "IRIS";
                case eIDCTypes.Mark:
                    return "MARK";
                case eIDCTypes.Palm:
                    return "PALM";
                case eIDCTypes.Plantar:
                    return "PLANTAR";
                case eIDCTypes.Scar:
                    return "SCAR";
                case eIDCTypes.Tattoo:
                    return "TATTOO";
                default:
                    return "OTHER";
            }

        }


        /// <summary>
        /// This shall ensure that all subfield groups that are defined to shall OccurOnce 
        /// </summary>
        /// <returns></returns>
        private void SubFieldCountMultipleInfoItems()
        {
            // Every field structured as MutipleInformationItems must have exactly one subfield,
            // and the result is stored on that field.
            var fields = (from Record g in Records
                          from Field fld in g.Fields
                          where fld.Structure == eFieldStructure.MutipleInformationItems
                          select fld).ToList();

            foreach (var field in fields)
            {
                field.Results.Add(FieldLevelTests.SubFieldCountEquals(field, 1));
            }
        }

        /// <summary>
        /// Ensure that each fields InfoItems Have teast one
        /// </summary>
        /// <returns></returns>
        private void InfoItemCountSubfieldRepeatingValues()
        {
            var fields = (from Record g in Records
                          from Field fld in g.Fields
                          where fld.Structure == eFieldStructure.SubFieldsRepeatingValues
                          select fld).ToList();

            foreach (var field in fields)
            {
                SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(field, 1);
            }
        }

        /// <summary>
        /// TRN:  Max size tested in Type 1.
        /// </summary>
        /// <returns></returns>
        private Result MaxRecordCount()
        {
            // The limit counts every record, the Type-1 record included: 1000 records pass and
            // 1001 fail.
            return
                Records.Count > 1000
                    ? new Result(eLevel.L2, "Transaction-Size", eResult.Error)
                    : new Result(eLevel.L2, "Transaction-Size", eResult.Ok);
        }

        /// <summary>
        /// There Shall Not Be Any Reserved Characters Used in Fields
        /// </summary>
        /// <returns></returns>
        private void NoReservedCharacters()
        {
            // Null entries and fields abbreviated DATA are skipped. The check level follows the
            // field structure: single-item fields as a whole, repeating values per subfield, and
            // item sets or multiple items per information item. Fields with any other structure
            // get no check.
            var queryFields = GetAllTaggedFields().Where(field => field != null && !field.Abbreviation.Equals("DATA")).ToList();

            //Must Search at lower-levels to find Reserved Characters
            foreach (var field in queryFields)
            {
                if (field.Structure == eFieldStructure.SingleInformationItem)
                {
                    FieldLevelTests.CharTypeNotReserved(field);
                }
                else if (field.Structure == eFieldStructure.SubFieldsRepeatingValues)
                {
                    foreach (var subField in field.SubFields)
                    {
                        SubFieldLevelTests.CharTypeNotReserved(subField);
                    }
                }
                else if (field.Structure == eFieldStructure.SubFieldsRepeatingSetsOfInformationItems
                     || field.Structure == eFieldStructure.MutipleInformationItems)
                {
                    foreach (var subField in field.SubFields)
                    {
                        InformationItemLevelTests.CharTypeNotReservedAllInfoItems(subField,
                            "Reserved Character Types");
                    }
                }
            }
        }

        /// <summary>
        /// There shall not be any Reserved Record Occurrences
        /// </summary>
        /// <returns></returns>
        private Result NoReservedRecords()
        {
            // Types in the binary, tagged and deprecated lists count as known; any other type is
            // reserved.
            var unreservedTypes = new List<int>();
            unreservedTypes.AddRange(RecordInfo.BinaryTypes);
            unreservedTypes.AddRange(RecordInfo.TaggedTypes);
            unreservedTypes.AddRange(RecordInfo.DepricatedTypes);

            var reservedFirstErrors =
                Records.Where(rec => !unreservedTypes.Contains(rec.RecordType))
                       .Select(
                           rec =>
                           new Result(eLevel.L2, "Records-Reserved", eResult.Error,
                                      string.Format("Record Type {0} is Unsupported.", rec.RecordType)));
            // The query is lazy, so FirstOrDefault builds only the first error. Example: if the
            // third and fifth records both have unlisted types, only the third is reported.
            var enumResult = reservedFirstErrors.FirstOrDefault() ?? new Result(eLevel.L2, "Records-Reserved", eResult.Ok);

            return enumResult;
        }

        /// <summary>
        /// There shall Not Be Any Type 3 Record
        /// </summary>
        /// <returns></returns>
        private Result NoType3()
        {
            // A single Type-3 record is enough to fail. The Type-5 and Type-6 checks differ only
            // in the type and the test name.
            return RecordTypePresent(3) == eResult.Ok
                       ? new Result(eLevel.L2, "Type3-Zero Occurrences", eResult.Error)
                       : new Result(eLevel.L2, "Type3-Zero Occurrences", eResult.Ok);
        }

        /// <summary>
        /// There shall Not Be Any Type 5 Record
        /// </summary>
        /// <returns></returns>
        private Result NoType5()
        {
            return RecordTypePresent(5) == eResult.Ok
                       ? new Result(eLevel.L2, "Type5-Zero Occurrences", eResult.Error)
                       : new Result(eLevel.L2, "Type5-Zero Occurrences", eResult.Ok);
        }

        /// <summary>
        /// There shall Not Be Any Type 6 Record
        /// </summary>
        /// <returns></returns>
        private Result NoType6()
        {
            return RecordTypePresent(6) == eResult.Ok
                       ? new Result(eLevel.L2, "Type6-Zero Occurrences", eResult.Error)
                       : new Result(eLevel.L2, "Type6-Zero Occurrences", eResult.Ok);
        }


        /// <summary>
        /// Idcs Start at 0 -> n
        /// </summary>
        /// <returns></returns>
        private Result SequentialIdcValues()
        {
            var values = getIdcValues();
            // Unlike the ACN and SRN checks, a transaction with no IDC fields at all fails here,
            // with no comment text.
            if (values.Count == 0)
            {
                return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Error);
            }
            // Values are in record order, not sorted, so the IDC of the first non-Type-1 record
            // that has field 2 must be 0.
            if (values[0] != 0)
            {
                return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Error,
                                  string.Format("The First IDC Value Is {0}, But 0 Is Required.", values[0]));
            }
            var highestSoFar = 0; // since IDC's always start at 0
            // Example: 0, 1, 1, 2 passes; 0, 2 fails, reporting 2 against highest 0; 0, 1, 0, 2
            // passes, because going back to a lower value is allowed.
            foreach (var value in values)
            {
                if (value > highestSoFar + 1)
                {
                    return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Error,
                            string.Format("{0} Is Not Sequential From Previous Largest IDC Value {1}.",
                                          value, highestSoFar));
                }

                if (value <= highestSoFar)
                {
                    continue;
                }

                //Means value is only 1 greater than highestSoFar.
                highestSoFar++; // Next Value For Sequentiality
            }
            //We found no errors, so it is okay in this sequences at Level2
            return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Ok);
        }


        private Result HasData()
        {
            // Null and zero-length data both fail.
            if (Data.IsNullOrEmpty())
            {
                return new Result(eLevel.L2, "Data Present", eResult.Error, string.Format("There is no Data present."));
            }
            return new Result(eLevel.L2, "Data Present", eResult.Ok);
        }

        /// <summary>
        /// Returns a string for the overall result of this object, as well as the results for all children.
        /// </summary>
        /// <returns></returns>
        /// <summary>
        /// Counts every result of the transaction (table of contents, transaction, records, fields,
        /// subfields and information items) by outcome.
        /// </summary>
        public Report MakeReport(string logPath)
        {
            // Starts from a copy of Results, so the merged list leaves the transaction's own list
            // unchanged.
            var all = new List<Result>(Results);
            // Table is null when Parse never ran or Data was null.
            if (Table != null)
            {
                all.AddRange(Table.Results);
            }
            foreach (var record in Records)
            {
                all.AddRange(record.Results);
                foreach (var field in record.Fields)
                {
                    all.AddRange(field.Results);
                    foreach (var subfield in field.SubFields)
                    {
                        all.AddRange(subfield.Results);
                        all.AddRange(subfield.InformationItems.SelectMany(ii => ii.Results));
                    }
                }
            }
            // MakeReport runs no check; it only counts results already stored. OverallResult is
            // evaluated now, and it is None if Test has not added transaction results.
            return new Report(logPath, OverallResult,
                              all.Count(r => r.Results == eResult.Ok),
                              all.Count(r => r.Results == eResult.Message),
                              all.Count(r => r.Results == eResult.Warning),
                              all.Count(r => r.Results == eResult.Error),
                              all.Count(r => r.Results == eResult.Critical),
                              logPath);
        }

        public override string ToString()
        {
            // Null Data is the only case handled without Table; otherwise the method relies on
            // Parse having set Table.
            if (Data == null)
            {
                return "There was No Data passed in.";
            }
            var sb = new StringBuilder();
            // The layout is the overall result, the table text, every transaction-level result as
            // a bulleted line, then each record's own text in file order.
            sb.AppendLine(string.Format("Overall Transaction Results: {0}", OverallResult));
            sb.AppendLine(StringMarkup.HardBreak);
            sb.AppendLine();
            sb.AppendLine(Table.ToString());
            sb.AppendLine(string.Format("Transaction Level Results ({0}):", Results.Count));
            sb.AppendLine(StringMarkup.HardBreak);
            foreach (var result in Results)
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("• {0}", result));
            }
            sb.AppendLine(StringMarkup.HardBreak);
            sb.AppendLine();

            // Append the result string for each record
            foreach (var record in Records)
            {
                sb.AppendLine(record.ToString());
            }

            return sb.ToString();
        }

        public string ToStringErrorsOnly()
        {
            if (Data == null)
            {
                return "There was No Data passed in.";
            }
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("Overall Transaction Results: {0}", OverallResult));
            sb.AppendLine(StringMarkup.HardBreak);
            sb.AppendLine();
            sb.AppendLine(Table.ToStringErrorsOnly());
            sb.AppendLine(string.Format("Transaction Level Results ({0}):", Results.Count));
            sb.AppendLine(StringMarkup.HardBreak);
            // Only Error and Critical transaction results are listed. Table and records use their
            // own errors-only text.
            foreach (var result in
                    Results.Where(result => result.Results == eResult.Critical || result.Results == eResult.Error))
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("• {0}", result));
            }
            sb.AppendLine(StringMarkup.HardBreak);
            sb.AppendLine();

            // Append the result string for each record
            foreach (var record in Records)
            {
                sb.AppendLine(record.ToStringErrorsOnly());
            }
            return sb.ToString();

        }

        /// <summary>
        /// Writes all (non-modified) records back out to a byte array.
        /// </summary>
        public byte[] Write()
        {
            // The output is each record's bytes joined in Records order, so reordering or removing
            // records changes the result. No bytes are written for the Table object separately.
            List<byte> list = new List<byte>();
            foreach (var record in Records)
            {
                list.AddRange(record.Write());
            }
            return list.ToArray();
        }
    }
}
