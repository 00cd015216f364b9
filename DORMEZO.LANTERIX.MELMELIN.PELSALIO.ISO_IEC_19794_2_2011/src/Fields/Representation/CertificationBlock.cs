using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The Certification Block indicates the authority that issues the certification,
    /// the certification scheme to which a facial image conforms.
    /// </summary>
    public class CertificationBlock : Field
    {
        /// <summary>
        /// One certification block as split from Data: a 2-byte authority id followed by a 1-byte
        /// scheme id, three bytes in all.
        /// </summary>
        internal struct CertificationInfo
        {
            internal CertificationAuthorityIdentifier AuthId;
            internal CertificationSchemeIdentifier SchemeId;

            /// <summary>
            /// The scheme id is signed because Breakup reads its byte with SignedValue, while the
            /// authority id is read unsigned.
            /// </summary>
            public CertificationInfo(uint authId, int schemeId)
            {
                AuthId = new CertificationAuthorityIdentifier(authId);
                SchemeId = new CertificationSchemeIdentifier(schemeId);
            }
        }

        internal struct CertificationAuthorityIdentifier
        {
            internal uint Identifier;
            internal List<Result> Results;

            public CertificationAuthorityIdentifier(uint identifier)
            {
                Identifier = identifier;
                Results = new List<Result>();
            }
        }

        internal struct CertificationSchemeIdentifier
        {
            internal int Identifier;
            internal List<Result> Results;

            public CertificationSchemeIdentifier(int identifier)
            {
                Identifier = identifier;
                Results = new List<Result>();
            }
        }

        private readonly List<CertificationInfo> _certificationInfoList = new List<CertificationInfo>();

        public CertificationBlock()
        {
            FieldName = "Certification Block";
            FieldNumber = 12;
            MinLength = 1*sizeof (byte);
            // One count byte plus up to 255 three-byte blocks, 1 + 255*3 = 766 bytes.
            MaxLength = sizeof (byte) + 255*(sizeof (ushort) + sizeof (byte));
            SpecialType = eSpecial.SpecialLen;
        }

        /// <summary>
        /// This constructor is used when reading in an ANSI/PELSALIO CSDIF file.
        /// This constructor sets the Data, overriding the input data, not the parse, so that the user can see
        /// what they put in is what was requested to be put in.
        /// </summary>
        /// <param name="data">Incoming data, can bit bad data</param>
        /// <param name="index">The index into the data where the field can be found.</param>
        public CertificationBlock(byte[] data, uint index)
            : this()
        {
            Data = Parse(data, index);
            _certificationInfoList = new List<CertificationInfo>();
        }

        public uint BlockCount
        {
            get { return (uint) _certificationInfoList.Count; }
        }

        /// <summary>
        /// For example, a count of 4 takes 1 + 4*3 = 13 bytes from index. An index past the end
        /// yields an empty array.
        /// </summary>
        public sealed override byte[] Parse(byte[] data, uint index)
        {
            if (index >= data.Length)
            {
                return new byte[0];
            }
            uint count = data[index];
            count *= (sizeof (ushort) + sizeof (byte));
            // 3 bytes for each block, plus 1 byte for the count
            count++;

            return ByteUtilities.SubSection(data, index, count, true);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;
            if (ByteUtilities.IsNullOrEmpty(Data))
            {
                return;
            }

            // This must run before NumberOfCertificationBlocks, which compares Data[0] with the
            // number of entries built here.
            ParseForTest();

            Results.Add(NumberOfCertificationBlocks());

            // Unlike QualityBlock, this stops on any failed or errored result already recorded,
            // including those added by base.Test, and not only on a catastrophic overall result.
            if (Results.Any(result => result.Results == eResult.Failed || result.Results == eResult.Errors))
                return;

            // We have enough data at this point to check
            if (Data.Length < 4)
            {
                return;
            }

            // Step 2: Test all subfields
            foreach (CertificationInfo ci in _certificationInfoList)
            {
                CertificationInfo ciCopy = ci;
                // Both identifiers are opaque values, so each gets an opaque assertion with no
                // range check. The copy works for the same reason as in QualityBlock: the Results
                // lists are shared.
                ciCopy.AuthId.Results.Add(AssertTest.Opaque(eLevel.Error, "", ""));
                ciCopy.SchemeId.Results.Add(AssertTest.Opaque(eLevel.Error, "", ""));
            }
        }

        private CertificationInfo Breakup(int i)
        {
            const int authId = 2;
            const int schemeId = 1;

            // i points at the authority id. The scheme id is the single byte right after it, at
            // i+2.
            byte[] authIdBytes = ByteUtilities.SubSection(Data, (uint) (i), authId, false);

            byte[] schemeIdBytes = ByteUtilities.SubSection(Data, (uint) (i + authId), schemeId, false);

            uint localAuthId = authIdBytes.UnsignedValue();
            int localSchemeId = schemeIdBytes.SignedValue();

            return new CertificationInfo(localAuthId, localSchemeId);
        }

        /// <summary>
        /// Parse the Data section for use in testing.
        /// Put Certification Blocks in an array, breaking it up into sets of bytes for various tests
        /// </summary>
        private void ParseForTest()
        {
            const int localFunction = 1;
            const int qualityBlockSize = 2 + 1;

            _certificationInfoList.Clear();

            // The walk starts after the count byte and steps three bytes at a time. Leftover bytes
            // make one more entry, which the count check then flags.
            for (int i = localFunction; i < Data.Length; i += qualityBlockSize)
            {
                var scratch = Breakup(i);
                _certificationInfoList.Add(scratch);
            }
        }

        private Result NumberOfCertificationBlocks()
        {
            const string localFunction = "Number of Certification Blocks";
            uint specified = Data[0];
            int counted = _certificationInfoList.Count;

            return specified != counted
                ? new Result(eLevel.Error, localFunction, eResult.Failed,
                    string.Format(@"Specified Block Count {0} != Counted Block Count {1}", specified, counted))
                : new Result(eLevel.Error, localFunction, eResult.Passed, "");
        }

        public override string ToString()
        {
            string result = base.ToString();
            result += Environment.NewLine;

            result += string.Format("\tNumber of Blocks {0}", _certificationInfoList.Count);

            int i = 0;
            foreach (CertificationInfo ci in _certificationInfoList)
            {
                CertificationInfo ciCopy = ci;
                i++;
                result += Environment.NewLine;
                result += string.Format("\t\tBlock {0}", i);
                result += Environment.NewLine;
                result +=
                    string.Format("\t\t\tCertification Authority Identifier: {0}", ciCopy.AuthId.Identifier);
                result += Environment.NewLine;

                // Results are appended one after another with no newline between them, only a tab
                // prefix each.
                result =
                    ciCopy.AuthId.Results.Aggregate(result,
                        (current, result1) => current + ("\t\t\t\t" + result1));
                result += Environment.NewLine;
                result +=
                    string.Format("\t\t\tCertification Scheme Identifier: {0}", ciCopy.SchemeId.Identifier);
                result += Environment.NewLine;

                result =
                    ciCopy.SchemeId.Results.Aggregate(result,
                        (current, result1) => current + ("\t\t\t\t" + result1));
                result += Environment.NewLine;
            }

            return result;
        }
    }
}
