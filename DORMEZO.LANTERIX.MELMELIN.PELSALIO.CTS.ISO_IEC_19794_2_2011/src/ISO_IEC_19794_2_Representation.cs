/*
 * Reads one fingerprint minutiae representation from a byte buffer into an ordered list of fields,
 * then runs conformance checks that attach pass or error results to those fields. Parse reads the
 * header fields, a counted run of quality blocks, certification blocks only when HasCertBlock is
 * set, the image geometry, a counted list of minutiae, and finally the extended data block, which
 * it splits into typed areas. Each field is read at index + Length, just past what has been added
 * so far, so the order of the Add calls is the byte layout. Test must run after Parse, because
 * every check looks up the fields that Parse created. HasCertBlock must be set before either call.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011
{
    public class ISO_IEC_19794_2_Representation : Representation
    {
        /// <summary>
        /// Decides both whether Parse reads the certification count and blocks and whether the
        /// certification count check runs at all.
        /// </summary>
        public bool HasCertBlock { get; set; } //flag to indicate if representation has certification block 

        /// <summary>
        /// Returns at once, so a representation contributes no XML elements of its own.
        /// </summary>
        public override void AddXmlElements(System.Xml.Linq.XDocument doc, System.Xml.Linq.XElement root)
        {
            return;
        }

        /// <summary>
        /// index is an absolute offset into data; StartIdx keeps it while Length grows as fields
        /// are added.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            StartIdx = index;

           // Every field is read at index + Length, so moving or removing any Add call shifts the
           // offset of every field after it.
           Fields.Add(new Fields.Representation.RepresentationLength(data, index + Length));
           Fields.Add(new Fields.Representation.CaptureDateandTime(data, index + Length));
           Fields.Add(new Fields.Representation.CaptureDeviceTechnologyIdentifier(data, index + Length));
           Fields.Add(new Fields.Representation.CaptureDeviceVendorIdentifier(data, index + Length));
           Fields.Add(new Fields.Representation.CaptureDeviceTypeIdentifier(data, index + Length));

            // The count is kept as a variable so its value can size the loop below. For a count of
            // 2, six fields are added in the order score, vendor, algorithm, score, vendor,
            // algorithm.
            var qualBlkCount = new Fields.Representation.QualityBlockCount(data, index + Length); //To gauge multiplicity

            //register in fields that it is one.
            Fields.Add(qualBlkCount);
            var numQualBlock = (ulong)qualBlkCount.NumericValue;
            // The bound is cast to long so it can be compared with the int counter; a count of 0
            // adds no quality fields.
            for (var i = 0; i < (long) numQualBlock; i++)
            {
               Fields.Add(new Fields.Representation.QualityScore(data, index + Length));
               Fields.Add(new Fields.Representation.QualityAlgorithmVendorId(data, index + Length));
               Fields.Add(new Fields.Representation.QualityAlgorithmId(data, index + Length));
            }

            if (HasCertBlock)
            {
                // Read only when HasCertBlock is true. Otherwise no certification count or block
                // fields exist, and the layout goes straight on to FingerPosition.
                var certBlkCount = new Fields.Representation.CertificationBlockCount(data, index + Length); //To gauge multiplicity
                //register in fields that it is one.
               Fields.Add(certBlkCount);
                var numCertBlock = (ulong)certBlkCount.NumericValue;
                for (var i = 0; i < (long) numCertBlock; i++)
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
            // This field's MinutiaFieldLength decides the size of each minutia: a value of 6 adds
            // a quality field to it. With 3 minutiae that gives 12 fields instead of 9.
            var minLen = new Fields.Representation.MinutiaeFieldLength_RidgeEndingType(data, index + Length);
           Fields.Add(minLen);
            var numMinPts = new Fields.Representation.NumberofMinutiae(data, index + Length);
           Fields.Add(numMinPts);
            // A minutiae count of 0 adds no minutia fields, and the extended data block then
            // follows NumberofMinutiae directly.
            for (var i = 0; i < (long) numMinPts.NumericValue; i++)
            {
               Fields.Add(new Fields.Representation.MinutiaType_MinutiaX(data, index + Length));
               Fields.Add(new Fields.Representation.Reserved_MinutiaY(data, index + Length));
               Fields.Add(new Fields.Representation.Angle(data, index + Length));
                if (minLen.MinutiaFieldLength == 6)
                   Fields.Add(new Fields.Representation.MinutiaQuality(data, index + Length));
            }

            // The original index is passed because ParseExtended also offsets by the current
            // Length, which by now covers every field above.
            ParseExtended(data, index);
        }

        /// <summary>
        /// Clear runs first so repeated calls do not list a type twice. Optional types such as the
        /// quality, certification and minutia quality fields are listed once each, built without
        /// data.
        /// </summary>
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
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

        /// <summary>
        /// base.Test runs first. Each check then adds its results to the fields Parse created, and
        /// RepresentationLengthTest receives the formatted name of assertion 9.
        /// </summary>
        public override void Test()
        {
            base.Test();
            CaptureVendor_Device_Unreported();
            UniqueMinutiaPoints();
            MinutiaX_Lte_ImageWidth();
            MinutiaY_Lte_ImageHeight();
            ExtendedDataLengthEqCounted();
            ExtendedDataChecks();
            RepresentationLengthTest(ISO_IEC_19794_2.GetFormattedAssertion(9));
            QualityCount_Matches_QualityFieldCount();
            CertificationCount_Matches_CertificationFieldCount();
        }

        /// <summary>
        /// Compares the declared length field of one area with the Length the area reached while
        /// parsing, and records an L2 equality result on the length field.
        /// </summary>
        private static void ExtendedDataAreaLengthEqCounted(ExtendedData area)
        {
            var len = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ExtendedDataAreaLength));
            var calculatedLength = area.Length;
            len.Results.Add(Library.AssertTest.Equal(Library.Enumerations.eLevel.L2,
                "Extended Data Area Length vs. Counted", len.NumericValue, calculatedLength));
        }

        /// <summary>
        /// Records an error only in the failing case, on both fields at once. Vendor 0 with device
        /// 5 flags both fields; vendor 3 with device 0 adds nothing.
        /// </summary>
        private void CaptureVendor_Device_Unreported() //if vendor is 0, then device must be 0 also.
        {
            var vendor = GetFirstFieldByType(typeof(Fields.Representation.CaptureDeviceVendorIdentifier));
            var device = GetFirstFieldByType(typeof(Fields.Representation.CaptureDeviceTypeIdentifier));

            if (vendor.NumericValue == 0 && device.NumericValue != 0)
            {
                var r = new Library.Classes.Result(Library.Enumerations.eLevel.L2,
                    "Capture Device Vendor and Device Type Unreported",
                    Library.Enumerations.eResult.Error, "Device Type ID must be 0 when Device Vendor ID is 0");
                vendor.Results.Add(r);
                device.Results.Add(r);
            }
        }

        /// <summary>
        /// Inclusive check: a cell exactly as tall as the image passes. The result goes on the cell
        /// height field.
        /// </summary>
        private void CellHeight_Lte_ImageHeight(ExtendedData area)
        {
            var height = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellHeight));
            var imageHeight = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection)).NumericValue;

            height.Results.Add(Library.AssertTest.LessThanEqual(Library.Enumerations.eLevel.L2,
                "Cell Height vs. Image Height", height.NumericValue, imageHeight));
        }

        /// <summary>
        /// Checks that the unused trailing bits in the last byte of the cell quality data are zero.
        /// A zero cell width or height returns early, which also keeps the divisions below from
        /// dividing by zero.
        /// </summary>
        private void CellQualityBlockPadding(ExtendedData area)
        {
            var cellWidth = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellWidth))
                .NumericValue;
            var cellHeight = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellHeight))
                .NumericValue;
            if (cellWidth == 0 || cellHeight == 0)
                return;
            var bitDepth = area
                .GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellInformationBitDepth))
                .NumericValue;

            var imgWidth = (GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection)).NumericValue);
            var imgHeight = (GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection)).NumericValue);

            //ceiling things.
            var horzCells = imgWidth % cellWidth == 0 ? imgWidth / cellWidth : imgWidth / cellWidth + 1;
            var vertCells = imgHeight % cellHeight == 0 ? imgHeight / cellHeight : imgHeight / cellHeight + 1;

            var totalBitsInCells = (ulong)horzCells * vertCells * bitDepth;
            // For 4 by 3 cells at bit depth 3, that is 36 bits, and 36 % 8 leaves 4 bits used in
            // the last byte.
            var leftoverBits = (int)(totalBitsInCells % 8);

            var data = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellQualityData));
            
            // Empty cell data returns here, before the last byte is indexed.
            if (data.Length == 0)
                return;
            // Shifting left by the used bit count drops those high bits, and the byte cast keeps
            // only the padding bits that follow them. With 4 bits used, a last byte of 0xA3
            // becomes 0x30 and fails, while 0xA0 gives 0 and passes.
            var expectedPadding =
                (byte)(leftoverBits == 0 ? 0 : (data.Data[data.Length - 1] << leftoverBits));

            data.Results.Add(Library.AssertTest.Equal(Library.Enumerations.eLevel.L2,
                "Padding Bits = 0", expectedPadding, 0u));
        }

        /// <summary>
        /// Inclusive check of cell width against the image width; the result goes on the cell width
        /// field.
        /// </summary>
        private void CellWidth_Lte_ImageWidth(ExtendedData area)
        {
            var width = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellWidth));
            var imageWidth = GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection)).NumericValue;

            width.Results.Add(Library.AssertTest.LessThanEqual(Library.Enumerations.eLevel.L2,
                "Cell Width vs. Image Width", width.NumericValue, imageWidth));
        }

        /// <summary>
        /// Skipped entirely without a certification block. Unequal authority and scheme counts add
        /// an error to the representation's own Results. The count field is then compared with the
        /// number of authority fields.
        /// </summary>
        private void CertificationCount_Matches_CertificationFieldCount()
        {
            if (!HasCertBlock)
                return;

            var certCountField = GetFirstFieldByType(typeof(Fields.Representation.CertificationBlockCount));
            var certAuth = GetAllFieldsByType(typeof(Fields.Representation.CertificationAuthorityId)).Count;
            var certSchemeId = GetAllFieldsByType(typeof(Fields.Representation.CertificationSchemeId)).Count;

            if (certAuth != certSchemeId) //if either are not present then the count doesn't increment.
                Results.Add(new Library.Classes.Result(Library.Enumerations.eLevel.L2,
                    "Certification Block Count vs. Counted Certification Blocks", Library.Enumerations.eResult.Error,
                    "Not all Certification Block Fields are present for every Certification Block."));

            certCountField.Results.Add(Library.AssertTest.Equal(Library.Enumerations.eLevel.L2,
                "Certification Block Count vs. Counted Certification Blocks", certCountField.NumericValue,
                certAuth));
        }

        private void ExtendedDataChecks()
        {
            // Every area gets the declared-versus-counted length check, and only areas with type
            // code 3 also get the four zone quality checks. ZoneDataExpectedLength runs before the
            // padding check.
            foreach (var extDat in ExtendedDataAreas)
            {
                if (extDat.GetFirstFieldByType(typeof(ExtendedDataAreas.ExtendedDataAreaTypeCode)).NumericValue ==
                    3) //zone quality
                {
                    ZoneDataExpectedLength(extDat);
                    CellWidth_Lte_ImageWidth(extDat);
                    CellHeight_Lte_ImageHeight(extDat);
                    CellQualityBlockPadding(extDat);
                }

                ExtendedDataAreaLengthEqCounted(extDat);
            }
        }

        /// <summary>
        /// Sums the parsed Length of every extended data area and compares the total with the
        /// declared block length, under assertion 47. With no areas the sum is 0, and the length
        /// field itself is not part of the sum.
        /// </summary>
        private void ExtendedDataLengthEqCounted()
        {
            var name = ISO_IEC_19794_2.GetFormattedAssertion(47) + ": Extended Data Block Length vs. Counted Length";

            var len = GetFirstFieldByType(typeof(Fields.Representation.ExtendedDataBlockLength));
            var calculcatedLength = ExtendedDataAreas.Aggregate((ulong) 0,
                (current, extDat) => current + extDat.Length);

            len.Results.Add(Library.AssertTest.Equal(Library.Enumerations.eLevel.L2, name, len.NumericValue,
                calculcatedLength));
        }

        /// <summary>
        /// Compares the X value inside each MinutiaType_MinutiaX field with the image width,
        /// inclusively, and adds one result to each of those fields.
        /// </summary>
        private void MinutiaX_Lte_ImageWidth()
        {
            var imageWidth =
                GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection));
            var fields = GetAllFieldsByType(typeof(Fields.Representation.MinutiaType_MinutiaX));

            foreach (var r in fields)
            {
                var minX = (Fields.Representation.MinutiaType_MinutiaX)r;
                var res = Library.AssertTest.LessThanEqual(Library.Enumerations.eLevel.L2,
                    "Minutia X vs. Image Width", minX.MinutiaX, imageWidth.NumericValue);

                r.Results.Add(res);
            }
        }

        /// <summary>
        /// Same as the X check, comparing the Y value inside each Reserved_MinutiaY field with the
        /// image height.
        /// </summary>
        private void MinutiaY_Lte_ImageHeight()
        {
            var imgHeight =
                GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection));
            var fields = GetAllFieldsByType(typeof(Fields.Representation.Reserved_MinutiaY));

            foreach (var r in fields)
            {
                var minY = (Fields.Representation.Reserved_MinutiaY)r;
                var res = Library.AssertTest.LessThanEqual(Library.Enumerations.eLevel.L2,
                    "Minutia Y vs. Image Height", minY.MinutiaY, imgHeight.NumericValue);

                r.Results.Add(res);
            }
        }

        /// <summary>
        /// The block length field is always added. A value of 0 means there are no areas, so
        /// nothing more is read.
        /// </summary>
        private void ParseExtended(byte[] data, ulong index)
        {
            var len = new Fields.Representation.ExtendedDataBlockLength(data, index + Length);
            Fields.Add(len);
            if (len.NumericValue == 0)
                return;

            ulong total = 0;
            // Reading goes on until the bytes consumed reach the declared length or the offset
            // reaches the end of the buffer. This second condition stops parsing when the declared
            // length exceeds the data that is left.
            while (total < len.NumericValue && index + Length < (ulong) data.Length)
            {
                ExtendedData extArea;

                // The type code is read here only to choose a class and is not added to Fields;
                // the chosen area then starts reading at the same offset.
                switch (new ExtendedDataAreas.ExtendedDataAreaTypeCode(data, index + Length).NumericValue)
                {
                    case 1: //ridge count
                        extArea =
                            new ExtendedDataAreas.RidgeCount.RidgeCountArea(data, index + Length);
                        ExtendedDataAreas.Add(extArea);
                        break;

                    case 2: //core and delta
                        extArea =
                            new ExtendedDataAreas.CoreAndDelta.CoreDeltaArea(data, index + Length);
                        ExtendedDataAreas.Add(extArea);
                        break;

                    case 3: //zone quality
                        extArea =
                            new ExtendedDataAreas.ZoneQuality.ZoneQualityArea(data, index + Length);
                        ExtendedDataAreas.Add(extArea);
                        break;

                    // Codes 257 through 65535 are vendor specific. Every other code, such as 0, 4
                    // or 256, falls to default and becomes a reserved area.
                    case var value when value <= 65535 && value >= 257: //vendor specific
                        extArea =
                            new ExtendedDataAreas.VendorSpecific.VendorSpecificArea(data,
                                index + Length);
                        ExtendedDataAreas.Add(extArea);
                        break;

                    default:
                        extArea = new ExtendedDataAreas.Reserved.ReservedArea(data, index + Length);
                        ExtendedDataAreas.Add(extArea);
                        break;
                }

                // total counts whole areas, so if the last area runs past the declared length the
                // loop simply stops after it.
                total += extArea.Length;
            }
        }

        /// <summary>
        /// The score, vendor and algorithm counts must all match, or an error is added to the
        /// representation. The block count field is then compared with the number of score fields
        /// only.
        /// </summary>
        private void QualityCount_Matches_QualityFieldCount()
        {
            var qualityBlkCountField = GetFirstFieldByType(typeof(Fields.Representation.QualityBlockCount));
            var qualScore = GetAllFieldsByType(typeof(Fields.Representation.QualityScore)).Count;
            var qualVendorId = GetAllFieldsByType(typeof(Fields.Representation.QualityAlgorithmVendorId)).Count;
            var qualAlgmId = GetAllFieldsByType(typeof(Fields.Representation.QualityAlgorithmId)).Count;


            if (qualScore != qualVendorId || qualVendorId != qualAlgmId)
                Results.Add(new Library.Classes.Result(Library.Enumerations.eLevel.L2,
                    "Quality Block Count vs. Counted Quality Blocks", Library.Enumerations.eResult.Error,
                    "Not all Quality Block Fields are present for every Quality Block."));

            qualityBlkCountField.Results.Add(Library.AssertTest.Equal(Library.Enumerations.eLevel.L2,
                "Quality Block Count vs. Counted Quality Blocks", qualityBlkCountField.NumericValue, qualScore));
        }

        /// <summary>
        /// Builds one point per minutia by pairing the i-th X, Y and angle fields, and returns
        /// without any result if those three counts differ.
        /// </summary>
        private void UniqueMinutiaPoints() //should never be the same point.
        {
            var name = ISO_IEC_19794_2.GetFormattedAssertion(45) + ": Unique Minutia Points";

            var points = new List<MinutiaPoint>();
            var xCoords = GetAllFieldsByType(typeof(Fields.Representation.MinutiaType_MinutiaX));
            var yCoords = GetAllFieldsByType(typeof(Fields.Representation.Reserved_MinutiaY));
            var angles = GetAllFieldsByType(typeof(Fields.Representation.Angle));

            if (xCoords.Count != yCoords.Count || xCoords.Count != angles.Count)
                return;

            // Pairing by position is valid because Parse adds these three fields together for each
            // minutia, in the same order.
            for (var i = 0; i < xCoords.Count; i++)
                points.Add(new MinutiaPoint((Fields.Representation.MinutiaType_MinutiaX)xCoords[i],
                    (Fields.Representation.Reserved_MinutiaY)yCoords[i], (Fields.Representation.Angle)angles[i]));

            // One Result instance is shared by every field it is added to, for duplicates and for
            // unique points alike.
            var duplicateResult = new Library.Classes.Result(Library.Enumerations.eLevel.L2,
                name, Library.Enumerations.eResult.Error, "Duplicate minutia point found (same X, Y, and angle)");
            var uniqueResult = new Library.Classes.Result(Library.Enumerations.eLevel.L2,
                name, Library.Enumerations.eResult.Ok, "Minutia point is unique");

            var dupsFound = new List<int>();
            // Every pair is compared once. For points A, B, A, indexes 0 and 2 get the duplicate
            // result and index 1 gets the unique result.
            for (var i = 0; i < xCoords.Count; i++)
                for (var j = i + 1; j < xCoords.Count; j++)
                    if (points[i].Equals(points[j]))
                    {
                        points[i].SetResult(duplicateResult);
                        points[j].SetResult(duplicateResult);
                        // An index can appear here more than once; the list is only read with
                        // Contains, so that does no harm.
                        dupsFound.Add(i);
                        dupsFound.Add(j);
                    }

            for (var i = 0; i < xCoords.Count; i++)
                if (!dupsFound.Contains(i))
                    points[i].SetResult(uniqueResult);
        }

        /// <summary>
        /// Uses the same ceiling cell count as the padding check, converts bits to whole bytes, and
        /// compares that with the actual cell quality data length. Unlike most checks here, it
        /// always adds a result, either Ok or Error.
        /// </summary>
        private void ZoneDataExpectedLength(ExtendedData area)
        {
            var cellWidth = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellWidth))
                .NumericValue;
            var cellHeight = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellHeight))
                .NumericValue;
            if (cellWidth == 0 || cellHeight == 0)
                return;
            var bitDepth = area
                .GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellInformationBitDepth))
                .NumericValue;

            var imgWidth = (GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinXDirection)).NumericValue);
            var imgHeight = (GetFirstFieldByType(typeof(Fields.Representation.SizeofScannedImageinYDirection)).NumericValue);

            //ceiling things.
            var horzCells = imgWidth % cellWidth == 0 ? imgWidth / cellWidth : imgWidth / cellWidth + 1;
            var vertCells = imgHeight % cellHeight == 0 ? imgHeight / cellHeight : imgHeight / cellHeight + 1;

            var totalBitsInCells = (ulong)horzCells * vertCells * bitDepth;
            //ceiling things.
            var totalBytesInCells = totalBitsInCells % 8 == 0 ? totalBitsInCells / 8 : totalBitsInCells / 8 + 1;

            var data = area.GetFirstFieldByType(typeof(ExtendedDataAreas.ZoneQuality.Fields.CellQualityData));

            Library.Classes.Result lengthTest;
            if (data.Length != totalBytesInCells)
                lengthTest = new Library.Classes.Result(Library.Enumerations.eLevel.L2,
                    "Zone Quality Area Length = Expected", Library.Enumerations.eResult.Error, $"Actual ({data.Length}) != Expected ({totalBytesInCells})");
            else
                lengthTest = new Library.Classes.Result(Library.Enumerations.eLevel.L2,
                    "Zone Quality Area Length = Expected", Library.Enumerations.eResult.Ok, $"Actual ({data.Length}) == Expected ({totalBytesInCells})");

            data.Results.Add(lengthTest);
        }

        /// <summary>
        /// Holds the three fields of one minutia so they can be compared and marked as a unit.
        /// </summary>
        private struct MinutiaPoint
        {
            private readonly Fields.Representation.Angle _minAngle;
            private readonly Fields.Representation.MinutiaType_MinutiaX _minX;
            private readonly Fields.Representation.Reserved_MinutiaY _minY;

            public MinutiaPoint(Fields.Representation.MinutiaType_MinutiaX x,
                Fields.Representation.Reserved_MinutiaY y, Fields.Representation.Angle a)
            {
                _minAngle = a;
                _minX = x;
                _minY = y;
            }

            /// <summary>
            /// Compares the X, Y and angle values, not the field objects, so two distinct minutiae
            /// with the same values are equal.
            /// </summary>
            public bool Equals(MinutiaPoint other)
            {
                return (_minX.MinutiaX == other._minX.MinutiaX) &&
                       (_minY.MinutiaY == other._minY.MinutiaY) &&
                       (_minAngle.NumericValue == other._minAngle.NumericValue);
            }

            /// <summary>
            /// Adds the same result to all three fields of the minutia, so a duplicate is marked on
            /// its X, Y and angle.
            /// </summary>
            public void SetResult(Library.Classes.Result r)
            {
                _minX.Results.Add(r);
                _minY.Results.Add(r);
                _minAngle.Results.Add(r);
            }
        }
    }
}
