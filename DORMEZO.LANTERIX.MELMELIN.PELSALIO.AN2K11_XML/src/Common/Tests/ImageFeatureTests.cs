using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests
{
    /// <summary>
    /// A set of tests for specified image features
    /// </summary>
    [XmlInclude(typeof(StringBuilder))]
    [XmlInclude(typeof(Result))]
    public static class ImageFeatureTests
    {
        #region Fields

        /// <summary>
        /// Epsilon value for floating point comparison
        /// </summary>
        private const double Epsilon = 0.0001;

        /// <summary>
        /// The xml information for Tvps
        /// </summary>
        private static readonly Xml_Information TvpsInfo = ImageVerticalPixelDensityValueBase.Info;

        /// <summary>
        /// The xml information for Thps
        /// </summary>
        private static readonly Xml_Information ThpsInfo = ImageHorizontalPixelDensityValueBase.Info;

        /// <summary>
        /// The xml information for Image
        /// </summary>
        private static readonly Xml_Information ImageInfo = BinaryBase64ObjectBase.Info;

        /// <summary>
        /// The xml information for Hll
        /// </summary>
        private static readonly Xml_Information HllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;

        /// <summary>
        /// The xml information for Vll
        /// </summary>
        private static readonly Xml_Information VllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;

        /// <summary>
        /// The xml information for Slc
        /// </summary>
        private static readonly Xml_Information SlcInfo = ImageScaleUnitsCodeBase.Info;

        /// <summary>
        /// The xml information for CgaTxt
        /// </summary>
        private static readonly Xml_Information CgaTxtInfo = ImageCompressionAlgorithmTextBase.Info;

        /// <summary>
        /// The xml information for CgaCode
        /// </summary>
        private static readonly Xml_Information CgaCodeInfo =
            Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCompressionAlgorithmCode.Type04_ImageCompressionAlgorithmCode.Info;

        /// <summary>
        /// The xml information for Bpx
        /// </summary>
        private static readonly Xml_Information BpxInfo = ImageBitsPerPixelQuantityBase.Info;

        #endregion

        #region Helper Methods

        /// <summary>
        /// Tests the CGA against the data
        /// </summary>
        /// <param name="testName">The test name.</param>
        /// <param name="imgData">The image data.</param>
        /// <param name="featElem">The feat elem.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        /// <returns></returns>
        public static Result GetCgaResults(string testName, IImage imgData, ValueElement featElem, bool binary)
        {
            string msg;

            // An undetected image format cannot be compared with any compression value, so this
            // yields a warning rather than a failure.
            if (imgData.Format == eImageFormat.Unknown)
            {
                msg = string.Format("Unknown image format or compression algorithm");
                return new Result(eLevel.L3, testName, eResult.Warning, msg);
            }

            // get the cga string
            string valueString = featElem.GetValueString(featElem.AllowWhiteSpace);

            uint value;
            // if the value is not a uint and is binary then return the statement
            if (!featElem.GetValueUint(out value) && binary)
            {
                return new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("CGA value ({0}) is not a positive Integer.", valueString));
            }

            // In binary mode the code was parsed as a number above and is mapped to its name
            // through Table15; in text mode the element's text is used as is, so the parse result
            // is not needed here.
            string valueStr = binary ? Tables.Table15.GetMemberByIndex(value) : valueString;

            // get the eImageFormat for the passed in value
            eImageFormat converted = ImageTypes.StringToImageFormat(valueStr);
            // J2K is remembered separately because a mismatch on it is downgraded to a warning
            // below instead of a failure.
            bool isJ2K = converted == eImageFormat.JPEG2000;

            // check Image type and compare to value element
            eResult results = imgData.Format == converted ? eResult.Ok : eResult.Error;
            msg = string.Format("Compression algorithm ({0}) is specified, and image type ({1}) is detected using Image Metadata", valueStr, imgData.Format);

            // if the j2k is detected from the compression algorithm text then this fails because there 
            // is no j2k code
            if ((results == eResult.Error) && isJ2K)
            {
                results = eResult.Warning;
                msg = string.Format("{0} specified, but {1} detected using Image Metadata", valueStr, imgData.Format);
            }

            // result for test
            return new Result(eLevel.L3, testName, results, msg);
        }

        /// <summary>
        /// Gets the jpeg width or height results.
        /// </summary>
        /// <param name="testName">Name of the test.</param>
        /// <param name="feat">The feat.</param>
        /// <param name="imgData">The img data.</param>
        /// <param name="fldValue">The value.</param>
        /// <returns></returns>
        public static Result GetJpegWidthOrHeightResults(string testName, eImageFeature feat, ImageClass imgData, uint fldValue)
        {
            // get the property value from the image
            uint? prop = imgData.GetFeature(feat);
            // A missing image value (null) always fails, even though the lifted comparison alone
            // would already be false.
            var results = prop == fldValue && prop.HasValue ? eResult.Ok : eResult.Error;
            string msg;

            // if the values match then simply return the result 
            if (results == eResult.Ok)
            {
                return new Result(eLevel.L3, testName, results, string.Format("{0} equals Image {1} {2}", fldValue, feat, prop));
            }

            // This cast assumes the caller has already checked that the image format is Jpeg, as
            // TestMatchesImageMetadata does.
            var jpeg = (JPEG)imgData;

            // get the list of valid values
            var validValues = (feat == eImageFeature.Height) ? jpeg.GetHeights() : jpeg.GetWidths();

            // check that there is a list of feature values
            if (validValues.Count == 0)
            {
                return new Result(eLevel.L3, testName, eResult.Error, "No values specified in Image Metadata");
            }

            // there is only one value expected
            if (validValues.Count == 1)
            {
                // check if the list matches the value passed in
                results = (fldValue == validValues[0]) ? eResult.Ok : eResult.Error;
                msg = string.Format("{0} equals Image {1} {2}", fldValue, feat, validValues[0]);
                return new Result(eLevel.L3, testName, results, msg);
            }

            // this will check if the value exists in the given list
            var result = AssertTest.MemberOf(eLevel.L3, testName, fldValue, validValues.ToArray());
            results = result.Results;

            string values = string.Empty;

            // move the data from the list to a single string
            values = validValues.Aggregate(values, (current, uValid) => current + (uValid + ", "));
            // The aggregate leaves a trailing ", ", so the text is cut at the last comma; for
            // example, "500, 512, " becomes "500, 512".
            values = values.Remove(values.LastIndexOf(','));

            msg = string.Format("{0} Member Of Image {1} values present in Image {2}", fldValue, feat, values);
            return new Result(eLevel.L3, testName, results, msg);
        }

        /// <summary>
        /// Gets the scale units results.
        /// </summary>
        /// <param name="testName">Name of the test.</param>
        /// <param name="imgData">The img data.</param>
        /// <param name="scaleUnitsElemValue">The scale units elem value.</param>
        /// <returns></returns>
        public static Result GetScaleUnitsResults(string testName, IImage imgData, uint scaleUnitsElemValue)
        {
            var imgScaleUnits = imgData.GetFeature(eImageFeature.ScaleUnits);
            string msg;
            eResult results;
            switch (imgData.Format)
            {
                case eImageFormat.PNG:
                    // For PNG, element values 1 and 2 are both accepted only when the image
                    // reports scale unit 1, because the PNG image value does not tell inches from
                    // centimetres.
                    if (scaleUnitsElemValue == 1 || scaleUnitsElemValue == 2)
                    {
                        results = imgScaleUnits == 1 ? eResult.Ok : eResult.Error;
                        msg = string.Format("Value equals {0}, so Image {1} value {2} equals (1)",
                            scaleUnitsElemValue, eImageFeature.ScaleUnits, imgScaleUnits);
                        return new Result(eLevel.L3, testName, results, msg);
                    }

                    // A value of 0 means no scale is given, so there is nothing to compare and the
                    // test passes.
                    if (scaleUnitsElemValue == 0)
                    {
                        results = eResult.Ok;
                        msg = string.Format("Value equals {0}, so no scale provided", scaleUnitsElemValue);
                        return new Result(eLevel.L3, testName, results, msg);
                    }

                    results = eResult.Error;
                    msg = string.Format("Value {0}, not supported", scaleUnitsElemValue);
                    return new Result(eLevel.L3, testName, results, msg);

                case eImageFormat.JPEG:
                    // For JPEG, a value of 0 passes without consulting the image; any other value
                    // must equal the image's unit code exactly.
                    if (scaleUnitsElemValue == 0)
                    {
                        results = eResult.Ok;
                        msg = string.Format("Value equals {0}, so no scale provided", scaleUnitsElemValue);
                        return new Result(eLevel.L3, testName, results, msg);
                    }

                    results = imgScaleUnits == scaleUnitsElemValue ? eResult.Ok : eResult.Error;
                    msg = string.Format("{0} equals image {1} {2}", scaleUnitsElemValue, eImageFeature.ScaleUnits,
                        imgScaleUnits);
                    return new Result(eLevel.L3, testName, results, msg);

                // Formats other than PNG and JPEG get a warning, not a failure, because their
                // scale units are not checked here.
                default:
                    results = eResult.Warning;
                    msg = string.Format("Not supported for image type {0}", imgData.Format);
                    return new Result(eLevel.L3, testName, results, msg);
            }
        }

        /// <summary>
        /// Gets the horizontal density results.
        /// </summary>
        /// <param name="testName">Name of the test.</param>
        /// <param name="rec">The rec.</param>
        /// <param name="featElem">The feat elem.</param>
        /// <returns></returns>
        public static Result GetHorizontalDensityResults(string testName, Record rec, ValueElement featElem)
        {
            var imgThps = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits);
            var imgType = rec.FormattedImage.Format;
            string valueString = featElem.GetValueString(featElem.AllowWhiteSpace);

            uint thpsval;
            // check for uint
            if (!featElem.GetValueUint(out thpsval))
            {
                return new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("Horizontal Density value ({0}) is not a positive Integer.", valueString));
            }

            // no data then there is no comparison
            if (imgThps == null)
            {
                return new Result(eLevel.L3, testName, eResult.Warning,
                    string.Format("Could not find Image Horizontal Density Value"));
            }

            // Get the slc element
            var slcElem = rec.GetElementsByNameAndType<ValueElement>(SlcInfo).FirstOrDefault();

            // test cannot be done
            if (slcElem == null)
            {
                return new Result(eLevel.L3, testName, eResult.Warning,
                    string.Format("Result based on missing SLC element"));
            }

            // check for uint
            string valString = slcElem.GetValueString(slcElem.AllowWhiteSpace);
            uint slc;
            if (!slcElem.GetValueUint(out slc))
            {
                return new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("SLC value ({0}) is not a positive Integer.", valString));
            }

            // The vertical image density is required here even for the horizontal test, because
            // SLC values other than 1 and 2 switch to an aspect ratio comparison.
            uint? imgTvps = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits);

            // no data so no comparison
            if (imgTvps == null)
            {
                return new Result(eLevel.L3, testName, eResult.Warning,
                    string.Format("Could not find Image Vertical Density Value"));
            }

            eResult results;
            string msg;

            // check type of image
            switch (imgType)
            {
                // format type is png
                case eImageFormat.PNG:
                    // check for 1 or 2 in the value element
                    // there is no check for all other version because the values are in a seperate spec.
                    if (slc == 1 || slc == 2)
                    {
                        // convert value to meters for image
                        double convValue = (slc == 1) ? (0.0254) : (0.01);
                        string msgSubFix = (slc == 1) ? "meters/inch" : "meters/cm";

                        // find round up and round down for value
                        double product = convValue * imgThps.Value;
                        // Both the floor and the ceiling are accepted, so that an element value of
                        // 500 still matches a density that lands just below or above a whole
                        // number.
                        uint roundDown = (uint)Math.Floor(product);
                        uint roundUp = (uint)Math.Ceiling(product);

                        // if either converted value matches the value element then pass
                        bool match1 = roundDown == thpsval;
                        bool match2 = roundUp == thpsval;
                        results = match1 || match2 ? eResult.Ok : eResult.Error;

                        // format message
                        msg =
                            $"{thpsval} Equals Image {eImageFeature.HorizontalDensityUnits} Value ({imgThps} * {convValue} {msgSubFix}) Rounded Up {roundUp} Or Rounded Down {roundDown}";

                        // return the result
                        return new Result(eLevel.L3, testName, results, msg);
                    }
                    // With SLC values other than 1 and 2 the densities only give a ratio, so the
                    // element pair is compared with the image pair as an aspect ratio.
                    var valElem = rec.GetElementsByNameAndType<ValueElement>(TvpsInfo).FirstOrDefault();
                    if (valElem == null)
                    {
                        return new Result(eLevel.L3, testName, eResult.Warning,
                            string.Format("Result based on missing TVPS element"));
                    }

                    // check for uint
                    string valElemStringTvps = valElem.GetValueString(valElem.AllowWhiteSpace);
                    uint tvpsVal;
                    if (!valElem.GetValueUint(out tvpsVal))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error,
                            string.Format("Vertical density value ({0}) is not a positive Integer.", valElemStringTvps));
                    }

                    // calculate aspect ratios
                    double valueRatio = ((double)thpsval) / (tvpsVal);
                    double imgRatio = ((double)imgThps.Value) / imgTvps.Value;
                    // Ratios must agree within Epsilon (0.0001); exact double equality would
                    // reject ratios that differ only by rounding.
                    results = Math.Abs(valueRatio - imgRatio) < Epsilon ? eResult.Ok : eResult.Error;

                    // set the test name based on image type
                    testName = featElem.TestNameFormat("Aspect ratio matches Image Metadata");

                    // format message for result
                    msg =
                        $"Aspect ratio {thpsval}/{tvpsVal} equals Image aspect ratio {imgThps}/{imgTvps}";

                    return new Result(eLevel.L3, testName, results, msg);

                case eImageFormat.JPEG:
                    // check the scale units for 1 or 2
                    // there is no check for all other version because the values are in a seperate spec.
                    if (slc == 1 || slc == 2)
                    {
                        // A JPEG stores density in the same units as the element, so no conversion
                        // is needed and the values must be equal.
                        results = imgThps == thpsval ? eResult.Ok : eResult.Error;
                        msg = $"{thpsval} equals Image {eImageFeature.HorizontalDensityUnits} {imgThps}";
                        return new Result(eLevel.L3, testName, results, msg);
                    }

                    // get Tvps element
                    var valElemTvps = rec.GetElementsByNameAndType<ValueElement>(TvpsInfo).FirstOrDefault();
                    if (valElemTvps == null)
                    {
                        return new Result(eLevel.L3, testName, eResult.Warning,
                            string.Format("Result based on missing TVPS element"));
                    }

                    // check for uint
                    string valElemStrTvps = valElemTvps.GetValueString(valElemTvps.AllowWhiteSpace);
                    // tvpsVal is declared in the PNG case and reused here; a switch section shares
                    // its scope with the whole switch block.
                    if (!valElemTvps.GetValueUint(out tvpsVal))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error,
                            string.Format("Vertical density value ({0}) is not a positive Integer.", valElemStrTvps));
                    }

                    // calculate aspect ratios
                    valueRatio = ((double)thpsval) / (tvpsVal);
                    imgRatio = ((double)imgThps.Value) / imgTvps.Value;
                    results = Math.Abs(valueRatio - imgRatio) < Epsilon ? eResult.Ok : eResult.Error;

                    // set test name based on slc
                    testName = featElem.TestNameFormat("Aspect ratio matches Image Metadata");

                    // format message for results
                    msg = $"Aspect ratio {thpsval}/{tvpsVal} equals Image aspect Ratio {imgThps}/{imgTvps}";

                    return new Result(eLevel.L3, testName, results, msg);

                // Formats other than PNG and JPEG get a warning instead of a failure.
                default:
                    results = eResult.Warning;
                    msg = $"Not Supported For Image Type {imgType}";
                    return new Result(eLevel.L3, testName, results, msg);
            }
        }

        /// <summary>
        /// Gets the vertical density results.
        /// </summary>
        /// <param name="testName">Name of the test.</param>
        /// <param name="rec">The rec.</param>
        /// <param name="featElem">The feat elem.</param>
        /// <returns></returns>
        public static Result GetVerticalDensityResults(string testName, Record rec, ValueElement featElem)
        {
            var imgTvps = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits);
            // Unlike the horizontal test, this checks the image value before parsing the element,
            // so a missing image density gives a warning even when the element is malformed.
            if (imgTvps == null)
            {
                return new Result(eLevel.L3, testName, eResult.Warning,
                    string.Format("Could not find Image Vertical Density Value"));
            }

            var imgType = rec.FormattedImage.Format;
            string valueString = featElem.GetValueString(featElem.AllowWhiteSpace);

            uint tvpsval;
            // if this value is not a uint return
            if (!featElem.GetValueUint(out tvpsval))
            {
                return new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("Vertical density value ({0}) is not a positive Integer.", valueString));
            }

            var imgThps = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits);
            // get the value
            if (imgThps == null)
            {
                return new Result(eLevel.L3, testName, eResult.Warning,
                    string.Format("Could not find Image Horizontal Density Value"));
            }

            var slcElem = rec.GetElementsByNameAndType<ValueElement>(SlcInfo).FirstOrDefault();

            // return because the element does not exist
            if (slcElem == null)
            {
                return new Result(eLevel.L3, testName, eResult.Warning,
                    string.Format("Result based on missing SLC element"));
            }

            // check if the value is a uint
            string valString = slcElem.GetValueString(slcElem.AllowWhiteSpace);
            uint slc;
            if (!slcElem.GetValueUint(out slc))
            {
                return new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("SLC value ({0}) is not a positive Integer.", valString));
            }


            eResult results;
            string msg;
            switch (imgType)
            {
                // image type is png
                case eImageFormat.PNG:
                    if (slc == 1 || slc == 2)
                    {
                        // convert value to meters for image
                        double convValue = (slc == 1) ? (0.0254) : (0.01);
                        string msgSubFix = (slc == 1) ? "meters/inch" : "meters/cm";

                        // find round up and round down for value
                        double product = convValue * imgTvps.Value;
                        uint roundDown = (uint)Math.Floor(product);
                        uint roundUp = (uint)Math.Ceiling(product);

                        // if either converted value matches the value element then pass
                        bool match1 = roundDown == tvpsval;
                        bool match2 = roundUp == tvpsval;
                        results = match1 || match2 ? eResult.Ok : eResult.Error;

                        // format message
                        msg =
                            $"{tvpsval} Equals Image {eImageFeature.VerticalDensityUnits} Value ({imgTvps} * {convValue} {msgSubFix}) Rounded Up {roundUp} Or Rounded Down {roundDown}";

                        // return the result
                        return new Result(eLevel.L3, testName, results, msg);
                    }

                    // find the thps
                    var thpsValElem = rec.GetElementsByNameAndType<ValueElement>(ThpsInfo).FirstOrDefault();
                    // thps is not there so we cannot perform the test
                    if (thpsValElem == null)
                    {
                        return new Result(eLevel.L3, testName, eResult.Warning,
                            string.Format("Result based on missing THPS element"));
                    }

                    // check for uint
                    string valStrThpsr = thpsValElem.GetValueString(thpsValElem.AllowWhiteSpace);
                    uint thpsval;
                    if (!thpsValElem.GetValueUint(out thpsval))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error,
                            string.Format("Horizontal density value ({0}) is not a positive Integer.", valStrThpsr));
                    }

                    // do the aspect ratios match
                    double valueRatio = ((double)thpsval) / tvpsval;
                    double imgRatio = ((double)imgThps.Value) / imgTvps.Value;
                    results = Math.Abs(valueRatio - imgRatio) < Epsilon ? eResult.Ok : eResult.Error;

                    // set the test name
                    testName = featElem.TestNameFormat("Aspect ratio matches Image Metadata");

                    // format message
                    msg =
                        $"Aspect ratio {thpsval}/{tvpsval} equals Image aspect ratio {imgThps}/{imgTvps}";

                    return new Result(eLevel.L3, testName, results, msg);

                case eImageFormat.JPEG:
                    if (slc == 1 || slc == 2)
                    {
                        results = imgTvps == tvpsval ? eResult.Ok : eResult.Error;
                        msg = $"{tvpsval} equals Image {eImageFeature.VerticalDensityUnits} {imgTvps}";
                        return new Result(eLevel.L3, testName, results, msg);
                    }

                    // check the horizontal pixel density
                    var thpsElems = rec.GetElementsByNameAndType<ValueElement>(ThpsInfo).FirstOrDefault();

                    // thps is not there so we cannot perform the test
                    if (thpsElems == null)
                    {
                        return new Result(eLevel.L3, testName, eResult.Warning,
                            string.Format("Result Based On Missing THPS Field"));
                    }

                    // check for uint
                    string valElemstrThps = thpsElems.GetValueString(thpsElems.AllowWhiteSpace);
                    // thpsval is declared in the PNG case and reused here through the shared
                    // switch scope.
                    if (!thpsElems.GetValueUint(out thpsval))
                    {
                        return new Result(eLevel.L3, testName, eResult.Error,
                            string.Format("Horizontal density value ({0}) is not a positive Integer.", valElemstrThps));
                    }

                    // perform test
                    valueRatio = ((double)thpsval) / tvpsval;
                    imgRatio = ((double)imgThps.Value) / imgTvps.Value;

                    // compare the values
                    results = Math.Abs(valueRatio - imgRatio) < Epsilon ? eResult.Ok : eResult.Error;

                    // set the test name
                    testName = featElem.TestNameFormat("Aspect Ratio Matches Metadata");

                    msg = $"Aspect Ratio {thpsval}/{tvpsval} Equals Image Aspect Ratio {imgThps}/{imgTvps}";

                    return new Result(eLevel.L3, testName, results, msg);

                default:
                    results = eResult.Warning;
                    msg = $"Not Supported For Image Type {imgType}";
                    return new Result(eLevel.L3, testName, results, msg);
            }
        }

        #endregion

        #region Test Methods

        /// <summary>
        /// Tests the uncompressed image data length against the line lengths
        /// </summary>
        /// <param name="rec">The record.</param>
        /// <param name="gcaInfo">The gca info.</param>
        /// <param name="hllInfo">The HLL info.</param>
        /// <param name="vllInfo">The VLL info.</param>
        /// <param name="imgInfo">The img info.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void ImageDataUncompressedLength(Record rec, Xml_Information gcaInfo,
            Xml_Information hllInfo, Xml_Information vllInfo, Xml_Information imgInfo, bool binary = false)
        {
            // no record then return
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            // get the three test elements
            var hllElem = rec.GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
            var vllElem = rec.GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();
            var gcaElem = rec.GetElementsByNameAndType<ValueElement>(gcaInfo).FirstOrDefault();
            var imgElem = rec.GetElementsByNameAndType<ValueElement>(imgInfo).FirstOrDefault();

            // if any is null we cannot perform the test
            if (hllElem == null || vllElem == null || gcaElem == null || imgElem == null)
            {
                return;
            }

            // format test name
            string testName = imgElem.TestNameFormat("Uncompressed Image Length");

            // get the values for the elements
            string hllElemStr = hllElem.GetValueString(hllElem.AllowWhiteSpace);
            string vllElemStr = vllElem.GetValueString(vllElem.AllowWhiteSpace);
            string gcaValueString = gcaElem.GetValueString(gcaElem.AllowWhiteSpace);
            string imgValString = imgElem.GetValueString(imgElem.AllowWhiteSpace);

            var passNone = false;
            uint value;
            // binary
            if (binary)
            {
                // if we got a value make sure it is zero
                if (gcaElem.GetValueUint(out value))
                {
                    // In binary records a compression code of 0 means uncompressed; if the code
                    // does not parse, passNone stays false and the test is skipped.
                    passNone = (value == 0);
                }
            }
            else
            {
                // we need to have a value of NONE for this to be used
                passNone = gcaValueString.Equals("NONE");
            }

            // none so we need to return
            if (passNone == false)
            {
                return;
            }

            // data to calculate
            uint hllVal;
            uint vllVal;

            // get the values
            if (!hllElem.GetValueUint(out hllVal))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, string.Format("HLL value ({0}) is not a positive Integer", hllElemStr)));
                return;
            }

            if (!vllElem.GetValueUint(out vllVal))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, string.Format("VLL value ({0}) is not a positive Integer", vllElemStr)));
                return;
            }


            // multiply the two values
            uint product = hllVal * vllVal;

            // check they are equal
            eResult results = (product == imgValString.Length) ? eResult.Ok : eResult.Error;

            // result for test
            string msg = string.Format("Length of Image ({0}) equals element <{1}> value ({2}) times element <{3}> value ({4})",
                imgValString.Length,
                hllInfo, hllVal,
                vllInfo, vllVal
                );

            imgElem.Results.Add(new Result(eLevel.L3, testName, results, msg));
        }

        /// <summary>
        /// Tests the match image metadata HLL.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadataHll(Record rec, bool binary = false)
        {
            TestMatchesImageMetadata(rec, eImageFeature.Width, HllInfo, ImageInfo, binary);
        }

        /// <summary>
        /// Tests the match image metadata VLL.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadataVll(Record rec, bool binary = false)
        {
            TestMatchesImageMetadata(rec, eImageFeature.Height, VllInfo, ImageInfo, binary);
        }

        /// <summary>
        /// Tests the match image metadata SLC.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadataSlc(Record rec, bool binary = false)
        {
            TestMatchesImageMetadata(rec, eImageFeature.ScaleUnits, SlcInfo, ImageInfo, binary);
        }

        /// <summary>
        /// Tests the match image metadata thps.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadataThps(Record rec, bool binary = false)
        {
            TestMatchesImageMetadata(rec, eImageFeature.HorizontalDensityUnits, ThpsInfo, ImageInfo, binary);
        }

        /// <summary>
        /// Tests the match image metadata tvps.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadataTvps(Record rec, bool binary = false)
        {
            TestMatchesImageMetadata(rec, eImageFeature.VerticalDensityUnits, TvpsInfo, ImageInfo, binary);
        }

        /// <summary>
        /// Tests the match image metadata cga.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadataCga(Record rec, bool binary = false)
        {
            var cga = (binary) ? CgaCodeInfo : CgaTxtInfo;
            // Binary records carry the compression as a numeric code element and text records as a
            // name element, so the element looked up depends on the mode.
            TestMatchesImageMetadata(rec, eImageFeature.CompressionAlgorithm, cga, ImageInfo, binary);
        }

        /// <summary>
        /// Tests the match image metadata BPX.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadataBpx(Record rec, bool binary = false)
        {
            TestMatchesImageMetadata(rec, eImageFeature.BitDepth, BpxInfo, ImageInfo, binary);
        }

        /// <summary>
        /// Tests the match image metadata.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="feat">The feat.</param>
        /// <param name="featElemInfo">The feat elem info.</param>
        /// <param name="fldElemInfo">The FLD elem info.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestMatchesImageMetadata(Record rec, eImageFeature feat, Xml_Information featElemInfo,
            Xml_Information fldElemInfo, bool binary = false)
        {
            // return if no rec specified
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            // find the test and field element 
            var featElem = rec.GetElementsByNameAndType<ValueElement>(featElemInfo).FirstOrDefault();
            var fldElem = rec.GetElementsByNameAndType<ValueElement>(fldElemInfo).FirstOrDefault();

            // if we did not get either element quit
            if (featElem == null || fldElem == null)
            {
                return;
            }

            // set the test name
            string testName = featElem.TestNameFormat("Matches Image Metadata");
            string valString = featElem.GetValueString(featElem.AllowWhiteSpace);
            var img = rec.FormattedImage;

            // get the list of available features from the image 
            List<eImageFeature> feats = img.GetAvailableFeatures();

            // feature not available in the image
            if (!feats.Contains(feat) && feat != eImageFeature.CompressionAlgorithm)
            {
                return;
            }

            var prop = img.GetFeature(feat);

            // the feature specified is not available 
            if (prop == null && feat != eImageFeature.CompressionAlgorithm)
            {
                string msgNoFeat = $"{feat} is not present in image metadata.";
                fldElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error, msgNoFeat));
                return;
            }

            // do a uint check if needed
            uint value;
            // CGA and both densities parse their own elements in the helpers, because text CGA
            // values and the aspect ratio paths need the raw element; so the generic number check
            // is skipped for them.
            var done = feat == eImageFeature.CompressionAlgorithm || feat == eImageFeature.HorizontalDensityUnits || feat == eImageFeature.VerticalDensityUnits;
            if (!featElem.GetValueUint(out value) && !done)
            {
                featElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("{0} value present ({1}) is not a positive Integer.", feat, valString)));
                return;
            }

            // switch to determine what action to perform
            switch (feat)
            {
                case eImageFeature.CompressionAlgorithm:
                    featElem.Results.Add(GetCgaResults(testName, img, featElem, binary));
                    break; // leave switch because we have completed our task

                case eImageFeature.ScaleUnits:
                    // value is only guaranteed to be parsed for features outside the "done" set,
                    // and ScaleUnits is one of them.
                    featElem.Results.Add(GetScaleUnitsResults(testName, img, value));
                    break;

                case eImageFeature.HorizontalDensityUnits:
                    featElem.Results.Add(GetHorizontalDensityResults(testName, rec, featElem));
                    break;

                case eImageFeature.VerticalDensityUnits:
                    featElem.Results.Add(GetVerticalDensityResults(testName, rec, featElem));
                    break;

                case eImageFeature.Width:
                case eImageFeature.Height:
                    // check if there is a match 
                    if (img.Format == eImageFormat.JPEG)
                    {
                        featElem.Results.Add(GetJpegWidthOrHeightResults(testName, feat, img, value));
                    }
                    else
                    {
                        // The comparison against uint? is false when prop is null, so a missing
                        // image value fails.
                        eResult results = (value == prop) && prop != null ? eResult.Ok : eResult.Error;

                        // format message
                        string msg = $"{value} Equals Image {feat} {prop}";

                        featElem.Results.Add(new Result(eLevel.L3, testName, results, msg));
                    }
                    break;

                // default because all other results would be as follows
                default:
                    // check if there is a match 
                    {
                        eResult results = (value == prop) && prop != null ? eResult.Ok : eResult.Error;

                        // format message
                        string msg = $"{value} Equals Image {feat} {prop}";

                        featElem.Results.Add(new Result(eLevel.L3, testName, results, msg));
                    }
                    break;
            }
        }

        /// <summary>
        /// Tests the uncompressed image data length.
        /// </summary>
        /// <param name="rec">The rec.</param>
        /// <param name="binary">if set to <c>true</c> [binary].</param>
        public static void TestImageDataUncompressedLength(Record rec, bool binary = false)
        {
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            // get the three test elements
            var hllElem = rec.GetElementsByNameAndType<ValueElement>(HllInfo).FirstOrDefault();
            var vllElem = rec.GetElementsByNameAndType<ValueElement>(VllInfo).FirstOrDefault();
            // The compression element depends on the mode, the same way as in
            // TestMatchesImageMetadataCga.
            var gcaElem = rec.GetElementsByNameAndType<ValueElement>((binary) ? CgaCodeInfo : CgaTxtInfo).FirstOrDefault();
            // The image is looked up as a binary object here, so its decoded bytes can be measured
            // instead of its text.
            var imgElem = rec.GetElementsByNameAndType<BinaryBase64ObjectBase>(ImageInfo).FirstOrDefault();

            // if any is null we cannot perform the test
            if (hllElem == null || vllElem == null || gcaElem == null || imgElem == null)
            {
                return;
            }

            // format test name
            string testName = imgElem.TestNameFormat("Uncompressed Image Length");

            var passNone = false;
            uint value;
            // binary
            if (binary)
            {
                // if we got a value make sure it is zero
                if (gcaElem.GetValueUint(out value))
                {
                    // A compression code of 0 means uncompressed; an unparsable code leaves
                    // passNone false and skips the test.
                    passNone = (value == 0);
                }
            }
            else
            {
                // we need to have a value of NONE for this to be used
                passNone = gcaElem.GetValueString(gcaElem.AllowWhiteSpace).Equals("NONE");
            }

            // none so we need to return
            if (passNone == false)
            {
                return;
            }

            // data to calculate
            uint hllVal;
            uint vllVal;

            // get the values
            if (!hllElem.GetValueUint(out hllVal))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("HLL value ({0}) is not a positive Integer", hllElem.GetValueString(hllElem.AllowWhiteSpace))));
                return;
            }

            if (!vllElem.GetValueUint(out vllVal))
            {
                imgElem.Results.Add(new Result(eLevel.L3, testName, eResult.Error,
                    string.Format("VLL value ({0}) is not a positive Integer", vllElem.GetValueString(vllElem.AllowWhiteSpace))));
                return;
            }

            // get the image value
            byte[] imgvalue;
            // The decoded byte array is used, so the length compared is a byte count, unlike
            // ImageDataUncompressedLength, which uses the string length.
            imgElem.GetBinaryImageValue(out imgvalue);

            // multiply the two values
            uint product = hllVal * vllVal;

            // check they are equal
            eResult results = (product == imgvalue.Length) ? eResult.Ok : eResult.Error;

            // result for test
            string msg = string.Format("Length of Image ({0}) equals element <{1}> value ({2}) times element <{3}> value ({4})",
                imgvalue.Length,
                HllInfo.FullyQualifiedElementName, hllVal,
                VllInfo.FullyQualifiedElementName, vllVal
                );

            imgElem.Results.Add(new Result(eLevel.L3, testName, results, msg));
        }

        /// <summary>
        /// Tests the type of the image format valid.
        /// </summary>
        /// <param name="rec">The rec.</param>
        public static void TestImageFormatValid(Record rec)
        {
            // quit if there are no elements
            if (rec == null || rec.Elements.Count == 0)
            {
                return;
            }

            // get the image element
            var element = rec.GetElementsByNameAndType<BinaryBase64ObjectBase>(ImageInfo).FirstOrDefault();

            // element does not exist
            if (element == null)
            {
                return;
            }

            // get the FormattedImage
            var img = rec.FormattedImage;

            // if the image did not load then return
            if (img == null)
            {
                // A record whose image could not be loaded gets no format result at all.
                return;
            }

            // test the image
            List<Result> results = img.Test(true);

            // create string builder to store display results        
            var imgResults = new StringBuilder(
                $"Metadata must match specified image format: {rec.ImageFormat}. ");

            // get the list of failures
            var collected3 = results.Where(res => res.Results == eResult.Error || res.Results == eResult.Message).Select(res => res.Test).ToList();
            // if fails found
            if (collected3.Count > 0)
            {
                // join with comma
                string entry = CsvFormat.GetCsvFromList(collected3, true);
                // format display message
                imgResults.Append(string.Format("The following tests failed: ({0}). ", entry));
            }

            // get the list of passes
            var collected1 = results.Where(res => res.Results == eResult.Ok).Select(res => res.Test).ToList();

            // if passes found
            if (collected1.Count > 0)
            {
                // join with comma
                string entry = CsvFormat.GetCsvFromList(collected1, true);
                // format message
                imgResults.Append(string.Format("The following tests passed: ({0}). ", entry));
            }

            // get the warnings
            var collected2 = results.Where(res => res.Results == eResult.Warning).Select(res => res.Test).ToList();

            // warnings found
            if (collected2.Count > 0)
            {
                // join with comma
                string entry = CsvFormat.GetCsvFromList(collected2, true);
                // format the message
                imgResults.Append(string.Format("The following warnings were reported: ({0}). ", entry));
            }

            // if we failed add failure result
            var imgResult = collected3.Count > 0 ? eResult.Error : eResult.Ok;
            // The summary result is added before the individual results, so it comes first in the
            // element's list.
            string testName = element.TestNameFormat("Valid Image Format");

            // add the new result
            element.Results.Add(new Result(eLevel.L3, testName, imgResult, imgResults.ToString()));

            // add the test results for the image
            element.Results.AddRange(results);

            return;
        }

        #endregion
    }
}
