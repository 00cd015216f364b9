/*
 * Models a PIV-profile ANSI/INCITS 378 record as a general header followed by a list of
 * representations, and lets callers parse, template or test it as a whole. Parse resets the
 * record, reads the header, then reads as many representations as the header declares while bytes
 * remain, carrying one index forward through the data. Test runs the record-level checks first,
 * then the header's and each representation's own tests, and finally checks every minutia location
 * against the image size fields in the header. Results collect in the record's Results list, and
 * some are also attached to the field they concern.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Footer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004
{
    /// <summary>
    /// Registers the derived header and representation types with XmlSerializer so that instances
    /// held in the base-typed GeneralHeader and Representations members can be serialized.
    /// </summary>
    [XmlInclude(typeof(ANSI_INCITS_378_Representation))]
    [XmlInclude(typeof(ANSI_INCITS_378_Header))]
    public class ANSI_INCITS_378 : DataFormat
    {
        public override Binary.Enumerations.eBIRType BIRType { get { return eBIRType.primary; } }

        public override string Name { get { return "PIV Profile of ANSI/INCITS 378: 2004"; } }

        /// <summary>
        /// Sets this format's fixed identifiers and starts with an empty header and empty lists, so
        /// Parse, GetTemplate and Test find them initialized.
        /// </summary>
        public ANSI_INCITS_378()
        {
            BiometricFormatOwner = new byte[] { 0, 0x1B }; // 27
            BiometricFormatType = new byte[] { 2, 1 };
            BiometricType = new byte[] { 0, 0, 0, 8 };
            BiometricDataTypeMin = 128;
            BiometricDataTypeMax = 159;
            GeneralHeader = new ANSI_INCITS_378_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
        }

        /// <summary>
        /// For example, rowNumber 18 gives "PIV Profile Requirement (Table 6 Row 18)"; the field
        /// classes use it to prefix their assertion names.
        /// </summary>
        public static string GetPIVFormattedAssertion(int rowNumber)
        {
            return string.Format("PIV Profile Requirement (Table 6 Row {0})", rowNumber);
        }

        /// <summary>
        /// Builds a default record from the header template plus exactly two new representations,
        /// each filled by its own GetTemplate; clearing first keeps repeated calls from piling up
        /// representations.
        /// </summary>
        public override void GetTemplate()
        {
            Representations.Clear();
            GeneralHeader.GetTemplate();
            Representations.Add(new ANSI_INCITS_378_Representation());
            Representations.Add(new ANSI_INCITS_378_Representation());
            foreach (Representation representation in Representations)
            {
                representation.GetTemplate();
            }
        }

        private Result MinSize()
        {
            // 26 (0x1A) is the floor: a Length of 25 fails, while 26 or more yields SKIP, the
            // outcome this class uses for a check that did not fail.
            if (Length < 26)
            {
                return new Result(eLevel.Record, "Minimum Record Length", eResult.FAIL, string.Format("{0} Less than {1}", Length, 0x1A));
            }
            return new Result(eLevel.Record, "Minimum Record Length", eResult.SKIP, "");
        }

        private Result NumberOfRepresentations()
        {
            uint numRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;
            // Compares the count the header declares with the representations actually parsed; if
            // Parse ran out of data early, for example 3 declared and 2 parsed, this fails.
            if (numRepresentations != Representations.Count)
            {
                return new Result(eLevel.Record, "Number of Representations", eResult.FAIL, string.Format("Number of Representations {0} != Counted Representations {1}", numRepresentations, Representations.Count));
            }
            else
            {
                return new Result(eLevel.Record, "Number of Representations", eResult.SKIP, "");
            }
        }

        public override ulong Parse(byte[] data, ulong index = 0)
        {
            // Reset must come first so that a reused instance drops the previous header,
            // representations and results.
            Reset();
            Data = data;

            // ParseHeader returns the header's length rather than a position, so it is added to
            // the starting index.
            index += ParseHeader(Data, index);

            uint numRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;

            // The loop runs once for each declared representation but only parses while index is
            // inside the data; once the end is reached the remaining passes do nothing.
            for (uint representation_index = 0; representation_index < numRepresentations; representation_index++)
            {
                if (index < (ulong)Data.LongLength)
                {
                    // ParseRepresentation returns the absolute index just past the representation,
                    // so it replaces index instead of being added to it.
                    index = ParseRepresentation(Data, index);
                }
            }

            return index;
        }

        private ulong ParseHeader(byte[] data, ulong index)
        {
            ANSI_INCITS_378_Header header = new ANSI_INCITS_378_Header();

            // Parse header and set it as the general header of the sample
            header.Parse(data, index);
            // Replaces the placeholder header that Reset installed.
            GeneralHeader = header;

            // Return length of parsed header
            return GeneralHeader.Length;
        }

        private ulong ParseRepresentation(byte[] data, ulong index)
        {
            ANSI_INCITS_378_Representation representation = new ANSI_INCITS_378_Representation();

            // Parse representation and append to list of representation in sample
            representation.Parse(data, index);
            Representations.Add(representation);

            // Return index following parsed representation
            return index + representation.Length;
        }

        private Result RecordLengthExpected()
        {
            // Expected length is 26, plus 6 for each representation and 6 for each minutia its
            // NumberofMinutia field declares; representations with 10 and 20 minutiae give 26 + (6
            // + 60) + (6 + 120) = 218, or 0x00DA.
            ulong expectedLength = 26;

            foreach (Representation representation in Representations)
            {
                expectedLength += 6;

                // Each representation must contain a NumberofMinutia field, because its numeric
                // value drives the per-minutia term.
                Binary.Interfaces.IField numberOfMinutia = representation.GetFirstFieldByType(typeof(Fields.Representation.NumberofMinutia));
                expectedLength += (numberOfMinutia.NumericValue * 6);
            }

            Binary.Interfaces.IField RecordLength = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RECORD_LENGTH);

            Result result;
            if (expectedLength != RecordLength.LongValue)
            {
                result = new Result(eLevel.Record, "Assertion 3.4: Specified Record Length vs. Expected Record Length", eResult.FAIL, string.Format("Record Length 0x{0:X4} != Expected Length 0x{1:X4}", RecordLength.LongValue, expectedLength));
            }
            else
            {
                result = new Result(eLevel.Record, "Assertion 3.4: Specified Record Length vs. Expected Record Length", eResult.SKIP, "");
            }
            // The result is stored on the header's record-length field and also returned into the
            // record's Results, so it shows in both places.
            RecordLength.Results.Add(result);
            return result;
        }

        private void AllXMinutiaWithinImageSizeX()
        {
            // Checks each minutia X in every representation against the header's Image Size In X,
            // and attaches each result to the minutia field itself rather than to the record.
            Binary.Interfaces.IField imageSizeInX = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSizeInX));
            foreach (Representation representation in Representations)
            {
                List<Field> minutiaXLocations = representation.GetAllFieldsByType(typeof(Fields.Representation.MinutiaTypeandXLocation));
                foreach (Fields.Representation.MinutiaTypeandXLocation minutiaXLocation in minutiaXLocations)
                {
                    minutiaXLocation.Results.Add(AssertTest.LessThan(eLevel.Record, "Assertion 20: Minutia Position X LT Image Size X", minutiaXLocation.X, imageSizeInX.NumericValue, true));
                }
            }
        }

        private void AllYMinutiaWithinImageSizeY()
        {
            // Same check for Y: every MinutiaYLocation value is compared with the header's Image
            // Size In Y.
            Binary.Interfaces.IField imageSizeInX = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSizeInY));
            foreach (Representation representation in Representations)
            {
                List<Field> minutiaYLocations = representation.GetAllFieldsByType(typeof(Fields.Representation.MinutiaYLocation));
                foreach (Fields.Representation.MinutiaYLocation minutiaYLocation in minutiaYLocations)
                {
                    minutiaYLocation.Results.Add(AssertTest.LessThan(eLevel.Record, "Assertion 21: Minutia Position Y LT Image Size Y", minutiaYLocation.Y, imageSizeInX.NumericValue, true));
                }
            }
        }


        private bool RecordTest()
        {
            // Runs the four record-level checks in this order, then reports true if any entry in
            // Results is FAIL or WARN.
            Results.Add(MinSize());
            Results.Add(RecordLength("Assertion 3.3"));
            Results.Add(RecordLengthExpected());
            Results.Add(NumberOfRepresentations());

            return Results.Any(result => result.Results == eResult.FAIL || result.Results == eResult.WARN);
        }

        public override void Reset()
        {
            // The header is replaced with a new instance, while the two lists are kept and
            // emptied.
            GeneralHeader = new ANSI_INCITS_378_Header();
            Representations.Clear();
            Results.Clear();
        }

        public override void Test()
        {
            ClearResults();

            // Record-level checks run before the header and representation tests; the minutia
            // range checks run last and add their results to the minutia fields.
            RecordTest();

            GeneralHeader.Test();

            foreach (Representation representation in Representations)
            {
                representation.Test();
            }

            AllXMinutiaWithinImageSizeX();
            AllYMinutiaWithinImageSizeY();
        }

        public override XmlDocument ToXmlDocument()
        {
            XmlDocument xmlDocument = new XmlDocument();

            return xmlDocument;
        }
    }
}
