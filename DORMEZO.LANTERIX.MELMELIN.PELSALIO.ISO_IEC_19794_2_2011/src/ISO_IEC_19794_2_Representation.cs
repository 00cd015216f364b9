/*
 * Reads one finger representation out of a byte array into an ordered list of typed fields and
 * extended data areas, then checks that list for internal consistency. Parse walks the fixed
 * header fields, uses count fields read earlier to decide how many quality, certification and
 * minutia groups follow, and then hands the extended data block to ParseExtended, which picks an
 * area class by type code. Test must run after Parse: each check looks fields up by type and
 * attaches pass or failure Results to the fields involved or to the representation. HasCertBlock
 * must be set before Parse, because it decides whether a certification block is read at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.Reserved;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011
{
    // These attributes register every field and area subtype with XmlSerializer, so that they can
    // be written and read when they sit in collections typed by a base class or interface.
    [XmlInclude(typeof(Fields.Representation.Reserved_MinutiaY))]
    [XmlInclude(typeof(Fields.Representation.CertificationBlockCount))]
    [XmlInclude(typeof(Fields.Representation.CertificationSchemeId))]
    [XmlInclude(typeof(Fields.Representation.FingerPosition))]
    [XmlInclude(typeof(Fields.Representation.RepresentationNumber))]
    [XmlInclude(typeof(Fields.Representation.ImageSpatialSamplingRate_Horiz))]
    [XmlInclude(typeof(Fields.Representation.ImageSpatialSamplingRate_Vert))]
    [XmlInclude(typeof(Fields.Representation.QualityAlgorithmId))]
    [XmlInclude(typeof(Fields.Representation.SizeofScannedImageinXDirection))]
    [XmlInclude(typeof(Fields.Representation.SizeofScannedImageinYDirection))]
    [XmlInclude(typeof(Fields.Representation.MinutiaeFieldLength_RidgeEndingType))]
    [XmlInclude(typeof(Fields.Representation.NumberofMinutiae))]
    [XmlInclude(typeof(Fields.Representation.MinutiaType_MinutiaX))]
    [XmlInclude(typeof(Fields.Representation.Angle))]
    [XmlInclude(typeof(Fields.Representation.MinutiaQuality))]
    [XmlInclude(typeof(Fields.Representation.ExtendedDataBlockLength))]
    [XmlInclude(typeof(ExtendedDataAreas.CoreAndDelta.CoreDeltaArea))]
    [XmlInclude(typeof(ExtendedDataAreas.RidgeCount.RidgeCountArea))]
    [XmlInclude(typeof(ExtendedDataAreas.ZoneQuality.ZoneQualityArea))]
    [XmlInclude(typeof(VendorSpecificArea))]
    [XmlInclude(typeof(ReservedArea))]
    [XmlInclude(typeof(Fields.Representation.ImpressionType))]
    [XmlInclude(typeof(Fields.Representation.CertificationAuthorityId))]
    [XmlInclude(typeof(Fields.Representation.RepresentationLength))]
    [XmlInclude(typeof(Fields.Representation.CaptureDateandTime))]
    [XmlInclude(typeof(Fields.Representation.CaptureDeviceTechnologyIdentifier))]
    [XmlInclude(typeof(Fields.Representation.CaptureDeviceVendorIdentifier))]
    [XmlInclude(typeof(Fields.Representation.CaptureDeviceTypeIdentifier))]
    [XmlInclude(typeof(Fields.Representation.QualityBlockCount))]
    [XmlInclude(typeof(Fields.Representation.QualityScore))]
    [XmlInclude(typeof(Fields.Representation.QualityAlgorithmVendorId))]
    public class ISO_IEC_19794_2_Representation : Representation
    {
        // Must be set by the caller before Parse; when false, no certification count or
        // certification fields are read and the certification check in Test returns at once.
        public bool HasCertBlock { get; set; }

        // Rebuilds AvailableFields from empty with one default-constructed instance of each
        // representation field type, so calling it twice leaves no duplicates;
        // ExtendedDataBlockLength and the extended area types are not in this list.
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();

            //Add the fields relevant to the Representation
            AvailableFields.Add(new Fields.Representation.RepresentationLength());
            AvailableFields.Add(new Fields.Representation.CaptureDateandTime());
            AvailableFields.Add(new Fields.Representation.CaptureDeviceTechnologyIdentifier());
            AvailableFields.Add(new Fields.Representation.CaptureDeviceVendorIdentifier());
            AvailableFields.Add(new Fields.Representation.CaptureDeviceTypeIdentifier());
            AvailableFields.Add(new Fields.Representation.QualityBlockCount());
            AvailableFields.Add(new Fields.Representation.QualityScore());
            AvailableFields.Add(new Fields.Representation.QualityAlgorithmVendorId());
            AvailableFields.Add(new Fields.Representation.QualityAlgorithmId());
            AvailableFields.Add(new Fields.Representation.CertificationBlockCount());
            AvailableFields.Add(new Fields.Representation.CertificationAuthorityId());
            AvailableFields.Add(new Fields.Representation.CertificationSchemeId());
            AvailableFields.Add(new Fields.Representation.FingerPosition());
            AvailableFields.Add(new Fields.Representation.RepresentationNumber());
            AvailableFields.Add(new Fields.Representation.ImageSpatialSamplingRate_Horiz());
            AvailableFields.Add(new Fields.Representation.ImageSpatialSamplingRate_Vert());
            AvailableFields.Add(new Fields.Representation.ImpressionType());
            AvailableFields.Add(new Fields.Representation.SizeofScannedImageinXDirection());
            AvailableFields.Add(new Fields.Representation.SizeofScannedImageinYDirection());
            AvailableFields.Add(new Fields.Representation.MinutiaeFieldLength_RidgeEndingType());
            AvailableFields.Add(new Fields.Representation.NumberofMinutiae());
            AvailableFields.Add(new Fields.Representation.MinutiaType_MinutiaX());
            AvailableFields.Add(new Fields.Representation.Reserved_MinutiaY());
            AvailableFields.Add(new Fields.Representation.Angle());
            AvailableFields.Add(new Fields.Representation.MinutiaQuality());
        }
        // Every field is constructed at index + Length and the fields are added in record order,
        // so the order of these calls decides which bytes each one reads; moving a call shifts the
        // reads of all later fields.
        public override void Parse(byte[] data, ulong index)
        {
            //Add the Fields
            Fields.Add(new Fields.Representation.RepresentationLength(data, index + Length));
            Fields.Add(new Fields.Representation.CaptureDateandTime(data, index + Length));
            Fields.Add(new Fields.Representation.CaptureDeviceTechnologyIdentifier(data, index + Length));
            Fields.Add(new Fields.Representation.CaptureDeviceVendorIdentifier(data, index + Length));
            Fields.Add(new Fields.Representation.CaptureDeviceTypeIdentifier(data, index + Length));

            //Quality Blocks
            Fields.Representation.QualityBlockCount qBlockCount =
                new Fields.Representation.QualityBlockCount(data, index + Length);
            // The count is added before its loop, and its NumericValue sets how many score, vendor
            // and algorithm triples follow; a count of 0 reads no quality fields.
            Fields.Add(qBlockCount);
            // Each pass of the loop reads one complete quality block, so after Parse the three
            // quality field types each appear exactly NumericValue times.
            for (int i = 0; i < qBlockCount.NumericValue; i++)
            {
                Fields.Add(new Fields.Representation.QualityScore(data, index + Length));
                Fields.Add(new Fields.Representation.QualityAlgorithmVendorId(data, index + Length));
                Fields.Add(new Fields.Representation.QualityAlgorithmId(data, index + Length));
            }

            //Certification Blocks
            if (HasCertBlock)
            {
                // The certification count and its authority and scheme pairs are read only when
                // HasCertBlock is true, so the position of the finger position field depends on
                // that flag.
                Fields.Representation.CertificationBlockCount cBlockCount =
                    new Fields.Representation.CertificationBlockCount(data, index + Length);
                Fields.Add(cBlockCount);
                for (int i = 0; i < cBlockCount.NumericValue; i++)
                {
                    Fields.Add(new Fields.Representation.CertificationAuthorityId(data, index + Length));
                    Fields.Add(new Fields.Representation.CertificationSchemeId(data, index + Length));
                }
            }

            Fields.Add(new Fields.Representation.FingerPosition(data, index + Length));
            Fields.Add(new Fields.Representation.RepresentationNumber(data, index + Length));
            Fields.Add(new Fields.Representation.ImageSpatialSamplingRate_Horiz(data, index + Length));
            Fields.Add(new Fields.Representation.ImageSpatialSamplingRate_Vert(data, index + Length));
            Fields.Add(new Fields.Representation.ImpressionType(data, index + Length));
            Fields.Add(new Fields.Representation.SizeofScannedImageinXDirection(data, index + Length));
            Fields.Add(new Fields.Representation.SizeofScannedImageinYDirection(data, index + Length));

            //Minutiae
            Fields.Representation.MinutiaeFieldLength_RidgeEndingType minLen =
                new Fields.Representation.MinutiaeFieldLength_RidgeEndingType(data, index + Length);
            // The minutia field length is read before the minutiae, because it decides whether
            // each minutia carries a quality field.
            Fields.Add(minLen);
            Fields.Representation.NumberofMinutiae numMin =
                new Fields.Representation.NumberofMinutiae(data, index + Length);
            Fields.Add(numMin);
            // One pass per minutia reads X, Y and angle, plus quality when the field length is 6,
            // giving 3 or 4 fields per minutia; for 5 minutiae of length 6 that is 20 fields.
            for (int i = 0; i < numMin.NumericValue; i++)
            {
                Fields.Add(new Fields.Representation.MinutiaType_MinutiaX(data, index + Length));
                Fields.Add(new Fields.Representation.Reserved_MinutiaY(data, index + Length));
                Fields.Add(new Fields.Representation.Angle(data, index + Length));
                if (minLen.MinutiaFieldLength == 6)
                {
                    Fields.Add(new Fields.Representation.MinutiaQuality(data, index + Length));
                }
            }

            //Extended Data
            ParseExtended(data, index);
        }
        // Adds nothing to the XML output for this representation.
        public override void AddXmlElements(XmlDocument doc, XmlElement root) { }

        // Reads the extended data block length and then areas one after another until the summed
        // area lengths reach the declared length or the offset reaches the end of the data.
        private void ParseExtended(byte[] data, ulong index)
        {
            Fields.Representation.ExtendedDataBlockLength extLen = new Fields.Representation.ExtendedDataBlockLength(data, index + Length);
            Fields.Add(extLen);
            // A declared length of 0 means no areas follow, so only the length field is kept.
            if (extLen.NumericValue == 0)
                return;

            ulong counted = 0;
            // The second test stops reading at the end of the byte array, even if the areas read
            // so far are shorter than the declared length.
            while (counted < extLen.NumericValue && (index + Length) < (ulong)data.LongLength)
            {
                ExtendedData ext;
                // The type code is read only to choose the area class; it is not added as a field
                // here, and the chosen area is constructed at the same offset, so it reads the
                // type code again.
                uint typeCode = new ExtendedDataAreas.ExtendedDataAreaTypeCode(data, index + Length).NumericValue;
                if (typeCode == 1)
                {
                    ext = new ExtendedDataAreas.RidgeCount.RidgeCountArea(data, index + Length);
                    ExtendedDataAreas.Add(ext);
                }
                else if (typeCode == 2)
                {
                    ext = new ExtendedDataAreas.CoreAndDelta.CoreDeltaArea(data, index + Length);
                    ExtendedDataAreas.Add(ext);
                }
                else if (typeCode == 3)
                {
                    ext = new ExtendedDataAreas.ZoneQuality.ZoneQualityArea(data, index + Length);
                    ExtendedDataAreas.Add(ext);
                }
                else if (typeCode >= 0x101 && typeCode <= 0xFFFF)
                {
                    ext = new VendorSpecificArea(data, index + Length);
                    ExtendedDataAreas.Add(ext);
                }
                else
                {
                    ext = new ReservedArea(data, index + Length);
                    ExtendedDataAreas.Add(ext);
                }

                // The loop advances by each area's own Length, so with a declared length of 16 and
                // areas of length 10 and 6 it stops after the second area.
                counted += ext.Length;
            }
        }

        // Runs the base checks first and then the representation checks; each adds Results to
        // fields or to the representation and none stops the others.
        public override void Test()
        {
            base.Test();

            CaptureVendor_Device_Unreported();
            UniqueMinutiaPoints();
            MinutiaX_Lte_ImageWidth();
            MinutiaY_Lte_ImageHeight();
            ExtendedDataLengthEqCounted();
            ExtendedDataChecks();

            // The base length check is given the formatted assertion number 9 as its label.
            RepresentationLengthTest(ISO_IEC_19794_2.GetFormattedAssertion(9));

            QualityCount_Matches_QualityFieldCount();
            CertificationCount_Matches_CertificationFieldCount();
        }

        // Compares the declared quality block count with the number of QualityScore fields that
        // Parse actually added, and records the result on the count field.
        private void QualityCount_Matches_QualityFieldCount()
        {
            IField qBlockCount = GetFirstFieldByType(typeof(Fields.Representation.QualityBlockCount));
            int qScore = GetAllFieldsByType(typeof(Fields.Representation.QualityScore)).Count;
            int qVendor = GetAllFieldsByType(typeof(Fields.Representation.QualityAlgorithmVendorId)).Count;
            int qAlg = GetAllFieldsByType(typeof(Fields.Representation.QualityAlgorithmId)).Count;

            if (qScore != qVendor && qVendor != qAlg)
            {
                Results.Add(new Result(eLevel.RECORD, "Quality Block Count vs. Counted Quality Blocks", eResult.FAILURE, "Not all Quality Block Fields are present for every Quality Block."));
            }
            // Only the score count is compared with the declared count; the vendor and algorithm
            // counts are used only in the condition above.
            qBlockCount.Results.Add(AssertTest.Equal(eLevel.RECORD, "Quality Block Count vs. Counted Quality Blocks", qBlockCount.NumericValue, qScore));
        }
        // Compares the declared certification block count with the number of authority ID fields,
        // and records a record-level failure when authority and scheme counts differ.
        private void CertificationCount_Matches_CertificationFieldCount()
        {
            // Without a certification block Parse added none of these fields, so there is nothing
            // to look up or compare.
            if (!HasCertBlock)
                return;

            IField certCount = GetFirstFieldByType(typeof(Fields.Representation.CertificationBlockCount));
            int certAuthId = GetAllFieldsByType(typeof(Fields.Representation.CertificationAuthorityId)).Count;
            int certSchemeId = GetAllFieldsByType(typeof(Fields.Representation.CertificationSchemeId)).Count;

            if (certAuthId != certSchemeId)
            {
                Results.Add(new Result(eLevel.RECORD, "Certification Block Count vs. Counted Certification Blocks",
                    eResult.FAILURE, "Not all Certification Block Fields are present for every Certification Block."));
            }

            certCount.Results.Add(AssertTest.Equal(eLevel.RECORD, "Certification Block Count vs. Counted Certification Blocks", certCount.NumericValue, certAuthId));
        }

        // Flags a vendor ID of 0 together with a nonzero device type ID; a vendor ID of 0 with a
        // device type of 0, or any nonzero vendor ID, adds no result.
        private void CaptureVendor_Device_Unreported()
        {
            IField vendId = GetFirstFieldByType(typeof(Fields.Representation.CaptureDeviceVendorIdentifier));
            IField devId = GetFirstFieldByType(typeof(Fields.Representation.CaptureDeviceTypeIdentifier));

            if (vendId.NumericValue == 0 && devId.NumericValue != 0)
            {
                // The same Result instance is attached to both fields, so it shows up under the
                // vendor field and under the device type field.
                Result r = new Result(eLevel.RECORD, "Capture Device Vendor and Device Type Unreported",
                                      eResult.FAILURE, "Device Type ID = 0 if Device Vendor ID = 0");
                vendId.Results.Add(r);
                devId.Results.Add(r);
            }
        }
        // Checks each minutia's X value against the first image width field, with equality
        // allowed: a minutia at X 500 passes when the width is 500.
        private void MinutiaX_Lte_ImageWidth()
        {
            IField width = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection));
            List<Field> minutiaX = GetAllFieldsByType(typeof(Fields.Representation.MinutiaType_MinutiaX));
            foreach (Field f in minutiaX)
            {
                Fields.Representation.MinutiaType_MinutiaX mX = (Fields.Representation.MinutiaType_MinutiaX)f;
                // MinutiaX is the X part of the combined type and X field, not its whole
                // NumericValue, so the type bits play no part in this comparison.
                Result r = AssertTest.LessThanEqual(eLevel.RECORD, "Minutia X vs. Image Width", mX.MinutiaX, width.NumericValue);
                f.Results.Add(r);
            }
        }
        // Same check as for X, applied to each minutia's Y value and the image height.
        private void MinutiaY_Lte_ImageHeight()
        {
            IField height = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection));
            List<Field> minutiaY = GetAllFieldsByType(typeof(Fields.Representation.Reserved_MinutiaY));
            foreach (Field f in minutiaY)
            {
                Fields.Representation.Reserved_MinutiaY mY = (Fields.Representation.Reserved_MinutiaY)f;
                Result r = AssertTest.LessThanEqual(eLevel.RECORD, "Minutia Y vs. Image Height", mY.MinutiaY, height.NumericValue);
                f.Results.Add(r);
            }
        }

        // Marks minutiae that share the same X, Y and angle as failures and all others as passes,
        // writing the result onto the X, Y and angle fields of each minutia.
        private void UniqueMinutiaPoints()
        {
            string description = string.Format("{0}: Unique Minutia Points", ISO_IEC_19794_2.GetFormattedAssertion(45));
            List<MinutiaPoint> points = new List<MinutiaPoint>();
            List<Field> minutiaX = GetAllFieldsByType(typeof(Fields.Representation.MinutiaType_MinutiaX));
            List<Field> minutiaY = GetAllFieldsByType(typeof(Fields.Representation.Reserved_MinutiaY));
            List<Field> angle = GetAllFieldsByType(typeof(Fields.Representation.Angle));

            // Points are paired by list position, which lines up because Parse adds one X, one Y
            // and one angle field per minutia in the same order.
            if (minutiaX.Count != minutiaY.Count && minutiaX.Count != angle.Count)
                return;

            //Parse into list of structs
            int last = minutiaX.Count - 1;
            for (int i = 0; i <= last; i++)
            {
                points.Add(new MinutiaPoint((Fields.Representation.MinutiaType_MinutiaX)minutiaX[i],
                    (Fields.Representation.Reserved_MinutiaY)minutiaY[i],
                    (Fields.Representation.Angle)angle[i]));
            }

            //Check which ones overlap
            Result fail = new Result(eLevel.RECORD, description, eResult.FAILURE, "");
            Result pass = new Result(eLevel.RECORD, description, eResult.SUCCESS, "");
            List<int> xBoring = new List<int>();
            // Compares every pair once, j always after i; for points A, B, A the pair (0, 2)
            // matches, so points 0 and 2 fail and point 1 later passes.
            for (int i = 0; i <= last; i++)
            {
                for (int j = i + 1; j <= last; j++)
                {
                    if (!points[i].Equals(points[j]))
                        continue;

                    points[i].SetResult(fail);
                    points[j].SetResult(fail);
                    // An index that matches several other points is added more than once; the
                    // Contains check below handles that.
                    xBoring.Add(i);
                    xBoring.Add(j);
                }
            }

            //Set rest to pass
            for (int i = 0; i <= last; i++)
            {
                if (xBoring.Contains(i))
                    continue;

                points[i].SetResult(pass);
            }
        }
        // Adds up the Length of every parsed extended area and compares the total with the
        // declared block length; with areas of length 10 and 6 the expected value is 16.
        private void ExtendedDataLengthEqCounted()
        {
            string description = string.Format("{0}: Extended Data Block Length vs. Counted Length", ISO_IEC_19794_2.GetFormattedAssertion(47));
            IField extDataLen = GetFirstFieldByType(typeof(Fields.Representation.ExtendedDataBlockLength));
            ulong counted = ExtendedDataAreas.Aggregate((ulong)0, (current, extDat) => current + extDat.Length);

            extDataLen.Results.Add(AssertTest.Equal(eLevel.RECORD, description, extDataLen.NumericValue, counted));
        }
        // Every area gets the length check, and only zone quality areas, type code 3, also get the
        // four cell checks.
        private void ExtendedDataChecks()
        {
            foreach (ExtendedData extData in ExtendedDataAreas)
            {
                uint typeCode = extData.GetFirstFieldByType(typeof(ExtendedDataAreas.ExtendedDataAreaTypeCode)).NumericValue;
                if (typeCode == 3)
                {
                    ZoneDataExpectedLength(extData);
                    CellWidth_Lte_ImageWidth(extData);
                    CellHeight_Lte_ImageHeight(extData);
                    CellQualityBlockPadding(extData);
                }

                ExtendedDataAreaLengthEqCounted(extData);
            }
        }
        // Compares the length an area declares in its own length field with the Length the area
        // object reports after parsing.
        private static void ExtendedDataAreaLengthEqCounted(ExtendedData area)
        {
            IField areaLength = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ExtendedDataAreaLength));
            ulong countedLength = area.Length;
            areaLength.Results.Add(AssertTest.Equal(eLevel.RECORD
                                                , "Extended Data Area Length vs. Counted"
                                                , areaLength.NumericValue
                                                , countedLength));
        }
        // Works out how many bytes the zone quality cell data should take from the image size,
        // cell size and bits per cell, and compares that with the parsed cell data length.
        private void ZoneDataExpectedLength(ExtendedData area)
        {
            uint cellWidth = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellWidth)).NumericValue;
            uint cellHeight = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellHeight)).NumericValue;
            uint cellBitDepth = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellInformationBitDepth)).NumericValue;
            uint imgWidth = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection)).NumericValue;
            uint imgHeight = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection)).NumericValue;
            // A zero cell width or height would divide by zero in the cell counts below, so the
            // check is skipped and no result is recorded.
            if (cellWidth == 0 || cellHeight == 0)
                return;

            //Horiz Count Cells
            uint countHoriz = imgWidth % cellWidth == 0 ? imgWidth / cellWidth : (imgWidth / cellWidth) + 1;
            uint countVert = imgHeight % cellHeight == 0 ? imgHeight / cellHeight : (imgHeight / cellHeight) + 1;

            //Get total bits to rep those cells
            ulong totalCells = (ulong)countHoriz * countVert;
            ulong totalBits = totalCells * cellBitDepth;

            //Get bytes the rep those cells
            ulong expectedByteLength = totalBits % 8 == 0 ? totalBits / 8 : (totalBits / 8) + 1;

            IField cellQuality = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellQualityData));
            Result r;
            if (cellQuality.Length != expectedByteLength)
                r = new Result(eLevel.RECORD, "Zone Quality Area Length = Expected", eResult.FAILURE, string.Format("Actual ({0}) != Expected ({1})", cellQuality.Length, expectedByteLength));
            else
                r = new Result(eLevel.RECORD, "Zone Quality Area Length = Expected", eResult.SUCCESS, string.Format("Actual ({0}) == Expected ({1})", cellQuality.Length, expectedByteLength));
            cellQuality.Results.Add(r);
        }
        // Checks that the unused low bits of the last cell data byte are zero, using the same cell
        // count and bit total as ZoneDataExpectedLength.
        private void CellQualityBlockPadding(ExtendedData area)
        {
            uint cellWidth = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellWidth)).NumericValue;
            uint cellHeight = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellHeight)).NumericValue;
            uint cellBitDepth = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellInformationBitDepth)).NumericValue;
            uint imgWidth = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection)).NumericValue;
            uint imgHeight = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection)).NumericValue;
            if (cellWidth == 0 || cellHeight == 0)
                return;

            //Horiz Count Cells
            uint countHoriz = imgWidth % cellWidth == 0 ? imgWidth / cellWidth : (imgWidth / cellWidth) + 1;
            uint countVert = imgHeight % cellHeight == 0 ? imgHeight / cellHeight : (imgHeight / cellHeight) + 1;

            //Get total bits to rep those cells
            ulong totalCells = (ulong)countHoriz * countVert;
            ulong totalBits = totalCells * cellBitDepth;

            IField cellQuality = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellQualityData));
            // Empty cell data has no last byte to read, so the check is skipped.
            if (cellQuality.Length == 0)
                return;
            // modBits is the number of bits used in the last byte; when the total is a whole
            // number of bytes there is no padding, and lastByte is set to 0 so the check passes.
            int modBits = (int) (totalBits%8);
            // Shifting left by modBits and casting to byte drops the used high bits and keeps only
            // the padding bits; with 84 bits modBits is 4, so 0xF0 becomes 0x00 and passes, while
            // 0xF1 becomes 0x10 and fails.
            byte lastByte = (byte) (modBits == 0
                                        ? 0
                                        : (cellQuality.Data[cellQuality.Length - 1] << modBits));
            cellQuality.Results.Add(AssertTest.Equal(eLevel.RECORD
                                                , "Padding Bits = 0"
                                                , lastByte
                                                , 0u));
        }
        // A cell may be as wide as the image but no wider.
        private void CellWidth_Lte_ImageWidth(ExtendedData area)
        {
            IField cellWidth = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellWidth));
            uint imgWidth = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection)).NumericValue;
            cellWidth.Results.Add(AssertTest.LessThanEqual(eLevel.RECORD, "Cell Width vs. Image Width", cellWidth.NumericValue, imgWidth));
        }
        // A cell may be as tall as the image but no taller.
        private void CellHeight_Lte_ImageHeight(ExtendedData area)
        {
            IField cellHeight = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellHeight));
            uint imgHeight = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection)).NumericValue;
            cellHeight.Results.Add(AssertTest.LessThanEqual(eLevel.RECORD, "Cell Height vs. Image Height", cellHeight.NumericValue, imgHeight));
        }

        // Groups the X, Y and angle fields of one minutia so they can be compared and marked
        // together; the fields are subtypes cast from Field, so a struct copy taken from the list
        // still points at the same field objects.
        private struct MinutiaPoint
        {
            private readonly Fields.Representation.Angle _minAngle;
            private readonly Fields.Representation.MinutiaType_MinutiaX _minX;
            private readonly Fields.Representation.Reserved_MinutiaY _minY;

            public MinutiaPoint(Fields.Representation.MinutiaType_MinutiaX x, Fields.Representation.Reserved_MinutiaY y, Fields.Representation.Angle a)
            {
                _minX = x;
                _minY = y;
                _minAngle = a;
            }
            /// <summary>
            /// Two points are equal when their X, Y and angle values all match; the minutia type
            /// bits and minutia quality are not compared.
            /// </summary>
            public bool Equals(MinutiaPoint other)
            {
                return _minX.MinutiaX == other._minX.MinutiaX &&
                       _minY.MinutiaY == other._minY.MinutiaY &&
                       _minAngle.NumericValue == other._minAngle.NumericValue;
            }
            /// <summary>
            /// Attaches the same Result to all three fields of the minutia, so a duplicate shows up
            /// under X, Y and angle alike.
            /// </summary>
            public void SetResult(Result r)
            {
                _minX.Results.Add(r);
                _minY.Results.Add(r);
                _minAngle.Results.Add(r);
            }
        }
    }
}
