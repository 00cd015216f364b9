/*
 * Parses and checks a facial image record. Parse reads a fixed header, then as many representation
 * blocks as the header's count asks for, each block consuming bytes from a running index. Reset
 * runs at the start of every parse, so the header, representations and results of an earlier
 * record do not mix with the new one. Test expects Parse to have run first: it records the
 * record-level checks, then lets the header and each representation add their own. GetTemplate
 * builds a default record with one representation instead of reading bytes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004
{
    public class ANSI_INCITS_385 : DataFormat
    {
        public ANSI_INCITS_385()
        {
            BiometricFormatOwner = new byte[2] { 0x00, 0x1B };
            BiometricFormatType = new byte[2] { 0x05, 0x01 };
            BiometricType = new byte[3] { 0x00, 0x00, 0x02 };

            BiometricDataTypeMin = 0x20;
            BiometricDataTypeMax = 0x3F;

            // Signature that Parse compares against the bytes at the start offset, but only when
            // that offset is nonzero.
            ValidHeader = new byte[8] { 0x46, 0x41, 0x43, 0x00, 0x30, 0x31, 0x30, 0x00 };

            GeneralHeader = new ANSI_INCITS_385_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
        }

        public override eBIRType BIRType => eBIRType.CBEFFHeaderPatronFormatPIV;

        public override string Name => "PIV Profile of ANSI/INCITS 385: 2004";

        /// <summary>
        /// Builds the label shared by base-format checks. For example, "5.1" gives "ANSI/INCITS
        /// 385: 2004 Requirement (Section 5.1)", and callers append a short description after it.
        /// </summary>
        public static string GetBaseFormatAssertion(string sectionNumber)
        {
            return "ANSI/INCITS 385: 2004 Requirement (Section " + sectionNumber + ")";
        }

        /// <summary>
        /// Row 3, for example, gives "ANSI/INCITS 385: 2004 Requirement (Table 2 Row 3)".
        /// </summary>
        public static string GetBaseFormatTable2Assertion(int rowNumber)
        {
            return $"ANSI/INCITS 385: 2004 Requirement (Table 2 Row {rowNumber})";
        }

        /// <summary>
        /// Labels PIV profile checks. Row 14 gives "PIV Profile Requirement (Table 12 Row 14)",
        /// which the Expression check uses.
        /// </summary>
        public static string GetPIVFormattedAssertion(int rowNumber)
        {
            return $"PIV Profile Requirement (Table 12 Row {rowNumber})";
        }

        public override void GetTemplate()
        {
            // Clearing first stops repeated calls from stacking templates, so the result is one
            // header and exactly one representation.
            Representations.Clear();
            GeneralHeader.GetTemplate();
            Representations.Add(new ANSI_INCITS_385_Representation());

            foreach (var representation in Representations)
                representation.GetTemplate();
        }

        public override ulong Parse(byte[] data, ulong index = 0)
        {
            // StartIdx is set before Reset, and Reset leaves it alone, so the record keeps the
            // offset it began at.
            StartIdx = index;
            Reset();

            Data = data;

            // At a nonzero offset the bytes there must match ValidHeader. If they don't, nothing
            // is consumed and the same index comes back, which tells the caller no record was
            // found. At offset zero the check is skipped.
            if (index != 0 && !ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(Data, index, (ulong)ValidHeader.Length), ValidHeader))
                return index;

            // ParseHeader returns the header's length rather than an absolute index, hence the +=.
            // ParseRepresentation, by contrast, returns the new absolute index.
            index += ParseHeader(Data, index);

            var numRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;
            for (uint i = 0; i < numRepresentations; i++)
            {
                // Once the index reaches the end of the data the remaining iterations add nothing.
                // A short record therefore yields fewer representations than declared, and
                // NumberOfRepresentations later reports the mismatch.
                if (index < (ulong)Data.Length)
                    index = ParseRepresentation(Data, index);
            }

            // The returned index is one past the last byte read, so a caller can continue parsing
            // after this record.
            return index;
        }

        public override void Reset()
        {
            // A new header object replaces the old one rather than being cleared, so no field from
            // the last parse survives.
            GeneralHeader = new ANSI_INCITS_385_Header();
            Representations.Clear();
            Results.Clear();
        }

        public override void Test()
        {
            // Old results are cleared before the record-level checks run, so repeated Test calls
            // don't accumulate results.
            ClearResults();
            RecordTest();

            GeneralHeader.Test();

            foreach (var representation in Representations)
                representation.Test();
        }

        public override XDocument ToXDocument()
        {
            return new XDocument();
        }

        #region ---------- Base Format Tests ----------

        /// <summary>
        /// Fails at the Parse level when the inherited Length is below 46 bytes.
        /// </summary>
        private Result MinSize()
        {
            var assertion = GetBaseFormatAssertion("5.1") + " : Minimum Record Length";

            // All CBEFF records contain a header and a body of one or more data elements
            // The minimum length of the data element is five octets
            // Therefore the minimum length of the CBEFF is 46 octets
            return AssertTest.GreaterThanEqual(eLevel.Parse, assertion, Length, 46);
        }

        /// <summary>
        /// Compares the declared count with the representations actually parsed. A header declaring
        /// 2 over data holding one block gives 2 vs 1 and an L2 failure.
        /// </summary>
        private Result NumberOfRepresentations()
        {
            var assertion = GetBaseFormatAssertion("5.4.4") + " : Number Representations vs. Counted Representations";
            var numberOfRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;

            return AssertTest.Equal(eLevel.L2, assertion, numberOfRepresentations, Representations.Count);
        }

        /// <summary>
        /// A fresh header is parsed and only then assigned. Its Length is returned for the caller
        /// to add to the index.
        /// </summary>
        private ulong ParseHeader(byte[] data, ulong index)
        {
            var generalHeader = new ANSI_INCITS_385_Header();

            generalHeader.Parse(data, index);
            GeneralHeader = generalHeader;

            return GeneralHeader.Length;
        }

        /// <summary>
        /// Each representation parses itself starting at index. The returned index is where the
        /// next block would start.
        /// </summary>
        private ulong ParseRepresentation(byte[] data, ulong index)
        {
            var representation = new ANSI_INCITS_385_Representation();
            representation.Parse(data, index);
            Representations.Add(representation);

            return index + representation.Length;
        }

        /// <summary>
        /// Rebuilds the record length from its parts and compares it with the header's record
        /// length field, attaching the result to that field as well as returning it. Example: one
        /// representation with 2 feature points and a 500-byte image gives 14 + 20 + 2*8 + 12 + 500
        /// = 562.
        /// </summary>
        private Result RecordLengthExpected()
        {
            var assertion = GetBaseFormatAssertion("5.1") + " : Record Length vs. Expected Record Length";

            ulong expectedRecordLength = 14; // Header includes 14 bytes that "don't count" as part of Header Length per 5.3.1

            foreach (var representation in Representations)
            {
                // (4 + 2 + 14) bytes - Representation minimum length (Length, Feature Points, Representation Misc. Fields)
                expectedRecordLength += 20;

                var numberofFeaturePointsField = representation.GetFirstFieldByType(typeof(Fields.Representation.NumberofFeaturePoints));
                // Each feature point adds 8 bytes to the expected length.
                expectedRecordLength += numberofFeaturePointsField.NumericValue * 8u;

                // (1 + 1 + 1 + 4 + 1 + 4) bytes - Image Misc. Fields 
                expectedRecordLength += 12;
                
                // Add size of first image
                var imageField = representation.GetFirstFieldBySpecial(eSpecial.Image);

                // Only the first Image field of each representation is counted.
                var imageLength = imageField.Length;
                expectedRecordLength += imageLength;
            }

            var recordLengthField = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            Result result;

            // Both lengths appear in hex in the message, for example 0x00000232 for 562.
            if (expectedRecordLength != recordLengthField.LongValue)
                result = new Result(eLevel.L2, assertion, eResult.Error, $"Record Length 0x{recordLengthField.LongValue:X8} != Expected Length 0x{expectedRecordLength:X8}");
            else
                result = new Result(eLevel.L2, assertion, eResult.Ok, $"Record Length 0x{recordLengthField.LongValue:X8} matches Expected Length 0x{expectedRecordLength:X8}");

            recordLengthField.Results.Add(result);

            return result;
        }

        /// <summary>
        /// Adds four record-level results in a fixed order: minimum size, record length against
        /// section 5.4.3, computed length, and representation count.
        /// </summary>
        private void RecordTest()
        {
            Results.Add(MinSize());
            Results.Add(RecordLength(GetBaseFormatAssertion("5.4.3")));
            Results.Add(RecordLengthExpected());
            Results.Add(NumberOfRepresentations());
        }
        #endregion
    }
}
