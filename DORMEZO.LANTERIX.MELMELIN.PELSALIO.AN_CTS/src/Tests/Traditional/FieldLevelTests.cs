using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.InformationItem;
using TaggedInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    /// <summary>
    /// Provides a basic set of "single" field testing that can be performed within a given Record.
    /// </summary>
    public class FieldLevelTests : FieldLevelTestsBase
    {
        #region Constants

        /// <summary>
        /// Name of the test performed to measure the number of Sub-fields.
        /// </summary>
        protected const String SubfieldCountName = "SubfieldCount";

        /// <summary>
        /// Tolerance for comparing aspect ratios, which are computed in double precision from
        /// integer densities.
        /// </summary>
        protected const double Epsilon = 0.0001d;
        #endregion

        #region Public Methods

        /// <summary>
        /// Checks a test condition that says:
        /// The presence of a particular information item depends on if another is present.
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        /// <param name="ifVd">The information item to check first.</param>
        /// <param name="thenVd">The information item that is conditional upone the state of the 1st information item.</param>
        /// <param name="iff">If true, the test enforces the "If and only if" test.</param>
        /// <param name="ifSfIdx">The sub-field index to check if item is required to be present or not</param>
        /// <param name="thenSfIdx">The sub-field index that is conditional upon first check.</param>
        /// <param name="ifIiIdx">The information item index to check if item is required to be present or not</param>
        /// <param name="thenIiIdx">The information item index that is conditional upon first check.</param>
        public virtual void AddTestCondIfItemPresentThenItemPresent(TraditionalField fld, ValueDescriptions ifVd, ValueDescriptions thenVd,
            Boolean iff = false, int? ifSfIdx = null, int? thenSfIdx = null, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            // All four conditional helpers name their test from the two mnemonics, so two
            // conditions between the same pair share a name.
            String testName = fld.TestNameFormat($"{ifVd.Mnemonic}-{thenVd.Mnemonic}-Conditional");
            TestCondIfItemPresentThenItemPresent(testName, fld, ifVd, thenVd,
                ifSfIdx, thenSfIdx, ifIiIdx, thenIiIdx, iff);
        } // AddTestCondIfItemPresentThenItemPresent

        /// <summary>
        /// Checks a test condition that says:
        /// The presence of Information Item depends upon the value contained in another Information Item.
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        /// <param name="ifVd">The Information Item value to check first.</param>
        /// <param name="thenVd">The information item that is conditional upone the value of the 1st Information Item.</param>
        /// <param name="thenVt">The value constraint that the second Information Item must meet.</param>
        /// <param name="iff">If true, the test enforces the "If and only if" test.</param>
        /// <param name="passIfAnyValid">True: Test Condition passes if any value is equal to specified <paramref name="thenVt"/>,
        /// False: Test Condition passes if all values are equal to <paramref name="thenVt"/>.</param>
        /// <param name="ifSfIdx">The sub-field index to check if item is required to be present or not</param>
        /// <param name="thenSfIdx">The sub-field index that is conditional upon first check.</param>
        /// <param name="ifIiIdx">The information item index to check if item is required to be present or not</param>
        /// <param name="thenIiIdx">The information item index that is conditional upon first check.</param>
        public virtual void AddTestCondIfItemPresentThenValueConstraint(TraditionalField fld, ValueDescriptions ifVd, ValueDescriptions thenVd,
            ValueTest thenVt, Boolean iff = false, Boolean passIfAnyValid = false,
            int? ifSfIdx = null, int? thenSfIdx = null, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            String testName = fld.TestNameFormat($"{ifVd.Mnemonic}-{thenVd.Mnemonic}-Conditional");
            TestCondIfItemPresentThenValueConstraint(testName, fld, ifVd, thenVd, thenVt,
                ifSfIdx, thenSfIdx, ifIiIdx, thenIiIdx, iff, passIfAnyValid);
        } // AddTestCondIfItemPresentThenValueConstraint

        /// <summary>
        /// Checks a test condition that says:
        /// The value present in Information Item depends upon if,
        /// Another Information Item is present.
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        /// <param name="ifVd">The Information Item value to check first.</param>
        /// <param name="thenVd">The Information Item that is conditional upon the presence of the 1st Information Item.</param>
        /// <param name="ifVt">The value constraint that the first Information Item must meet.</param>
        /// <param name="iff">If true, the test enforces the "If and only if" test.</param>
        /// <param name="passIfAnyValid">True: Test Condition passes if any value is equal to specified <paramref name="ifVt"/>,
        /// False: Test Condition passes if all values are equal to <paramref name="ifVt"/>.</param>
        /// <param name="ifSfIdx">The sub-field index to check if Information Item is required to be present or not</param>
        /// <param name="thenSfIdx">The sub-field index that is conditional upon first check.</param>
        /// <param name="ifIiIdx">The Information Item index to check if item is required to be present or not</param>
        /// <param name="thenIiIdx">The Information Item index that is conditional upon first check.</param>
        public virtual void AddTestCondIfValueConstraintThenItemPresent(TraditionalField fld, ValueDescriptions ifVd, ValueTest ifVt,
            ValueDescriptions thenVd, Boolean iff = false, Boolean passIfAnyValid = false,
            int? ifSfIdx = null, int? thenSfIdx = null, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            String testName = fld.TestNameFormat($"{ifVd.Mnemonic}-{thenVd.Mnemonic}-Conditional");
            TestCondIfValueConstraintThenItemPresent(testName, fld, ifVd, ifVt, thenVd,
                ifSfIdx, thenSfIdx, ifIiIdx, thenIiIdx, iff, passIfAnyValid);
        } // AddTestCondIfValueConstraintThenItemPresent

        /// <summary>
        /// Checks a test condition that says:
        /// The value contained within an Information item depends on 
        /// the value contained within another Information item.
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        /// <param name="ifVd">The Information Item value to check first.</param>
        /// <param name="thenVd">The Information Item that is conditional upon the value of the 1st Information Item.</param>
        /// <param name="ifVt">The value constraint that the first Information Item must meet.</param>
        /// <param name="thenVt">The value constraint that the second Information Item must meet.</param>
        /// <param name="iff">If true, the test enforces the "If and only if" test.</param>
        /// <param name="passIfAnyValidIfCond">True: Test Condition passes if any value is equal to specified <paramref name="ifVt"/>,
        /// False: Test Condition passes if all values are equal to <paramref name="ifVt"/>.</param>
        /// <param name="passIfAnyValidThenCond">True: Test Condition passes if any value is equal to specified <paramref name="thenVt"/>,
        /// False: Test Condition passes if all values are equal to <paramref name="thenVt"/>.</param>
        /// <param name="ifSfIdx">The sub-field index to check if item is required to be present or not</param>
        /// <param name="thenSfIdx">The sub-field index that is conditional upon first check.</param>
        /// <param name="ifIiIdx">The information item index to check if item is required to be present or not</param>
        /// <param name="thenIiIdx">The information item index that is conditional upon first check.</param>
        public virtual void AddTestCondIfValueConstraintThenValueConstraint(TraditionalField fld, ValueDescriptions ifVd, ValueTest ifVt,
            ValueDescriptions thenVd, ValueTest thenVt, Boolean iff = false, Boolean passIfAnyValidIfCond = false, Boolean passIfAnyValidThenCond = false,
            int? ifSfIdx = null, int? thenSfIdx = null, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            String testName = fld.TestNameFormat($"{ifVd.Mnemonic}-{thenVd.Mnemonic}-Conditional");
            TestCondIfValueConstraintValueConstraint(testName, fld, ifVd, ifVt, thenVd, thenVt, ifSfIdx, thenSfIdx,
                ifIiIdx, thenIiIdx, iff, passIfAnyValidIfCond, passIfAnyValidThenCond);
        } // AddTestCondIfValueConstraintThenValueConstraint

        /// <summary>
        ///  Test that the current time index is greater than the previous one (if it isn't, the "greater than" checks are not performed)
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        public virtual void AddTestTieGreaterThanTis(TaggedField fld)
        {
            foreach (SubField sf in fld.SubFields)
            {
                TaggedInformationItem curTi = sf.GetInformationItemAt<TaggedInformationItem>(0);
                TaggedInformationItem curFile = sf.GetInformationItemAt<TaggedInformationItem>(1);
                if (curTi == null || curFile == null)
                {
                    // This returns rather than continues, so one subfield missing either item ends
                    // the check for every remaining subfield.
                    return;
                } // if

                // The result is named after the second item and attached only to it.
                string testName = curFile.TestNameFormat("Value-Dependent");

                string curTiStr = curTi.GetValueString();
                string curFileStr = curFile.GetValueString();

                if (curTi.TestValue().Results != eResult.Ok ||
                    curFile.TestValue().Results != eResult.Ok)
                {
                    // If either value fails its own value test, the ordering comparison is not
                    // meaningful. This also ends the whole loop, not just this subfield.
                    return;
                } // if

                // Time index values are split on ':' and '.', and the parts are compared pairwise
                // as text with ordinal comparison. Only parts of equal width order numerically
                // this way. For example, "09" sorts before "10", but "9" sorts after "10".
                string[] curTiParts = curTiStr.Split(':', '.');
                string[] curFileParts = curFileStr.Split(':', '.');

                int curPartId = 0;
                // The result starts as Fail, so two identical time indexes give Fail. Only a
                // strictly greater file index passes.
                var comparison = eResult.Error;

                foreach (string v in curFileParts.ToList())
                {
                    // The current index must have at least as many parts as the file index, up to
                    // the first part that differs. curPartId walks both arrays in step.
                    int res = String.CompareOrdinal(v, curTiParts[curPartId++]);
                    if (res == 0)
                    {
                    }
                    else
                    {
                        // At the first differing part, the result is decided: a greater file part
                        // passes and a smaller one fails. Later parts are not looked at.
                        if (res > 0)
                        {
                            comparison = eResult.Ok;
                        } // if

                        break;
                    } // else
                } // foreach

                curFile.Results.Add(new Result(eLevel.L1, testName, comparison, String.Format("Is {0} time index value ({1}) greater than {2} time index value ({3})?", curFile.Mnemonic, curFileStr, curTi.Mnemonic, curTiStr)));
            } // foreach
        } // AddTestTieGreaterThanTis

        #region ConditionalSlc

        /// <summary>
        /// Conditional test of the SAMP INFO fields.
        /// </summary>
        /// <param name="rec">The Record with the FixedPointAmplitudeRecord to check.</param>
        /// <param name="fldNum1Info">The first field to check SCALE against</param>
        /// <param name="fldNum2Info">The second field to check SCALE against</param>
        /// <param name="fldNum3Info">The third field to check SCALE against</param>
        public virtual void ConditionalSlc(TaggedRecord rec, ValueDescriptions fldNum1Info, ValueDescriptions fldNum2Info, ValueDescriptions fldNum3Info)
        {
            // Check for nulls
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            IHasValueDescription slFld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(fldNum1Info.FieldNumber);
            if (slFld == null)
                return;

            // The test name lists all three mnemonics and is attached only to the first field.
            var testName = string.Format("Type{0}-{1}-{2}-{3}-Conditional", rec.RecordType, fldNum1Info.Mnemonic, fldNum2Info.Mnemonic, fldNum3Info.Mnemonic);

            Result res = ConditionalSlc(rec, fldNum1Info, fldNum2Info, fldNum3Info, testName);
            slFld.Results.Add(res);
        } // ConditionalSlc

        #endregion ConditionalSlc

        #region ConditionalWsqBitRate

        /// <summary>
        /// Verifies that the value of the specified field in the record matches the
        /// feature as specified in the image metadata.
        /// </summary>
        /// <param name="rec">The Record with the FixedPointAmplitudeRecord to check.</param>
        /// <param name="feat">Image feature.</param>
        /// <param name="featFldNum">Feild number.</param>
        /// <param name="imgFldNum">Image data field number in the record.</param>
        /// <param name="binary">Is the id field binary?</param>
        /// <param name="testingName">Name of the test.</param>
        public void AddTestMatchesImageMetadata(TraditionalRecord rec, eImageFeature feat,
            uint featFldNum, uint imgFldNum, Boolean binary = false, String testingName = "Matches Image Metadata")
        {
            // Check for nulls
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            IHasValueDescription brData = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(featFldNum);
            TraditionalField imgData = rec.GetFirstOccurrenceByNumber<TraditionalField>(imgFldNum);
            if (brData == null || imgData == null)
                return;

            string testName = TestNameFormat(brData, testingName);

            // The cast assumes the feature field found by number is a TraditionalField.
            Byte[] brBytes = ((TraditionalField)brData).GetData();
            ImageClass imgClass = rec.FormattedImage;

            // Check for nulls
            if (brBytes.IsNullOrEmpty() || imgClass == null)
                return;

            // Available metadata?
            List<eImageFeature> availableFeatures = imgClass.GetAvailableFeatures();
            // CompressionAlgorithm is let through even when the image lists no such feature,
            // because GetCgaResults compares against the detected format instead of a metadata
            // value.
            if (!availableFeatures.Contains(feat) && feat != eImageFeature.CompressionAlgorithm)
                return;

            uint? featureVal = imgClass.GetFeature(feat);
            // A missing metadata value is reported on the image field, while the other results go
            // on the feature field.
            if (featureVal == null && feat != eImageFeature.CompressionAlgorithm)
            {
                var result = string.Format("{0} Not Found In Image Metadata", feat);
                imgData.Results.Add(new Result(eLevel.L1, testName, eResult.Error, result));
                return;
            }

            // Internal Check - Horizontal and Vertical Pixel Density,
            // Scale Units must be equal
            bool test = (feat == eImageFeature.CompressionAlgorithm ||
                         feat == eImageFeature.HorizontalDensityUnits ||
                         feat == eImageFeature.VerticalDensityUnits)
                ? false
                : true;

            uint dataAsUInt;
            if (binary)
            {
                if (!brBytes.UnsignedValue(out dataAsUInt) && test)
                {
                    brData.Results.Add(new Result(eLevel.L1, testName, eResult.Error,
                        string.Format("{0} Value Present ({1}) Is Not A Positive Integer.", feat, brBytes.NiceHexString())));
                    return;
                }
            }
            else
            {
                if (!brData.GetValueUint(out dataAsUInt) && test)
                {
                    brData.Results.Add(new Result(eLevel.L1, testName, eResult.Error,
                        string.Format("{0} Value Present ({1}) Is Not A Positive Integer.", feat, brData.GetValueString())));
                    return;
                }
            }

            switch (feat)
            {
                case eImageFeature.CompressionAlgorithm:
                    (brData).Results.Add(GetCgaResults(testName, imgClass ,brData, binary));
                    break;
                case eImageFeature.ScaleUnits:
                    (brData).Results.Add(GetScaleUnitsResults(testName, imgClass, dataAsUInt));
                    break;
                case eImageFeature.HorizontalDensityUnits:
                    (brData).Results.Add(GetHorizontalDensityResults(testName, rec, brData));
                    break;
                case eImageFeature.VerticalDensityUnits:
                    (brData).Results.Add(GetVerticalDensityResults(testName, rec, brData));
                    break;
                case eImageFeature.Width:
                case eImageFeature.Height:
                    // In JPEG, Wid and Hgt can vary due to scans within a given image.
                    // Therefore, test that the value in the field is within the range of values specified.
                    if (imgClass.Format == eImageFormat.JPEG)
                    {
                        (brData).Results.Add(GetJpegWidthOrHeightResults(testName, feat, imgClass, dataAsUInt));
                    }
                    else
                    {
                        // featureVal is a nullable uint. A null never equals dataAsUInt, so it
                        // would fail, but non-null values are guaranteed here by the early return
                        // above.
                        var fldRes = (dataAsUInt == featureVal ? eResult.Ok : eResult.Error);
                        var fldString = string.Format("{0} Equals Image {1} {2}", dataAsUInt, feat, featureVal);

                        (brData).Results.Add(new Result(eLevel.L1, testName, fldRes, fldString));
                    }

                    break;
                default:
                    var defRes = (dataAsUInt == featureVal ? eResult.Ok : eResult.Error);
                    var defString = string.Format("{0} Equals Image {1} {2}", dataAsUInt, feat, featureVal);

                    (brData).Results.Add(new Result(eLevel.L1, testName, defRes, defString));
                    break;
            }
        }

        #endregion ConditionalWsqBitRate

        /// <summary>
        /// Returns a Result object determining whether the number of characters in the information item
        /// is exactly equal to <paramref name="val"/>.  Note: Information Item values containing
        /// "Special Formatting" rules (as outlined in AN_104-2011) have their length
        /// tested without the special formatting characters.
        /// </summary>
        /// <param name="fld">Field to perform check on.</param>
        /// <param name="val">Minimum parameter which must be present in the information items.</param>
        /// <param name="binary">Binary/ASCII value</param>
        /// <returns>Result of the test.</returns>
        public Result CharCountEquals(TaggedField fld, uint val, Boolean binary = false)
        {
            // The binary flag only changes the test name. The counting is done on the single
            // information item either way.
            String message = TestNameFormat(fld, (binary ? "ByteCount" : "CharCount"));
            InformationItem ii = fld.GetSingleInformationItem();
            return TraditionalCts.GenericTester.CharCountEquals(ii, val, message);
        }

        /// <summary>
        /// Returns a Result object determining whether the number of characters in the information item
        /// is exactly equal to <paramref name="val"/>.  Note: Information Item values containing
        /// "Special Formatting" rules (as outlined in AN_104-2011) have their length
        /// tested without the special formatting characters.
        /// </summary>
        /// <param name="fld">Field to perform check on.</param>
        /// <param name="val">Minimum parameter which must be present in the information items.</param>
        /// <param name="binary">Binary/ASCII value</param>
        /// <returns>Result of the test.</returns>
        public Result CharCountEquals(BinaryField fld, uint val, Boolean binary = true)
        {
            String message = TestNameFormat(fld, (binary ? "ByteCount" : "CharCount"));

            return TraditionalCts.GenericTester.CharCountEquals(fld.Data, val, message);
        }

        /// <summary>
        /// Returns a Result object determining whether the number of characters in the information item
        /// is at least equal to <paramref name="val"/>.  Note: Information Item values containing
        /// "Special Formatting" rules (as outlined in AN_104-2011) have their length
        /// tested without the special formatting characters.
        /// </summary>
        /// <param name="fld">Field to perform check on.</param>
        /// <param name="val">Minimum parameter which must be present in the information items.</param>
        /// <param name="binary">Binary/ASCII value</param>
        /// <returns>Result of the test.</returns>
        public Result CharCountGreaterThanEqual(TaggedField fld, uint val, Boolean binary = false)
        {
            String message = TestNameFormat(fld, (binary ? "ByteCount" : "CharCount"));
            InformationItem ii = fld.GetSingleInformationItem();
            return TraditionalCts.GenericTester.CharCountGreaterThanEqual(ii, val, message);
        }

        /// <summary>
        /// Returns a Result object determining whether the number of characters in the information item
        /// is between [<paramref name="min"/>,<paramref name="max"/>].  Note: Information Item values containing
        /// "Special Formatting" rules (as outlined in AN_104-2011) have their length
        /// tested without the special formatting characters.
        /// </summary>
        /// <param name="fld">Field to perform check on.</param>
        /// <param name="min">Minimum number of characters permitted.</param>
        /// <param name="max">Maximum number of characters permitted.</param>
        /// <param name="binary">Binary/ASCII value</param>
        /// <returns>Result of the test.</returns>
        public Result CharCountRange(TaggedField fld, uint min, uint max, Boolean binary = false)
        {
            String message = TestNameFormat(fld, (binary ? "ByteCount" : "CharCount"));
            InformationItem ii = fld.GetSingleInformationItem();
            return TraditionalCts.GenericTester.CharCountRange(ii, min, max, message);
        }

        /// <summary>
        /// Returns a Result object determining whether the number of characters in the information item
        /// is between [<paramref name="min"/>,<paramref name="max"/>].  Note: Information Item values containing
        /// "Special Formatting" rules (as outlined in AN_104-2011) have their length
        /// tested without the special formatting characters.
        /// </summary>
        /// <param name="fld">Field to perform check on.</param>
        /// <param name="min">Minimum number of characters permitted.</param>
        /// <param name="max">Maximum number of characters permitted.</param>
        /// <param name="binary">Binary/ASCII value</param>
        /// <returns>Result of the test.</returns>
        public Result CharCountRange(BinaryField fld, uint min, uint max, Boolean binary = false)
        {
            // This overload always names the test ByteCount, whatever the binary flag says.
            String message = TestNameFormat(fld, "ByteCount");

            return TraditionalCts.GenericTester.CharCountRange(fld.Data, min, max, message);
        }

        /// <summary>
        /// Return a Result object verifying that all characters in information item are allowed.
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        /// <param name="charType">The character type.</param>
        /// <param name="special">Set of special characters that are allowed (and skipped in the test).</param>
        /// <returns>Result of test.</returns>
        public Result CharType(TaggedField fld, eCharType charType, byte[] special = null)
        {
            String message = TestNameFormat(fld, "CharType");
            var ii = fld.GetSingleInformationItem();

            // An absent or empty item fails at Error level with an empty message and is not passed
            // to the tester.
            if (ii == null || ii.Data.IsNullOrEmpty())
            {
                message = TestNameFormat(fld, "CharType");
                return new Result(eLevel.L1, message, eResult.Error, "");
            } // if
            else
                return TraditionalCts.GenericTester.CharType(ii, charType, message, special);
        } // CharType

        /// <summary>
        /// Return a Result object verifying that all characters in information item are allowed.
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        /// <param name="charType">The character type.</param>
        /// <param name="special">Set of special characters that are allowed (and skipped in the test).</param>
        /// <returns>Result of test.</returns>
        public Result CharType(BinaryField fld, eCharType charType, byte[] special = null)
        {
            String message = TestNameFormat(fld, "CharType");

            if (fld.Data == null || fld.Data.IsNullOrEmpty())
            {
                message = TestNameFormat(fld, "CharType");
                return new Result(eLevel.L1, message, eResult.Error, "");
            } // if
            else
                return TraditionalCts.GenericTester.CharType(fld.Data, charType, message, special);
        } // CharType

        /// <summary>
        /// Return a Result object verifying that all characters in information item are not in ASCII
        /// Reserved character range.
        /// </summary>
        /// <param name="fld">The field to perform the test on.</param>
        /// <returns>Result of test.</returns>
        public Result CharTypeNotReserved(TaggedField fld)
        {
            if (fld == null || fld.Structure != eFieldStructure.SingleInformationItem)
            {
                // This throws rather than returning a failed Result, so callers must only pass an
                // existing field with information-item structure.
                throw new InvalidOperationException("CharTypeReserved: Field does exist or is not of type SingleInformationItem");
            } // if

            byte[] data = fld.GetData();
            return TraditionalCts.GenericTester.CharTypeNotReserved(data, "Reserved Character Types");
        } // CharTypeNotReserved

        /// <summary>
        /// Tests that field 14 is present if and only if field 13 contains the
        /// data value 19 (0x13).
        /// </summary>
        /// <param name="rec">The Record to test.</param>
        public void ConditionalFields_14_Iff_13(TaggedRecord rec)
        {
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            var testName = string.Format("Type{0}-{0}.{1:000}-{0}.{2:000}-Conditional", rec.RecordType, 13, 14);
            var infoStr = string.Format("Field {0}.{1:000} Present If And Only If Field {0}.{2:000} Contains {3}",
                rec.RecordType, 14, 13, 19);
            // The casts assume fields 13 and 14, when present, are TaggedField instances.
            TaggedField crFld = (TaggedField)rec.GetFirstOccurrenceByNumber<TraditionalField>(13);
            TaggedField icndId = (TaggedField)rec.GetFirstOccurrenceByNumber<TraditionalField>(14);

            Result res;
            // When field 13 is absent, field 14 alone is a failure. When both are absent, nothing
            // is recorded.
            if (crFld == null)
            {
                if (icndId == null)
                    return;

                res = new Result(eLevel.L1, testName, eResult.Error, string.Format("Field {0} Does Not Exist", 13));
                icndId.Results.Add(res);
                return;
            } // if crFld == null

            Boolean hasValue = false;

            foreach (SubField sf in crFld.SubFields)
            {
                // Any information item in any subfield of field 13 holding 19 satisfies the
                // condition. Non-numeric items are skipped.
                foreach (InformationItem ii in sf.InformationItems.Where(i => i != null))
                {
                    if (!ii.GetValueUint(out uint crVal))
                        continue;

                    if (crVal == 19)
                    {
                        hasValue = true;
                        // This break leaves only the inner loop. The outer loop continues, but
                        // hasValue cannot become false again.
                        break;
                    } // if
                } // foreach
            } // foreach

            if (hasValue)
            {
                if (icndId != null)
                {
                    // The same Result instance is added to both fields, so a change to it shows on
                    // both.
                    res = new Result(eLevel.L1, testName, eResult.Ok, infoStr);
                    crFld.Results.Add(res);
                    icndId.Results.Add(res);
                } // if

                if (icndId == null)
                {
                    res = new Result(eLevel.L1, testName, eResult.Error, string.Format("Field {0} Does Not Exist", 14));
                    crFld.Results.Add(res);
                } // if
            } // if

            // Field 14 without the value 19 in field 13 is the "only if" half. Both fields get the
            // failure.
            if (!hasValue && icndId != null)
            {
                res = new Result(eLevel.L1, testName, eResult.Error,
                    string.Format("Field {0} Does Not Contain Value {1}", 13, 19));
                crFld.Results.Add(res);
                icndId.Results.Add(res);
            } // if
        } // ConditionalFields_14_Iff_13

        /// <summary>
        /// Return a Result object weather the specified field is deprecated
        /// in ANSI/PELSALIO-2017  (and, therefore, should not be used).
        /// </summary>
        /// <param name="field">The field to perform the test on.</param>
        /// <returns>Result of test.</returns>
        public Result DeprecatedField(TaggedField field)
        {
            String testName = TestNameFormat(field, "Deprecated");
            // Deprecated and legacy fields share one tester call and differ only in the test name.
            return TraditionalCts.GenericTester.Legacy(testName);
        } // DeprecatedField

        /// <summary>
        /// Field 999 must be the last field of each Record
        /// </summary>
        /// <param name="rec">The Record to test.</param>
        public void Field999Last(TaggedRecord rec)
        {
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;
            
            var fields = rec.GetAllFieldsByNumber<TraditionalField>(999);
            if (fields == null || !fields.ToList().Any())
            {
                return;
            }   // if

            // The test name comes from the first occurrence, and every occurrence shares it.
            String testName = String.Format("Traditional: {0}", TestNameFormat((IField)fields[0], "Last"));

            // The last field of the record's field list is taken. Each field 999 passes only when
            // it is that same field. A repeated field 999 therefore fails for every occurrence but
            // the last.
            TraditionalField rootlastFld = rec.Fields.Last<TraditionalField>();

            foreach (TraditionalField fld in fields.ToList())
            {
                fld.Results.Add(new Result(eLevel.L1, testName,
                    (fld.Equals(rootlastFld) ? eResult.Ok : eResult.Error), ""));
            } // foreach
        } // Field999Last

        /// <summary>
        /// Displays a error message when the Field is Empty or Null
        /// </summary>
        /// <param name="fld">The field to carry out null or empty check on.</param>
        public bool FldNotNullOrEmpty(TaggedField fld)
        {
            return (fld != null && !fld.GetData().IsNullOrEmpty());
        } // FldNotNullOrEmpty

        /// <summary>
        /// Displays a error message when the Field is Empty or Null
        /// </summary>
        /// <param name="fld">The field to carry out null or empty check on.</param>
        public bool FldNotNullOrEmpty(BinaryField fld)
        {
            return (fld != null && !fld.Data.IsNullOrEmpty());
        } // FldNotNullOrEmpty

        /// <summary>
        /// Tests the date is in the format XX.XX
        /// </summary>
        /// <param name="fld">The Information Item containing the corrupting factor.</param>
        /// <returns>Result of the test.</returns>
        public Result FormatIsXXDotXX(ValueTaggedField fld)
        {
            string testName = TestNameFormat((IField)fld, "Value");

            // An empty or null field returns Fail at Error level before any format check.
            Result res = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (res.Results != eResult.Ok)
                return res;

            byte[] var = ((TaggedField)fld).GetData();
            var val = fld.GetValueString(true);
            string infoStr = string.Format("{0} Is Format XX.XX", val);

            byte[] delimLower = new byte[] { Ascii.AsciiPeriod };

            // The raw data must be exactly 5 bytes before any position is checked. Example:
            // "12.34" passes the length check and "1.234" passes it too, but is rejected by
            // position.
            if (var.Length != 5)
            {
                infoStr = "Invalid Length";
                return new Result(eLevel.L1, testName, eResult.Error, infoStr);
            } // if

            // The period is allowed as a special character, so this only rejects bytes that are
            // neither digits nor periods. The layout is checked after it.
            Result incorrectCharType = CharType(fld, eCharType.Numeric, delimLower);
            if (incorrectCharType.Results != eResult.Ok)
                return incorrectCharType;

            // The period must sit at position 2, with two digits on each side.
            if (!Ascii.IsNumeric(var[0]) ||
                !Ascii.IsNumeric(var[1]) ||
                (var[2] != Ascii.AsciiPeriod) ||
                !Ascii.IsNumeric(var[3]) ||
                !Ascii.IsNumeric(var[4]))
            {
                infoStr = "Invalid Format";
                return new Result(eLevel.L1, testName, eResult.Error, infoStr);
            } // if

            return new Result(eLevel.L1, testName, eResult.Ok, infoStr);
        } // FormatIsXXDotXX

        /// <summary>
        /// Verifies the values contained within the specified Length and Image sub-fields
        /// indicates the image is the proper size.
        /// </summary>
        /// <param name="rec">The Record with the FixedPointAmplitudeRecord to check.</param>
        /// <param name="gcaFldNum">The Compression Algorithm sub-field number.</param>
        /// <param name="hllFldNum">The Horizontal Line Length sub-field number.</param>
        /// <param name="vllFldNum">The Vertical Line Length sub-field number.</param>
        /// <param name="imgFldNum">The Image Data sub-field number, containing the Width, Height, and bit depth metadata.</param>
        public void ImageDataUncompressedLength(TaggedRecord rec, uint gcaFldNum, uint hllFldNum, uint vllFldNum, uint imgFldNum)
        {
            // Check for nulls
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            IHasValueDescription hllFld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(hllFldNum);
            IHasValueDescription vllFld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(vllFldNum);
            IHasValueDescription gcaFld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(gcaFldNum);
            IHasValueDescription imgDataFld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(imgFldNum);

            // Check for nulls
            if (hllFld == null || vllFld == null || gcaFld == null || imgDataFld == null)
                return;

            string testName = TestNameFormat((IField)imgDataFld, "Uncompressed Image Length");

            Byte[] hllBytes = hllFld.GetData();
            Byte[] vllBytes = vllFld.GetData();
            Byte[] gcaBytes = gcaFld.GetData();
            Byte[] imgBytes = imgDataFld.GetData();

            if (hllBytes.IsNullOrEmpty() || vllBytes.IsNullOrEmpty() || gcaBytes.IsNullOrEmpty() || imgBytes.IsNullOrEmpty())
                return;

            // Only the exact text "NONE" counts as uncompressed. Any other spelling or case skips
            // the length test.
            bool test = gcaFld.GetValueString().Equals("NONE");

            // If the image is compressed, don't test
            if (!test)
                return;

            // A bad HLL is reported and VLL is then not checked, so at most one parse failure is
            // recorded.
            if (!hllFld.GetValueUint(out uint hllDataUint))
                imgDataFld.Results.Add(new Result(eLevel.L1, testName,
                    eResult.Error, string.Format("HLL Value Present ({0}) Is Not A Positive Integer",
                                                 hllFld.GetValueString())));
            else
            {
                if (!vllFld.GetValueUint(out uint vllDataUint))
                    imgDataFld.Results.Add(new Result(eLevel.L1, testName,
                        eResult.Error, string.Format("VLL Value Present ({0}) Is Not A Positive Integer",
                        vllFld.GetValueString())));
                else
                {
                    // The expected length assumes one byte per pixel, HLL times VLL. Example: 500
                    // by 600 expects 300000 bytes.
                    uint expectedLength = hllDataUint * vllDataUint;

                    // The field's Length is compared, not imgBytes.Length, and the field must
                    // already hold non-empty data.
                    eResult lengthRes = (expectedLength == imgDataFld.Length ? eResult.Ok : eResult.Error);
                    string lengthString = String.Format("Length Of Image ({1}) Equals Field {0}.{2:000} Value ({3}) Times Field {0}.{4:000} Value ({5})", rec.RecordType, imgDataFld.Length, hllFldNum, hllDataUint, vllFldNum, vllDataUint);

                    imgDataFld.Results.Add(new Result(eLevel.L1, testName, lengthRes, lengthString));
                } // else
            } // else
        } // ImageDataUncompressedLength

        /// <summary>
        /// Verifies the values contained within the specified Length and Image sub-fields
        /// indicates the image is the proper size.
        /// </summary>
        /// <param name="rec">The BinaryRecord with the FixedPointAmplitudeRecord to check.</param>
        /// <param name="gcaFldNum">The Compression Algorithm sub-field number.</param>
        /// <param name="hllFldNum">The Horizontal Line Length sub-field number.</param>
        /// <param name="vllFldNum">The Vertical Line Length sub-field number.</param>
        /// <param name="imgFldNum">The Image Data sub-field number, containing the Width, Height, and bit depth metadata.</param>
        public void ImageDataUncompressedLength(BinaryRecord rec, uint gcaFldNum, uint hllFldNum, uint vllFldNum, uint imgFldNum)
        {
            // Check for nulls
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            BinaryField hllFld = rec.GetFirstOccurrenceByNumber<BinaryField>(hllFldNum);
            BinaryField vllFld = rec.GetFirstOccurrenceByNumber<BinaryField>(vllFldNum);
            BinaryField gcaFld = rec.GetFirstOccurrenceByNumber<BinaryField>(gcaFldNum);
            BinaryField imgDataFld = rec.GetFirstOccurrenceByNumber<BinaryField>(imgFldNum);

            // Check for nulls
            if (hllFld == null || vllFld == null || gcaFld == null || imgDataFld == null)
                return;

            string testName = TestNameFormat(imgDataFld, "Uncompressed Image Length");

            Byte[] hllBytes = hllFld.GetData();
            Byte[] vllBytes = vllFld.GetData();
            Byte[] gcaBytes = gcaFld.GetData();
            Byte[] imgBytes = imgDataFld.GetData();

            if (hllBytes.IsNullOrEmpty() || vllBytes.IsNullOrEmpty() || gcaBytes.IsNullOrEmpty() || imgBytes.IsNullOrEmpty())
                return;

            bool test = false;
            if (gcaBytes.UnsignedValue(out uint gcaUint))
            {
                // In binary records, a CGA of 0 marks uncompressed data. A non-numeric CGA also
                // skips the test.
                test = (gcaUint == 0);
            }

            // If the image is compressed, don't test
            if (!test)
                return;

            if (!hllBytes.UnsignedValue(out uint hllBytesUint))
                imgDataFld.Results.Add(new Result(eLevel.L1, testName,
                    eResult.Error, string.Format("HLL Value Present ({0}) Is Not A Positive Integer",
                                                 hllBytes.NiceHexString())));
            else
            {
                if (!vllBytes.UnsignedValue(out uint vllBytesUint))
                    imgDataFld.Results.Add(new Result(eLevel.L1, testName,
                        eResult.Error, string.Format("VLL Value Present ({0}) Is Not A Positive Integer",
                                                 vllBytes.NiceHexString())));
                else
                {
                    // Same one-byte-per-pixel rule as the tagged overload. Example: 640 * 480 =
                    // 307200.
                    uint expectedLength = hllBytesUint * vllBytesUint;

                    eResult lengthRes = (expectedLength == imgDataFld.Length ? eResult.Ok : eResult.Error);
                    string lengthString = String.Format("Length Of Image ({1}) Equals Field {0}.{2:000} Value ({3}) Times Field {0}.{4:000} Value ({5})", rec.RecordType, imgDataFld.Length, hllFldNum, hllBytesUint, vllFldNum, vllBytesUint);

                    imgDataFld.Results.Add(new Result(eLevel.L1, testName, lengthRes, lengthString));
                } // else
            } // else
        } // ImageDataUncompressedLength

        /// <summary>
        /// Verifies that the image format compression algorithm indicated in the image data field metadata
        /// matches that of the image.
        /// </summary>
        /// <param name="rec">The TraditionalRecord with the Native image to check.</param>
        /// <param name="imgFldNum">The image sub-field number, containing the Image metadata.</param>
        /// <param name="binary">Is the id field binary?</param>
        public void ImageFormatValid(TraditionalRecord rec, uint imgFldNum, Boolean binary = false)
        {
            // Check for nulls
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            TraditionalField imgData = rec.GetFirstOccurrenceByNumber<TraditionalField>(imgFldNum);
            if (imgData == null)
                return;

            ImageClass imgClass = rec.FormattedImage;

            // Check for nulls
            if (imgClass == null)
                return;

            // Each image self-test result is also added to the field after the summary. The
            // summary passes only if every one of them passed, and an empty list passes.
            var imgResults = imgClass.Test(true);
            var imgRes = (imgResults.ToList().All(res => res.Results == eResult.Ok) ? eResult.Ok : eResult.Error);
            // The test name embeds the record's declared image format, not the detected one.
            string testName = String.Format("{0}.{1:000}-Valid Image Format: {2}", rec.RecordType, imgFldNum, rec.ImageFormat);

            imgData.Results.Add(new Result(eLevel.L1, testName, imgRes, ""));

            imgData.Results.AddRange(imgResults);
        } // ImageFormatValid

        /// <summary>
        /// Gets a result of subfield count on particular Field.
        /// </summary>
        /// <param name="field">The field to test subfield count on.</param>
        /// <returns>Result of the Test</returns>
        public virtual Result ReturnTestSingleSubfieldCounts(TaggedField field)
        {
            // A null field returns null. AddTestSingleSubfieldAndInfoItemCounts checks for null
            // first, so it never adds a null Result.
            if (field == null)
                return null;

            String testName = field.TestNameFormat(SubfieldCountName);
            int fldCount = field.SubFields.Count;
            Boolean countIsOne = fldCount == 1;
            // The count is checked before indexing, so an empty subfield list cannot throw.
            Boolean firstIsNotNull = fldCount >= 1 && field.SubFields[0] != null;

            eResult test = countIsOne && firstIsNotNull ? eResult.Ok : eResult.Error;

            return new Result(eLevel.L1, testName, test,
                String.Format("Number of Subfields present: {0}. " +
                "All fields are required to have at least one Subfield. " +
                "This field is required to have 1 and only 1 Subfield.", fldCount));
        } // ReturnTestSingleSubfieldCounts

        /// <summary>
        /// Gets a result of information time count on set of subfields in a particular Field.
        /// </summary>
        /// <param name="field">The field to test Information Time count on.</param>
        /// <param name="onlyCountFirstSubfield">Only test first subfield?</param>
        /// <returns>Result of the Test</returns>
        public virtual Result ReturnTestSingleInfoItemCounts(TaggedField field, Boolean onlyCountFirstSubfield = true)
        {
            if (field == null)
                return null;

            String testName = field.TestNameFormat("InfoItemCount");
            int infoItemCount = 0;

            if (onlyCountFirstSubfield)
            {
                // With onlyCountFirstSubfield set, non-null items in the first subfield are
                // counted. Otherwise, present tags across all non-null subfields are counted. The
                // two counting methods can differ for the same field.
                infoItemCount = (field.SubFields.Count == 0 || field.SubFields[0] == null ? 0 :
                    field.SubFields[0].InformationItems.Count(ii => ii != null));
            } // if
            else
            {
                foreach (SubField sf in field.SubFields.Where(sf => sf != null))
                {
                    infoItemCount += sf.CountInfoItemTagsPresent();
                } // foreach
            } // else

            
            // Exactly one item passes. Zero or two or more items fail.
            eResult test = infoItemCount == 1 ? eResult.Ok : eResult.Error;

            return new Result(eLevel.L1, testName, test,
                String.Format("Number of Information Items present: {0}. " +
                "All fields are required to have at least one Information Item. " +
                "Fields defined as containing only data are required to have 1 and " +
                "only 1 Information Item (and it must be in the first Subfield).", 
                infoItemCount));
        } // ReturnTestSingleInfoItemCounts

        /// <summary>
        /// Returns True/False if Subfield count is equal to <paramref name="occur"/>.
        /// </summary>
        /// <param name="field">The field to test.</param>
        /// <param name="occur">Exact number of subfields to test for.</param>
        /// <param name="testName">Alternate test name</param>
        /// <param name="desc">Alternate description</param>
        /// <returns>The Result of the Test</returns>
        public Result SubFieldCountEquals(TaggedField field, uint occur, string testName = null, string desc = null)
        {
            String nm = testName ?? SubfieldCountName;
            string message = (field == null) ? nm : field.TestNameFormat(nm);
            int count = (field == null) ? 0 : field.SubFields.Count;

            // The subfield count is a non-negative int, so the uint cast keeps its value. A null
            // field is treated as zero subfields.
            Result res = AssertTest.Equal(eLevel.L1, message, (uint)count, occur);
            // desc is appended directly after the assert message, with no separator.
            if (desc != null)
                res.Message = string.Format("{0}{1}", res.Message, desc);

            return res;
        }

        /// <summary>
        /// Returns True/False if Subfield count is greater than equal to <paramref name="min"/>.
        /// </summary>
        /// <param name="field">The field to test.</param>
        /// <param name="min">Minimum number of subfields to test for.</param>
        /// <param name="testName">Alternate test name</param>
        /// <param name="desc">Alternate description</param>
        /// <returns>The Result of the Test</returns>
        public Result SubFieldCountGreaterThanEqual(TaggedField field, uint min, string testName = null, string desc = null)
        {
            String nm = testName ?? SubfieldCountName;
            string message = (field == null) ? nm : field.TestNameFormat(nm);
            int count = (field == null) ? 0 : field.SubFields.Count;

            Result res = AssertTest.GreaterThanEqual(eLevel.L1, message, (uint)count, min);
            if (desc != null)
                res.Message = string.Format("{0}{1}", res.Message, desc);

            return res;
        }

        /// <summary>
        /// Returns True/False if Subfield count is less than equal to <paramref name="min"/>.
        /// </summary>
        /// <param name="field">The field to test.</param>
        /// <param name="min">Minimum number of subfields to test for.</param>
        /// <param name="testName">Alternate test name</param>
        /// <param name="desc">Alternate description</param>
        /// <returns>The Result of the Test</returns>
        public Result SubFieldCountLessThanEqual(TaggedField field, uint min, string testName = null, string desc = null)
        {
            String nm = testName ?? SubfieldCountName;
            string message = (field == null) ? nm : field.TestNameFormat(nm);
            int count = (field == null) ? 0 : field.SubFields.Count;

            Result res = AssertTest.LessThanEqual(eLevel.L1, message, (uint)count, min);
            if (desc != null)
                res.Message = string.Format("{0}{1}", res.Message, desc);

            return res;
        }

        /// <summary>
        /// Return a Result based on Subfield count of a Field being in the inclusive range [<paramref name="min"/>,<paramref name="max"/>]/
        /// </summary>
        /// <param name="field">The field to test.</param>
        /// <param name="min">Minimum number of Subfields to test for.</param>
        /// <param name="max">Maximum number of Subfields to test for.</param>
        /// <param name="testName">Alternate test name</param>
        /// <param name="desc">Alternate description</param>
        /// <returns>The Result of the Test</returns>
        public Result SubFieldCountRange(TaggedField field, uint min, uint max, string testName = null, string desc = null)
        {
            String nm = testName ?? SubfieldCountName;
            string message = (field == null) ? nm : field.TestNameFormat(nm);
            int count = (field == null) ? 0 : field.SubFields.Count;

            Result res = AssertTest.InclusiveRange(eLevel.L1, message, (uint)count, min, max);
            if (desc != null)
                res.Message = string.Format("{0}{1}", res.Message, desc);

            return res;
        }

        /// <summary>
        /// Adds results of Subfield Count and Information Item Count tests to the specified field.
        /// </summary>
        /// <param name="field">The Field to perform the test on.</param>
        public virtual void AddTestSingleSubfieldAndInfoItemCounts(TaggedField field)
        {
            if (field == null)
                return;

            // The subfield count result is added before the item count result, and both are added
            // to the same field.
            field.Results.Add(ReturnTestSingleSubfieldCounts(field));
            field.Results.Add(ReturnTestSingleInfoItemCounts(field, true));
        } // AddTestSingleSubfieldAndInfoItemCounts

        /// <summary>
        /// Checks if only mandatory Information Items are found in Field.
        /// </summary>
        /// <param name="field">The single Field to perform the test on.</param>
        /// <param name="numMandatory">The Number of Information Items that are mandatory.</param>
        /// <returns>Returns the result.</returns>
        public Result InfoItemCountAllMandatory(TaggedField field, uint numMandatory)
        {
            ISubField single = field == null ? null : field.GetSingleSubField();
            String testName = TestNameFormat(field, "InfoItemCount");

            return TraditionalCts.GenericTester.InfoItemCountAllMandatory(single, numMandatory, testName);
        } // InfoItemCountAllMandatory

        /// <summary>
        /// Checks Information Tag count to verify there are only <paramref name="numOptional"/>
        /// Information Items in Field, all of which are not mandatory.
        /// </summary>
        /// <param name="field">The single Field to perform the test on.</param>
        /// <param name="numOptional">The Number of Information Items that are not mandatory.</param>
        /// <returns>Returns the result.</returns>
        public Result InfoItemCountAllOptional(TaggedField field, uint numOptional)
        {
            ISubField single = field == null ? null : field.GetSingleSubField();
            String testName = TestNameFormat(field, "InfoItemCount");

            return TraditionalCts.GenericTester.InfoItemCountAllOptional(single, numOptional, testName);
        } // InfoItemCountAllOptional

        /// <summary>
        /// Checks Information Tag count to verify there is a mix of mandatory and optional
        /// Information Items found within the Field.
        /// </summary>
        /// <param name="field">The single Field to perform the test on.</param>
        /// <param name="totInfoItems">The total number of expected Information Items in field.</param>
        /// <param name="optionalIdxs">List of Information Items that are marked as optional.</param>
        /// <returns>Returns the result.</returns>
        public Result InfoItemCountMandatoryAndOptional(TaggedField field, uint totInfoItems, List<uint> optionalIdxs)
        {
            ISubField single = field == null ? null : field.GetSingleSubField();
            String testName = TestNameFormat(field, "InfoItemCount");

            return TraditionalCts.GenericTester.InfoItemCountMandatoryAndOptional(single, totInfoItems, testName, optionalIdxs, 0);
        } // InfoItemCountMandatoryAndOptional

        /// <summary>
        /// Return a Result object testing to see if the specified field is legacy
        /// in the specified Aisi/Pelsalio Standard  (and, therefore, should not be used).
        /// </summary>
        /// <param name="field">The field to perform the test on.</param>
        /// <returns>Result of test.</returns>
        public Result LegacyField(TaggedField field)
        {
            String testName = TestNameFormat(field, "Legacy");
            return TraditionalCts.GenericTester.Legacy(testName);
        } // LegacyField

        /// <summary>
        /// Test the field has the correct amount of Subfields and Information Items
        /// stored within it.
        /// </summary>
        /// <param name="field">The field to perform the test on.</param>
        /// <param name="totalInfoItems">The number of Information Items that are
        /// expected to be present in the subfield.</param>
        /// <returns>True/False if tested correctly.</returns>
        public bool ProperShapeInfoItems(TaggedField field, uint totalInfoItems)
        {
            if (!FldHasSubFields(field))
                return false;

            // Info Items only reside in 1st Subfield
            if (field.SubFields.Count == 1)
            {
                // The items are counted by present tags in the only subfield. Any second subfield
                // makes the shape wrong.
                int cnt = field.SubFields[0].CountInfoItemTagsPresent();
                return (cnt == totalInfoItems);
            }
            else
                return false;
        }


        /// <summary>
        /// Test the field has the correct amount of Subfields and Information Items
        /// stored within it.
        /// </summary>
        /// <param name="field">The field to perform the test on.</param>
        /// <param name="totalInfoItemsGte">The number of Information Items that are
        /// expected to be greater than or equal to in the subfield.</param>
        /// <param name="even">Expecting even (true) or odd (false) number of Info Items in field</param>
        /// <returns>True/False if tested correctly.</returns>
        public bool ProperShapeInfoItemsCountVaries(TaggedField field, uint totalInfoItemsGte, bool even = true)
        {
            if (!FldHasSubFields(field))
                return false;

            // Info Items only reside in 1st Subfield
            if (field.SubFields.Count == 1)
            {
                int cnt = field.SubFields[0].CountInfoItemTagsPresent();
                // Both the minimum and the parity must hold. Example: with a minimum of 2 and
                // even, 4 items pass, while 3 items or 0 items fail.
                return (cnt >= totalInfoItemsGte && cnt % 2 == (even ? 0 : 1));
            }
            else
                return false;
        }

        /// <summary>
        /// Tests to see if a field has the valid Subfield shape using the following granularity:
        /// 1. There exists at least <paramref name="minSubFieldCount"/> Subfields in
        ///    the specified <paramref name="field"/> (minSubFieldCount is inclusive).
        /// 2. There is an unknown number of Subfields, each containing just 1 Information Item.
        /// </summary>
        /// <param name="field">The field that will be tested.</param>
        /// <param name="minSubFieldCount">The minimum inclusive number of subfields in field.</param>
        /// <param name="maxSubFieldCount">The maximum inclusive number of subfields in field.</param>
        /// <returns>True/False if the field has the expected shape.</returns>
        public bool ProperShapeSubFieldsRepeatingValues(TaggedField field, uint minSubFieldCount, uint maxSubFieldCount)
        {
            // An empty range always fails the shape.
            if (minSubFieldCount > maxSubFieldCount)
                return false;

            if (!FldHasSubFields(field))
                return false;

            // Both bounds are inclusive.
            var test1 = (field.SubFields.Count >= minSubFieldCount && field.SubFields.Count <= maxSubFieldCount);

            // Every subfield must carry exactly one present tag. A subfield with none or with two
            // breaks the repeating shape.
            var test2 = field.SubFields.ToList().All(sf => sf.CountInfoItemTagsPresent() == 1);

            if (!test1)
                return false;

            return (test2);
        } // ProperShapeSubFieldsRepeatingValues

        /// <summary>
        /// Tests to see if a field has the valid Subfield shape using the following granularity:
        /// 1. There exists at least <paramref name="minSubFieldCount"/> Subfields in
        ///    the specified <paramref name="field"/>.
        /// 2. There is an unknown number of Subfields, each containing just 1 Information Item.
        /// </summary>
        /// <param name="field">The field that will be tested.</param>
        /// <param name="minSubFieldCount">The minimum inclusive number of subfields in field.</param>
        /// <returns>True/False if the field has the expected shape.</returns>
        public bool ProperShapeSubFieldsRepeatingValues(TaggedField field, uint minSubFieldCount)
        {
            if (!FldHasSubFields(field))
                return false;

            // There is no upper bound here. Only the minimum and the one-item-per-subfield rule
            // apply.
            var test1 = (field.SubFields.Count >= minSubFieldCount); 
            var test2 = field.SubFields.ToList().All(sf => sf.CountInfoItemTagsPresent() == 1);

            if (!test1)
                return false;

            return (test2);
        } // ProperShapeSubFieldsRepeatingValues

        /// <summary>
        /// Determines if the specified <paramref name="field">Field</paramref> has 1 and only 1 Subfield
        /// (with 1 and only 1 Information Item).
        /// </summary>
        /// <param name="field">The field to perform the test on.</param>
        /// <returns>True/False if tested correctly.</returns>
        public bool ProperShape_Is1x1(TaggedField field)
        {
            // Unlike the other shape checks, this has no null guard. A null field would be
            // dereferenced.
            return field.ShapeIs1X1();
        } // ProperShape_Is1x1

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Conditional test of the SAMP INFO fields.
        /// </summary>
        /// <param name="rec">The Record with the FixedPointAmplitudeRecord to check.</param>
        /// <param name="fldNum1Info">The first field to check.</param>
        /// <param name="fldNum2Info">The second field to check.</param>
        /// <param name="fldNum3Info">The third field to check.</param>
        /// <param name="testNameStr">Test name.</param>
        protected Result ConditionalSlc(TaggedRecord rec, ValueDescriptions fldNum1Info, ValueDescriptions fldNum2Info,
            ValueDescriptions fldNum3Info, string testNameStr)
        {
            // Check for nulls
            IHasValueDescription slFld = null;
            IHasValueDescription hd1Fld;
            IHasValueDescription hd2Fld;

            // A null record leaves all three fields null. The conditions are still built, and
            // ConditionalTests decides the result.
            if (rec != null)
            {
                hd1Fld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(fldNum1Info.FieldNumber);
                hd2Fld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(fldNum2Info.FieldNumber);
                slFld = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(fldNum3Info.FieldNumber);
            }
            else
            {
                slFld = null;
                hd2Fld = null;
                hd1Fld = null;
            }

            // The "if" part holds when the first field's value is "1" or "2".
            CondValueTest ifCond = new CondValueTest(new MemberOf(new List<string> { "1", "2" }),
                hd1Fld, fldNum1Info);

            // Each CondFieldPresent uses the record type stored in the value description, not
            // rec.RecordType.
            CondFieldPresent hd1Cond = new CondFieldPresent(rec, fldNum2Info.RecordType,
                                           fldNum2Info.FieldNumber);
            CondFieldPresent hd2Cond = new CondFieldPresent(rec, fldNum3Info.RecordType,
                                       fldNum3Info.FieldNumber);

            ConditionGroup thenCond = new ConditionGroup(
                new List<IConditional> { hd1Cond, hd2Cond },
                true, false);

            CondVcValueCompare absCondEq = new CondVcValueCompare(hd2Fld, fldNum2Info,
                                                              slFld, fldNum3Info,
                                                              0,
                                                              true,
                                                              false,
                                                              false);

            // Three-part rule: if the first field is 1 or 2, then the second and third fields must
            // be present, and then they are compared.
            return ConditionalTests.TestIfAThenIfBThenC(testNameStr, ifCond, thenCond, absCondEq);
        } // ConditionalSlc

        /// <summary>
        /// Returns true/false if the field <paramref name="fld"/> has subfields
        /// </summary>
        /// <param name="fld">The field to test.</param>
        /// <returns>True/False if Field has subfields</returns>
        protected Boolean FldHasSubFields(TaggedField fld)
        {
            // A field counts as having subfields only if at least one is present. A null field is
            // left to CountSubFieldsPresent.
            return (SubFieldUtilities.CountSubFieldsPresent(fld) != 0);
        } // FldHasSubFields

        /// <summary>
        /// Displays a error message if the Field is Empty or Null
        /// </summary>
        /// <param name="fld">The field to test.</param>
        /// <param name="level">The Level of the Test.</param>
        /// <param name="testName">The Name of the test.</param>
        /// <returns>Returns eResult.Pass if is not null or empty.</returns>
        protected Result FldNotNullOrEmpty(TaggedField fld, eLevel level, String testName)
        {
            // An empty field yields a Fail with a fixed message. A present field yields a Pass
            // with an empty message at the same level.
            if (!FldNotNullOrEmpty(fld))
            {
                var fldRes = String.Format("Cannot Test Value (Empty)");
                return new Result(level, testName, eResult.Error, fldRes);
            } // if (fld == null ||

            return new Result(level, testName, eResult.Ok, "");
        } // FldNotNullOrEmpty

        /// <summary>
        /// Displays a error message if the Field is Empty or Null
        /// </summary>
        /// <param name="fld">The field to test.</param>
        /// <param name="level">The Level of the Test.</param>
        /// <param name="testName">The Name of the test.</param>
        /// <returns>Returns eResult.Pass if is not null or empty.</returns>
        protected Result FldNotNullOrEmpty(BinaryField fld, eLevel level, String testName)
        {
            if (!FldNotNullOrEmpty(fld))
            {
                var fldRes = String.Format("Cannot Test Value (Empty)");
                return new Result(level, testName, eResult.Error, fldRes);
            } // if (fld == null ||

            return new Result(level, testName, eResult.Ok, "");
        } // FldNotNullOrEmpty

        /// <summary>
        /// Returns the result of trying to match the file (metadata) and the CGA in the table
        /// </summary>
        /// <param name="testName">The name of the test.</param>
        /// <param name="imgData">The image data.</param>
        /// <param name="cgaFld">The information item specifying the compression algorithm.</param>
        /// <param name="binary">Binary/ASCII value</param>
        /// <returns>Result of the Test</returns>
        protected Result GetCgaResults(string testName, IImage imgData, IHasValueDescription cgaFld, Boolean binary)
        {
            eImageFormat cga = imgData.Format;

            Byte[] bytes = cgaFld.RawBytes;
            // An unknown detected format or an empty CGA gives Unknown, because there is nothing
            // to compare.
            if (cga == eImageFormat.Unknown || bytes.IsNullOrEmpty())
            {
                var res = String.Format("Unknown image format or compression algorithm");
                return new Result(eLevel.L1, testName, eResult.Message, res);
            }

            uint cgaByteVal;
            // For ASCII fields a parse failure is ignored here, because the string value is used
            // instead of the number.
            if (!cgaFld.GetValueUint(out cgaByteVal) && binary)
            {
                return new Result(eLevel.L1, testName, eResult.Error,
                    string.Format("CGA Value Present ({0}) Is Not A Positive Integer.", bytes.NiceHexString()));
            }

            // A binary CGA is a table index and is turned into its table member name before
            // mapping. An ASCII CGA is used as its text directly.
            string cgaFieldValue = binary ? AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableCompressionCodes.GetMemberByIndex(cgaByteVal) : cgaFld.GetValueString();

            eImageFormat cgaField = ImageTypes.StringToImageFormat(cgaFieldValue);
            Boolean trueFormatIsBog = (cgaField == eImageFormat.None);

            // Normal Test Condition
            eResult cgaRes = (cga == cgaField || (cga == eImageFormat.None && cgaField == eImageFormat.Unknown)
                ? eResult.Ok : eResult.Error);
            String cgaString = String.Format("{0} Matches Image Field Metadata", 
                (binary ? cgaByteVal.ToString(CultureInfo.InvariantCulture): cgaFieldValue));

            // Where IIF is an odd image compression (in terms of "true" compression) -
            // we need to set the test level down
            if ((cgaRes == eResult.Error) && trueFormatIsBog)
            {
                cgaRes = eResult.Message;
                cgaString = String.Format("{0} Specified, But {1} Detected", 
                    (binary ? cgaByteVal.ToString(CultureInfo.InvariantCulture) : cgaFieldValue), 
                    cga);
            } // if ((cgaRes == eResult.Error) && trueFormatIsBog)

            return new Result(eLevel.L1, testName, cgaRes, cgaString);
        } // GetCgaResults

        /// <summary>
        /// Returns the result of trying to match the file (metadata) and the specified
        /// horizontal pixel density.
        /// </summary>
        /// <param name="testName">The name of the test.</param>
        /// <param name="rec">The record containing the image.</param>
        /// <param name="featField">The information item specifying the row density feature.</param>
        /// <returns>Result of the Test</returns>
        protected Result GetHorizontalDensityResults(string testName, TraditionalRecord rec, IHasValueDescription featField)
        {
            // This dereferences FormattedImage with no null check. Callers must only reach here
            // after confirming the image exists, as AddTestMatchesImageMetadata does.
            uint? ppi = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits); // native horizontal scanning density in pixels per inch
            uint? scaleUnits = rec.FormattedImage.GetFeature(eImageFeature.ScaleUnits); // units to use when interpreting pixel scales
            eImageFormat cga = rec.FormattedImage.Format;

            // The record value is parsed before the image metadata is inspected. A non-integer
            // field fails even when the image has no density.
            Boolean getIsGood = featField.GetValueUint(out uint val);
            if (!getIsGood)
            {
                return new Result(eLevel.L1, testName, eResult.Error,
                String.Format("Horizontal Density Value Present ({0}) Is Not A Positive Integer.", featField.GetValueString()));
            }

            // A missing image density gives Unknown, not Fail, because the record value cannot be
            // judged without it.
            if (!ppi.HasValue)
            {
                return new Result(eLevel.L1, testName, eResult.Message,
                String.Format("Could not find Image Horizontal Density Value"));
            }

            // SLC field
            IHasValueDescription switchData = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(8);
            // Field 8 is read as SLC by number, not by value description, so this only holds for
            // record types that keep SLC at field 8.
            if (switchData == null)
            {
                return new Result(eLevel.L1, testName, eResult.Message,
                    String.Format("Result Based On Missing SLC Field"));
            }

            if (!switchData.GetValueUint(out uint slcVal))
            {
                return new Result(eLevel.L1, testName, eResult.Error,
                    String.Format("SLC Value Present ({0}) Is Not A Positive Integer.", switchData.GetValueString()));
            }

            uint? vpp = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits);
            // The vertical density is needed only in the aspect-ratio branches, but it is required
            // before the switch, so its absence gives Unknown for every branch.
            if (!vpp.HasValue)
            {
                return new Result(eLevel.L1, testName, eResult.Message,
                    String.Format("Could not find Image Vertical Density Value"));
            }

            eResult rnWidthRes;
            string tvpsStr;

            switch (cga)
            {
                case eImageFormat.WSQ:
                    // Convert WSQ pixel density to BRH Width, BRH Height or aspect ratio
                    switch (slcVal)
                    {
                        case 1:
                        case 2:
                            // Ok, if the Image resolution unit is specified in the metadata,
                            // Then we can convert Image pixel density unit
                            // to the BRH resolution unit and do the math

                            double resConv = (slcVal == 1 ? 0.0254 : 0.01);
                            string convType = (slcVal == 1 ? "meters/inch" : "meters/cm");
                            // The image density is scaled into the record's unit and rounded both
                            // ways. Either neighbour is accepted. Example: 19685 * 0.0254 =
                            // 499.999, so the floor is 499 and the ceiling is 500, and a field
                            // value of 500 passes.
                            double valConv = resConv * ppi.Value;
                            uint valConvDn = (uint)Math.Floor(valConv);
                            uint valConvUp = (uint)Math.Ceiling(valConv);
                            Boolean testDn = valConvDn == val;
                            Boolean testUp = valConvUp == val;
                            eResult resT = ((testDn || testUp) ? eResult.Ok : eResult.Error);
                            tvpsStr = String.Format("{0} Equals Image {1} Value ({2} * {3} {4}) Rounded Up {5} Or Rounded Down {6}", val, eImageFeature.HorizontalDensityUnits,
                                ppi, resConv, convType, valConvUp, valConvDn);

                            return new Result(eLevel.L1, testName, resT, tvpsStr);
                        default:
                            // Ok (unknown scale, e.g. the metadata indicates the aspect ratio),
                            // then we need to use the TVPS to calculate the Width stored
                            // in the BRH field.
                            switchData = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(10); // TVPS field
                            // Field 10 is read as TVPS by number. A missing field yields Unknown
                            // rather than Fail, because the ratio cannot be formed.
                            if (switchData == null)
                            {
                                return new Result(eLevel.L1, testName, eResult.Message,
                                    String.Format("Result Based On Missing TVPS Field"));
                            }

                            if (!switchData.GetValueUint(out uint tvpsVal))
                            {
                                return new Result(eLevel.L1, testName, eResult.Error,
                                    String.Format("Vertical Density Value Present ({0}) Is Not A Positive Integer.", switchData.GetValueString()));
                            }
 
                            // With no absolute unit, only the ratio can be checked. The record
                            // ratio is this value over TVPS, and the image ratio is horizontal
                            // over vertical density. Example: 500/500 = 1.0 against 600/600 = 1.0
                            // passes. 500/250 = 2.0 against 600/600 fails.
                            double estWidth = (double)val / (double)tvpsVal;
                            double foundWidth = (double)ppi.Value / (double)vpp.Value;
                            // Epsilon absorbs floating-point error in the two divisions. Ratios
                            // that differ by 0.0001 or more fail.
                            rnWidthRes = Math.Abs(estWidth - foundWidth) < Epsilon ? eResult.Ok : eResult.Error;
                            // The test name is replaced here, so aspect-ratio results are reported
                            // under a different name than unit-based density results.
                            testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                            tvpsStr = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", val, tvpsVal, ppi, vpp);

                            return new Result(eLevel.L1, testName, rnWidthRes, tvpsStr);
                    }
                case eImageFormat.JPEG:
                    switch (slcVal)
                    {
                        case 1:
                        case 2:
                            // When the image unit already matches the SLC value, the factor stays
                            // 1.0 and the density is compared as is, with floor and ceiling equal.
                            double conv1 = 1.0;
                            string convStr1 = string.Empty;
                            // scaleUnits is nullable. A null value, or any value other than 1 or
                            // 2, falls to the default case and passes without a test.
                            switch (scaleUnits)
                            {
                                case 1:
                                    // convert image ppi to lpw
                                    if (slcVal == 2)
                                    {
                                        // Image unit 1 with SLC 2 needs a per-inch to per-cm
                                        // factor. Example: 500 * 0.3937 = 196.85, so 196 or 197 is
                                        // accepted.
                                        conv1 = 0.3937;
                                        convStr1 = "inches/cm";
                                    }
                                    break;
                                case 2:
                                    // convert image lpw to ppi
                                    if (slcVal == 1)
                                    {
                                        // Image unit 2 with SLC 1 needs a per-cm to per-inch
                                        // factor. Example: 197 * 2.54 = 500.38, so 500 or 501 is
                                        // accepted.
                                        conv1 = 2.54;
                                        convStr1 = "cm/inch";
                                    }
                                    break;
                                default:
                                    // With no absolute unit in the image metadata, the density
                                    // cannot be converted, so the result is Pass with an
                                    // explanatory message rather than Fail.
                                    return new Result(eLevel.L1, testName, eResult.Ok,
                                        String.Format("The image metadata specifies the aspect ratio instead of pixel density. No test performed."));
                            }

                            // Ok, the Image resolution unit is specified in the metadata,
                            // So convert Image pixel density unit
                            // to the BRH resolution unit and call it a day
                            double pass3Conv1 = conv1 * ppi.Value;
                            uint pass3Conv1Dn = (uint)Math.Floor(pass3Conv1);
                            uint pass3Conv1Up = (uint)Math.Ceiling(pass3Conv1);
                            Boolean test1 = pass3Conv1Dn == val;
                            Boolean test2 = pass3Conv1Up == val;
                            eResult res1 = ((test1 || test2) ? eResult.Ok : eResult.Error);
                            tvpsStr = String.Format("{0} Equals Image {1} Value {2} Rounded Up {3} Or Rounded Down {4}",
                                val, eImageFeature.HorizontalDensityUnits,
                                (!convStr1.Equals(string.Empty) ? string.Format("({0} * {1} {2})", ppi, conv1, convStr1) :
                                    string.Format("{0}", ppi)),
                                   pass3Conv1Up, pass3Conv1Dn);

                            return new Result(eLevel.L1, testName, res1, tvpsStr);
                        default:
                            // Hmm, we don't know the image resolution unit (e.g. the metadata indicates the aspect ratio),
                            // so assume the BRH resolution unit is whatever we have to in order to satisfy we actually have
                            // the size of the image (e.g. since Info almost always get the size right).

                            switchData = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(10); // TVPS field
                            if (switchData == null)
                            {
                                return new Result(eLevel.L1, testName, eResult.Message,
                                    String.Format("Result Based On Missing TVPS Field"));
                            }

                            if (!switchData.GetValueUint(out uint tvpsVal))
                            {
                                return new Result(eLevel.L1, testName, eResult.Error,
                                    String.Format("Vertical Density Value Present ({0}) Is Not A Positive Integer.", switchData.GetValueString()));
                            }
 

                            double estWidth = (double)val / (double)tvpsVal;
                            double foundWidth = (double)ppi.Value / (double)vpp.Value;
                            rnWidthRes = Math.Abs(estWidth - foundWidth) < Epsilon ? eResult.Ok : eResult.Error;
                            testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                            tvpsStr = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", val, tvpsVal, ppi, vpp);

                            return new Result(eLevel.L1, testName, rnWidthRes, tvpsStr);
                    }
                // Only WSQ and JPEG metadata are interpreted. Any other format gives Unknown.
                default:
                    return new Result(eLevel.L1, testName, eResult.Message,
                        String.Format("Not Supported For Image Type {0}", cga));
            } // switch
        } // GetHorizontalDensityResults

        /// <summary>
        /// Get the results for JPEG image width or height.  This needs to be here because JPEGs can store
        /// these values on a per-scan basis.
        /// </summary>
        /// <param name="testName">The name of the test.</param>
        /// <param name="feat">The image feature (width or height) to check.</param>
        /// <param name="imgData">The image data.</param>
        /// <param name="fldValue">The value to check.</param>
        /// <returns>Did the value specified pass or fail?</returns>
        protected Result GetJpegWidthOrHeightResults(string testName, eImageFeature feat, ImageClass imgData, uint fldValue)
        {
            uint? expectedVal = imgData.GetFeature(feat);

            eResult jpegRes = (fldValue == expectedVal ? eResult.Ok : eResult.Error);

            // The overall image value is tried first, and the per-scan lists are consulted only on
            // a mismatch.
            if (jpegRes == eResult.Ok)
                return new Result(eLevel.L1, testName, jpegRes,
                    String.Format("{0} Equals Image {1} {2}", fldValue, feat, expectedVal));

            // This cast holds because the only caller takes this path when the image format is
            // Jpeg.
            JPEG jpegImgData = (JPEG)imgData;
            List<uint> valuesInImg =
                (feat == eImageFeature.Height) ? jpegImgData.GetHeights() : jpegImgData.GetWidths();

            // If zero found, everything fails
            if (valuesInImg.Count == 0)
                return new Result(eLevel.L1, testName, eResult.Error, "No Values Specified In Metadata");

            // If only one value found, we can exit prematurely
            if (valuesInImg.Count == 1)
            {
                jpegRes = (fldValue == valuesInImg[0] ? eResult.Ok : eResult.Error);
                String jpegString = String.Format("{0} Equals Image {1} {2}", fldValue, feat, valuesInImg[0]);

                return new Result(eLevel.L1, testName, jpegRes, jpegString);
            }

            // >2 fields found - is field value legal?
            eResult compRes = AssertTest.MemberOf(eLevel.L1, testName, fldValue, valuesInImg.ToArray()).Results;

            // This may be too much - but we'll do it anyway
            string orgVals = string.Empty;
            // The values are joined with ", " and the last comma is then cut off. Example: [500,
            // 512] builds "500, 512, " and ends as "500, 512". At least two values are present, so
            // a comma is always found.
            orgVals = valuesInImg.Aggregate(orgVals, (current, uValid) => current + (uValid + ", "));
            orgVals = orgVals.Remove(orgVals.LastIndexOf(','));
            String memberString = String.Format("{0} Member Of Image {1} Values Found In Image {2}", fldValue, feat, orgVals);

            return new Result(eLevel.L1, testName, compRes, memberString);
        } // GetJpegWidthOrHeightResults

        /// <summary>
        /// Returns the result of trying to match the file (metadata) and the Scale units
        /// that can be used to interpret the specified pixel density values in the BRH field.
        /// </summary>
        /// <param name="testName">The name of the test.</param>
        /// <param name="imgData">The image data.</param>
        /// <param name="scaleUnitsFldValue">The SLC value.</param>
        /// <returns>Result of the Test</returns>
        protected Result GetScaleUnitsResults(string testName, IImage imgData, uint scaleUnitsFldValue)
        {
            uint? scaleUnits = imgData.GetFeature(eImageFeature.ScaleUnits);
            eImageFormat cga = imgData.Format;

            string locRes;
            eResult compRes;

            switch (cga)
            {
                case eImageFormat.WSQ:
                    // Verify image field metadata and the Resolution unit field
                    if (scaleUnitsFldValue == 1 || scaleUnitsFldValue == 2)
                    {
                        // For WSQ, an SLC of 1 or 2 requires the image's own scale unit to be
                        // exactly 1, whichever of the two SLC values is given.
                        compRes = (scaleUnits == 1 ? eResult.Ok : eResult.Error);
                        locRes = String.Format("Value Equals {0}, So Image {1} Value {2} Equals 1", scaleUnitsFldValue,
                                               eImageFeature.ScaleUnits, scaleUnits);
                        return new Result(eLevel.L1, testName, compRes, locRes);
                    }

                    // SLC 0 declares no scale, so any image metadata is accepted.
                    if (scaleUnitsFldValue == 0)
                    {
                        compRes = eResult.Ok;
                        locRes = String.Format("Value Equals {0}, So No Scale Provided", scaleUnitsFldValue);
                        return new Result(eLevel.L1, testName, compRes, locRes);
                    }

                    // For WSQ, SLC values other than 0, 1 and 2 always fail.
                    compRes = eResult.Error;
                    locRes = String.Format("Value {0}, Not Supported", scaleUnitsFldValue);

                    return new Result(eLevel.L1, testName, compRes, locRes);
                case eImageFormat.JPEG:
                    if (scaleUnitsFldValue == 0)
                    {
                        compRes = eResult.Ok;
                        locRes = String.Format("Value Equals {0}, So No Scale Provided", scaleUnitsFldValue);
                        return new Result(eLevel.L1, testName, compRes, locRes);
                    }

                    // For JPEG, a non-zero SLC must equal the image scale unit. A null image unit
                    // never equals it, so that case fails.
                    compRes = (scaleUnits == scaleUnitsFldValue ? eResult.Ok : eResult.Error);
                    locRes = String.Format("{0} Equals Image {1} {2}", scaleUnitsFldValue, eImageFeature.ScaleUnits, scaleUnits);
                    return new Result(eLevel.L1, testName, compRes, locRes);
                // Formats other than WSQ and JPEG give Unknown.
                default:
                    compRes = eResult.Message;
                    locRes = String.Format("Not Supported For Image Type {0}", cga);

                    return new Result(eLevel.L1, testName, compRes, locRes);
            }
        } // GetScaleUnitsResults

        /// <summary>
        /// Returns the result of trying to match the file (metadata) and the specified
        /// vertical pixel density.
        /// </summary>
        /// <param name="testName">The name of the test.</param>
        /// <param name="rec">The record containing the image.</param>
        /// <param name="featField">The information item specifying the column density feature.</param>
        /// <returns>Result of the Test</returns>
        protected Result GetVerticalDensityResults(string testName, TraditionalRecord rec, IHasValueDescription featField)
        {
            uint? ppi = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits); // native vertical scanning density in pixels per inch
            uint? scaleUnits = rec.FormattedImage.GetFeature(eImageFeature.ScaleUnits); // units to use when interpreting pixel scales

            // Check for nulls
            if (!ppi.HasValue)
            {
                return new Result(eLevel.L1, testName, eResult.Message,
                    String.Format("Could not find Image Vertical Density Value"));
            }

            eImageFormat cga = rec.FormattedImage.Format;
            if (!featField.GetValueUint(out uint val))
            {
                return new Result(eLevel.L1, testName, eResult.Error,
                    String.Format("Vertical Density Value Present ({0}) Is Not A Positive Integer.", featField.GetValueString()));
            }

            uint? tvpd = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits);
            if (!tvpd.HasValue)
            {
                return new Result(eLevel.L1, testName, eResult.Message,
                    String.Format("Could not find Image Horizontal Density Value"));
            }

            // SLC field
            IHasValueDescription switchData = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(8);
            if (switchData == null)
            {
                return new Result(eLevel.L1, testName, eResult.Message,
                    String.Format("Result Based On Missing SLC Field"));
            }

            if (!switchData.GetValueUint(out uint slcVal))
            {
                return new Result(eLevel.L1, testName, eResult.Error,
                    String.Format("SLC Value Present ({0}) Is Not A Positive Integer.", switchData.GetValueString()));
            }

            eResult resT;
            string tvpsStr;
            eResult rnWidthRes;

            switch (cga)
            {
                case eImageFormat.WSQ:
                    switch (slcVal)
                    {
                        case 1:
                        case 2:
                            double resConv = (slcVal == 1 ? 0.0254 : 0.01);
                            string convType = (slcVal == 1 ? "meters/inch" : "meters/cm");
                            // Same conversion as the horizontal check. Example: 3937 * 0.0254 =
                            // 99.9998, so 99 or 100 is accepted. With SLC 2: 3937 * 0.01 = 39.37,
                            // so 39 or 40 is accepted.
                            double valConv = resConv * ppi.Value;
                            uint valConvDn = (uint)Math.Floor(valConv);
                            uint valConvUp = (uint)Math.Ceiling(valConv);
                            Boolean testDn = valConvDn == val;
                            Boolean testUp = valConvUp == val;
                            resT = ((testDn || testUp) ? eResult.Ok : eResult.Error);
                            tvpsStr = String.Format("{0} Equals Image {1} Value ({2} * {3} {4}) Rounded Up {5} Or Rounded Down {6}", val, eImageFeature.VerticalDensityUnits,
                                ppi, resConv, convType, valConvUp, valConvDn);

                            return new Result(eLevel.L1, testName, resT, tvpsStr);
                        default:
                            switchData = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(9); // THPS field
                            // Field 9 is read as THPS by number, mirroring the TVPS lookup in the
                            // horizontal check.
                            if (switchData == null)
                            {
                                return new Result(eLevel.L1, testName, eResult.Message,
                                    String.Format("Result Based On Missing THPS Field"));
                            }

                            if (!switchData.GetValueUint(out uint thpsVal))
                            {
                                return new Result(eLevel.L1, testName, eResult.Error,
                                    String.Format("Horizontal Density Value Present ({0}) Is Not A Positive Integer.", switchData.GetValueString()));
                            }
 
                            // For the vertical density, the ratio is taken the other way round:
                            // THPS over this value, against image horizontal over vertical
                            // density. It is still horizontal over vertical, so it matches the
                            // horizontal check. Example: THPS 500 with value 250 gives 2.0, and
                            // image densities 1000/500 give 2.0, so it passes.
                            double estWidth = (double)thpsVal / (double)val;
                            double foundWidth = (double)tvpd.Value / (double)ppi.Value;
                            rnWidthRes = Math.Abs(estWidth - foundWidth) < Epsilon ? eResult.Ok : eResult.Error;
                            // Aspect-ratio results get their own test name, as in the horizontal
                            // check.
                            testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                            tvpsStr = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", thpsVal, val, tvpd, ppi);

                            return new Result(eLevel.L1, testName, rnWidthRes, tvpsStr);
                    }
                case eImageFormat.JPEG:
                    switch (slcVal)
                    {
                        case 1:
                        case 2:
                            // Ok, the Image resolution unit is specified in the metadata,
                            // So convert Image pixel density unit
                            // to the BRH resolution unit and call it a day
                            double conv1 = 1.0;
                            string convStr1 = string.Empty;
                            switch (scaleUnits)
                            {
                                case 1:
                                    // convert image ppi to lpw
                                    if (slcVal == 2)
                                    {
                                        conv1 = 0.3937;
                                        convStr1 = "inches/cm";
                                    }
                                    break;
                                case 2:
                                    // convert image lpw to ppi
                                    if (slcVal == 1)
                                    {
                                        conv1 = 2.54;
                                        convStr1 = "cm/inch";
                                    }
                                    break;
                                default:
                                    return new Result(eLevel.L1, testName, eResult.Ok,
                                        String.Format("The image metadata specifies the aspect ratio instead of pixel density. No test performed."));
                            }

                            // Same rounding tolerance as the horizontal JPEG branch. Example: 300
                            // * 0.3937 = 118.11, so 118 or 119 is accepted.
                            double pass3Conv1 = conv1 * ppi.Value;
                            uint pass3Conv1Dn = (uint)Math.Floor(pass3Conv1);
                            uint pass3Conv1Up = (uint)Math.Ceiling(pass3Conv1);
                            Boolean test1 = pass3Conv1Dn == val;
                            Boolean test2 = pass3Conv1Up == val;
                            eResult res1 = ((test1 || test2) ? eResult.Ok : eResult.Error);
                            tvpsStr = String.Format("{0} Equals Image {1} Value {2} Rounded Up {3} Or Rounded Down {4}",
                                val, eImageFeature.VerticalDensityUnits,
                                (!convStr1.Equals(string.Empty) ? string.Format("({0} * {1} {2})", ppi, conv1, convStr1) :
                                    string.Format("{0}", ppi)),
                                   pass3Conv1Up, pass3Conv1Dn);

                            return new Result(eLevel.L1, testName, res1, tvpsStr);
                        default:
                            // Hmm, we don't know the image resolution unit (e.g. the metadata indicates the aspect ratio),
                            // so assume the BRH resolution unit is whatever we have to in order to satisfy we actually have
                            // the size of the image (e.g. since Info almost always get the size right).
                            switchData = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(9); // THPS field
                            if (switchData == null)
                            {
                                return new Result(eLevel.L1, testName, eResult.Message,
                                    String.Format("Result Based On Missing THPS Field"));
                            }

                            if (!switchData.GetValueUint(out uint thpsVal))
                            {
                                return new Result(eLevel.L1, testName, eResult.Error,
                                    String.Format("Horizontal Density Value Present ({0}) Is Not A Positive Integer.",
                                                  switchData.GetValueString()));
                            }
 
                            double estWidth = (double)thpsVal / (double)val;
                            double foundWidth = (double)tvpd.Value / (double)ppi.Value;
                            rnWidthRes = Math.Abs(estWidth - foundWidth) < Epsilon ? eResult.Ok : eResult.Error;
                            testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                            tvpsStr = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", thpsVal, val, tvpd, ppi);

                            return new Result(eLevel.L1, testName, rnWidthRes, tvpsStr);
                    }
                default:
                    return new Result(eLevel.L1, testName, eResult.Message,
                        String.Format("Not Supported For Image Type {0}", cga));
            } // switch
        } // GetVerticalDensityResults

        /// <summary>
        /// Iff-value-constraint-present then other-field (Information Item) must be present
        /// </summary>
        protected void TestCondIfItemPresentThenItemPresent(string testName, TraditionalField fld, ValueDescriptions ifVd, ValueDescriptions thenVd,
            int? ifSfIdx, int? thenSfIdx, int? ifIiIdx, int? thenIiIdx, Boolean iff)
        {
            CondInfoItemsPresent ifCond = new CondInfoItemsPresent(fld, ifVd, ifSfIdx, ifIiIdx);
            CondInfoItemsPresent thenCond = new CondInfoItemsPresent(fld, thenVd, thenSfIdx, thenIiIdx);

            // With iff set, presence must hold both ways. Otherwise only "if A then B" is checked,
            // and an absent A passes.
            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, ifCond, thenCond) :
                ConditionalTests.TestIfThen(testName, ifCond, thenCond);

            fld.Results.Add(res);
        } // TestCondIfItemPresentThenItemPresent

        /// <summary>
        /// Iff-other-field (Information Item) must be present then value-contraint is met
        /// </summary>
        protected void TestCondIfItemPresentThenValueConstraint(string testName, TraditionalField fld, ValueDescriptions ifVd, ValueDescriptions thenVd,
            ValueTest thenVt, int? ifSfIdx, int? thenSfIdx, int? ifIiIdx, int? thenIiIdx, Boolean iff, Boolean passIfAnyValid)
        {
            CondInfoItemsPresent ifCond = new CondInfoItemsPresent(fld, ifVd, ifSfIdx, ifIiIdx);
            IEnumerable<IHasValueDescription> vcList = GetVcList(fld, thenVd, thenSfIdx, thenIiIdx);
            // passIfAnyValid decides whether one matching item suffices or all matching items must
            // meet the constraint.
            CondValueTest thenCond = new CondValueTest(thenVt, vcList, thenVd, passIfAnyValid);

            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, ifCond, thenCond) :
                ConditionalTests.TestIfThen(testName, ifCond, thenCond);

            fld.Results.Add(res);
        } // TestCondIfItemPresentThenValueConstraint

        /// <summary>
        /// Iff-value-constraint-present then other-field (Information Item) must be present
        /// </summary>
        protected void TestCondIfValueConstraintThenItemPresent(string testName, TraditionalField fld, ValueDescriptions ifVd,
            ValueTest ifVt, ValueDescriptions thenVd, int? ifSfIdx, int? thenSfIdx, int? ifIiIdx, int? thenIiIdx, Boolean iff, Boolean passIfAnyValid)
        {
            IEnumerable<IHasValueDescription> vcList = GetVcList(fld, ifVd, ifSfIdx, ifIiIdx);
            CondValueTest ifCond = new CondValueTest(ifVt, vcList, ifVd, passIfAnyValid);
            CondInfoItemsPresent thenCond = new CondInfoItemsPresent(fld, thenVd, thenSfIdx, thenIiIdx);

            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, ifCond, thenCond) :
                ConditionalTests.TestIfThen(testName, ifCond, thenCond);

            fld.Results.Add(res);
        } // TestCondIfValueConstraintThenItemPresent

        /// <summary>
        /// Iff-value-contraint-present then value-constraint is met
        /// </summary>
        protected void TestCondIfValueConstraintValueConstraint(string testName, TraditionalField fld, ValueDescriptions ifVd, ValueTest ifVt,
            ValueDescriptions thenVd, ValueTest thenVt, int? ifSfIdx, int? thenSfIdx, int? ifIiIdx, int? thenIiIdx, Boolean iff,
            Boolean passIfAnyValidIfCond, Boolean passIfAnyValidThenCond)
        {
            IEnumerable<IHasValueDescription> ifVcList = GetVcList(fld, ifVd, ifSfIdx, ifIiIdx);
            // Each side has its own any/all switch, so the "if" side and the "then" side can use
            // different rules.
            CondValueTest ifCond = new CondValueTest(ifVt, ifVcList, ifVd, passIfAnyValidIfCond);

            IEnumerable<IHasValueDescription> thenVcList = GetVcList(fld, thenVd, thenSfIdx, thenIiIdx);
            CondValueTest thenCond = new CondValueTest(thenVt, thenVcList, thenVd,
                passIfAnyValidThenCond);

            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, ifCond, thenCond) :
                ConditionalTests.TestIfThen(testName, ifCond, thenCond);

            fld.Results.Add(res);
        } // TestCondIfValueConstraintValueConstraint

        /// <summary>
        /// Get an appropriate TestName for a field with specified description.
        /// </summary>
        /// <param name="field">The field to get appropriate information from.</param>
        /// <param name="description">The description of the Test.</param>
        /// <returns>A TestName for a field with specified description.</returns>
        protected String TestNameFormat(IField field, String description)
        {
            if (field == null)
                return description;

            // Record 0 and field 0 mark a field with no numbering, and only the bare description
            // is used.
            if (field.RecordType == 0 && field.FieldNumber == 0)
                return String.Format("{0}", description);

            // Example: record 4, field 3, mnemonic IMP and "Value" give "4.003-IMP-Value".
            return String.Format("{0}.{1:000}-{2}-{3}",
                field.RecordType, field.FieldNumber, field.Mnemonic, description);
        } // TestNameFormat

        /// <summary>
        /// Get an appropriate TestName for a field with specified description.
        /// </summary>
        /// <param name="vd">The value description holder to get appropriate information from.</param>
        /// <param name="description">The description of the Test.</param>
        /// <returns>A TestName for a field with specified description.</returns>
        protected String TestNameFormat(IHasValueDescription vd, String description)
        {
            if (vd == null || vd.ValueDescriptions == null)
                return description;

            if (vd.ValueDescriptions.RecordType == 0 && vd.ValueDescriptions.FieldNumber == 0)
                return String.Format("{0}", description);

            return String.Format("{0}.{1:000}-{2}-{3}",
                vd.ValueDescriptions.RecordType, vd.ValueDescriptions.FieldNumber, vd.ValueDescriptions.Mnemonic, description);
        } // TestNameFormat

        /// <summary>
        /// Get an appropriate TestName for a field with specified description.
        /// </summary>
        /// <param name="fieldList">The fields to get appropriate information from.</param>
        /// <param name="description">The description of the Test.</param>
        /// <returns>A TestName for a field with specified description.</returns>
        protected String TestNameFormat(ICollection<TaggedField> fieldList, String description)
        {
            // An empty list gives the bare description. The list itself must not be null.
            if (fieldList.Count == 0)
                return String.Format("{0}", description);

            StringBuilder sb = new StringBuilder(String.Empty);

            // The names are concatenated without a separator, and fields with record and field
            // number 0 are skipped. The description is always appended once more at the end.
            // Example: fields 2.005 and 2.006 give "2.005-A-D2.006-B-DD".
            foreach (TaggedField fld in fieldList.Where(fld => fld != null && (fld.RecordType != 0 || fld.FieldNumber != 0)))
            {
                sb.Append(String.Format("{0}.{1:000}-{2}-{3}",
                    fld.RecordType, fld.FieldNumber, fld.Mnemonic, description));
            } // foreach

            sb.Append(description);

            return sb.ToString();
        } // TestNameFormat
        #endregion

        #region Private methods

        /// <summary>
        /// Returns the Information Items to test within the specified field.
        /// </summary>
        /// <param name="fld">The field to test.</param>
        /// <param name="vd">The ValueDescription (mnemonic) to find the field in.</param>
        /// <param name="sfIdx">Subfield index to get the ValueConstraintField from.</param>
        /// <param name="iiIdx">InformationItem index to get the ValueConstraintField from.</param>
        /// <returns>The list of Information Items to test.</returns>
        private static IEnumerable<IHasValueDescription> GetVcList(TraditionalField fld, ValueDescriptions vd, int? sfIdx, int? iiIdx)
        {
            List<IHasValueDescription> vcList;

            if (!iiIdx.HasValue)
            {
                if (!sfIdx.HasValue)
                {
                    // Without indexes, every subfield is searched, and only non-empty items whose
                    // mnemonic matches are kept.
                    vcList = (from sf in fld.SubFields from ii in sf.InformationItems select new {sf, ii})
                        .Where(b => b.ii.Mnemonic == vd.Mnemonic && !b.ii.InformationItemIsNullOrEmpty())
                        .Select(b => b.ii as IHasValueDescription).ToList();
                } // if
                else
                {
                    // With only a subfield index, the search is limited to that subfield.
                    SubField sfTmp = fld.GetSubFieldAt(sfIdx.Value);
                    List<InformationItem> ci = sfTmp.InformationItems;
                    vcList = ci.Where(ii => ii.Mnemonic == vd.Mnemonic 
                    && !ii.InformationItemIsNullOrEmpty()).Select(ii => ii as IHasValueDescription).ToList();
                } // else
            }
            else
            {
                // With both indexes, exactly one item is returned, even if it is empty. With only
                // an item index, that position is taken from every subfield and empty ones are
                // dropped.
                vcList = sfIdx.HasValue ? new List<IHasValueDescription>() { (IHasValueDescription)fld.GetInformationItemAt<TaggedInformationItem>(sfIdx.Value, iiIdx.Value) }
                : fld.GetInformationItemsAt(iiIdx.Value)
                   .Where(ii => !ii.InformationItemIsNullOrEmpty()).Cast<IHasValueDescription>().ToList();
            } // else

            return vcList;
        } // GetVcList
        #endregion Private methods
    } // FieldLevelTests
} // ns
