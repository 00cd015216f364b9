/*
 * Reads, checks and writes out one finger image representation held in a byte array. Parse reads
 * the fixed header fields in a set order, then repeated quality and certification blocks, then the
 * image, then any extended data areas, filling Fields and ExtendedDataAreas. Test and
 * AddXmlElements later look those values up by field type, so their output depends on what Parse
 * stored. HasCertBlock must be set before Parse, because it decides whether certification fields
 * are read at all, and it also gates the certification count check. Every check records a
 * warning-level Result on the field it concerns, or on the representation itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.CommentArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.VendorDefinedArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011
{
    /// <summary>
    /// These attributes register each field and extended area type with XmlSerializer, so that
    /// instances held through base-typed collections can be serialized; a new field type added to
    /// Parse needs its own XmlInclude here.
    /// </summary>
    [XmlInclude(typeof(BitDepth))]
    [XmlInclude(typeof(ScanSpatialRate_Horiz))]
    [XmlInclude(typeof(ScanSpatialRate_Vert))]
    [XmlInclude(typeof(ImageSpatialRate_Horiz))]
    [XmlInclude(typeof(ImageSpatialRate_Vert))]
    [XmlInclude(typeof(RepresentationLength))]
    [XmlInclude(typeof(ImageCompressionAlg))]
    [XmlInclude(typeof(ImpressionType))]
    [XmlInclude(typeof(HorizontalLineLength))]
    [XmlInclude(typeof(VerticalLineLength))]
    [XmlInclude(typeof(ImageDataLength))]
    [XmlInclude(typeof(ImageData))]
    [XmlInclude(typeof(Annotation))]
    [XmlInclude(typeof(CommentArea))]
    [XmlInclude(typeof(Segmentation))]
    [XmlInclude(typeof(VendorDefinedArea))]
    [XmlInclude(typeof(CaptureDateTime))]
    [XmlInclude(typeof(CaptureDeviceTechID))]
    [XmlInclude(typeof(CaptureDeviceVendorID))]
    [XmlInclude(typeof(CaptureDeviceTypeID))]
    [XmlInclude(typeof(QualityBlockCount))]
    [XmlInclude(typeof(QualityScore))]
    [XmlInclude(typeof(QualityAlgorithmVendorId))]
    [XmlInclude(typeof(QualityAlgorithmId))]
    [XmlInclude(typeof(CertificationBlockCount))]
    [XmlInclude(typeof(CertificationAuthorityId))]
    [XmlInclude(typeof(CertificationSchemeId))]
    [XmlInclude(typeof(FingerPalmPosition))]
    [XmlInclude(typeof(RepresentationNumber))]
    [XmlInclude(typeof(ScaleUnits))]
    public class ISO_IEC_19794_4_Representation : Representation
    {
        #region Fields

        /// <summary>
        /// Decides whether the certification count and its blocks are present in the binary layout;
        /// Parse reads it before the finger position field, so a wrong value shifts the offset of
        /// every later field.
        /// </summary>
        private bool _hasCertBlock;

        public bool HasCertBlock
        {
            get { return _hasCertBlock; }
            set { _hasCertBlock = value; }
        }

        #endregion Fields

        #region Methods

        #region Tests

        /// <summary>
        ///     ISO-Validate: 9.3
        /// </summary>
        private void CaptureDeviceIdentifiers()
        {
            IField vendorId = GetFirstFieldByType(typeof(CaptureDeviceVendorID));
            IField deviceTypeId = GetFirstFieldByType(typeof(CaptureDeviceTypeID));
            // A vendor identifier of 0 means the device type identifier is also expected to be 0;
            // the warning is attached to the device type field, not the vendor field.
            if (vendorId.NumericValue == 0)
            {
                deviceTypeId.Results.Add(AssertTest.Equal(eLevel.Warning, "Vendor Identifier vs. Device Type Identifier",
                                                          deviceTypeId.NumericValue, 0u));
            }
        }

        /// <summary>
        ///     ISO-Validate: 9.4
        /// </summary>
        private void Cga_For_1000_Ppi()
        {
            string assertion = string.Format("{0}: Valid CGA Format for 1000 PPI / 394 PPCM",
                                             ISO_IEC_19794_4.GetFormattedAssertion("19.4"));
            // These four compression codes map to Raw (0, 1) and Jp2k (4, 5) in
            // GetRepresentationFormat.
            uint[] validCgas = new uint[] { 0, 1, 4, 5 };
            uint spatialUnits = GetFirstFieldByType(typeof(ScaleUnits)).NumericValue;
            uint spatialHoriz = GetFirstFieldByType(typeof(ScanSpatialRate_Horiz)).NumericValue;
            uint spatialVert = GetFirstFieldByType(typeof(ScanSpatialRate_Vert)).NumericValue;
            IField cgaField = GetFirstFieldByType(typeof(ImageCompressionAlg));
            // Any scale unit other than 1 or 2 leaves the target at 0, so the check below then
            // fires only when a scan rate is itself 0.
            uint captureSpatialResolution = 0; // CASE 1
            if (spatialUnits == 1) // CASE 2
            {
                captureSpatialResolution = 1000;
            }
            else if (spatialUnits == 2) // CASE 3
            {
                captureSpatialResolution = 394;
            }

            // Example: scale units 2 with a horizontal scan rate of 394 sets the target to 394 and
            // triggers the check; a compression code of 2 then fails it, because 2 is not in the
            // valid set.
            if (spatialHoriz == captureSpatialResolution || spatialVert == captureSpatialResolution)
            {
                cgaField.Results.Add(AssertTest.MemberOf(eLevel.Warning, assertion, cgaField.NumericValue, validCgas));
            }
        }

        private void CompressionAlgorithm_MatchesImage()
        {
            // Compares the format implied by the stored compression code with the format the base
            // class reports in ImageFormat; the result is attached to the image field.
            eImageFormat expectedImageType = GetRepresentationFormat();
            IField cgaField = GetFirstFieldBySpecial(eSpecial.Image);
            cgaField.Results.Add(AssertTest.Equal(eLevel.Warning, "Representation Specified CGA vs. Image CGA", base.ImageFormat,
                                                  expectedImageType));
        }

        private eImageFormat GetRepresentationFormat()
        {
            IField cga = GetFirstFieldByType(typeof(ImageCompressionAlg));
            // Codes 0 and 1 both mean Raw and 4 and 5 both mean Jp2k; any code above 6 gives
            // Unknown, which will not match a recognised image format in
            // CompressionAlgorithm_MatchesImage.
            switch (cga.NumericValue)
            {
                case 0:
                case 1:
                    return eImageFormat.Raw;
                case 2:
                    return eImageFormat.Wsq;
                case 3:
                    return eImageFormat.Jpg;
                case 4:
                case 5:
                    return eImageFormat.Jp2k;
                case 6:
                    return eImageFormat.Png;
                default:
                    return eImageFormat.Unknown;
            }
        }

        private void ImageFormatTests()
        {
            IField image = GetFirstFieldBySpecial(eSpecial.Image);
            // No image field means no formatted image checks; the results from FormattedImage.Test
            // are added to the image field as a batch.
            if (image == null)
            {
                return;
            }
            image.Results.AddRange(FormattedImage.Test(false));
        }

        /// <summary>
        ///     ISO-Validate: 10.1
        /// </summary>
        private void ImageLength()
        {
            IField imageDataLength = GetFirstFieldByType(typeof(ImageDataLength));
            IField imageData = GetFirstFieldByType(typeof(ImageData));
            // Compares the declared image data length with the byte length of the ImageData field
            // that Parse read using that same declared value.
            Result res = AssertTest.Equal(eLevel.Warning, "Specified Image Length = Image.Length", imageDataLength.NumericValue,
                                          imageData.Length, true);
            imageDataLength.Results.Add(res);
        }

        /// <summary>
        ///     ISO-Validate: 11.4
        /// </summary>
        private void ImageSpatial_Vs_ScanSpatial_Horiz()
        {
            string assertion = string.Format("{0}: IMG Spatial Sampling Rate LTE Scan Spatial Sampling Rate (Horiz.)",
                                             ISO_IEC_19794_4.GetFormattedAssertion("16"));
            IField scanSpatial = GetFirstFieldByType(typeof(ScanSpatialRate_Horiz));
            IField imageSpatial = GetFirstFieldByType(typeof(ImageSpatialRate_Horiz));
            // The image sampling rate must not exceed the scan sampling rate; for example an image
            // rate of 500 with a scan rate of 1000 passes, while 1000 against 500 fails.
            imageSpatial.Results.Add(AssertTest.LessThanEqual(eLevel.Warning, assertion, imageSpatial.NumericValue,
                                                              scanSpatial.NumericValue, false));
        }

        /// <summary>
        ///     ISO-Validate: 11.5
        /// </summary>
        private void ImageSpatial_Vs_ScanSpatial_Vert()
        {
            string assertion = string.Format("{0}: IMG Spatial Sampling Rate LTE Scan Spatial Sampling Rate (Vert.)",
                                             ISO_IEC_19794_4.GetFormattedAssertion("17"));
            IField scanSpatial = GetFirstFieldByType(typeof(ScanSpatialRate_Vert));
            IField imageSpatial = GetFirstFieldByType(typeof(ImageSpatialRate_Vert));
            // Same rule as the horizontal check, applied to the vertical rates and attached to the
            // vertical image rate field.
            imageSpatial.Results.Add(AssertTest.LessThanEqual(eLevel.Warning, assertion, imageSpatial.NumericValue,
                                                              scanSpatial.NumericValue, false));
        }

        /// <summary>
        ///     ISO-Validate: 11.7
        /// </summary>
        private void Jpeg2000_Year()
        {
            // Only compression codes 4 and 5 lead to the year check.
            if (GetRepresentationFormat() != eImageFormat.Jp2k)
            {
                return;
            }
            string assertion = string.Format("{0}: Year is Over 2000 (for JPEG2000)", ISO_IEC_19794_4.GetFormattedAssertion("19.5"));
            IField dateTimeField = GetFirstFieldByType(typeof(CaptureDateTime));
            uint year;
            // The year is taken from the first two bytes of the capture date and time field alone,
            // combined by ByteUtilities into one unsigned value before the comparison with 2000.
            ByteUtilities.UnsignedValue(new[] { dateTimeField.Data[0], dateTimeField.Data[1] }, out year);
            dateTimeField.Results.Add(AssertTest.GreaterThanEqual(eLevel.Warning, assertion, year, 2000u));
        }

        /// <summary>
        ///     ISO-Validate: 10.3
        /// </summary>
        private void QualityCount_Matches_QualityFieldCount()
        {
            string assertion = string.Format("{0}: Quality Block Count vs. Counted Quality Blocks",
                                             ISO_IEC_19794_4.GetFormattedAssertion("10.2"));
            IField qualBlockCount = GetFirstFieldByType(typeof(QualityBlockCount));
            // The number of QualityScore fields counts as the actual number of quality blocks,
            // because Parse adds exactly one score per block.
            int actualQualityBlockCount = GetAllFieldsByType(typeof(QualityScore)).Count;
            int actualQualityVendorIdCount = GetAllFieldsByType(typeof(QualityAlgorithmVendorId)).Count;
            int actualQualityAlgIdCount = GetAllFieldsByType(typeof(QualityAlgorithmId)).Count;
            // Check to make sure all numbers are the same
            if (actualQualityBlockCount != actualQualityVendorIdCount && actualQualityVendorIdCount != actualQualityAlgIdCount)
            {
                Results.Add(new Result(eLevel.Warning, assertion, eResult.ParseError,
                                       "Not all Quality Block Fields are present for every Quality Block."));
            }

            // The declared block count is compared with the counted scores; since Parse looped
            // over that declared count, a mismatch here can only come from Fields being changed
            // after parsing.
            qualBlockCount.Results.Add(AssertTest.Equal(eLevel.Warning, assertion, qualBlockCount.NumericValue,
                                                        actualQualityBlockCount));
        }

        /// <summary>
        ///     ISO-Validate: 11.1
        /// </summary>
        private void CertificationCount_Matches_CertificationFieldCount()
        {
            // Check to see if there are certification blocks.
            if (!HasCertBlock)
            {
                // Without certification blocks Parse never created these fields, so looking them
                // up would find nothing to compare.
                return;
            }
            string assertion = string.Format("{0}: Certification Block Count vs. Counted Certification Blocks",
                                             ISO_IEC_19794_4.GetFormattedAssertion("11.1"));
            IField certBlockCount = GetFirstFieldByType(typeof(CertificationBlockCount));
            // Each certification block contributes one authority identifier, so that count stands
            // for the number of blocks.
            int actualCertificationBlockCount = GetAllFieldsByType(typeof(CertificationAuthorityId)).Count;
            int actualCertificationSchemeCount = GetAllFieldsByType(typeof(CertificationSchemeId)).Count;
            // Check to make sure all numbers are the same
            if (actualCertificationBlockCount != actualCertificationSchemeCount)
            {
                Results.Add(new Result(eLevel.Warning, assertion, eResult.ParseError,
                                       "Not all Certification Block Fields are present for every Certification Block."));
            }
            // The warning is placed on the declared count field and compares it with the number of
            // authority identifiers found.
            certBlockCount.Results.Add(AssertTest.Equal(eLevel.Warning, assertion, certBlockCount.NumericValue,
                                                        actualCertificationBlockCount));
        }

        #endregion Tests

        /// <summary>
        ///     Sets up the available fields, and clears/initializes the Fields list.
        /// </summary>
        public override void SetupAvailableFields()
        {
            // Setup the available fields for Representation.
            AvailableFields.Clear();
            // Each field type is listed once as a template, including the repeated quality and
            // certification fields; the list follows the binary order used in Parse.
            AvailableFields.Add(new RepresentationLength());
            AvailableFields.Add(new CaptureDateTime());
            AvailableFields.Add(new CaptureDeviceTechID());
            AvailableFields.Add(new CaptureDeviceVendorID());
            AvailableFields.Add(new CaptureDeviceTypeID());
            AvailableFields.Add(new QualityBlockCount());
            AvailableFields.Add(new QualityScore());
            AvailableFields.Add(new QualityAlgorithmVendorId());
            AvailableFields.Add(new QualityAlgorithmId());
            AvailableFields.Add(new CertificationBlockCount());
            AvailableFields.Add(new CertificationAuthorityId());
            AvailableFields.Add(new CertificationSchemeId());
            AvailableFields.Add(new FingerPalmPosition());
            AvailableFields.Add(new RepresentationNumber());
            AvailableFields.Add(new ScaleUnits());
            AvailableFields.Add(new ScanSpatialRate_Horiz());
            AvailableFields.Add(new ScanSpatialRate_Vert());
            AvailableFields.Add(new ImageSpatialRate_Horiz());
            AvailableFields.Add(new ImageSpatialRate_Vert());
            AvailableFields.Add(new BitDepth());
            AvailableFields.Add(new ImageCompressionAlg());
            AvailableFields.Add(new ImpressionType());
            AvailableFields.Add(new HorizontalLineLength());
            AvailableFields.Add(new VerticalLineLength());
            AvailableFields.Add(new ImageDataLength());
            AvailableFields.Add(new ImageData());
        }

        public override void Parse(byte[] data, ulong index)
        {
            // The declared total length is kept in a local variable because the loop at the end
            // compares it with the running Length to decide whether extended data areas follow.
            RepresentationLength length = new RepresentationLength(data, index + Length);
            Fields.Add(length);
            // Each constructor receives index + Length evaluated at that moment, so the Add calls
            // must stay in the order the values sit in the data; moving one changes which bytes
            // every later field reads.
            Fields.Add(new CaptureDateTime(data, index + Length));
            Fields.Add(new CaptureDeviceTechID(data, index + Length));
            Fields.Add(new CaptureDeviceVendorID(data, index + Length));
            Fields.Add(new CaptureDeviceTypeID(data, index + Length));
            QualityBlockCount qualityBlockCount = new QualityBlockCount(data, index + Length);
            Fields.Add(qualityBlockCount);
            // Each quality block is a score, an algorithm vendor identifier and an algorithm
            // identifier read in that order; a count of 0 reads none.
            for (int i = 0; i < qualityBlockCount.NumericValue; i++)
            {
                Fields.Add(new QualityScore(data, index + Length));
                Fields.Add(new QualityAlgorithmVendorId(data, index + Length));
                Fields.Add(new QualityAlgorithmId(data, index + Length));
            }
            // The certification count and its blocks exist in the data only when HasCertBlock was
            // set before this call.
            if (HasCertBlock)
            {
                CertificationBlockCount certBlockCount = new CertificationBlockCount(data, index + Length);
                Fields.Add(certBlockCount);
                // Each certification block is an authority identifier followed by a scheme
                // identifier.
                for (int x = 0; x < certBlockCount.NumericValue; x++)
                {
                    Fields.Add(new CertificationAuthorityId(data, index + Length));
                    Fields.Add(new CertificationSchemeId(data, index + Length));
                }
            }
            Fields.Add(new FingerPalmPosition(data, index + Length));
            Fields.Add(new RepresentationNumber(data, index + Length));
            Fields.Add(new ScaleUnits(data, index + Length));
            Fields.Add(new ScanSpatialRate_Horiz(data, index + Length));
            Fields.Add(new ScanSpatialRate_Vert(data, index + Length));
            Fields.Add(new ImageSpatialRate_Horiz(data, index + Length));
            Fields.Add(new ImageSpatialRate_Vert(data, index + Length));
            Fields.Add(new BitDepth(data, index + Length));
            Fields.Add(new ImageCompressionAlg(data, index + Length));
            Fields.Add(new ImpressionType(data, index + Length));
            Fields.Add(new HorizontalLineLength(data, index + Length));
            Fields.Add(new VerticalLineLength(data, index + Length));
            ImageDataLength imageDataLength = new ImageDataLength(data, index + Length);
            Fields.Add(imageDataLength);
            // The image data is read with the length just declared by ImageDataLength, so the
            // offset after it depends on that declared value.
            Fields.Add(new ImageData(data, index + Length, imageDataLength.NumericValue));
            // Bytes left within the declared representation length are read as extended data areas
            // one at a time, and the loop stops early when ParseExtended returns false.
            while (length.NumericValue > Length)
            {
                bool parseSuccess = ParseExtended(data, index);
                if (!parseSuccess)
                {
                    return;
                }
            }
        }

        public override void AddXmlElements(XmlDocument doc, XmlElement root)
        {
            // Builds the Representation element in a fixed XML order that differs from the binary
            // order: capture device first, then the quality list, then the image properties and
            // the image itself.
            XmlElement rep = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "Representation",
                                                    FingerImageRecord.Uri);
            // Only the field types named here are written; length and count fields, the
            // representation number, certification blocks and extended areas do not appear in this
            // element.
            rep.AppendChild(CreateCaptureDeviceElement(doc));
            rep.AppendChild(CreateQualityElement(doc));
            AppendChildXmlElementByFieldType(doc, rep, typeof(FingerPalmPosition));
            AppendChildXmlElementByFieldType(doc, rep, typeof(ImpressionType));
            AppendChildXmlElementByFieldType(doc, rep, typeof(ScaleUnits));
            AppendChildXmlElementByFieldType(doc, rep, typeof(ImageSpatialRate_Horiz));
            AppendChildXmlElementByFieldType(doc, rep, typeof(ImageSpatialRate_Vert));
            AppendChildXmlElementByFieldType(doc, rep, typeof(BitDepth));
            AppendChildXmlElementByFieldType(doc, rep, typeof(ImageCompressionAlg));
            AppendChildXmlElementByFieldType(doc, rep, typeof(CaptureDateTime));
            AppendChildXmlElementByFieldType(doc, rep, typeof(HorizontalLineLength));
            AppendChildXmlElementByFieldType(doc, rep, typeof(VerticalLineLength));
            AppendChildXmlElementByFieldType(doc, rep, typeof(ImageData));
            root.AppendChild(rep);
        }

        private XmlElement CreateQualityElement(XmlDocument doc)
        {
            // Each quality block becomes one Quality element, with Algorithm and Score in the
            // common namespace nested under the finger image record's QualityList.
            XmlElement qualityList = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "QualityList",
                                                            FingerImageRecord.Uri);
            // find count of quality blocks (based on smallest field)
            var qualities = GetAllFieldsByType(typeof(QualityScore));
            var orgIds = GetAllFieldsByType(typeof(QualityAlgorithmVendorId));
            var algIds = GetAllFieldsByType(typeof(QualityAlgorithmId));
            // Taking the smallest of the three counts stops indexing at the shortest list; for
            // example 3 scores, 3 vendor IDs and 2 algorithm IDs give 2 Quality elements.
            List<int> countList = new List<int> { qualities.Count, orgIds.Count, algIds.Count };
            int count = ListUtilities.FindMinInList(countList);
            for (int i = 0; i < count; i++)
            {
                // The i-th entries of the three lists are paired by position, which matches the
                // per-block order in which Parse added them.
                Field quality = qualities[i];
                Field orgId = orgIds[i];
                Field algId = algIds[i];
                XmlElement qualityEl = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "Quality",
                                                              FingerImageRecord.Uri);
                // algorithm (organization/type)
                XmlElement alg = Xml_Writer.MakeElement(doc, Common.Prefix, "Algorithm", Common.Uri);
                // The vendor identifier is written as the Organization and the algorithm
                // identifier as the Type of the Algorithm element.
                XmlElement algOrg = Xml_Writer.MakeElement(doc, Common.Prefix, "Organization", Common.Uri, orgId.NumericValue);
                XmlElement algId2 = Xml_Writer.MakeElement(doc, Common.Prefix, "Type", Common.Uri, algId.NumericValue);
                alg.AppendChild(algOrg);
                alg.AppendChild(algId2);
                qualityEl.AppendChild(alg);

                //score
                XmlElement score = Xml_Writer.MakeElement(doc, Common.Prefix, "Score", Common.Uri, quality.NumericValue);
                qualityEl.AppendChild(score);

                qualityList.AppendChild(qualityEl);
            }
            return qualityList;
        }

        private XmlElement CreateCaptureDeviceElement(XmlDocument doc)
        {
            // Groups the device vendor and type identifiers under DeviceID, followed by the scan
            // sampling rates and the device technology identifier.
            XmlElement captureDevice = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "CaptureDevice",
                                                              FingerImageRecord.Uri);
            // Device Id
            XmlElement deviceId = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "DeviceID", FingerImageRecord.Uri);
            AppendChildXmlElementByFieldType(doc, deviceId, typeof(CaptureDeviceVendorID));
            AppendChildXmlElementByFieldType(doc, deviceId, typeof(CaptureDeviceTypeID));
            captureDevice.AppendChild(deviceId);
            AppendChildXmlElementByFieldType(doc, captureDevice, typeof(ScanSpatialRate_Horiz));
            AppendChildXmlElementByFieldType(doc, captureDevice, typeof(ScanSpatialRate_Vert));
            AppendChildXmlElementByFieldType(doc, captureDevice, typeof(CaptureDeviceTechID));
            return captureDevice;
        }

        private void AppendChildXmlElementByFieldType(XmlDocument doc, XmlNode root, Type type)
        {
            // Writes only the first field of the given type, so repeated fields such as quality
            // blocks need their own handling, as in CreateQualityElement.
            root.AppendChild(GetFirstFieldByType(type).ToXmlElement(doc));
        }

        public bool ParseExtended(byte[] data, ulong index)
        {
            // The type identification code is read at the current offset to decide which area
            // class parses the bytes that start there.
            var typeCode = new ExtendedDataTypes.TypeIdentificationCode(data, index + Length).NumericValue;
            ExtendedData extendedData = new ExtendedData();
            // Mapping: 1 is segmentation, 2 is annotation, 3 to 255 is a comment area and 256 to
            // 65535 is vendor defined; for example code 258 selects VendorDefinedArea.
            if (typeCode == 1)
            {
                extendedData = new Segmentation(data, index + Length);
            }
            else
                if (typeCode == 2)
                {
                    extendedData = new Annotation(data, index + Length);
                }
                else
                    if (typeCode >= 3 && typeCode <= 255)
                    {
                        extendedData = new CommentArea(data, index + Length);
                    }
                    else
                        if (typeCode >= 256 && typeCode <= 65535)
                        {
                            extendedData = new VendorDefinedArea(data, index + Length);
                        }
            // A code of 0 or above 65535 keeps the default ExtendedData; any area with Length 0 is
            // not stored and the false result ends the loop in Parse.
            if (extendedData.Length == 0)
            {
                return false;
            }
            // Storing the area is what the later segmentation check scans through in
            // ExtendedDataAreas.
            ExtendedDataAreas.Add(extendedData);
            return true;
        }

        public override void Test()
        {
            // The base checks run first, followed by this record's checks in a fixed order; each
            // check adds its own results, so the order only affects the order of the results.
            base.Test();
            // Checks the declared representation length against the parsed length under the
            // combined assertion label.
            RepresentationLengthTest(ISO_IEC_19794_4.GetFormattedAssertion("7.1 and 8.1"));
            ImageLength();
            ImageFormatTests();
            CaptureDeviceIdentifiers();
            CompressionAlgorithm_MatchesImage();
            ImageSpatial_Vs_ScanSpatial_Horiz();
            ImageSpatial_Vs_ScanSpatial_Vert();
            Wsq_Compression_Ratio();
            Jpeg2000_Year();
            Cga_For_1000_Ppi();
            //5.1.4, 3.5.2.c - finger position > 10 implies no segmentation
            FingerPosition_10_Vs_Segmentation();
            QualityCount_Matches_QualityFieldCount();
            CertificationCount_Matches_CertificationFieldCount();
        }

        private void FingerPosition_10_Vs_Segmentation()
        {
            uint fingerPositionCode =
                GetFirstFieldByType(typeof(FingerPalmPosition)).NumericValue;
            // Position codes 0 to 10 skip the check; only codes above 10 require that segmentation
            // areas hold no segments.
            if (fingerPositionCode <= 10)
            {
                return;
            }
            foreach (ExtendedData rdd in ExtendedDataAreas)
            {
                uint dataCode = rdd.GetFirstFieldByType(typeof(ExtendedDataTypes.TypeIdentificationCode)).NumericValue;
                // Only segmentation areas, type code 1, carry a segment count; annotation, comment
                // and vendor areas are skipped.
                if (dataCode != 1) // segmentation code == 01h
                {
                    continue;
                }
                IField segCount = rdd.GetFirstFieldByType(typeof(NumberOfSegments));
                // Every segmentation area found gets its own result, so two segmentation areas
                // with segments produce two warnings.
                segCount.Results.Add(AssertTest.Equal(eLevel.Warning, "Finger Position GT 10 Has 0 Segments", segCount.NumericValue, 0u));
            }
        }

        private void Wsq_Compression_Ratio()
        {
            // Only compression code 2 maps to Wsq, so other formats skip the ratio check.
            if (GetRepresentationFormat() != eImageFormat.Wsq)
            {
                return;
            }
            string assertion = string.Format("{0}: WSQ Compression Ratio", ISO_IEC_19794_4.GetFormattedAssertion("19.3"));
            uint spatialUnits = GetFirstFieldByType(typeof(ScaleUnits)).NumericValue;
            uint spatialHoriz = GetFirstFieldByType(typeof(ScanSpatialRate_Horiz)).NumericValue;
            uint bpp = GetFirstFieldByType(typeof(BitDepth)).NumericValue;
            uint imageHorizLength = GetFirstFieldByType(typeof(HorizontalLineLength)).NumericValue;
            uint imageVertLength = GetFirstFieldByType(typeof(VerticalLineLength)).NumericValue;
            IField image = GetFirstFieldBySpecial(eSpecial.Image);
            // The uncompressed size in bytes is width times height times bits per pixel divided by
            // 8; for example 500 by 500 at 8 bits gives 250000 bytes.
            uint depictedImageLength = imageHorizLength * imageVertLength * bpp / 8;
            ulong imageDataLength = image.Length;
            // An empty image returns here, before the division below could divide by zero.
            if (imageDataLength == 0)
            {
                return;
            }
            // Integer division rounds down: 250000 uncompressed bytes over 20000 compressed bytes
            // gives 12, which passes the limit of 15.
            ulong ratio = depictedImageLength / imageDataLength;
            uint expectedCaptureRes = 0;
            // Scale unit 1 expects a horizontal scan rate of 500 and unit 2 expects 197; any other
            // unit leaves 0, which matches only a zero scan rate.
            if (spatialUnits == 1)
            {
                expectedCaptureRes = 500;
            }
            else if (spatialUnits == 2)
            {
                expectedCaptureRes = 197;
            }
            // The ratio is checked only for 8-bit images at the expected horizontal scan rate;
            // other depths or rates add no result.
            if (bpp == 8 && spatialHoriz == expectedCaptureRes)
            {
                image.Results.Add(AssertTest.LessThanEqual(eLevel.Warning, assertion, ratio, 15u));
            }
        }
        #endregion Methods
    }
}
