/*
 * Checks the image-description fields of a record (compression algorithm, bit depth, line lengths,
 * scale units, pixel densities) against metadata read from the record's embedded image, and checks
 * uncompressed image length. The public Test methods find the needed elements in a RecordElement
 * by their Xml_Information, read the parsed image from rec.FormattedImage, and add Result objects
 * to the Results list of an element. TestMatchesImageMetadata picks a helper per image feature;
 * each helper returns one Result and adds nothing itself. A missing record, empty record or
 * missing required element ends an entry point with no result added. The binary flag decides
 * whether the compression field holds a numeric table index or a text name.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem
{
    /// <summary>
    /// This class provides a list of tests that can be used to test whether or not an image
    /// meets the requirements stated in the Domain Specific Specifications for the CJIS Tenprint Submission II.
    /// For the RecordsAndFields of those used to report fingerprint records, they can be reviewed here:
    /// https://www.fbibiospecs.cjis.dormezo/CategoryTypes?type=7
    /// </summary>
    [XmlInclude(typeof (StringBuilder))]
    [XmlInclude(typeof (Result))]
    [SuppressMessage("ReSharper", "ClassWithVirtualMembersNeverInherited.Global")]
    public static class ImageFeatureTests
    {
        #region Private Properties

        /// <summary>
        /// Element descriptors used to find fields in a record by name and type; the thin
        /// TestMatchesImageMetadata wrappers and the fixed-descriptor length test pick among them.
        /// </summary>
        private static readonly Xml_Information BpxInfo = ImageBitsPerPixelQuantityBase.Info;
        /// <summary>
        /// Binary records hold the compression algorithm as a numeric code, so this descriptor is
        /// chosen when binary is true; CgaTxtInfo is chosen otherwise.
        /// </summary>
        private static readonly Xml_Information CgaCodeInfo = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCompressionAlgorithmCode.Type04_ImageCompressionAlgorithmCode.Info;
        private static readonly Xml_Information CgaTxtInfo = ImageCompressionAlgorithmTextBase.Info;
        private static readonly Xml_Information HllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
        private static readonly Xml_Information ImageInfo = BinaryBase64ObjectBase.Info;
        private static readonly Xml_Information SlcInfo = ImageScaleUnitsCodeBase.Info;
        private static readonly Xml_Information ThpsInfo = ImageHorizontalPixelDensityValueBase.Info;
        private static readonly Xml_Information TvpsInfo = ImageVerticalPixelDensityValueBase.Info;
        private static readonly Xml_Information VllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;

        #endregion Private Properties

        #region Private Delegates

        /// <summary>
        /// Folds one number into a running list text with a trailing ", ". For example, 500 then
        /// 512 gives "500, 512, ", and GetJpegWidthOrHeightResults then trims the last comma.
        /// </summary>
        private static Func<string, uint, string> aggregateForUint = (current, uValid) => current + uValid + ", ";

        #endregion Private Delegates

        #region Private Constants

        /// <summary>
        /// Tolerance for comparing two aspect ratios computed as doubles, so that tiny
        /// floating-point differences between equal ratios still count as a match.
        /// </summary>
        private const double Epsilon = 0.0001;

        #endregion Private Constants

        #region Private Methods

        /// <summary>
        /// This method gets the expected result based on the compression algorithm code value
        /// </summary>
        /// <param name="testName">The Test name to use for the result object</param>
        /// <param name="imgData">The image data we are using</param>
        /// <param name="featElem">The compression algorithm element</param>
        /// <param name="binary">Indicates if we are working with binary values or not</param>
        /// <returns>The result based on the values present</returns>
        public static Result GetCgaResults(string testName, IImage imgData, ValueElement featElem, bool binary)
        {
            // The format comes from the image metadata, not from the record field, and is the
            // reference that the specified algorithm is compared with.
            eImageFormat imageFmt = imgData.Format;

            string msg;

            // With no detectable format there is nothing to compare against, so the test gives a
            // Warning rather than an Error.
            if (imageFmt == eImageFormat.Unknown)
            {
                msg = $"Unknown image format or compression algorithm";
                return new Result(eLevel.L3, testName, eResult.Warning, msg);
            }

            // The raw field text is kept only for messages and, in text mode, as the algorithm
            // name itself.
            string strPelsalioCga = featElem.GetValueString(featElem.AllowWhiteSpace);

            // For a binary image we need to check the same
            if (!featElem.GetValueUint(out var txtIdx, false) && binary)
            {
                // Only binary mode fails here on a non-integer value; in text mode the parse
                // result is ignored and the string is used instead.
                return new Result(eLevel.L3, testName, eResult.Error, $"CGA value ({strPelsalioCga}) is not a positive Integer.");
            }

            // In binary mode the parsed number is an index into the 2011 compression code table,
            // and the member at that index gives the algorithm name; text mode uses the field
            // value as given.
            var testingCga = binary ? AnsiPelsalioTables2011.TableCompressionCodes.GetMemberByIndex(txtIdx) : strPelsalioCga;
            var testingImgFormat = ImageTypes.StringToImageFormat(testingCga);
            // A mismatch is softened only when the specified algorithm maps to JPEG. For example,
            // JPEG specified with PNG detected gives a Warning, while PNG specified with JPEG
            // detected stays an Error.
            bool isPartial = testingImgFormat == eImageFormat.JPEG;

            // The test passes only when the specified algorithm maps to exactly the detected
            // format.
            var testResult = imageFmt == testingImgFormat ? eResult.Ok : eResult.Error;
            msg = $"Compression algorithm ({testingCga}) is specified, and image type ({imageFmt}) is detected using Image Metadata";

            if (testResult == eResult.Error && isPartial)
            {
                testResult = eResult.Warning;
                msg = $"{testingCga} specified, but {imageFmt} detected using Image Metadata";
            }

            return new Result(eLevel.L3, testName, testResult, msg);
        }

        /// <summary>
        /// This method checks the image horizontal density feature
        /// </summary>
        /// <param name="testName">The test name</param>
        /// <param name="rec">The record that contains the image</param>
        /// <param name="featElem">The value element that we are checking</param>
        /// <returns>A Result based on the values given</returns>
        public static Result GetHorizontalDensityResults(string testName, RecordElement rec, ValueElement featElem)
        {
            // A null value means the image metadata has no horizontal density.
            uint? thps = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits);
            eImageFormat imgFmt = rec.FormattedImage.Format;

            string valueStr = featElem.GetValueString(featElem.AllowWhiteSpace);

            // The record value is parsed before the metadata is checked, so a non-integer field is
            // reported as an Error even when the metadata is missing.
            if (!featElem.GetValueUint(out var thpsRec, false))
            {
                return new Result(eLevel.L3, testName, eResult.Error, $"Horizontal Density value ({valueStr}) is not a positive Integer.");
            }

            if (!thps.HasValue)
            {
                eResult testResult = eResult.Warning;
                string msg = $"Could not find Image Horizontal Density Value";
                return new Result(eLevel.L3, testName, testResult, msg);
            }

            // Get the SLC Value
            ValueElement slcElem = rec.GetElementsByNameAndType<ValueElement>(SlcInfo).FirstOrDefault();

            // The SLC element decides which comparison applies, so without it no comparison is
            // made and only a Warning is returned.
            if (slcElem == null)
            {
                eResult testResult = eResult.Warning;
                string msg = $"Result based on missing SLC element";
                return new Result(eLevel.L3, testName, testResult, msg);
            }

            string slcStr = slcElem.GetValueString(slcElem.AllowWhiteSpace);

            if (!slcElem.GetValueUint(out var slcVal, false))
            {
                return new Result(eLevel.L3, testName, eResult.Error, $"SLC value ({slcStr}) is not a positive Integer.");
            }

            // Get the TVPS Value
            uint? tvps = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits);

            // The vertical density from metadata is required here even though only the
            // aspect-ratio branches use it, so its absence stops the test with a Warning.
            if (!tvps.HasValue)
            {
                eResult testResult = eResult.Warning;
                string msg = $"Could not find Image Vertical Density Value";
                return new Result(eLevel.L3, testName, testResult, msg);
            }

            // Only PNG and JPEG metadata are compared; every other format falls to the default
            // Warning.
            switch (imgFmt)
            {
                // For PNG, SLC 1 or 2 means an absolute density in the record, converted from the
                // metadata value; any other SLC value means only the ratio of the two densities is
                // meaningful.
                case eImageFormat.PNG:
                {
                    // Handle inches and cm
                    if (slcVal == 1 || slcVal == 2)
                    {
                        // The multiplier turns the metadata density into the record's unit: 0.0254
                        // for SLC 1 and 0.01 for SLC 2.
                        double multplier = slcVal == 1 ? 0.0254 : 0.01;
                        string units = slcVal == 1 ? "meters/inch" : "meters/cm";

                        // Example: metadata 19685 with SLC 1 gives 19685 * 0.0254 = 499.999, so
                        // floor is 499 and ceiling is 500.
                        var expectedPpm2 = multplier * thps.Value;
                        uint roundedDown = (uint) Math.Floor(expectedPpm2);
                        uint roundedUp = (uint) Math.Ceiling(expectedPpm2);
                        bool isAtRoundedDown = roundedDown == thpsRec;
                        bool isAtRoundedUp = roundedUp == thpsRec;

                        // The record value passes if it equals either rounding. In the example,
                        // 499 and 500 both pass. When the product is a whole number, floor and
                        // ceiling are the same, so only that one value passes.
                        eResult testResult = isAtRoundedDown || isAtRoundedUp ? eResult.Ok : eResult.Error;
                        string msg = $"{thpsRec} Equals Image {eImageFeature.HorizontalDensityUnits} Value ({thps} * {multplier} {units}) Rounded Up {roundedUp} Or Rounded Down {roundedDown}";
                        return new Result(eLevel.L3, testName, testResult, msg);
                    }

                    // Get TVPS
                    ValueElement tvpsElem = rec.GetElementsByNameAndType<ValueElement>(TvpsInfo).FirstOrDefault();

                    // The aspect-ratio path needs the record's vertical density element; without
                    // it a Warning is returned.
                    if (tvpsElem == null)
                    {
                        eResult testResult = eResult.Warning;
                        string msg = $"Result based on missing TVPS element";
                        return new Result(eLevel.L3, testName, testResult, msg);
                    }

                    string tvpsStr = tvpsElem.GetValueString(tvpsElem.AllowWhiteSpace);

                    if (!tvpsElem.GetValueUint(out var tvpsVal, false))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error, $"Vertical density value ({tvpsStr}) is not a positive Integer.");
                    }

                    // The ratio the record claims is horizontal over vertical from the record
                    // fields. For example, 1/1 gives 1.0.
                    double advertisedAr = (double) thpsRec/tvpsVal;
                    // The same ratio from the image metadata. For example, 2835/2835 gives 1.0,
                    // which matches the record's 1/1 within Epsilon.
                    double realAr = (double) thps.Value/tvps.Value;

                    eResult r = Math.Abs(advertisedAr - realAr) < Epsilon ? eResult.Ok : eResult.Error;
                    // The result is renamed so that it reports an aspect-ratio check rather than a
                    // plain density match.
                    testName = featElem.TestNameFormat("Aspect ratio matches Image Metadata");
                    string msgAr = $"Aspect ratio {thpsRec}/{tvpsVal} equals Image aspect ratio {thps}/{tvps}";

                    return new Result(eLevel.L3, testName, r, msgAr);
                }
                // For JPEG, SLC 1 or 2 means the metadata density is stored in the same unit as
                // the record, so it is compared directly with no conversion.
                case eImageFormat.JPEG:
                {
                    if (slcVal == 1 || slcVal == 2)
                    {
                        // thps is known to be non-null here, so this nullable comparison is a
                        // plain equality of the two numbers.
                        eResult rh = thps == thpsRec ? eResult.Ok : eResult.Error;
                        string msgH = $"{thpsRec} equals Image {eImageFeature.HorizontalDensityUnits} {thps}";

                        return new Result(eLevel.L3, testName, rh, msgH);
                    }

                    // Get TVPS
                    ValueElement tvpsElem = rec.GetElementsByNameAndType<ValueElement>(TvpsInfo).FirstOrDefault();

                    if (tvpsElem == null)
                    {
                        eResult testResult = eResult.Warning;
                        string msg = $"Result based on missing TVPS element";
                        return new Result(eLevel.L3, testName, testResult, msg);
                    }

                    string tvpsStr = tvpsElem.GetValueString(tvpsElem.AllowWhiteSpace);

                    if (!tvpsElem.GetValueUint(out var tvpsVal, false))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error, $"Vertical density value ({tvpsStr}) is not a positive Integer.");
                    }

                    // Same aspect-ratio comparison as the PNG branch: record horizontal over
                    // record vertical against metadata horizontal over metadata vertical.
                    double advertisedAr = (double) thpsRec/tvpsVal;
                    double realAr = (double) thps.Value/tvps.Value;

                    eResult r = Math.Abs(advertisedAr - realAr) < Epsilon ? eResult.Ok : eResult.Error;
                    testName = featElem.TestNameFormat("Aspect ratio matches Image Metadata");
                    string msgAr = $"Aspect ratio {thpsRec}/{tvpsVal} equals Image aspect Ratio {thps}/{tvps}";

                    return new Result(eLevel.L3, testName, r, msgAr);
                }
                // Formats other than PNG and JPEG get a Warning, not an Error, because their
                // density metadata is not checked.
                default:
                {
                    return new Result(eLevel.L3, testName, eResult.Warning, $"Not Supported For Image Type {imgFmt}");
                }
            }
        }

        /// <summary>
        /// This method gets a result based on the possible values for getting the value of the HLL
        /// </summary>
        /// <param name="testName">The name of the test</param>
        /// <param name="feat">The image feature we are testing</param>
        /// <param name="imgData">The raw image we are testing</param>
        /// <param name="fldValue">The field value to use as bases for assertions</param>
        /// <returns>A result based on the value provided</returns>
        public static Result GetJpegWidthOrHeightResults(string testName, eImageFeature feat, ImageClass imgData, uint fldValue)
        {
            // Get Asserted value
            uint? assertedWh = imgData.GetFeature(feat);
            // A null metadata value never equals the field value, so it falls to the multi-value
            // JPEG check below instead of passing.
            eResult testResult = fldValue == assertedWh ? eResult.Ok : eResult.Error;

            // A match with the primary metadata value passes at once without looking at the other
            // dimensions in the image.
            if (testResult == eResult.Ok)
            {
                string pass = $"{fldValue} equals Image {feat} {assertedWh}";
                return new Result(eLevel.L3, testName, testResult, pass);
            }

            // The cast assumes a JPEG image; TestMatchesImageMetadata calls this method only when
            // the format is JPEG, and another type would throw InvalidCastException.
            JPEG imgJpeg = (JPEG) imgData;

            // Get Widths or heights
            List<uint> whsFromImgData = feat == eImageFeature.Height ? imgJpeg.GetHeights() : imgJpeg.GetWidths();

            // The primary value did not match and the image lists no dimensions, so there is
            // nothing else to accept.
            if (whsFromImgData.Count == 0)
            {
                return new Result(eLevel.L3, testName, eResult.Error, "No values specified in Image Metadata");
            }

            // With exactly one listed dimension the value must equal it, whatever order the values
            // would be in.
            if (whsFromImgData.Count == 1)
            {
                // It doesn't have to be progressively ordered to pass
                testResult = fldValue == whsFromImgData[0] ? eResult.Ok : eResult.Error;
                string msgW3 = $"{fldValue} equals Image {feat} {whsFromImgData[0]}";

                return new Result(eLevel.L3, testName, testResult, msgW3);
            }

            // Check to see if this value is a member of the listed values in the Element
            var results = AssertTest.MemberOf(eLevel.L3, testName, fldValue, whsFromImgData.ToArray()).Results;
            // From here on the list has at least two values, so the joined text always contains a
            // comma and the trim below finds one.
            string validHorList = string.Empty;

            // Builds the list text for the message, e.g. [500, 512] becomes "500, 512, " and then
            // "500, 512" after the trim.
            validHorList = whsFromImgData.Aggregate(validHorList, aggregateForUint);
            validHorList = validHorList.Remove(validHorList.LastIndexOf(','));

            string msgM = $"{fldValue} Member Of Image {feat} values present in Image {validHorList}";
            // The pass or fail comes from AssertTest.MemberOf, so the field passes if it equals
            // any listed dimension.
            return new Result(eLevel.L3, testName, results, msgM);
        }

        /// <summary>
        /// This method gets the results based on valid scale units
        /// </summary>
        /// <param name="testName">The name of the test</param>
        /// <param name="imgData">The image that is in the record</param>
        /// <param name="scaleUnitsElemValue">The value in the SLC field</param>
        /// <returns>Results of the test</returns>
        public static Result GetScaleUnitsResults(string testName, IImage imgData, uint scaleUnitsElemValue)
        {
            // A null value means the image metadata has no scale units, and it then fails every
            // non-zero comparison below.
            uint? slc = imgData.GetFeature(eImageFeature.ScaleUnits);

            eImageFormat imgFmt = imgData.Format;

            string msg;

            switch (imgFmt)
            {
                // For PNG, record SLC 1 or 2 both require metadata unit 1, because PNG metadata
                // has a single physical unit whatever the record unit is. For example, record 2
                // with metadata 1 passes.
                case eImageFormat.PNG:
                {
                    // Handle inches and cm
                    if (scaleUnitsElemValue == 1 || scaleUnitsElemValue == 2)
                    {
                        eResult r = slc == 1 ? eResult.Ok : eResult.Error;
                        msg = $"Value equals {scaleUnitsElemValue}, so Image {eImageFeature.ScaleUnits} value {slc} equals (1)";

                        return new Result(eLevel.L3, testName, r, msg);
                    }

                    // SLC 0 means no scale is claimed, so it passes without looking at the
                    // metadata.
                    if (scaleUnitsElemValue == 0)
                    {
                        eResult r = eResult.Ok;
                        msg = $"Value equals {scaleUnitsElemValue}, so no scale provided";

                        return new Result(eLevel.L3, testName, r, msg);
                    }

                    // Any record SLC other than 0, 1 or 2 is an Error for PNG.
                    eResult r1 = eResult.Error;
                    msg = $"Value {scaleUnitsElemValue}, not supported";

                    return new Result(eLevel.L3, testName, r1, msg);
                }
                // For JPEG, 0 passes unconditionally, and any other value must equal the metadata
                // unit exactly.
                case eImageFormat.JPEG:
                {
                    if (scaleUnitsElemValue == 0)
                    {
                        eResult r = eResult.Ok;
                        msg = $"Value equals {scaleUnitsElemValue}, so no scale provided";

                        return new Result(eLevel.L3, testName, r, msg);
                    }

                    {
                        // A missing metadata unit (null) never equals the field value, so it gives
                        // an Error here.
                        eResult r = slc == scaleUnitsElemValue ? eResult.Ok : eResult.Error;
                        msg = $"{scaleUnitsElemValue} equals image {eImageFeature.ScaleUnits} {slc}";

                        return new Result(eLevel.L3, testName, r, msg);
                    }
                }
                // Scale units of formats other than PNG and JPEG are not checked, so a Warning is
                // returned.
                default:
                {
                    eResult r = eResult.Warning;
                    msg = $"Not supported for image type {imgFmt}";

                    return new Result(eLevel.L3, testName, r, msg);
                }
            }
        }

        /// <summary>
        /// This method checks the image vertical density feature
        /// </summary>
        /// <param name="testName">The test name</param>
        /// <param name="rec">The record that contains the image</param>
        /// <param name="featElem">The value element that we are checking</param>
        /// <returns>A Result based on the values given</returns>
        public static Result GetVerticalDensityResults(string testName, RecordElement rec, ValueElement featElem)
        {
            // Unlike the horizontal test, the metadata value is checked before the record value is
            // parsed, so missing metadata gives a Warning even when the field is not a valid
            // integer.
            uint? tvps = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits);

            if (!tvps.HasValue)
            {
                eResult testResult = eResult.Warning;
                string msg = $"Could not find Image Vertical Density Value";
                return new Result(eLevel.L3, testName, testResult, msg);
            }

            eImageFormat imgFmt = rec.FormattedImage.Format;

            string valueStr = featElem.GetValueString(featElem.AllowWhiteSpace);

            // tvpsRec is the record's vertical density, the value this test is about.
            if (!featElem.GetValueUint(out var tvpsRec, false))
            {
                return new Result(eLevel.L3, testName, eResult.Error, $"Vertical density value ({valueStr}) is not a positive Integer.");
            }

            // Get the Horizontal Value
            uint? thps = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits);

            // The horizontal metadata density is needed for the aspect-ratio branches, and its
            // absence stops the test early.
            if (!thps.HasValue)
            {
                eResult testResult = eResult.Warning;
                string msg = $"Could not find Image Horizontal Density Value";
                return new Result(eLevel.L3, testName, testResult, msg);
            }

            // Get the SLC Value
            ValueElement slcElem = rec.GetElementsByNameAndType<ValueElement>(SlcInfo).FirstOrDefault();

            // Without the SLC element the kind of comparison cannot be chosen, so only a Warning
            // is returned.
            if (slcElem == null)
            {
                eResult testResult = eResult.Warning;
                string msg = $"Result based on missing SLC element";
                return new Result(eLevel.L3, testName, testResult, msg);
            }

            string slcStr = slcElem.GetValueString(slcElem.AllowWhiteSpace);

            if (!slcElem.GetValueUint(out var slcVal, false))
            {
                return new Result(eLevel.L3, testName, eResult.Error, $"SLC value ({slcStr}) is not a positive Integer.");
            }

            switch (imgFmt)
            {
                case eImageFormat.PNG:
                {
                    // Same unit conversion as the horizontal test, applied to the vertical
                    // metadata value. For example, 3937 with SLC 2 gives 39.37, so 39 or 40
                    // passes.
                    if (slcVal == 1 || slcVal == 2)
                    {
                        double multplier = slcVal == 1 ? 0.0254 : 0.01;
                        string units = slcVal == 1 ? "meters/inch" : "meters/cm";

                        var expectedPpm2 = multplier * tvps.Value;
                        uint roundedDown = (uint) Math.Floor(expectedPpm2);
                        uint roundedUp = (uint) Math.Ceiling(expectedPpm2);
                        bool isAtRoundedDown = roundedDown == tvpsRec;
                        bool isAtRoundedUp = roundedUp == tvpsRec;

                        eResult testResult = isAtRoundedDown || isAtRoundedUp ? eResult.Ok : eResult.Error;
                        string msg = $"{tvpsRec} Equals Image {eImageFeature.VerticalDensityUnits} Value ({tvps} * {multplier} {units}) Rounded Up {roundedUp} Or Rounded Down {roundedDown}";
                        return new Result(eLevel.L3, testName, testResult, msg);
                    }

                    // Get Horizontal Density Value
                    ValueElement thpsElem = rec.GetElementsByNameAndType<ValueElement>(ThpsInfo).FirstOrDefault();

                    // The ratio needs the record's horizontal density element; if it is missing, a
                    // Warning is returned.
                    if (thpsElem == null)
                    {
                        eResult testResult = eResult.Warning;
                        string msg = $"Result based on missing THPS element";
                        return new Result(eLevel.L3, testName, testResult, msg);
                    }

                    string thpsStr = thpsElem.GetValueString(thpsElem.AllowWhiteSpace);

                    if (!thpsElem.GetValueUint(out var thpsVal, false))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error, $"Horizontal density value ({thpsStr}) is not a positive Integer.");
                    }

                    // The ratio is horizontal over vertical, as in the horizontal test, so both
                    // tests compare the same quantity. Here the vertical part comes from this
                    // field.
                    double advertisedAr = (double) thpsVal/tvpsRec;
                    double realAr = (double) thps.Value/tvps.Value;

                    // A match within Epsilon passes. For example, record 500/500 against metadata
                    // 19685/19685 gives 1.0 on both sides.
                    eResult r = Math.Abs(advertisedAr - realAr) < Epsilon ? eResult.Ok : eResult.Error;
                    testName = featElem.TestNameFormat("Aspect ratio matches Image Metadata");
                    string msg2 = $"Aspect ratio {thpsVal}/{tvpsRec} equals Image aspect ratio {thps}/{tvps}";

                    return new Result(eLevel.L3, testName, r, msg2);
                }
                case eImageFormat.JPEG:
                {
                    // For JPEG with SLC 1 or 2, the metadata vertical density is compared directly
                    // with the record value.
                    if (slcVal == 1 || slcVal == 2)
                    {
                        eResult rv = tvps == tvpsRec ? eResult.Ok : eResult.Error;
                        string msg = $"{tvpsRec} equals Image {eImageFeature.VerticalDensityUnits} {tvps}";

                        return new Result(eLevel.L3, testName, rv, msg);
                    }

                    // Get Horizontal Density Value
                    ValueElement thpsElem = rec.GetElementsByNameAndType<ValueElement>(ThpsInfo).FirstOrDefault();

                    if (thpsElem == null)
                    {
                        eResult testResult = eResult.Warning;
                        string msg = $"Result Based On Missing THPS Field";
                        return new Result(eLevel.L3, testName, testResult, msg);
                    }

                    string thpsStr = thpsElem.GetValueString(thpsElem.AllowWhiteSpace);

                    if (!thpsElem.GetValueUint(out var thpsVal, false))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error, $"Horizontal density value ({thpsStr}) is not a positive Integer.");
                    }

                    double advertisedAr = (double) thpsVal/tvpsRec;
                    double realAr = (double) thps.Value/tvps.Value;

                    eResult r = Math.Abs(advertisedAr - realAr) < Epsilon ? eResult.Ok : eResult.Error;
                    // This branch uses its own test-name text, so results appear under a different
                    // name than the PNG aspect-ratio check.
                    testName = featElem.TestNameFormat("Aspect Ratio Matches Metadata");
                    string msg2 = $"Aspect Ratio {thpsVal}/{tvpsRec} Equals Image Aspect Ratio {thps}/{tvps}";

                    return new Result(eLevel.L3, testName, r, msg2);
                }
                // Formats other than PNG and JPEG get a Warning.
                default:
                {
                    return new Result(eLevel.L3, testName, eResult.Warning, $"Not Supported For Image Type {imgFmt}");
                }
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// This method tests whether or not the uncompressed image length is correct (HLL * VLL)
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="gcaInfo">The element information for the compression code element</param>
        /// <param name="hllInfo">The element information for the HLL element</param>
        /// <param name="vllInfo">The element information for the VLL element</param>
        /// <param name="imgInfo">The element information for the image element</param>
        /// <param name="binary">Indicates if we are checking binary or XML values</param>
        public static void ImageDataUncompressedLength(RecordElement rec, Xml_Information gcaInfo, Xml_Information hllInfo, Xml_Information vllInfo, Xml_Information imgInfo, bool binary = false)
        {
            // A null or empty record produces no result at all.
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            // The first element matching each given descriptor is used; any later duplicates are
            // ignored.
            var hllElem = rec.GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
            var vllElem = rec.GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();
            var cgaElem = rec.GetElementsByNameAndType<ValueElement>(gcaInfo).FirstOrDefault();
            var imgElem = rec.GetElementsByNameAndType<ValueElement>(imgInfo).FirstOrDefault();

            // If any of the four elements is missing, nothing is reported.
            if (hllElem == null || vllElem == null || cgaElem == null || imgElem == null)
            {
                return;
            }

            string testName = imgElem.TestNameFormat("Uncompressed Image Length");
            string strHll = hllElem.GetValueString(hllElem.AllowWhiteSpace);
            string strVll = vllElem.GetValueString(vllElem.AllowWhiteSpace);
            string strCga = cgaElem.GetValueString(cgaElem.AllowWhiteSpace);
            // The image value is taken as text, so the length compared below is a count of
            // characters, not decoded bytes.
            string strImgStr = imgElem.GetValueString(imgElem.AllowWhiteSpace);
            bool isUncompV210 = false;

            // In binary mode the compression field is a code, and code 0 means uncompressed; a
            // value that is not an integer leaves the flag false, so the test is skipped.
            if (binary)
            {
                if (cgaElem.GetValueUint(out var uncompCodeId, false))
                {
                    // Uncompressed Code = 0 (Table 16 of 2010 standard, Table 22 of 8th edition 2011)
                    isUncompV210 = uncompCodeId == 0;
                }
            }
            else
            {
                // In text mode only the exact, case-sensitive string "NONE" marks an uncompressed
                // image.
                isUncompV210 = strCga.Equals("NONE");
            }

            // Compressed images have no fixed length, so the check applies only to uncompressed
            // ones.
            if (!isUncompV210)
            {
                return;
            }

            // Parse failures are added to the image element, because that is the element whose
            // length is being judged.
            if (!hllElem.GetValueUint(out var hllVal, false))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, $"HLL value ({strHll}) is not a positive Integer"));
                return;
            }

            if (!vllElem.GetValueUint(out var vllVal, false))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, $"VLL value ({strVll}) is not a positive Integer"));
                return;
            }

            // Length in chars for uncompressed images
            uint imgLenUncompressed = hllVal*vllVal;

            // The expected length is HLL times VLL, e.g. 500 * 400 = 200000, which must equal the
            // character count of the image value.
            eResult r = imgLenUncompressed == strImgStr.Length ? eResult.Ok : eResult.Error;

            // The descriptors are shown in the message through their string form.
            string msg = $"Length of Image ({strImgStr.Length}) equals element <{hllInfo}> value ({hllVal}) times element <{vllInfo}> value ({vllVal})";

            imgElem.Results.Add(new Result(eLevel.L3, testName, r, msg));
        }

        /// <summary>
        /// This function tests whether or not the uncompressed image length is correct (HLL * VLL)
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="binary">Indicates if we are checking a binary XML type or not</param>
        public static void TestImageDataUncompressedLength(RecordElement rec, bool binary = false)
        {
            // A null or empty record produces no result.
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            var hllElem = rec.GetElementsByNameAndType<ValueElement>(HllInfo).FirstOrDefault();
            var vllElem = rec.GetElementsByNameAndType<ValueElement>(VllInfo).FirstOrDefault();
            // The compression descriptor follows the binary flag, as in
            // TestMatchesImageMetadataCga.
            var cgaElem = rec.GetElementsByNameAndType<ValueElement>(binary ? CgaCodeInfo : CgaTxtInfo).FirstOrDefault();
            // The image element is fetched as BinaryBase64ObjectBase so that its value can be
            // decoded to bytes below.
            var imgElem = rec.GetElementsByNameAndType<BinaryBase64ObjectBase>(ImageInfo).FirstOrDefault();

            // Any missing element ends the test silently.
            if (hllElem == null || vllElem == null || cgaElem == null || imgElem == null)
            {
                return;
            }

            string testName = imgElem.TestNameFormat("Uncompressed Image Length");
            bool isUncompV210 = false;

            if (binary)
            {
                // A code of 0 marks an uncompressed image; a value that is not an integer leaves
                // the flag false and skips the test.
                if (cgaElem.GetValueUint(out var uncompCodeIndex, false))
                {
                    // Uncompressed Code = 0 (Table 22 of ANSI/PELSALIO-MELMELIN 1-2011 Update 2013)
                    isUncompV210 = uncompCodeIndex == 0;
                }
            }
            else
            {
                // Text mode requires the exact string "NONE".
                isUncompV210 = cgaElem.GetValueString(cgaElem.AllowWhiteSpace).Equals("NONE");
            }

            if (!isUncompV210)
            {
                return;
            }

            // HLL and VLL must both be integers before their product can be formed; the first
            // failure is reported on the image element and ends the test.
            if (!hllElem.GetValueUint(out var hllVal, false))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, $"HLL value ({hllElem.GetValueString(hllElem.AllowWhiteSpace)}) is not a positive Integer"));
                return;
            }

            if (!vllElem.GetValueUint(out var vllVal, false))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, $"VLL value ({vllElem.GetValueString(vllElem.AllowWhiteSpace)}) is not a positive Integer"));
                return;
            }

            // Unlike ImageDataUncompressedLength, this compares the decoded byte count rather than
            // the character length of the Base64 text.
            imgElem.GetBinaryImageValue(out byte[] imageBytes);
            uint imgLenUncompressed = hllVal*vllVal;

            // Example: HLL 800 and VLL 750 give 600000, so the decoded image must be exactly
            // 600000 bytes long.
            eResult r = imgLenUncompressed == imageBytes.Length ? eResult.Ok : eResult.Error;

            string msg =
                $"Length of Image ({imageBytes.Length}) equals element <{HllInfo.FullyQualifiedElementName}> value ({hllVal}) times element <{VllInfo.FullyQualifiedElementName}> value ({vllVal})";

            imgElem.Results.Add(new Result(eLevel.L3, testName, r, msg));
        }

        /// <summary>
        /// This method tests whether or not the image format specified in the RecordsAndFields matches the associated binary metadata
        /// </summary>
        /// <param name="rec">The record that contains the images element and its format</param>
        public static void TestImageFormatValid(RecordElement rec)
        {
            // A null or empty record produces no result.
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            var imgElem = rec.GetElementsByNameAndType<BinaryBase64ObjectBase>(ImageInfo).FirstOrDefault();

            if (imgElem == null)
            {
                return;
            }

            // Use this formatted image data for other metadata computations
            ImageClass imgData = rec.FormattedImage;

            // Without a parsed image there is no metadata to test, so nothing is reported.
            if (imgData == null)
            {
                return;
            }

            // The image runs its own metadata tests; their results are summarised below and then
            // attached as they are.
            List<Result> results = imgData.Test();

            StringBuilder s = new StringBuilder("Metadata must match specified image format: " + rec.ImageFormat + ". ");

            // Both Error and Critical results count as failures in the summary.
            var failureTests = results.Where(res => res.Results == eResult.Error || res.Results == eResult.Critical).Select(res => res.Test).ToList();

            if (failureTests.Count > 0)
            {
                string t = failureTests.GetCsvFromList(true);

                s.Append($"The following tests failed: ({t}). ");
            }

            var passedTests = results.Where(res => res.Results == eResult.Ok).Select(res => res.Test).ToList();

            if (passedTests.Count > 0)
            {
                string t = passedTests.GetCsvFromList(true);

                s.Append($"The following tests passed: ({t}). ");
            }

            // Warnings are listed in the summary but do not change its outcome.
            var warningTests = results.Where(res => res.Results == eResult.Warning).Select(res => res.Test).ToList();

            if (warningTests.Count > 0)
            {
                string t = warningTests.GetCsvFromList(true);

                s.Append($"The following warnings were reported: ({t}). ");
            }

            // Get the test result
            eResult testResult = failureTests.Count > 0 ? eResult.Error : eResult.Ok;
            // The summary is an Error only when there was at least one failure; warnings alone
            // still give Ok.
            string testName = imgElem.TestNameFormat("Valid Image Format");

            // The summary result is added first, then each individual image test result after it.
            imgElem.Results.Add(new Result(eLevel.L3, testName, testResult, s.ToString()));
            imgElem.Results.AddRange(results);
        }

        /// <summary>
        /// This method tests whether or not the given value matches that of the receiving system
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="feat">The image metadata feature we are testing</param>
        /// <param name="featElemInfo">The element information to match against</param>
        /// <param name="fldElemInfo">The field element information to match against</param>
        /// <param name="binary">Indicates if we are testing a binary XML type or not</param>
        /// <param name="testingName"></param>
        public static void TestMatchesImageMetadata(
            RecordElement rec,
            eImageFeature feat,
            Xml_Information featElemInfo,
            Xml_Information fldElemInfo,
            bool binary = false,
            string testingName = "Matches Image Metadata")
        {
            // A null or empty record produces no result.
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            // featElem holds the value being checked; fldElem is the second element, which every
            // wrapper in this class passes as the image element, and it receives the
            // missing-metadata error.
            var featElem = rec.GetElementsByNameAndType<ValueElement>(featElemInfo).FirstOrDefault();
            var fldElem = rec.GetElementsByNameAndType<ValueElement>(fldElemInfo).FirstOrDefault();

            // Both elements must exist, otherwise nothing is reported.
            if (featElem == null || fldElem == null)
            {
                return;
            }

            // The test name comes from the checked field, so results are grouped under that field.
            string testName = featElem.TestNameFormat(testingName);
            string imgFeatStr = featElem.GetValueString(featElem.AllowWhiteSpace);

            // Get the images data, as well as the feature in question
            ImageClass imgData = rec.FormattedImage;

            // Features the image format does not provide are skipped silently. The compression
            // algorithm is never skipped, since its check uses the format itself.
            List<eImageFeature> features = imgData.GetAvailableFeatures();

            if (!features.Contains(feat) && feat != eImageFeature.CompressionAlgorithm)
            {
                return;
            }

            uint? imgFeat = imgData.GetFeature(feat);

            // When a feature is listed as available but has no value, an Error is added to fldElem
            // rather than featElem.
            if (!imgFeat.HasValue && feat != eImageFeature.CompressionAlgorithm)
            {
                string warningMsg = $"{feat} is not present in image metadata.";
                fldElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, warningMsg));
                return;
            }

            // Compression algorithm and the two densities parse their own values inside their
            // helpers, so only the other features need an integer here.
            if (!featElem.GetValueUint(out var intFld, false) && feat != eImageFeature.CompressionAlgorithm && feat != eImageFeature.HorizontalDensityUnits && feat != eImageFeature.VerticalDensityUnits)
            {
                featElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, $"{feat} value present ({imgFeatStr}) is not a positive Integer."));
                return;
            }

            string msg;

            switch (feat)
            {
                // The binary flag decides, inside GetCgaResults, whether the field is a table
                // index or a name.
                case eImageFeature.CompressionAlgorithm:
                {
                    featElem.Results.Add(GetCgaResults(testName, imgData, featElem, binary));
                    break;
                }
                // Scale units are judged by format-specific rules rather than plain equality.
                case eImageFeature.ScaleUnits:
                {
                    featElem.Results.Add(GetScaleUnitsResults(testName, imgData, intFld));
                    break;
                }
                // The density helpers get the whole record because they also need the SLC field
                // and the other density field.
                case eImageFeature.HorizontalDensityUnits:
                {
                    featElem.Results.Add(GetHorizontalDensityResults(testName, rec, featElem));
                    break;
                }
                case eImageFeature.VerticalDensityUnits:
                {
                    featElem.Results.Add(GetVerticalDensityResults(testName, rec, featElem));
                    break;
                }
                case eImageFeature.Width:
                case eImageFeature.Height:
                {
                    // JPEG images can list several widths or heights, so the field may match any
                    // of them.
                    if (imgData.Format == eImageFormat.JPEG)
                    {
                        // Use the Magnitude of the Image for correctness
                        featElem.Results.Add(GetJpegWidthOrHeightResults(testName, feat, imgData, intFld));
                    }
                    else
                    {
                        // Other formats must match the single metadata value exactly.
                        var testResult2 = intFld == imgFeat ? eResult.Ok : eResult.Error;
                        string msg2 = $"{intFld} Equals Image {feat} {imgFeat}";
                        featElem.Results.Add(new Result(eLevel.L3, testName, testResult2, msg2));
                    }
                    break;
                }
                // Bit depth, from TestMatchesImageMetadataBpx, is checked here by plain equality
                // with the metadata value.
                default:
                {
                    var testResult = intFld == imgFeat ? eResult.Ok : eResult.Error;
                    msg = $"{intFld} Equals Image {feat} {imgFeat}";

                    featElem.Results.Add(new Result(eLevel.L3, testName, testResult, msg));
                    break;
                }
            }
        }

        /// <summary>
        /// Checks the bit-depth field against the image metadata using the default equality branch.
        /// </summary>
        public static void TestMatchesImageMetadataBpx(RecordElement rec, bool binary = false, string testName = "Matches Image Metadata")
        {
            TestMatchesImageMetadata(rec, eImageFeature.BitDepth, BpxInfo, ImageInfo, binary, testName);
        }

        /// <summary>
        /// Chooses the code or text compression descriptor to match the binary flag before calling
        /// the shared check.
        /// </summary>
        public static void TestMatchesImageMetadataCga(RecordElement rec, bool binary = false, string testName = "Matches Image Metadata")
        {
            Xml_Information featInfo = binary ? CgaCodeInfo : CgaTxtInfo;
            TestMatchesImageMetadata(rec, eImageFeature.CompressionAlgorithm, featInfo, ImageInfo, binary, testName);
        }

        /// <summary>
        /// HLL is checked as the image width, which allows the JPEG multi-value rule.
        /// </summary>
        public static void TestMatchesImageMetadataHll(RecordElement rec, bool binary = false, string testName = "Matches Image Metadata")
        {
            TestMatchesImageMetadata(rec, eImageFeature.Width, HllInfo, ImageInfo, binary, testName);
        }

        /// <summary>
        /// Checks scale units using the PNG and JPEG rules in GetScaleUnitsResults.
        /// </summary>
        public static void TestMatchesImageMetadataSlc(RecordElement rec, bool binary = false, string testName = "Matches Image Metadata")
        {
            TestMatchesImageMetadata(rec, eImageFeature.ScaleUnits, SlcInfo, ImageInfo, binary, testName);
        }

        /// <summary>
        /// Checks horizontal density, which may become an aspect-ratio check depending on SLC.
        /// </summary>
        public static void TestMatchesImageMetadataThps(RecordElement rec, bool binary = false, string testName = "Matches Image Metadata")
        {
            TestMatchesImageMetadata(rec, eImageFeature.HorizontalDensityUnits, ThpsInfo, ImageInfo, binary, testName);
        }

        /// <summary>
        /// Checks vertical density, which may become an aspect-ratio check depending on SLC.
        /// </summary>
        public static void TestMatchesImageMetadataTvps(RecordElement rec, bool binary = false, string testName = "Matches Image Metadata")
        {
            TestMatchesImageMetadata(rec, eImageFeature.VerticalDensityUnits, TvpsInfo, ImageInfo, binary, testName);
        }

        /// <summary>
        /// VLL is checked as the image height, which allows the JPEG multi-value rule.
        /// </summary>
        public static void TestMatchesImageMetadataVll(RecordElement rec, bool binary = false, string testName = "Matches Image Metadata")
        {
            TestMatchesImageMetadata(rec, eImageFeature.Height, VllInfo, ImageInfo, binary, testName);
        }

        #endregion Public Methods
    }
}
