/*
 * Reads, checks and exports the quality block field: one count byte followed by that many 5-byte
 * entries, each a 1-byte quality score, a 2-byte algorithm vendor identifier and a 2-byte
 * algorithm identifier. Parse uses the count byte to cut the field out of a larger record, and
 * ParseForTest splits Data into the entries the other methods read. Test rebuilds the entries,
 * compares the count byte with the number found and, if nothing has failed so far, checks every
 * score; the vendor and algorithm identifiers get no checks. ToXmlElement rebuilds the entries
 * itself, so it works without Test, while ToString shows only what the last rebuild left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    ///     ISO/IEC 19794-4:2011 Clause 5.5, Table 2: Field 12 Quality Block.
    /// </summary>
    public class QualityBlock : Field
    {
        /// <summary>
        /// Algorithm identifier of one entry with its results; the list is a reference shared by
        /// copies of the struct, and no check in this class adds to it.
        /// </summary>
        internal struct AlgorithmID
        {
            internal uint               ID;
            internal List<Result>       Results;

            public AlgorithmID(
                uint id)
            {
                ID                                      = id;
                Results                                 = new List<Result>();
            }
        }

        /// <summary>
        /// Vendor identifier of one entry; like AlgorithmID, its result list stays empty because
        /// Test checks only scores.
        /// </summary>
        internal struct AlgorithmVendorID
        {
            internal uint                 ID;
            internal List<Result>         Results;

            public AlgorithmVendorID(
                uint id)
            {
                ID                                      = id;
                Results                                 = new List<Result>();
            }
        }

        /// <summary>
        /// One 5-byte entry; the constructor takes score, vendor and algorithm identifiers in the
        /// order Breakup reads them from the bytes.
        /// </summary>
        internal struct QualityInfo
        {
            internal AlgorithmID            AlgID;
            internal AlgorithmVendorID      AlgVendorID;
            internal QualityScore           Score;

            public QualityInfo(
                uint score
                ,
                uint algVendorID
                ,
                uint algID)
            {
                Score                                   = new QualityScore(score);
                AlgVendorID                             = new AlgorithmVendorID(algVendorID);
                AlgID                                   = new AlgorithmID(algID);
            }
        }

        /// <summary>
        /// Quality score of one entry and the results ScoreTest produced for it.
        /// </summary>
        internal struct QualityScore
        {
            internal List<Result>           Results;
            internal uint                   Score;

            public QualityScore(
                uint score)
            {
                Score                                   = score;
                Results                                 = new List<Result>();
            }
        }

        /// <summary>
        /// Filled by ParseForTest, which both Test and ToXmlElement call; BlockCount and ToString
        /// report whatever the last call left.
        /// </summary>
        private readonly List<QualityInfo>      _qualityInfoList = new List<QualityInfo>();

        public QualityBlock()
        {
            FieldName                                   = "Quality Block";
            FieldNumber                                 = 12;
            MinLength                                   = 1;
            // One count byte plus at most 255 entries of 5 bytes gives 1276 bytes; a zero count
            // leaves just the 1-byte minimum.
            MaxLength                                   = 5 * 255 + 1;
            SpecialType                                 = eSpecial.Undefined;
        }

        public QualityBlock(
            byte[] data
            ,
            uint   index) : this()
        {
            Data                                        = Parse(data, index);
            // The list is built again after Parse; the field initializer also creates it for the
            // parameterless constructor.
            _qualityInfoList                            = new List<QualityInfo>();
        }

        public uint BlockCount
        {
            get { return ((uint) _qualityInfoList.Count); }
        }

        public sealed override byte[] Parse(byte[] data, uint index)
        {
        // An index past the end yields an empty field instead of reading out of range.
        if (index >= data.Length)
            return new byte[0];
          byte[] dataLengthBytes = ByteUtilities.SubSection(data, index, 1, false);
          // With a count byte of 3 the field spans 3 * 5 + 1 = 16 bytes from index.
          uint dataLength = ByteUtilities.UnsignedValue(dataLengthBytes);
          dataLength *= 5;
          dataLength++;
          return ByteUtilities.SubSection(data, index, dataLength);
        }

        public override void Test()
        {
            base.Test();

        if (OverrideData != null)
          return;

        if (ByteUtilities.IsNullOrEmpty(Data))
          return;

        // Must precede the count check, which compares the count byte with the entries this
        // builds.
        ParseForTest();

        Results.Add(NumberOfQualityBlocks());

        // Scores are checked only when no result so far, those from base.Test included, failed or
        // could not be tested.
        if (Results.Any(result => (result.Results == eResult.Fail) || (result.Results == eResult.UnableToTest)))
          return;

        // Fewer than 6 bytes means no full entry, as with a count of 0.
        if (Data.Length < 6)
          return;

        foreach (QualityInfo qualityInfo in _qualityInfoList)
        {
          // The copy shares the Results list of the stored element, so the score result shows up
          // in ToString.
          QualityInfo info = qualityInfo;

          info.Score.Results.Add(ScoreTest(info.Score.Score));
        }
        }

        /// <summary>
        /// Reads the entry at offset i: byte i as the score, bytes i+1 and i+2 as the vendor
        /// identifier and bytes i+3 and i+4 as the algorithm identifier, each unsigned; i = 6
        /// covers bytes 6 to 10.
        /// </summary>
        private QualityInfo Breakup(
            int i
            )
        {
            byte[] algLevelBytes            = ByteUtilities.SubSection(Data, (uint) i, 1, false);
            byte[] algVendorIdBytes         = ByteUtilities.SubSection(Data, (uint) (i + 1), 2, false);
            byte[] algVendorAlgIdBytes      = ByteUtilities.SubSection(Data, (uint) (i + 3), 2, false);

            uint algLevel                   = ByteUtilities.UnsignedValue(algLevelBytes);
            uint algVendorId                = ByteUtilities.UnsignedValue(algVendorIdBytes);
            uint algVendorAlgId             = ByteUtilities.UnsignedValue(algVendorAlgIdBytes);

            return (new QualityInfo(algLevel, algVendorId, algVendorAlgId));
        }

        public override XmlElement ToXmlElement(
            XmlDocument        doc
            )
        {
            // Rebuilding here makes the output independent of Test, but it also replaces entries
            // carrying Test results with fresh ones; the XML holds no results either way.
            ParseForTest();

            // The list and each Quality element use the finger image record namespace, while their
            // children use the common namespace.
            XmlElement qualityListElem  = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "QualityList", FingerImageRecord.Uri);

            foreach (QualityInfo info in _qualityInfoList)
            {
                QualityInfo qualinfo                = info;

                XmlElement qualityElem              = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "Quality", FingerImageRecord.Uri);

                XmlElement qualityAlgorithmElem     = Xml_Writer.MakeElement(doc, Common.Prefix, "Algorithm", Common.Uri);
                    // The vendor identifier goes out as Organization and the algorithm identifier
                    // as Type, both inside Algorithm.
                    XmlElement algVendorElem        = Xml_Writer.MakeElement(doc, Common.Prefix, "Organization", Common.Uri, qualinfo.AlgVendorID.ID);
                    XmlElement algIdElem            = Xml_Writer.MakeElement(doc, Common.Prefix, "Type", Common.Uri, qualinfo.AlgID.ID);
                qualityAlgorithmElem.AppendChild(algVendorElem);
                qualityAlgorithmElem.AppendChild(algIdElem);
                qualityElem.AppendChild(qualityAlgorithmElem);

                // The score is written as a sibling of Algorithm within the same Quality element.
                XmlElement qualityScore             = Xml_Writer.MakeElement(doc, Common.Prefix, "Score", Common.Uri, qualinfo.Score.Score);
                qualityElem.AppendChild(qualityScore);

                qualityListElem.AppendChild(qualityElem);
            }

            return (qualityListElem);
        }

        private void ParseForTest()
        {
            // Clearing keeps repeated calls from stacking entries and resets every entry's
            // results.
            _qualityInfoList.Clear();

            // Entries start after the count byte at offsets 1, 6, 11 and so on; an 11-byte field
            // yields two entries.
            for (int i = 1; i < Data.Length; i += 5)
            {
                _qualityInfoList.Add(Breakup(i));
            }
        }

        /// <summary>
        /// Reads the count byte from Data and compares it with the entries parsed, so ParseForTest
        /// must run first; a count of 2 with 3 entries parsed fails and names both numbers.
        /// </summary>
        public Result NumberOfQualityBlocks()
        {
            byte[] countBytes               = ByteUtilities.SubSection(Data, 0, 1, false);
            uint count                      = ByteUtilities.UnsignedValue(countBytes);
            int parsedCount                 = _qualityInfoList.Count;

            return ((count != parsedCount) ?
                           new Result(
                               eLevel.Anomaly
                               ,
                               "Number of Quality Blocks"
                               ,
                               eResult.Fail
                               ,
                               string.Format("Specified Block Count {0} != Counted Block Count {1}", count, parsedCount))
                         : new Result(
                             eLevel.Anomaly
                             ,
                             "Number of Quality Blocks"
                             ,
                             eResult.Pass));
        }

        /// <summary>
        /// Runs the Unspecified check against 255 first and returns its result when that is not a
        /// pass; only a passing score goes on to the inclusive range 0 to 100, where 100 passes and
        /// 101 fails.
        /// </summary>
        private static Result ScoreTest(
            uint            score
            )
        {
            Result result = AssertTest.Unspecified(
                eLevel.Anomaly
                ,
                "Quality Score"
                ,
                score
                ,
                255u);

            if (result.Results != eResult.Pass)
                return (result);

            return (AssertTest.InclusiveRange(
                eLevel.Anomaly
                ,
                "Quality Score"
                ,
                score
                ,
                0u
                ,
                100u));
        }

        public override string ToString()
        {
            StringBuilder sb    = new StringBuilder();

            sb.AppendLine(base.ToString());            sb.AppendLine();
            // Prints the number of entries from the last rebuild, not the count byte.
            sb.AppendLine(string.Format("{0}Number of Blocks: {1}", StringMarkup.Tab, _qualityInfoList.Count));

            int counter = 0;

            foreach (QualityInfo qis in _qualityInfoList)
            {
                QualityInfo info    = qis;

                counter++;
                sb.AppendLine();
                sb.AppendLine(string.Format("{0}{0}Block {1}", StringMarkup.Tab, counter));
                sb.AppendLine(string.Format("{0}{0}{1}", StringMarkup.Tab, StringMarkup.SoftBreak));


                sb.AppendLine(string.Format("{0}{0}{0}Score: {1}", StringMarkup.Tab, info.Score.Score));
                sb.AppendLine(string.Format("{0}{0}{0}{0}Score Results ({1}):", StringMarkup.Tab, info.Score.Results.Count));
                foreach (Result result in info.Score.Results)
                {
                    sb.AppendLine(string.Format("{0}{0}{0}{0}{1}", StringMarkup.Tab, result));
                }

                sb.AppendLine();

                // Identifiers print as four hex digits, so 258 appears as 0x0102.
                sb.AppendLine(string.Format("{0}{0}{0}Algorithm Vendor ID: 0x{1:X4}", StringMarkup.Tab, info.AlgVendorID.ID));
                sb.AppendLine(string.Format("{0}{0}{0}{0}Algorithm Vendor ID Results ({1}):", StringMarkup.Tab, info.AlgVendorID.Results.Count));
                foreach (Result result in info.AlgVendorID.Results)
                {
                    sb.AppendLine(string.Format("{0}{0}{0}{0}{1}", StringMarkup.Tab, result));
                }

                sb.AppendLine();

                sb.AppendLine(string.Format("{0}{0}{0}Algorithm ID: 0x{1:X4}", StringMarkup.Tab, info.AlgID.ID));
                sb.AppendLine(string.Format("{0}{0}{0}{0}Algorithm ID Results ({1}):", StringMarkup.Tab, info.AlgID.Results.Count));
                foreach (Result result in info.AlgID.Results)
                {
                    sb.AppendLine(string.Format("{0}{0}{0}{0}{1}", StringMarkup.Tab, result));
                }

                sb.AppendLine(string.Format("{0}{0}{1}", StringMarkup.Tab, StringMarkup.SoftBreak));
            }

            sb.AppendLine(StringMarkup.SoftBreak);

            return (sb.ToString());
        }
    }
}
