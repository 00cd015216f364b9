/*
 * Parses and checks a finger minutiae record in the ISO/IEC 19794-2:2005 layout. Parse resets
 * state, reads the general header, then reads views one after another while bytes remain, up to
 * the count the header gives. Test clears results and records record-level checks first. It then
 * tests the header and each view, and finally runs cross-checks that compare views with each other
 * and with the header's image size, attaching each result to the field involved. Test reads fields
 * from GeneralHeader and Representations, so it depends on a prior Parse or GetTemplate.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005
{
    /// <summary>
    /// Lets XmlSerializer handle the header and view subclasses held in properties typed by their
    /// base classes.
    /// </summary>
    [XmlInclude(typeof(ISO_IEC_19794_2_Header))]
    [XmlInclude(typeof(ISO_IEC_19794_2_Representation))]
    public class ISO_IEC_19794_2 : DataFormat
    {
        public ISO_IEC_19794_2()
        {
            GeneralHeader = new ISO_IEC_19794_2_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
        }

        public override string Name
        {
            get
            {
                return "ISO/IEC 19794-2: 2005";
            }
        }

        /// <summary>
        /// Replaces the header but clears the lists in place, so Representations and Results must
        /// already exist, as the constructor ensures.
        /// </summary>
        public override void Reset()
        {
            GeneralHeader = new ISO_IEC_19794_2_Header();
            Representations.Clear();
            Results.Clear();
        }

        public override UInt64 Parse(Byte[] data, UInt64 index = 0)
        {
            // Resetting first keeps a second Parse from appending views to those of the previous
            // record.
            Reset();
            Data = data;
            index = ParseHeader(Data, index);
            // The header's count bounds the loop, but a view is only parsed while the index is
            // inside the data. For example, a count of 3 with data ending after two views yields
            // two views, and NumberOfRepresentations later reports the mismatch.
            UInt32 numberOfRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;
            for (UInt32 i = 0; i < numberOfRepresentations; ++i)
            {
                if (index < (UInt64)Data.Length)
                    index = ParseRepresentation(Data, index);
            }

            // The returned index is the end of the last view parsed, or of the header when no view
            // was read.
            return index;
        }

        public override void Test()
        {
            ClearResults();
            // True when MinSize, RecordLength or NumberOfRepresentations produced a DATA or TEST
            // result.
            bool hardError = RecordTest();
            if (hardError)
            {
                // The message is recorded, but the header, view and cross-checks below still run.
                Results.Add(new Result(eLevel.RECORD, "Due to previous errors, unable to continue.", eResult.ERROR));
            }
            GeneralHeader.Test();
            foreach (Representation rep in Representations)
            {
                rep.Test();
            }
            // Cross-checks run after the per-field tests, so their results are added to fields
            // that already hold their own results.
            ViewNumbersInOrder();
            MinutiaX_Lte_ImageWidth();
            MinutiaY_Lte_ImageHeight();
            RecordLengthExpected();
            FingerPositionViewNumberUnique();
            ExtendedDataChecks();
        }

        public override XmlDocument ToXmlDocument()
        {
            return new XmlDocument();
        }

        /// <summary>
        /// The template holds the header and a single view, each filled by its own GetTemplate.
        /// </summary>
        public override void GetTemplate()
        {
            Representations.Clear();
            GeneralHeader.GetTemplate();
            Representations.Add(new ISO_IEC_19794_2_Representation());
            foreach (Representation rep in Representations)
            {
                rep.GetTemplate();
            }
        }

        /// <summary>
        /// The returned position is the start index plus the header length, so the first view is parsed from the offset
        /// just after the header.
        /// </summary>
        private UInt64 ParseHeader(Byte[] data, UInt64 index)
        {
            // The header is parsed into a new instance before it is assigned, and its Length then
            // advances the index.
            ISO_IEC_19794_2_Header header = new ISO_IEC_19794_2_Header();
            header.Parse(data, index);
            GeneralHeader = header;

            return index + GeneralHeader.Length;
        }

        private UInt64 ParseRepresentation(Byte[] data, UInt64 index)
        {
            ISO_IEC_19794_2_Representation rep = new ISO_IEC_19794_2_Representation();
            rep.Parse(data, index);
            Representations.Add(rep);
            // Each view's own parsed length moves the index to the start of the next view.
            return index + rep.Length;
        }

        //Test that the data record meets the standards required at the record level
        private Boolean RecordTest()
        {

            // These three results go to the record itself, and RecordTest scans them for DATA or
            // TEST levels.
            Results.Add(MinSize());
            Results.Add(RecordLength());
            Results.Add(NumberOfRepresentations());

            //if any result is a Data Error or Test Error, hard error, can't continue
            return Results.Any(result => result.Results == eResult.DATA || result.Results == eResult.TEST);
        }

        //Test that the record is at least the minimum size that it needs to be
        private Result MinSize()
        {
            // 24 is the fixed general header size, the same amount RecordLengthExpected counts
            // first.
            if (Length < 24)
            {
                return new Result(eLevel.RECORD, "Minimum Record Length", eResult.DATA, String.Format("{0} Less than {1}", Length, 24));
            }
            else
                return new Result(eLevel.RECORD, "Minimum Record Length", eResult.OK);
        }

        //Test that the given length in the header is the same length that was parsed.  This is specified in 6.1 of ISO/IEC 19785-1 Section 6.1
        private void RecordLengthExpected()
        {
            // The expected length is built from what was parsed rather than read from the data.
            // For example, one view with 10 minutiae and no extended data gives 24 + 4 + 60 + 2 +
            // 0 = 90, which must equal the header's length field.
            IField recordLength = GeneralHeader.GetFirstFieldBySpecial(eSpecial.LENGTH);
            UInt64 expectedLength = 0;

            //Add in the general header length
            expectedLength += 24;

            foreach (Representation rep in Representations)
            {
                //add the represenation header
                expectedLength += 4;

                //add in the minutia
                UInt32 minutia = rep.GetFirstFieldByType(typeof(NumberOfMinutiae)).NumericValue;
                // Each minutia is counted as six bytes.
                expectedLength += minutia * 6;

                //add in the extended data block length
                expectedLength += 2;

                //Add in the extended data block
                expectedLength += rep.ExtendedDataAreasLength;
            }

            // The result is attached to the header's length field, not to the record.
            recordLength.Results.Add(AssertTest.Equal(eLevel.RECORD, "Record Length Expected", recordLength.NumericValue, expectedLength));
        }

        //Test that the number of representations in the record (header spec) is the same as the actual number counted
        private Result NumberOfRepresentations()
        {
            // A mismatch here is a DATA result, which makes RecordTest return true.
            UInt32 specified = GeneralHeader.NumberOfRepresentations.NumericValue;

            if (specified != Representations.Count)
            {
                return new Result(eLevel.RECORD, "Number of Views", eResult.DATA, String.Format("Number of Views {0} != Counted Views {1}", specified, Representations.Count));
            }
            else
                return new Result(eLevel.RECORD, "Number of Views", eResult.OK);
        }

        /// <summary>
        /// Keeps one counter per finger position 0 to 10 and compares each view's view number with
        /// how many earlier views had the same position.
        /// </summary>
        private void FingerPositionViewNumberUnique()
        {
            int[] expected = new int[11];

            // Loop over all of the representations
            foreach (Representation rep in Representations)
            {
                IField fieldFingerPosition = rep.GetFirstFieldByType(typeof(FingerPosition));
                ViewNumber_ImpressionType viewNumber = (ViewNumber_ImpressionType)rep.GetFirstFieldByType(typeof(ViewNumber_ImpressionType));
                // A finger position of 11 or more ends the whole check, so views after it get no
                // result.
                if (fieldFingerPosition.NumericValue >= expected.Count())
                    return;

                Result result;
                // For example, views with positions 2, 2, 5 must have view numbers 0, 1, 0.
                if (viewNumber.ViewNumber == expected[fieldFingerPosition.NumericValue])
                    result = new Result(eLevel.RECORD, "Finger Position has Unique View Number");
                else
                    result = new Result(eLevel.RECORD, "Finger Position has Unique View Number", eResult.DATA, String.Format("Found ({0}) != Expected ({1})", viewNumber.ViewNumber, expected[fieldFingerPosition.NumericValue]));

                viewNumber.Results.Add(result);
                // Counting after the comparison makes the next view with this position expect one
                // more.
                expected[fieldFingerPosition.NumericValue]++;
            }
        }

        /// <summary>
        /// Walks the views in record order with one counter per finger position 0 to 10, so views
        /// of a finger must be numbered 0, 1, 2 in the order they appear.
        /// </summary>
        private void ViewNumbersInOrder()
        {
            UInt32[] expected = new UInt32[11];

            // Loop over all of the representations
            foreach (Representation rep in Representations)
            {
                IField fingerPosition = rep.GetFirstFieldByType(typeof(FingerPosition));
                ViewNumber_ImpressionType viewNumber = (ViewNumber_ImpressionType)rep.GetFirstFieldByType(typeof(ViewNumber_ImpressionType));

                // Positions 11 and above stop the check for this and all later views.
                if (fingerPosition.NumericValue >= expected.Count())
                    return;

                if (expected[fingerPosition.NumericValue] != viewNumber.ViewNumber )
                    viewNumber.Results.Add(new Result(eLevel.RECORD, "View Number is in Order", eResult.DATA, String.Format("View number not in order. Should be {0}", expected[fingerPosition.NumericValue])));
                else
                    viewNumber.Results.Add(new Result(eLevel.RECORD, "View Number is in Order"));

                expected[fingerPosition.NumericValue]++;
            }
        }

        //Test that the value of each minutia X is <= the image size x (As specified in the header)
        private void MinutiaX_Lte_ImageWidth()
        {
            // Every minutia X in every view is compared with the single image width from the
            // header.
            IField header = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_X));

            foreach (Representation rep in Representations)
            {
                List<Field> fields = rep.GetAllFieldsByType(typeof(Minutia_Type_Minutia_X));
                foreach (Field field in fields)
                {
                    Minutia_Type_Minutia_X mtmx = (Minutia_Type_Minutia_X)field;
                    Result result = AssertTest.LessThanEqual(eLevel.RECORD, "Minutia X vs. Image Width", mtmx.MinutiaX, header.NumericValue);
                    field.Results.Add(result);
                }
            }
        }

        //Test that the value of each minutia Y is <= the image size y (As specified in the header)
        private void MinutiaY_Lte_ImageHeight()
        {
            IField header = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_Y));

            foreach (Representation rep in Representations)
            {
                // Minutia Y values are read from the Reserved_Minutia_Y fields and compared with
                // the header's image height.
                List<Field> fields = rep.GetAllFieldsByType(typeof(Reserved_Minutia_Y));
                foreach (Field field in fields)
                {
                    Reserved_Minutia_Y mty = (Reserved_Minutia_Y)field;
                    Result result = AssertTest.LessThanEqual(eLevel.RECORD, "Minutia Y vs. Image Height", mty.MinutiaY, header.NumericValue);
                    field.Results.Add(result);
                }
            }
        }

        //Test the data in extended data that is not already tested for in the extended data class
        private void ExtendedDataChecks()
        {
            foreach (Representation rep in Representations)
            {
                foreach (ExtendedData ed in rep.ExtendedDataAreas)
                {
                    UInt32 type = (ed.GetFirstFieldByType(typeof(ExtendedDataAreaTypeCode))).NumericValue;
                    // Only areas whose type code is 3 get the four zone checks; areas with any
                    // other type code are not checked here.
                    if (type == 3)
                    {
                        ZoneDataExpectedLength(ed);
                        CellWidth_Lte_ImageWidth(ed);
                        CellHeight_Lte_ImageHeight(ed);
                        CellQualityBlockPadding(ed);
                    }
                }
            }
        }

        //Test that the length of the extended data is expected
        private void ZoneDataExpectedLength(ExtendedData area)
        {
            UInt32 cellWidth = area.GetFirstFieldByType(typeof(CellWidth)).NumericValue;
            UInt32 cellHeight = area.GetFirstFieldByType(typeof(CellHeight)).NumericValue;
            UInt32 bitDepth = area.GetFirstFieldByType(typeof(CellInformationBitDepth)).NumericValue;
            UInt32 imageWidth = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_X)).NumericValue;
            UInt32 imageHeight = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_Y)).NumericValue;

            // Zero cell sizes skip the check, since they would be divisors below.
            if (cellWidth == 0 || cellHeight == 0)
                return;

            //Cell Width * Cell Height * bit depth == data length
            UInt32 segmentWidth = (imageWidth % cellWidth == 0) ? imageWidth / cellWidth : (imageWidth / cellWidth) + 1;
            UInt32 segmentHeight = (imageHeight % cellHeight == 0) ? imageHeight / cellHeight : (imageHeight / cellHeight) + 1;

            // Cells per axis are rounded up to cover the image. For example, a 500 by 500 image
            // with 16 by 16 cells gives 32 by 32 = 1024 cells, and a bit depth of 2 gives 2048
            // bits.
            UInt64 cellCount = (UInt64)segmentWidth * (UInt64)segmentHeight;
            UInt64 extendedDataLen = cellCount * bitDepth;
            // Bits are rounded up to whole bytes, so 2048 bits expect 256 bytes and 13 bits expect
            // 2.
            UInt64 expectedLen = (extendedDataLen % 8 == 0) ? extendedDataLen / 8 : (extendedDataLen / 8) + 1;

            IField actual = area.GetFirstFieldByType(typeof(CellQualityData));
            Result result;
            if (actual.Length != expectedLen)
                result = new Result(eLevel.RECORD, "Zone Quality Area Length = Expected", eResult.DATA, String.Format("Actual ({0}) != Expected ({1})", actual.Length, expectedLen));
            else
                result = new Result(eLevel.RECORD, "Zone Quality Area Length = Expected", eResult.OK, String.Format("Actual ({0}) == Expected ({1})", actual.Length, expectedLen));

            // The result is attached to the cell quality data field whose length was checked.
            actual.Results.Add(result);
        }

        //Test that if the extended data area contains pad bits (is not exactly 8 bits in length), they are all 0
        private void CellQualityBlockPadding(ExtendedData area)
        {
            // Repeats the cell count and bit total from ZoneDataExpectedLength to find how the
            // last data byte is filled.
            UInt32 cellWidth = area.GetFirstFieldByType(typeof(CellWidth)).NumericValue;
            UInt32 cellHeight = area.GetFirstFieldByType(typeof(CellHeight)).NumericValue;
            UInt32 bitDepth = area.GetFirstFieldByType(typeof(CellInformationBitDepth)).NumericValue;
            UInt32 imageWidth = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_X)).NumericValue;
            UInt32 imageHeight = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_Y)).NumericValue;

            if (cellWidth == 0 || cellHeight == 0)
                return;

            //Cell Width * Cell Height * bit depth == data length
            UInt32 segmentWidth = (imageWidth % cellWidth == 0) ? imageWidth / cellWidth : (imageWidth / cellWidth) + 1;
            UInt32 segmentHeight = (imageHeight % cellHeight == 0) ? imageHeight / cellHeight : (imageHeight / cellHeight) + 1;

            UInt64 cellCount = (UInt64)segmentWidth * (UInt64)segmentHeight;
            UInt64 extendedDataLen = cellCount * bitDepth;

            IField cellData = area.GetFirstFieldByType(typeof(CellQualityData));
            // Empty data returns here, since the last-byte read below needs at least one byte.
            if (cellData.Length == 0)
                return;

            Int32 padBits = (Int32)(extendedDataLen % 8);
            // The last byte is shifted left by padBits and cut to a byte, which drops its top
            // padBits bits and keeps the rest. For example, 13 bits of data give padBits 5, so
            // only the low 3 bits of the last byte must be zero. A total that is a multiple of 8
            // leaves no such bits, and 0 is compared.
            Byte value = (Byte)((padBits == 0) ? 0 : cellData.Data[cellData.Length - 1] << padBits);
            cellData.Results.Add(AssertTest.Equal(eLevel.RECORD, "Padding Bits = 0", value, 0u));
        }

        //Test that the cell width is <= the image width
        private void CellWidth_Lte_ImageWidth(ExtendedData area)
        {
            IField cellWidth = area.GetFirstFieldByType(typeof(CellWidth));
            UInt32 imageWidth = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_X)).NumericValue;
            // The cell width is compared with the header's image width, and the result goes on the
            // cell width field.
            cellWidth.Results.Add(AssertTest.LessThanEqual(eLevel.RECORD, "Cell Width vs. Image Width", cellWidth.NumericValue, imageWidth));
        }

        //Test that the cell height is <= the image height
        private void CellHeight_Lte_ImageHeight(ExtendedData area)
        {
            IField cellHeight = area.GetFirstFieldByType(typeof(CellHeight));
            UInt32 imageHeight = GeneralHeader.GetFirstFieldByType(typeof(ImageSize_Y)).NumericValue;
            // The cell height is compared with the header's image height, and the result goes on
            // the cell height field.
            cellHeight.Results.Add(AssertTest.LessThanEqual(eLevel.RECORD, "Cell Height vs. Image Height", cellHeight.NumericValue, imageHeight));
        }
    }
}
