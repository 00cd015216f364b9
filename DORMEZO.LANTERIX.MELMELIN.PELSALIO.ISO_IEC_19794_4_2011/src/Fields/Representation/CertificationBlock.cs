/*
 * Reads and checks the certification block field: one count byte followed by that many 3-byte
 * entries, each a 2-byte authority identifier and a 1-byte scheme identifier. Parse uses the count
 * byte to cut the field out of a larger record. Test then splits Data into entries with
 * ParseForTest and compares the count byte with the number of entries found. Only if no earlier
 * result failed or could not be tested does it attach a result to every entry. ToString reports
 * the entries and their results, so it shows blocks only after Test has filled the list; each Test
 * run rebuilds the entries and drops earlier per-entry results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
/// <summary>
    ///     ISO/IEC 19794-4:2011 Clause 5.6, Table 3: Field 13 Certification Block.
    /// </summary>
    public class CertificationBlock : Field
    {
        /// <summary>
        /// One entry's authority identifier with the results found for it; Results is a reference,
        /// so copies of the struct share and add to the same list.
        /// </summary>
        internal struct CertificationAuthorityIdentifier
        {
            internal uint                 Identifier;
            internal List<Result>         Results;

            public CertificationAuthorityIdentifier(uint identifier)
            {
                Identifier                              = identifier;
                Results                                 = new List<Result>();
            }
        }

        /// <summary>
        /// One 3-byte entry as split out by Breakup, pairing its authority and scheme identifiers.
        /// </summary>
        internal struct CertificationInfo
        {
            internal CertificationAuthorityIdentifier AuthId;
            internal CertificationSchemeIdentifier    SchemeId;

            public CertificationInfo(
                uint authId
                ,
                int  schemeId)
            {
                AuthId                                  = new CertificationAuthorityIdentifier(authId);
                SchemeId                                = new CertificationSchemeIdentifier(schemeId);
            }
        }

        internal struct CertificationSchemeIdentifier
        {
            internal int             Identifier;
            internal List<Result>    Results;

            public CertificationSchemeIdentifier(
                int identifier)
            {
                Identifier                              = identifier;
                Results                                 = new List<Result>();
            }
        }

        /// <summary>
        /// Filled only by ParseForTest, so it stays empty until Test runs; BlockCount and ToString
        /// read it.
        /// </summary>
        private readonly List<CertificationInfo>    _certificationInfoList = new List<CertificationInfo>();

        public CertificationBlock()
        {
            FieldName                                   = "Certification Block";
            FieldNumber                                 = 13;
            MinLength                                   = 1;
            // One count byte plus at most 255 entries of 3 bytes gives 766 bytes; the count byte
            // alone, for zero entries, gives the minimum of 1.
            MaxLength                                   = 3 * 255 + 1;
            SpecialType                                 = eSpecial.Undefined;
        }

        public CertificationBlock(
            byte[] data
            ,
            uint   index) : this()
        {
            Data                                        = Parse(data, index);
            // The list is built again only after Parse, so it starts out empty.
            _certificationInfoList                      = new List<CertificationInfo>();
        }

        public uint BlockCount
        {
            get { return ((uint)_certificationInfoList.Count); }
        }

        public sealed override byte[] Parse(byte[] data, uint index)
        {
        // An index past the end yields an empty field instead of reading out of range.
        if (index >= data.Length)
      return new byte[0];
    // The first byte is the entry count; with a count of 2 the field spans 2 * 3 + 1 = 7 bytes
    // starting at index.
    uint dataLength = data[index];
    dataLength *= 3;
    dataLength++;
    return ByteUtilities.SubSection(data, index, dataLength);
        }

        public override void Test()
        {
            base.Test();

        // Data given as an override is neither split nor checked here.
        if (OverrideData != null)
          return;

        if (ByteUtilities.IsNullOrEmpty(Data))
          return;

        // Must run before the count check, which compares the count byte with the number of
        // entries this builds.
        ParseForTest();

        Results.Add(NumberOfCertificationBlocks());

        // Per-entry checks run only when no result so far, including those from base.Test, failed
        // or could not be tested.
        if (Results.Any(result => (result.Results == eResult.Fail) || (result.Results == eResult.UnableToTest)))
          return;

        // With a count of 0 the field is the single count byte, so there are no entries to check.
        if (Data.Length < 4)
          return;
        foreach (CertificationInfo certInfo in _certificationInfoList)
        {
          // The copy shares its Results lists with the element stored in the list, so results
          // added here appear in ToString.
          CertificationInfo certificationInfo = certInfo;

          // Cannot test this
          certificationInfo.AuthId.Results.Add(
            AssertTest.Opaque(
              eLevel.Anomaly
              ,
              ""
              ,
              ""));
          Result result = SchemeTest(certificationInfo.SchemeId.Identifier);
          certificationInfo.SchemeId.Results.Add(result);
        }
        }

        /// <summary>
        /// Casts the identifier to uint and checks it against the inclusive range 1 to 3 at anomaly
        /// level.
        /// </summary>
        private static Result SchemeTest(
            int schemId
            )
        {
            return (
                AssertTest.InclusiveRange(
                    eLevel.Anomaly
                    ,
                    ""
                    ,
                    (uint)schemId
                    ,
                    1u
                    ,
                    3u
                ));
        }

        /// <summary>
        /// Reads the entry starting at offset i of Data: bytes i and i+1 as the unsigned authority
        /// identifier and byte i+2 as the scheme identifier, so i = 4 covers bytes 4 to 6.
        /// </summary>
        private CertificationInfo Breakup(
            int i
            )
        {
            byte[] authIdBytes      = ByteUtilities.SubSection(Data, (uint) i, 2, false);
            byte[] schemeIdBytes    = ByteUtilities.SubSection(Data, (uint) (i + 2), 1, false);

            uint authId             = ByteUtilities.UnsignedValue(authIdBytes);
            int schemeId            = ByteUtilities.SignedValue(schemeIdBytes);

            return (new CertificationInfo(authId, schemeId));
        }

        private void ParseForTest()
        {
            // Clearing first keeps repeated Test calls from stacking entries; each rebuild also
            // starts every entry with empty result lists.
            _certificationInfoList.Clear();

            // Entries start after the count byte at offsets 1, 4, 7 and so on; a 7-byte field
            // yields two entries.
            for (int i = 1; i < Data.Length; i += 3)
            {
                _certificationInfoList.Add(Breakup(i));
            }
        }

        /// <summary>
        /// Depends on ParseForTest having filled the list and on Data holding at least one byte,
        /// both of which Test ensures before calling it.
        /// </summary>
        public Result NumberOfCertificationBlocks()
        {
            uint count      = Data[0];
            int parsedCount = _certificationInfoList.Count;

            return ((count != parsedCount) ?
                           new Result(
                               eLevel.Anomaly
                               ,
                               "Number of Certification Blocks"
                               ,
                               eResult.Fail
                               ,
                               string.Format("Specified Block Count {0} != Counted Block Count {1}", count, parsedCount))
                         : new Result(
                             eLevel.Anomaly
                             ,
                             "Number of Certification Blocks"
                             ,
                             eResult.Pass));
        }

        public override string ToString()
        {
            StringBuilder sb    = new StringBuilder();

            sb.AppendLine(base.ToString());
            sb.AppendLine();
            // Prints the number of entries found by the last parse, not the count byte.
            sb.AppendLine(string.Format("{0}Number of Blocks: {1}", StringMarkup.Tab, _certificationInfoList.Count));

            int counter = 0;

            foreach (CertificationInfo certInfo in _certificationInfoList)
            {
                CertificationInfo info = certInfo;

                counter++;
                sb.AppendLine();
                sb.AppendLine(string.Format("{0}{0}Block {1}", StringMarkup.Tab, counter));
                sb.AppendLine(string.Format("{0}{0}{1}", StringMarkup.Tab, StringMarkup.SoftBreak));

                sb.AppendLine(string.Format("{0}{0}{0}Certification Authority Identifier: {1}", StringMarkup.Tab, info.AuthId.Identifier));
                sb.AppendLine(string.Format("{0}{0}{0}{0}Certification Authority Identifier Results ({1}):", StringMarkup.Tab, info.AuthId.Results.Count));
                foreach (Result result in info.AuthId.Results)
                {
                    sb.AppendLine(string.Format("{0}{0}{0}{0}{1}", StringMarkup.Tab, result));
                }

                sb.AppendLine();

                sb.AppendLine(string.Format("{0}{0}{0}Certification Scheme Identifier: {1}", StringMarkup.Tab, info.SchemeId.Identifier));
                sb.AppendLine(string.Format("{0}{0}{0}{0}Certification Scheme Identifier Results ({1}):", StringMarkup.Tab, info.SchemeId.Results.Count));
                foreach (Result result in info.SchemeId.Results)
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
