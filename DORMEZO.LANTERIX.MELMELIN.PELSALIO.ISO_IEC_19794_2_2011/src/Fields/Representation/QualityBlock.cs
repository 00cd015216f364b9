using System.Collections.Generic;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
    /// <summary>
    /// This class and subfield assertions are from Annex F of ISO
    /// This class derives from Field.cs (Binary)
    /// This class implements  the quality provided by the implementing HA or record origination device.
    /// </summary>
    public class QualityBlock : Field
    {
        /// <summary>
        /// One quality block as split from Data: a 1-byte score followed by two 2-byte identifiers,
        /// five bytes in all.
        /// </summary>
        internal struct QualityInfo
        {
            internal AlgorithmId AlgId;
            internal AlgorithmVendorId AlgVendorId;
            internal QualityScore Score;

            public QualityInfo(uint score, uint algVendorId, uint algId)
            {
                Score = new QualityScore(score);
                AlgVendorId = new AlgorithmVendorId(algVendorId);
                AlgId = new AlgorithmId(algId);
            }
        }

        internal struct QualityScore
        {
            /// <summary>
            /// Holds the assertion results for this score so ToString can print them under the
            /// value. Being a reference type, it is shared by every copy of the struct.
            /// </summary>
            internal List<Result> Results;
            internal uint Score;

            public QualityScore(uint score)
            {
                Score = score;
                Results = new List<Result>();
            }
        }

        internal struct AlgorithmVendorId
        {
            internal uint Id;
            internal List<Result> Results;

            public AlgorithmVendorId(uint id)
            {
                Id = id;
                Results = new List<Result>();
            }
        }

        internal struct AlgorithmId
        {
            internal uint Id;
            internal List<Result> Results;

            public AlgorithmId(uint id)
            {
                Id = id;
                Results = new List<Result>();
            }
        }

        private readonly List<QualityInfo> _qualityInfoList = new List<QualityInfo>();

        public QualityBlock()
        {
            FieldName = "Quality Block";
            FieldNumber = 11;
            MinLength = 1*sizeof (byte);
            // One count byte plus up to 255 five-byte blocks, 1 + 255*5 = 1276 bytes. The count is
            // a single byte, so 255 is the most it can express.
            MaxLength = sizeof (byte) + 255*(sizeof (byte) + (2*sizeof (ushort)));
            SpecialType = eSpecial.SpecialLen;
        }

        /// <summary>
        /// This constructor is used when reading in an ANSI/PELSALIO CSDIF file.
        /// This constructor sets the Data, overriding the input data, not the parse, so that the user can see
        /// what they put in is what was requested to be put in.
        /// </summary>
        /// <param name="data">Incoming data, can bit bad data</param>
        /// <param name="index">The index into the data where the field can be found.</param>
        public QualityBlock(byte[] data, uint index)
            : this()
        {
            Data = Parse(data, index);
            _qualityInfoList = new List<QualityInfo>();
        }

        /// <summary>
        /// The count byte decides the length. For example, a count of 2 takes 1 + 2*5 = 11 bytes
        /// starting at index. An index past the end yields an empty array, which Test then skips.
        /// </summary>
        public sealed override byte[] Parse(byte[] data, uint index)
        {
            if (index >= data.Length)
            {
                return new byte[0];
            }
            uint count = data[index];
            count *= (1 + 2*sizeof (ushort));
            // 5 bytes for each block, plus 1 byte for the count
            count++;

            return ByteUtilities.SubSection(data, index, count, true);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                // User Override, no tests needed, since by definition, user overridden data must be correct.
                return;
            }
              
            if (ByteUtilities.IsNullOrEmpty(Data))
            {
                return;
            }

            // ParseForTest has to run before the count check, since NumberOfQualityBlocks compares
            // the count byte against the list this fills.
            ParseForTest();

            Results.Add(NumberOfQualityBlocks());

            // With fewer than 6 bytes there is not even one whole five-byte block after the count
            // byte, so the per-value checks are skipped.
            if ( (OverallResult == eOverallResult.Catastrophic) || Data.Length < 6)
                return;

            // We have enough data at this point to check the next few things

            #region Testing Subfields

            // Step 2: Test all subfields
            foreach (QualityInfo qi in _qualityInfoList)
            {
                // The foreach variable cannot be modified, so a copy is used. Adding to Results
                // still reaches the stored entry because the lists are shared references.
                QualityInfo qiCopy = qi;

                qiCopy.AlgVendorId.Results.Add(ZeroIsUnspecifiedTest(qiCopy.AlgVendorId.Id));
                qiCopy.AlgId.Results.Add(ZeroIsUnspecifiedTest(qiCopy.AlgId.Id));
                qiCopy.Score.Results.Add(ScoreTest(qiCopy.Score.Score));
            }

            #endregion
        }

        /// <summary>
        /// i is the offset of the block's first byte within Data, so the score sits at i, the
        /// vendor id at i+1..i+2 and the algorithm id at i+3..i+4.
        /// </summary>
        private QualityInfo Breakup(int i)
        {
            const int score = 1;
            const int algVendorId = 2;
            const int algId = 2;

            byte[] scoreBytes = ByteUtilities.SubSection(Data, (uint) (i), score, false);
            byte[] algVendorIdBytes = ByteUtilities.SubSection(Data, (uint) (i + score), algVendorId, false);
            byte[] algIdBytes = ByteUtilities.SubSection(Data, (uint) (i + score + algVendorId), algId, false);

            uint localScore = scoreBytes.UnsignedValue();
            uint localAlgVendorId = algVendorIdBytes.UnsignedValue();
            uint localAlgId = algIdBytes.UnsignedValue();

            return new QualityInfo(localScore, localAlgVendorId, localAlgId);
        }

        /// <summary>
        /// Parse the Data section for use in testing.
        /// Put Quality Blocks in an array, breaking it up into sets of bytes for various tests
        /// </summary>
        private void ParseForTest()
        {
            const int localFunction = 1;
            const int qualityBlockSize = 1 + 2 + 2;

            _qualityInfoList.Clear();
            // The walk starts after the count byte and steps five bytes at a time. A trailing
            // partial block still makes an entry, so surplus bytes show up as a count mismatch.
            for (int i = localFunction; i < Data.Length; i += qualityBlockSize)
            {
                var scratch = Breakup(i);
   
                _qualityInfoList.Add(scratch);
            }
        }

        public Result NumberOfQualityBlocks()
        {
            const string localFunction = "Number of Quality Blocks";
            // Data[0] is the count byte. Test only calls this after the empty-Data check, so index
            // 0 exists there.
            uint specified = Data[0];
            int counted = _qualityInfoList.Count;

            return specified != counted
                ? new Result(eLevel.Error, localFunction, eResult.Failed,
                    string.Format(@"Specified Block Count {0} != Counted Block Count {1}", specified, counted))
                : new Result(eLevel.Error, localFunction, eResult.Passed, "");
        }


        public static Result ZeroIsUnspecifiedTest(uint value)
        {
            // A value of 0 is reported as unspecified rather than failed outright.
            return AssertTest.Unspecified(eLevel.Error, "Value", value, 0u, true);
        }

        public static Result ScoreTest(uint score)
        {
            // 255 is checked first as the unspecified marker. Only other values go on to the 0 to
            // 100 range check, so 255 never reaches that check.
            Result r = AssertTest.Unspecified(eLevel.Error, "Quality Score", score, 255u, true);

            if (r.Results != eResult.Passed)
            {
                return r;
            }

            return AssertTest.InclusiveRange(eLevel.Error, "Quality Score", score, 0u, 100u, true);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine(base.ToString());
            sb.AppendLine();
            sb.AppendLine(string.Format("\tNumber of Blocks {0}", _qualityInfoList.Count));
            int i = 0;

            // Blocks are numbered from 1 in the report.
            foreach (QualityInfo qi in _qualityInfoList)
            {
                QualityInfo qiCopy = qi;

                i++;
                sb.AppendLine();
                sb.AppendLine(string.Format("\t\tBlock {0}", i));

                sb.AppendLine();
                sb.AppendLine(string.Format("\t\t\tScore: {0}", qiCopy.Score.Score));
                sb.AppendLine();
                foreach (Result result in qiCopy.Score.Results)
                {
                    sb.AppendLine(string.Format(@"{0}• {1}", "\t\t\t\t", result));
                }

                sb.AppendLine();
                sb.AppendLine(string.Format("\t\t\tAlgorithm Vendor ID: 0x{0:X4}", qiCopy.AlgVendorId.Id));
                sb.AppendLine();
                foreach (Result result in qiCopy.AlgVendorId.Results)
                {
                    sb.AppendLine(string.Format(@"{0}• {1}", "\t\t\t\t", result));
                }

                sb.AppendLine();
                sb.AppendLine(string.Format("\t\t\tAlgorithm ID: 0x{0:X4}", qiCopy.AlgId.Id));
                sb.AppendLine();
                foreach (Result result in qiCopy.AlgId.Results)
                {
                    sb.AppendLine(string.Format(@"{0}• {1}", "\t\t\t\t", result));
                }

                sb.AppendLine();
            }

            sb.AppendLine(Formatting.SoftBreak);
            sb.AppendLine();

            return sb.ToString();
        }
    }
}
