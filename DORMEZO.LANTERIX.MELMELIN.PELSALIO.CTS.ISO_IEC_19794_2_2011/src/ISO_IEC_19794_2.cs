using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011
{
    /// <summary>
    /// Represents an ISO/IEC 19794-2 biometric data format file with support for parsing, validation, and modification of finger minutiae data.
    /// </summary>
    public class ISO_IEC_19794_2 : DataFormat
    {
        /// <summary>
        /// Gets the display name of the data format.
        /// </summary>
        public override string Name => "ISO/IEC 19794-2: 2011";

        /// <summary>
        /// Contains the valid finger position values as defined in ISO/IEC 19794-2:2011 Table 7.
        /// Used for validation and parsing of finger position fields in biometric templates.
        /// </summary>
        public static readonly Dictionary<uint, string> Table7Values = new Dictionary<uint, string>
        {
            { 0, "Unknown." },
            { 1, "Right thumb." },
            { 2, "Right index finger." },
            { 3, "Right middle finger." },
            { 4, "Right ring finger." },
            { 5, "Right little finger." },
            { 6, "Left thumb." },
            { 7, "Left index finger." },
            { 8, "Left middle finger." },
            { 9, "Left ring finger." },
            { 10, "Left little finger." },
            { 13, "Plain right four fingers." },
            { 14, "Plain left four fingers." },
            { 15, "Plain thumbs (2)." },
            { 40, "Right index and middle." },
            { 41, "Right middle and ring." },
            { 42, "Right ring and little." },
            { 43, "Left index and middle." },
            { 44, "Left middle and ring." },
            { 45, "Left ring and little." },
            { 46, "Right index and Left index." },
            { 47, "Right index and middle and ring." },
            { 48, "Right middle and ring and little." },
            { 49, "Left index and middle and ring." },
            { 50, "Left middle and ring and little." }
        };

        /// <summary>
        /// Initializes a new instance of the ISO_IEC_19794_2 class.
        /// </summary>
        public ISO_IEC_19794_2()
        {
            GeneralHeader = new ISO_IEC_19794_2_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
            // The expected record prefix; a nested record is only parsed when these bytes appear
            // at a non-zero start index.
            ValidHeader = [0x46, 0x4D, 0x52, 0x00, 0x30, 0x33, 0x30, 0x00];
        }

        /// <summary>
        /// Returns a formatted string representation of an ISO/IEC 19794-2:2011 assertion.
        /// </summary>
        /// <param name="assertionNumber">The assertion number to include in the formatted string.</param>
        /// <returns>A formatted string containing the standard name and assertion number.</returns>
        public static string GetFormattedAssertion(int assertionNumber)
        {
            return $"ISO/IEC 19794-2:2011 FDAM 1 (Table A.2 Test Number T-{assertionNumber})";
        }

        /// <summary>
        /// Automatically fixes issues in the data format.
        /// </summary>
        public override void AutoFix()
        {
            GeneralHeader.AutoFix();
            foreach (Representation r in Representations)
            {
                r.AutoFix();
            }

            // Last, so the stored record length matches the total after the other repairs.
            FixRecordLength();
        }

        /// <summary>
        /// Prepares the data format instance for use with a predefined template.
        /// </summary>
        public override void GetTemplate()
        {
            // Cleared first so repeated calls leave exactly one sample representation.
            Representations.Clear();

            GeneralHeader.GetTemplate();

            // The sample representation is added before the loop so it receives its template
            // values there.
            Representations.Add(new ISO_IEC_19794_2_Representation());

            foreach (Representation r in Representations)
            {
                r.GetTemplate();
            }
        }

        /// <summary>
        /// Parses a ISO/IEC 19794-2:2011 instance from binary data.
        /// </summary>
        /// <param name="data">The binary data containing the ISO-IEC-19794-2 instance.</param>
        /// <param name="index">The index in the binary data where the instance begins. Defaults to 0.</param>
        /// <returns>The index immediately after the parsed instance.</returns>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            StartIdx = index;

            // Reset replaces the header and empties the lists, so results and representations from
            // an earlier parse never mix with this one.
            Reset();
            Data = data;

            // At index 0 the prefix is not checked so a top-level record is always parsed and its
            // header tested; at any other offset a mismatch returns the index unchanged, so the
            // caller sees that nothing was consumed.
            if (index != 0 &&
                !ByteUtilities.ArraysAreEqual(
                    ByteUtilities.SubSection(Data, index, (ulong)ValidHeader.Length, false),
                    ValidHeader))
            {
                return index;
            }

            index = ParseHeader(Data, index);

            // The loop trusts the header count; if the data runs out first, the remaining
            // iterations add nothing, which leaves fewer representations than the count for the
            // Number of Representations test to report.
            uint count = GeneralHeader.NumberOfRepresentations.NumericValue;

            // The certification flag lives only in the general header but decides the layout of
            // every representation, so it is read once before any representation is parsed.
            bool certFlag =
                GeneralHeader
                    .GetFirstFieldByType(typeof(DeviceCertificationFlag))
                    .NumericValue != 0;

            for (uint i = 0; i < count; ++i)
            {
                // Stops reading at the end of the buffer instead of letting a representation parse
                // start past the last byte.
                if (index < (ulong)Data.LongLength)
                    index = ParseRepresentation(Data, index, certFlag);
            }

            return index;
        }

        /// <summary>
        /// Resets the instance, clearing all associated data and results.
        /// </summary>
        public override void Reset()
        {
            GeneralHeader = new ISO_IEC_19794_2_Header();

            Representations.Clear();

            Results.Clear();
        }

        /// <summary>
        /// Performs comprehensive testing and validation of the ISO/IEC 19794-2:2011 data format instance and all its components.
        /// </summary>
        public override void Test()
        {
            ClearResults();
            // Record-level results are added before the header and representation tests, and the
            // cross-representation checks run last because they read fields those tests have
            // already filled.
            RecordTest();
            GeneralHeader.Test();
            foreach (Representation r in Representations)
            {
                r.Test();
            }

            RecordLengthExpected();
            FingerPositionRepresentationNumberUnique();
            RepresentationNumbersInOrder();
        }

        /// <summary>
        /// Creates an XDocument representation of the data format.
        /// </summary>
        /// <returns>An empty XDocument containing no XML structure or content.</returns>
        public override XDocument ToXDocument()
        {
            return new XDocument();
        }

        /// <summary>
        /// Validates that each finger position field (Table 7) has unique representation numbers starting from 0.
        /// </summary>
        private void FingerPositionRepresentationNumberUnique()
        {
            string assertion = GetFormattedAssertion(29) +
                               ": Finger Position has Unique Representation Number";
            // One counter per finger position code up to 50, the highest code in Table7Values;
            // each counter holds the representation number expected next for that finger.
            int[] repIdx = new int[51];
            foreach (Representation r in Representations)
            {
                IField fingerPosField =
                    r.GetFirstFieldByType(typeof(FingerPosition));

                IField repNumField =
                    r.GetFirstFieldByType(typeof(RepresentationNumber));

                // A finger position of 51 or more ends the whole check, so later representations
                // get no result for this test.
                if (fingerPosField.NumericValue >= repIdx.Count())
                    return;

                Result result;
                // Numbering per finger starts at 0 and rises by one; for example two right thumbs
                // (position 1) must carry 0 then 1, and a third one numbered 5 fails with Expected
                // (2).
                if (repNumField.NumericValue == repIdx[fingerPosField.NumericValue])
                {
                    result = new(
                        eLevel.L2,
                        assertion,
                        eResult.Ok,
                        $"Representation number ({repNumField.NumericValue}) " +
                        $"is unique for finger position {fingerPosField.NumericValue}"
                    );
                }
                else
                {
                    result = new(
                        eLevel.L2,
                        assertion,
                        eResult.Error,
                        $"Found ({repNumField.NumericValue}) != Expected " +
                        $"({repIdx[fingerPosField.NumericValue]})"
                    );
                }

                repNumField.Results.Add(result);

                // The counter advances even after a failure, so one wrong number does not cause
                // every later representation of that finger to fail too.
                repIdx[fingerPosField.NumericValue]++;
            }
        }

        /// <summary>
        /// Validates that the record length meets the minimum size requirement for ISO/IEC 19794-2:2011 format.
        /// </summary>
        /// <returns>A Result indicating whether the minimum size requirement is satisfied.</returns>
        private Result MinSize()
        {
            return AssertTest.GreaterThanEqual(
                eLevel.Parse,
                "Minimum Record Length",
                Length,
                54u
            );
        }

        /// <summary>
        /// Validates that the number of representations in the general header matches the actual number of parsed representations..
        /// </summary>
        /// <returns>A Result that indicates whether the counts are equal.</returns>
        private Result NumberOfRepresentations()
        {
            string assertion = GetFormattedAssertion(6) + ": Number of Representations";

            uint declaredRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;

            return AssertTest.Equal(
                eLevel.L2,
                assertion,
                declaredRepresentations,
                    Representations.Count
            );
        }

        /// <summary>
        /// Parses an ISO/IEC 19794-2:2011 header from binary data.
        /// </summary>
        /// <param name="data">The binary data containing the ISO/IEC 19794-2:2011 header.</param>
        /// <param name="index">The starting index in the data array where header parsing begins.</param>
        /// <returns>
        /// The index immediately after the parsed header.
        /// </returns>
        private ulong ParseHeader(byte[] data, ulong index)
        {
            ISO_IEC_19794_2_Header generalHeader = new ISO_IEC_19794_2_Header();
            generalHeader.Parse(data, index);
            GeneralHeader = generalHeader;

            return index + GeneralHeader.Length;
        }

        /// <summary>
        /// Parses a representation from binary data and adds it to the collection.
        /// </summary>
        /// <param name="data">The binary data array containing the representation to parse.</param>
        /// <param name="index">The starting index in the data array where parsing should begin.</param>
        /// <param name="certFlag">
        /// The device certification flag indicating whether the representation includes a cert block.
        /// </param>
        private ulong ParseRepresentation(byte[] data, ulong index, bool certFlag)
        {
            var representation = new ISO_IEC_19794_2_Representation { HasCertBlock = certFlag };

            representation.Parse(data, index);

            Representations.Add(representation);

            return index + representation.Length;
        }

        /// <summary>
        /// Validates that the actual record length matches the expected length calculated from all fields and components.
        /// </summary>
        private void RecordLengthExpected()
        {
            IField recordLength =
                GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);

            ulong lengthExp = 0;

            // Fixed part of the general header: 15 bytes.
            lengthExp += 15;

            bool hasCertFlag =
                GeneralHeader.GetFirstFieldByType(typeof(DeviceCertificationFlag))
                    .NumericValue != 0;

            foreach (Representation r in Representations)
            {
                // Fixed per-representation bytes, excluding the variable-length blocks added
                // below.
                lengthExp += 31;

                IField qualityBlockCount =
                    r.GetFirstFieldByType(typeof(QualityBlockCount));

                // The count field's own byte length is added separately from the blocks it counts.
                lengthExp += qualityBlockCount.Length;

                // Each quality block is 5 bytes and each certification block 3; for example 2
                // quality blocks add 10 bytes plus the count field.
                lengthExp += qualityBlockCount.NumericValue * 5;

                // Certification blocks exist only when the header flag is set, matching how
                // representations are parsed.
                if (hasCertFlag)
                {
                    IField certificationBlockCount =
                        r.GetFirstFieldByType(typeof(CertificationBlockCount));

                    lengthExp += certificationBlockCount.Length;

                    lengthExp += certificationBlockCount.NumericValue * 3;
                }

                uint numMinutia =
                    r.GetFirstFieldByType(typeof(NumberofMinutiae)).NumericValue;

                var minField =
                    (MinutiaeFieldLength_RidgeEndingType)
                    r.GetFirstFieldByType(typeof(MinutiaeFieldLength_RidgeEndingType));

                // Bytes per minutia come from the field length declared in the record, so for
                // example 30 minutiae at 6 bytes add 180.
                uint lenBlock = minField.MinutiaFieldLength;

                lengthExp += numMinutia * lenBlock;

                // Two more bytes per representation, added even when no extended data follows.
                lengthExp += 2;

                lengthExp += r.ExtendedDataAreasLength;
            }

            // The result goes on the record length field itself, so the mismatch is reported
            // against that field rather than the record.
            recordLength.Results.Add(
                AssertTest.Equal(
                    eLevel.L2,
                    "Record Length Expected",
                    recordLength.NumericValue,
                    lengthExp
                )
            );
        }

        /// <summary>
        /// Performs a comprehensive test assertion to validate the record length, minimum size requirements, 
        /// and number of representations against the ISO/IEC 19794-2:2011 specification.
        /// </summary>
        private void RecordTest()
        {
            Results.Add(MinSize());
            Results.Add(RecordLength(GetFormattedAssertion(4)));
            Results.Add(NumberOfRepresentations());
        }

        /// <summary>
        /// Validates that representations are sequentially numbered in the order they appear within each finger position group.
        /// </summary>
        private void RepresentationNumbersInOrder()
        {
            // Only finger positions 0 to 10 are tracked here, so a multi-finger position such as
            // 13 or 40 stops this check for all remaining representations.
            uint[] repNum = new uint[11];
            foreach (Representation r in Representations)
            {
                IField fingerPosField =
                    r.GetFirstFieldByType(typeof(FingerPosition));

                IField repNumField =
                    r.GetFirstFieldByType(typeof(RepresentationNumber));

                if (fingerPosField.NumericValue >= repNum.Count())
                    return;

                if (repNum[fingerPosField.NumericValue] != repNumField.NumericValue)
                {
                    repNumField.Results.Add(
                        new(
                            eLevel.L2,
                            "Representation Number is in Order",
                            eResult.Error,
                            $"Representation number not in order. " +
                            $"Should be {repNum[fingerPosField.NumericValue]}"
                        )
                    );
                }
                else
                {
                    repNumField.Results.Add(
                        new(
                            eLevel.L2,
                            "Representation Number is in Order",
                            eResult.Ok,
                            $"Representation number is in correct order " +
                            $"({repNumField.NumericValue})")
                    );
                }

                // Advanced on pass or fail so each representation is compared with its position in
                // its finger group, not with the last valid number.
                repNum[fingerPosField.NumericValue]++;
            }
        }
    }
}
