/*
 * Reads and checks a count-prefixed quality block: one count byte followed by five bytes per
 * entry, each holding a one-byte score, a two-byte vendor id and a two-byte algorithm id. Parse
 * uses the count byte to cut the field's bytes out of the record. Test then splits Data into
 * entries through ParseForTest and Breakup. It compares the entry total with the count byte and
 * attaches value checks to each entry's members. ToString prints the entries with their results,
 * so the list stays empty until Test has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
    /// <summary>
    /// The quality block contains quality scores coming either from the entire modality, the subject, or the representation.
    /// </summary>
    public class QualityBlock : Binary.Classes.Field
    {
        #region Attributes

        /// <summary>
        /// The length limits follow from the layout: 1 is the count byte alone with no entries, and
        /// 1276 is 1 + 5 × 255, the largest count a single byte can declare.
        /// </summary>
        public QualityBlock()
        {
            this.FieldName = "Quality Block";
            this.FieldNumber = 12;
            this.MinLength = 1;
            this.MaxLength = 1276;
            this.SpecialType = eSpecial.RecordDependent;
            this.QualityInfoList = new List<QualityInfo>();
        }

        /// <summary>
        /// Filled only by ParseForTest, which clears it first, so calling Test repeatedly does not
        /// pile up entries.
        /// </summary>
        private readonly List<QualityInfo> QualityInfoList;

        #endregion
        #region Constructors

        /// <summary>
        /// Data is parsed and QualityInfoList is then given a fresh list; Parse must not touch the
        /// list.
        /// </summary>
        public QualityBlock(byte[] data, uint index)
            : this()
        {
            this.Data = this.Parse(data, index);
            this.QualityInfoList = new List<QualityInfo>();
        }

        #endregion

        #region Methods

        public sealed override byte[] Parse(byte[] data, uint index)
        {
            // An index past the end yields an empty field instead of reading out of range.
            if (index >= data.Length)
                return new byte[] { };

            // Length is count × 5 + 1 and includes the count byte itself; a count of 2 gives 2 × 5
            // + 1 = 11 bytes starting at index.
            uint temp = data[index];
            temp = temp * 5;
            temp = temp + 1;

            return ByteUtilities.SubSection(data, index, temp, true);
        }

        public override void Test()
        {
            base.Test();

            // When OverrideData is set, none of the block checks are added.
            if (this.OverrideData != null)
                return;

            if (ByteUtilities.IsNullOrEmpty(this.Data))
                return;

            this.ParseForTest();

            this.Results.Add(this.NumberOfQualityBlocks());

            // The per-entry checks are skipped once the overall result is a failure, including a
            // count mismatch just added above.
            if (this.OverallResult == Library.Enumerations.eOverallResult.Failure)
                return;

            // Below 6 bytes, Data cannot hold the count byte plus one full five-byte entry.
            if (this.Data.Length < 6)
                return;

            foreach (QualityInfo qualityInfo in this.QualityInfoList)
            {
                // QualityInfo is a struct, so qi is a copy, but the Results lists are reference
                // types shared with the stored element, so results added here are visible through
                // QualityInfoList and ToString.
                QualityInfo qi = qualityInfo;

                qi.AlgVendorId.Results.Add(ZeroIsUnspecifiedTest(qi.AlgVendorId.Id));
                qi.AlgId.Results.Add(ZeroIsUnspecifiedTest(qi.AlgId.Id));
                qi.Score.Results.Add(ScoreTest(qi.Score.Score));
            }
        }

        private QualityInfo Breakup(int i)
        {
            // The offset i points at an entry's first byte: the score is at i, the vendor id at
            // i+1 and i+2, and the algorithm id at i+3 and i+4.
            byte[] score = ByteUtilities.SubSection(this.Data, (uint)i, 1, false);
            byte[] algVendorID = ByteUtilities.SubSection(this.Data, (uint)(i + 1), 2, false);
            byte[] algID = ByteUtilities.SubSection(this.Data, (uint)(i + 3), 2, false);
            uint s = ByteUtilities.UnsignedValue(score);
            uint av = ByteUtilities.UnsignedValue(algVendorID);
            uint a = ByteUtilities.UnsignedValue(algID);

            return new QualityInfo(s, av, a);
        }

        private void ParseForTest()
        {
            this.QualityInfoList.Clear();

            // Entries start after the count byte at offsets 1, 6, 11, and so on; an 11-byte Data
            // gives i = 1 and 6, so two entries.
            for (int i = 1; i < this.Data.Length; i += 5)
            {
                this.QualityInfoList.Add(this.Breakup(i));
            }
        }

        public Library.Classes.Result NumberOfQualityBlocks()
        {
            // The first byte of Data is the declared entry count that Parse used to size the
            // field.
            uint specCount = this.Data[0];
            int blockCount = this.QualityInfoList.Count;

            if (this.QualityInfoList == null)
                blockCount = 0;

            // For example, a count byte of 2 with two parsed entries passes, while a count byte of
            // 3 with two entries fails and reports both numbers.
            if (specCount != blockCount)
            {
                return new Library.Classes.Result(Library.Enumerations.eLevel.Field,
                    "Number of Quality Blocks", DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.FAIL,
                    String.Format("Specified Block Count {0} != Counted Block Count {1}", specCount, blockCount));
            }

            return new Library.Classes.Result(Library.Enumerations.eLevel.Field,
                "Number of Quality Blocks", DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.PASS, "");
        }

        public static Library.Classes.Result ZeroIsUnspecifiedTest(uint value)
        {
            // Passes the value to AssertTest.Unspecified with 0 as the marker and returns its
            // result as is; it is used for both the vendor id and the algorithm id.
            return AssertTest.Unspecified(Library.Enumerations.eLevel.Field, "Value", value, 0u, true);
        }

        /// <summary>
        /// The value 255 is tested first as the unspecified marker. Only a score that is not the
        /// marker (HALT) is held to the range 0 to 100.
        /// </summary>
        public static Library.Classes.Result ScoreTest(uint score)
        {
            Library.Classes.Result unspecified = AssertTest.Unspecified(Library.Enumerations.eLevel.Field, "Quality Score", score, 255u, true);

            if (unspecified.Results != Library.Enumerations.eResult.HALT)
                return unspecified;

            // For example, a score of 80 reaches this range check and lies within 0 to 100, while
            // 120 is also checked here and falls outside it.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Field, "Quality Score", score, 0u, 100u, true);
        }

        #endregion
        #region Object

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(base.ToString());
            sb.AppendLine();
            // Reports parsed entries, not the count byte, so it shows 0 before Test has filled the
            // list.
            sb.AppendLine(String.Format("\tNumber of Blocks {0}", this.QualityInfoList.Count));

            int count = 0;
            foreach (QualityInfo qualityInfo in this.QualityInfoList)
            {
                QualityInfo qi = qualityInfo;

                count++;
                sb.AppendLine();
                // Entries are numbered from 1 in list order.
                sb.AppendLine(String.Format("\t\tBlock {0}", count));

                sb.AppendLine();
                sb.AppendLine(String.Format("\t\t\tScore: {0}", qi.Score.Score));
                sb.AppendLine();
                foreach (Library.Classes.Result r in qi.Score.Results)
                    sb.AppendLine(String.Format("{0}• {1}", "\t\t\t\t", r));

                sb.AppendLine();
                // Ids are printed as four hex digits, matching their two-byte width.
                sb.AppendLine(String.Format("\t\t\tAlgorithm Vendor ID: 0x{0:X4}", qi.AlgVendorId.Id));
                sb.AppendLine();
                foreach (Library.Classes.Result r in qi.AlgVendorId.Results)
                    sb.AppendLine(String.Format("{0}• {1}", "\t\t\t\t", r));

                sb.AppendLine();
                sb.AppendLine(String.Format("\t\t\tAlgorithm ID: 0x{0:X4}", qi.AlgId.Id));
                sb.AppendLine();
                foreach (Library.Classes.Result r in qi.AlgId.Results)
                    sb.AppendLine(String.Format("{0}• {1}", "\t\t\t\t", r));

                sb.AppendLine();
            }

            sb.AppendLine(Formatting.SoftBreak);
            sb.AppendLine();

            return sb.ToString();
        }

        #endregion

        #region Classes

        /// <summary>
        /// Each wrapper struct pairs a value with its own result list, so checks can be reported
        /// per member of an entry.
        /// </summary>
        internal struct AlgorithmId
        {
            internal uint Id;
            internal List<Library.Classes.Result> Results;

            public AlgorithmId(uint id)
            {
                this.Id = id;
                this.Results = new List<Library.Classes.Result>();
            }
        }

        internal struct AlgorithmVendorId
        {
            internal uint Id;
            internal List<Library.Classes.Result> Results;

            public AlgorithmVendorId(uint id)
            {
                this.Id = id;
                this.Results = new List<Library.Classes.Result>();
            }
        }

        /// <summary>
        /// Built by Breakup from one five-byte entry; each constructor gives the member a new,
        /// empty result list.
        /// </summary>
        internal struct QualityInfo
        {
            internal AlgorithmId AlgId;
            internal AlgorithmVendorId AlgVendorId;
            internal QualityScore Score;

            public QualityInfo(uint score, uint algVendorID, uint algID)
            {
                this.Score = new QualityScore(score);
                this.AlgVendorId = new AlgorithmVendorId(algVendorID);
                this.AlgId = new AlgorithmId(algID);
            }
        }

        internal struct QualityScore
        {
            internal List<Library.Classes.Result> Results;
            internal uint Score;

            public QualityScore(uint score)
            {
                this.Score = score;
                this.Results = new List<Library.Classes.Result>();
            }
        }

        #endregion End Classes
    }
}
