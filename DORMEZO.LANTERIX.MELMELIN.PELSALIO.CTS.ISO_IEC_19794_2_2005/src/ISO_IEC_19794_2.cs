namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;

/* Assertion Decoding: from ISO/IEC 29109-2:2010 (Table 3). */
/*
    T-11 - Each type 3-zone quality data record (field 8.311) must match its corresponding sizes used to interpret the field. Specifically the length of the hexidecimal string in bytes is equal to the product of cell width (field 8.302) times cell height (field 8.303) times the cell information bit depth (field 8.304) divided by 8, and where the last byte is padded with zeros as needed. (ISO/IEC 19794-2 - Section 7.6.2 - last paragraph) (from ISO/IEC 29109-2:2010 section 3 26.)
*/
/*
    T-13 - The view number (field 3.315) of multiple views of the same finger must be numbered 0 through n ascending in the order in which the image records appear in the template. (ISO/IEC 19794-2 - Section 7.3.2 - Table 2 Subfield 4) (added from information in section 7.3.2. )
*/

public class ISO_IEC_19794_2 : DataFormat
    {

    public ISO_IEC_19794_2()
        {
        GeneralHeader   = new ISO_IEC_19794_2_Header();
        Representations = new List<Representation>();
        Results         = new List<Result>();
        ValidHeader = [0x46, 0x4D, 0x52, 0x00, 0x20, 0x32, 0x30, 0x00];
        }

    #region Accessors

    public override string Name => "ISO/IEC 19794-2: 2005";
    #endregion

    public static string GetFormattedAssertion(string assertionNumber)
        {
        return "ISO/IEC 29109-2:2010 (Table 3 T-" + assertionNumber + ")";
        }

    public override void GetTemplate()
        {
        // A template always holds exactly one view, whatever was there before.
        Representations.Clear();

        GeneralHeader.GetTemplate();

        Representations.Add(new ISO_IEC_19794_2_Representation());

        foreach (var representation in Representations)
            {
            representation.GetTemplate();
            }
        }

    public override ulong Parse(byte[] data, ulong index = 0)
        {
        StartIdx = index;
        // Reset throws away the header, views and results from any earlier parse before new data
        // is read.
        Reset();

        /// the file to parse
        Data = data;

        // A record that starts anywhere but offset 0 must begin with the ValidHeader bytes, or
        // nothing is parsed and the index comes back unchanged. At offset 0 this check is not
        // made.
        if (index is not 0 &&
            !ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(Data, index, (ulong)ValidHeader.Length,
                false), ValidHeader))
            {
            return index; //not an ISO_19794_2 instance
            }

        index = ParseHeader(Data, index);

        var count = GeneralHeader.NumberOfRepresentations.NumericValue;
        // The loop runs as many times as the header's view count says, but stops taking views once
        // the index reaches the end of the data. A short file therefore gives fewer views than
        // declared, and NumberOfRepresentations reports the difference.
        for (uint loop = 0; loop < count; loop++)
            {
            if (index < (ulong)Data.Length)
                {
                index = ParseRepresentation(Data, index);
                }
            }

        return index;
        }

    public override void Reset()
        {
        GeneralHeader = new ISO_IEC_19794_2_Header();
        Representations.Clear();
        Results.Clear();
        }

    public override void Test()
        {
        // Earlier results are cleared first, so running Test again does not leave duplicate
        // entries.
        ClearResults();
        RecordTest();
        GeneralHeader.Test();
        foreach (var representation in Representations)
            {
            representation.Test();
            }
        ViewNumbersInOrder();
        MinutiaX_Lte_ImageWidth();
        MinutiaY_Lte_ImageHeight();

        // This runs after the per-view tests and uses the minutia counts and extended data lengths
        // parsed for each view.
        RecordLengthExpected();

        //Added for ISO_IEC_19794_2_2005 L2_Portion
        FingerPositionViewNumberUnique();

        //Added for ISO_IEC_19794_2_2005 ExtendedData checks
        ExtendedDataChecks();
        }

    public override XDocument ToXDocument()
        {
        return new XDocument();
        }

    private void CellHeight_Lte_ImageHeight(ExtendedData area)
        {
        var cellHtField = area.GetFirstFieldByType(typeof(CellHeight));
        var imgHt       = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_Y)).NumericValue;
        cellHtField.Results.Add(AssertTest.LessThanEqual(L2,
            "Cell Height vs. Image Height",
            cellHtField.NumericValue,
            imgHt));
        }

    /*
        3.6.2.3
        "The last byte of the record shall be padded with zero bits to ensure that each record length is a whole number of bytes;"
        ANSI/PELSALIO-MELMELIN 1-2007 does not indicate the length of this field. Determine it based upon the other information in this area.
        "Important: the padding is just a paddding. You can't set the length to just anything. It must be the correct length for the cell height and width"
        "The last byte padded with zeros. In other words, if it was 20 bits, pad the last four with zeros."
    */
    private void CellQualityBlockPadding(ExtendedData area)
        {
        // Get values needed to calculate the required padding
        var cellWidth     = area.GetFirstFieldByType(typeof(CellWidth)).NumericValue;
        var cellHeight    = area.GetFirstFieldByType(typeof(CellHeight)).NumericValue;
        var bitDepth      = area.GetFirstFieldByType(typeof(CellInformationBitDepth)).NumericValue;

        // Without a cell size the number of data bits cannot be determined
        if (cellWidth == 0 || cellHeight == 0)
            return;

        var imgSizeX      = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_X)).NumericValue;
        var imgSizeY      = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_Y)).NumericValue;
        // Cells are counted with ceiling division, so a partial cell at the edge still counts. For
        // example, width 500 with cell width 16 gives 31 full cells plus a partial one, so 32.
        var numCellsInRow = imgSizeX % cellWidth == 0 ? imgSizeX / cellWidth : (imgSizeX / cellWidth) + 1;
        var numCellsInCol = imgSizeY % cellHeight == 0 ? imgSizeY / cellHeight : (imgSizeY / cellHeight) + 1;
        // This is the number of data bits before padding. For example, 32 cells across, 30 down
        // and a depth of 2 gives 1920 bits.
        var dataLength    = (ulong)numCellsInRow * numCellsInCol *
                            bitDepth; // This will always be the number of bits that contain actual data

        // Get the field containing the data
        var data  = (CellQualityData)area.GetFirstFieldByType(typeof(CellQualityData));
        var count = data.Length;

        // If the field is empty, no need to test for padding
        if (count is 0)
            return;

        // This is the number of data bits in the final byte. When it is 0 the last byte is all
        // data and there are no padding bits to check.
        var padding  = (int)(dataLength % 8);
        var expected = (byte)(padding is 0 ? 0 : data.Data[count - 1] << padding);

        data.Results.Add(AssertTest.Equal(L2,
            "Padding Bits = 0",
            expected,
            0u));
        }

    private void CellWidth_Lte_ImageWidth(ExtendedData area)
        {
        var cellWidthField = area.GetFirstFieldByType(typeof(CellWidth));
        var imgWidth       = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_X)).NumericValue;
        cellWidthField.Results.Add(AssertTest.LessThanEqual(L2,
            "Cell Width vs. Image Width",
            cellWidthField.NumericValue,
            imgWidth));
        }

    private void ExtendedDataChecks()
        {
        foreach (var representation in Representations)
            {
            foreach (var extendedData in representation.ExtendedDataAreas)
                {
                // Only areas with type code 3, zone quality, carry cell fields, so only these get
                // the cell checks.
                if (extendedData.GetFirstFieldByType(typeof(ExtendedDataAreaTypeCode)).NumericValue is 3) //zone quality
                    {
                    // The length check runs first because it reports zero cell sizes, while the
                    // padding check skips them without comment.
                    ZoneDataExpectedLength(extendedData);
                    CellWidth_Lte_ImageWidth(extendedData);
                    CellHeight_Lte_ImageHeight(extendedData);
                    CellQualityBlockPadding(extendedData);
                    }
                }
            }
        }

    /*
        3.13
        TEST: Each finger view must have a unique view number for each finger.

        REQUIREMENT
        Each finger view must have a unique view number for each finger.

        DETAILS:
        3.13.1 Description:
        "T-13 - The view number (field 3.315) of multiple views of the same finger
        must be numbered 0 through n ascending in the order in which the image records appear in the template."

        3.13.2 Relevant Standards
        ISO/IEC 19794-2 - Section 7.3.2 - Table 2 Subfield 4 (added from information in section 7.3.2. )

        3.13.4 Table Reference: TT-0006, PT-0006.
    */
    private void FingerPositionViewNumberUnique()
        {
        var type11AssertionNumber = "13";
        var testName              = GetFormattedAssertion(type11AssertionNumber) + " - L2 Portion: Finger Position has Unique View Number";

        // There are eleven slots, one per finger position from 0 to 10. Each slot holds the view
        // number expected next for that finger.
        var viewNumbers = new int[11];          // Maximum Size of an array of View counts by Finger Position
        foreach (var representation in Representations)
            {
            var fingerPosition  = representation.GetFirstFieldByType(typeof(FingerPosition));
            var viewNumberImpression = (ViewNumber_ImpressionType)representation.GetFirstFieldByType(typeof(ViewNumber_ImpressionType));

            // A finger position outside the array ends the whole check, so views after it get no
            // result.
            if (fingerPosition.NumericValue >= viewNumbers.Length)
                {
                return;
                }
            Result result;
            // The first view of a finger must be 0, the next 1, and so on, counted in the order
            // the views appear in the record.
            if (viewNumberImpression.ViewNumber == viewNumbers[fingerPosition.NumericValue])
                {
                result = new Result(L2, testName, eResult.Ok, $"View number ({viewNumberImpression.ViewNumber}) is unique for finger position {fingerPosition.NumericValue}");
                }
            else
                {
                result = new Result(L2, testName, eResult.Error,  $"Found ({viewNumberImpression.ViewNumber}) != Expected ({viewNumbers[fingerPosition.NumericValue]})");
                }
            viewNumberImpression.Results.Add(result);
            // The counter is advanced even after a mismatch, so one wrong number does not make
            // every later view of that finger fail too.
            viewNumbers[fingerPosition.NumericValue] += 1; // Advance for multiview images
            }
        }

    private Result MinSize()
        {
        return AssertTest.GreaterThanEqual(eLevel.Parse,
            "Minimum Record Length",
            Length,
            24u);
        }

    private void MinutiaX_Lte_ImageWidth()
        {
        var imgWidthField = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_X));
        foreach (var rep in Representations)
            {
            var fields = rep.GetAllFieldsByType(typeof(MinutiaType_Minutia_X));
            foreach (var f in fields)
                {
                var minXField = (MinutiaType_Minutia_X)f;
                var result = AssertTest.LessThanEqual(L2,
                    "Minutia X vs. Image Width",
                    minXField.MinutiaX,
                    imgWidthField.NumericValue);
                f.Results.Add(result);
                }
            }
        }

    private void MinutiaY_Lte_ImageHeight()
        {
        var imgHeightField = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_Y));
        foreach (var rep in Representations)
            {
            var fields = rep.GetAllFieldsByType(typeof(Reserved_Minutia_Y));
            foreach (var f in fields)
                {
                var minYField = (Reserved_Minutia_Y)f;
                var result = AssertTest.LessThanEqual(L2,
                    "Minutia Y vs. Image Height",
                    minYField.MinutiaY,
                    imgHeightField.NumericValue);
                f.Results.Add(result);
                }
            }
        }

    private Result NumberOfRepresentations()
        {
        // The following code implements the fourth test of ISO/IEC 29109-2:2010-1 (Table 3 row 11 - column 3)
        var t11AssertionNumber = "10.1";
        var          testName       = GetFormattedAssertion(t11AssertionNumber) + " - Number of Representations Specified vs. Number of Representations Counted";
        var          number         = GeneralHeader.NumberOfRepresentations.NumericValue;
        // This compares the declared view count with the views actually parsed, which can be fewer
        // if the data ended early.
        return AssertTest.Equal(L2,
            testName,
            number,
            Representations.Count);

        // End Test
        }

    private ulong ParseHeader(byte[] data, ulong index)
        {
        var header = new ISO_IEC_19794_2_Header();
        header.Parse(data, index);
        GeneralHeader = header;
        // The next part starts right after the header, at the offset given by the header's parsed
        // length.
        return index + GeneralHeader.Length;
        }

    private ulong ParseRepresentation(byte[] data, ulong index)
        {
        var representation = new ISO_IEC_19794_2_Representation();
        representation.Parse(data, index);
        Representations.Add(representation);
        // Views follow one another with no gap, so each parsed length moves the index straight to
        // the next view.
        return index + representation.Length;
        }

    /*
        T-8 - The record length expected, based upon the internal structure of the file, shall agree with the record length (field 3.2). That is, the fixed header length plus the length of each representation (field 6.1) in the Representations table including the variable length of the Representation Data (field 7) when specified, and all extended data areas.
         From page 26 in section 3.21 of ISO/IEC 29109-2.
    */
    private void RecordLengthExpected()
        {
        var type3AssertionNumber = "3.2";
        var testName       = GetFormattedAssertion(type3AssertionNumber) + " - Record Length Expected";
        var recLen         = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
        ulong    expectedLength = 0;
        // The fixed header takes 24 bytes. Each view then adds a 4-byte view header, 6 bytes per
        // minutia, a 2-byte extended data length and the extended areas themselves. For example,
        // one view with 10 minutiae and no extended data gives 24 + 4 + 60 + 2 = 90.
        expectedLength += 24; //sum structure lengths and fields before loop
        foreach (var representation in Representations)
            {
            expectedLength += 4; // rep Length is 4 bytes
            var numOfMinutiae =
                (uint)representation.GetFirstFieldByType(typeof(NumberOfMinutiae)).NumericValue;
            // The count is widened to ulong before it is added, so a large minutia count cannot
            // overflow a narrower type in the sum.
            expectedLength += numOfMinutiae * 6u; // 6 bytes per NumberOfMinutiae
            expectedLength += 2; // Number of Extended Data
            expectedLength += representation.ExtendedDataAreasLength; // Extended Data
            }

        recLen.Results.Add(AssertTest.Equal(L2,
            testName,
            recLen.NumericValue,
            expectedLength));
        }

    private void RecordTest()
        {
        // The following code implements the first three tests of ISO/IEC 29109-2:2010-1 (Table 3 row 11 - column 3)
        Results.Add(MinSize());
        var t8AssertionNumber = "3.1";
        Results.Add(RecordLength(GetFormattedAssertion(t8AssertionNumber)));

        Results.Add(NumberOfRepresentations());

        // End Test
        }

    /*
        3.13
        TEST: View numbers should be numbered 0 through n ascending in the order in which the image records appear in the file.

        REQUIREMENT
        The view number (field 3.315) of multiple views of the same finger
        must be numbered 0 through n ascending in the order in which the image records appear in the file."

        DETAILS:
        3.13.1  Description:
        "T-13 - The view number (field 3.315) of multiple views of the same finger must be
        numbered 0 through n ascending in the order in which the image records appear in the template."

        3.13.2  Relevant Standards
        ISO/IEC 19794-2 - Section 7.3.2 - Table 2 Subfield 4 (added from information in section 7.3.3. )

        3.13.3 Test
        b.i)    Get the Impression Type
        b.ii)   Get the Finger Position
        b.iii)  Store the View Number as viewNumber

        c) Use an arrayCount to find the current count for the next View-Number byFingerPosition
        e) If the viewNumber is not equal to the current array count for this ViewNumber by FingerPosition, add an error message to the request.  Otherwise, the view number is okay so increment its count by one.

        3.13.4 Table Reference: TT-0002, PT-0002.
    */
    private void ViewNumbersInOrder()
        {
        var t11AssertionNumber = "13";
        var testName              = GetFormattedAssertion(t11AssertionNumber) + " - L2 Portion: View Number is in Order";

        var viewNumbers = new uint[11];          // Maximum Size of an array of View counts by Finger Position

        foreach (var representation in Representations)
            {
            // Check that the view number is equal to the count of views by this finger position
            // and increment the count by one.
            // Otherwise, it is not equal and needs to be flagged as an issue containing
            // the finger position, expected ViewNumber, and found ViewNumber.
            var fingerPosition  = representation.GetFirstFieldByType(typeof(FingerPosition));
            var viewNumberImpression = (ViewNumber_ImpressionType)representation.GetFirstFieldByType(typeof(ViewNumber_ImpressionType));
            // This has the same bound as FingerPositionViewNumberUnique. Any position of 11 or
            // more stops the loop for all remaining views.
            if (fingerPosition.NumericValue >= viewNumbers.Count())
                {
                return;
                }
            if (viewNumbers[fingerPosition.NumericValue] != viewNumberImpression.ViewNumber)
                {
                var result = new Result(L2, testName, eResult.Error,  $"View number not in order. Should be {viewNumbers[fingerPosition.NumericValue]}");
                viewNumberImpression.Results.Add(result);
                }
            else
                {
                var result = new Result(L2, testName, eResult.Ok,  $"View number is in correct order ({viewNumberImpression.ViewNumber})");
                viewNumberImpression.Results.Add(result);
                }
            // The counter is advanced even on failure, so expected numbers stay aligned with how
            // many views of that finger have been seen.
            viewNumbers[fingerPosition.NumericValue] += 1; // Advance for multiview images
            }
        }

    private void ZoneDataExpectedLength(ExtendedData area)
        {
        // Calculate expected
        var cellWidth     = area.GetFirstFieldByType(typeof(CellWidth)).NumericValue;
        var cellHeight    = area.GetFirstFieldByType(typeof(CellHeight)).NumericValue;
        var bitDepth      = area.GetFirstFieldByType(typeof(CellInformationBitDepth)).NumericValue;

        // A zero cell size makes the cell count undefined, so it is reported as a failure on the
        // data field and no length is computed.
        if (cellWidth == 0 || cellHeight == 0)
            {
            var zoneData = (CellQualityData)area.GetFirstFieldByType(typeof(CellQualityData));
            zoneData.Results.Add(new Result(L2, "Zone Quality Area Length = Expected", eResult.Error, $"Cell width ({cellWidth}) and cell height ({cellHeight}) must be greater than zero"));
            return;
            }

        var imgSizeX      = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_X)).NumericValue;
        var imgSizeY      = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ImageSize_Y)).NumericValue;
        var numCellsInRow = imgSizeX % cellWidth == 0 ? imgSizeX / cellWidth : (imgSizeX / cellWidth) + 1;
        var numCellsInCol = imgSizeY % cellHeight == 0 ? imgSizeY / cellHeight : (imgSizeY / cellHeight) + 1;
        var bitsNeeded    = (ulong)numCellsInRow * numCellsInCol * bitDepth;
        // Bits are rounded up to whole bytes, with the last byte padded. For example, 20 bits
        // needs 3 bytes and 1920 bits needs 240.
        var expectedLen   = bitsNeeded % 8 == 0 ? bitsNeeded / 8 : (bitsNeeded / 8) + 1;

        // Get actual data field
        var data = (CellQualityData)area.GetFirstFieldByType(typeof(CellQualityData));

        Result result;
        if (data.Length != expectedLen)
            {
            result = new Result(L2, "Zone Quality Area Length = Expected", eResult.Error, $"Actual ({data.Length}) != Expected ({expectedLen})");
            }
        else
            {
            result = new Result(L2, "Zone Quality Area Length = Expected", eResult.Ok, $"Actual ({data.Length}) == Expected ({expectedLen})");
            }
        data.Results.Add(result);
        }
    }
