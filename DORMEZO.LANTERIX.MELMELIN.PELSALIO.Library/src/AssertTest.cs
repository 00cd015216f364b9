using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Static Class Used for Asserting Comparisons and Ranges (used by custom validation classes)
    /// </summary>
    public static class AssertTest
    {
        /// <summary>
        /// Asserts if the Value is Equal to the Valid ValueType (i.e. value = value). Value must be interpretable as an Positive Integer (unsigned).
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result Equal(eLevel testLevel, string testName, byte[] value, ValueType valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // Empty or null input is graded Critical through EmptyData before any conversion is
            // tried.
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            // The bytes must convert to an unsigned integer before comparison. If they cannot, the
            // field is reported as an Error with its raw hex instead of comparing.
            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value)}) a Positive Integer?");
            }

            return Equal(testLevel, testName, unsignedValue, valid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Equal to the Valid ValueType (i.e. value = value). Valid Must be Interpretable as an Positive Integer (unsigned).
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result Equal(eLevel testLevel, string testName, ValueType value, byte[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // Only valid is converted here. The value is already a ValueType and is passed on
            // unchanged.
            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid)}) a Positive Integer?");
            }

            return Equal(testLevel, testName, value, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Equal to the Valid ValueType (i.e. value = value)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result Equal(eLevel testLevel, string testName, byte[] value, byte[] valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid)}) a Positive Integer?");
            }

            // If no display width is given, the wider of the two arrays sets it so both hex
            // strings line up.
            if (!length.HasValue)
            {
                length = DetermineLength(value, valid);
            }

            return Equal(testLevel, testName, unsignedValue, unsignedValid, displayValuesAsBytes, length);
        }


        /// <summary>
        /// Asserts if the Value is Equal to the Valid ValueType (i.e. value = value)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result Equal(eLevel testLevel, string testName, ValueType value, ValueType valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            string msg;
            // In byte mode both numbers are shown as hex padded to length. Otherwise they go
            // through string.Format with type-aware placeholders.
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceValid = Hex.NiceHexString(valid, length);
                msg = $"Equality Test: Is the Value Present ({niceValue}) Equal to the Expected Value ({niceValid})?";
            }

            else
            {
                // Argument index 0 is value and 1 is valid. The placeholders built here must keep
                // that order to match the string.Format call below.
                var format = $"Equality Test: Is the Value Present ({GetFormatString(value, 0)}) Equal to the Expected Value ({GetFormatString(valid, 1)})?";
                msg = string.Format(format, value, valid);
            }
            // The comparison is numeric across boxed types, so a uint 5 and an int 5 are treated
            // as equal here.
            var comparison = ValueTypeOperators.Compare(value, valid);

            var result = (comparison != ValueTypeOperators.NumericRelationship.EqualTo) ? eResult.Error : eResult.Ok;

            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Equal to the Valid ValueType (i.e. value = value)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result Equal(eLevel testLevel, string testName, string value, string valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            var msg = string.Format("Equality Test: Is the Value Present ({0}) Equal to the Expected Value ({1})?", value, valid);
            // This is ordinal, case-sensitive string equality. A null value throws here because
            // the instance Equals is called on it.
            var result = value.Equals(valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Evaluates if a string is Equal to the another string
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result Equal(eLevel testLevel, string testName, string value, ValueType valid)
        {
            // This first Format call fills in only the label text. It passes the literal "{0}"
            // back in as argument 0 so the placeholder survives for the value, and places a
            // type-aware placeholder at index 1 for valid. The second Format then inserts the
            // string value unchanged and valid formatted to two decimals if it is a floating type.
            var format = String.Format("Equality Test: Is the Value Present ({0}) Equal to the Expected Value ({1})?", "{0}", GetFormatString(valid, 1));
            var msg = String.Format(format, value, valid);
            var result = (ValueTypeOperators.Compare(value, valid) != ValueTypeOperators.NumericRelationship.EqualTo) ? eResult.Error : eResult.Ok;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts If the Image Format Discovered is Equal to the Image Format Specified in the Compression Algorithm Field
        /// </summary>
        /// <param name="level">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="discoveredCga">Image Format Discovered From Image Bytes</param>
        /// <param name="specifiedCga">Image Format Specified in Compression Algorithm Field</param>
        /// <returns></returns>
        public static Result Equal(eLevel level, string testName,
            eImageFormat discoveredCga, eImageFormat specifiedCga)
        {
            // A discovered format of None means no supported codec signature was found in the
            // image bytes. When the field also claims None, Raw or Unknown, that is not a
            // conflict, so only an informational Message is returned instead of a mismatch Error.
            if (discoveredCga == eImageFormat.None &&
                (specifiedCga == eImageFormat.None ||
                 specifiedCga == eImageFormat.Raw ||
                 specifiedCga == eImageFormat.Unknown))
            {
                return new Result(level, testName, eResult.Message,
                    "The Image was not compressed by any supported compression algorithms by the standard. Could be an Uncompressed, RAW, Bit Packed or Non Bit Packed image, or compressed using an untested image compression algorithm.");
            }

            // Every other pairing is an exact enum comparison. A discovered None against a
            // specified compressed format is therefore an Error.
            return (discoveredCga != specifiedCga)
                ? new Result(level, testName, eResult.Error,
                    $"Compression Algorithm Field Specifies ({specifiedCga}) which does not match Image Metadata Compression Algorithm ({discoveredCga})")
                : new Result(level, testName, eResult.Ok,
                    $"Compression Algorithm Field Specifies ({specifiedCga}) which matches Image Metadata Compression Algorithm ({discoveredCga})");
        }

        /// <summary>
        /// Asserts if the Value is within the Exclusive Range (lower range &lt; Value &lt; upper range)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result ExclusiveRange(eLevel testLevel, string testName, byte[] value,
            byte[] lower, byte[] upper,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // The empty check comes first because value.Length is read on the next step to set the
            // display width.
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            // If no width is given, the length of value sets the width, including for lower and
            // upper.
            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(lower, out var unsignedLower))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the lower Comparison Value ({Hex.NiceHexString(lower, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(upper, out var unsignedUpper))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the upper Comparison Value ({Hex.NiceHexString(upper, length)}) a Positive Integer?");
            }

            return ExclusiveRange(testLevel, testName, unsignedValue, unsignedLower, unsignedUpper,
                displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is within the Exclusive Range (lower range &lt; Value &lt; upper range)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result ExclusiveRange(eLevel testLevel, string testName, byte[] value, ValueType lower,
            ValueType upper,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return ExclusiveRange(testLevel, testName, unsignedValue, lower, upper, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is within the Exclusive Range (lower range &lt; Value &lt; upper range)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result ExclusiveRange(eLevel testLevel, string testName, ValueType value, ValueType lower,
            ValueType upper,
            bool displayValuesAsBytes = false, int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceLower = Hex.NiceHexString(lower, length);
                var niceUpper = Hex.NiceHexString(upper, length);
                msg =
                    $"Exclusive Range Test: Is the Value Present ({niceValue}) Within the Exclusive Range ({niceLower} to {niceUpper})?";
            }

            else
            {
                var format = $"Exclusive Range Test: Is the Value Present ({GetFormatString(value, 0)}) Within the Exclusive Range ({GetFormatString(lower, 1)} to {GetFormatString(upper, 2)})?";
                msg =
                    string.Format(format,
                        value, lower, upper);
            }

            // Both ends are strict, so a value equal to either bound fails. For bounds 0 and 10,
            // only 1 through 9 pass.
            var result = (ValueTypeOperators.GreaterThan(value, lower) &&
                          ValueTypeOperators.LessThan(value, upper))
                ? eResult.Ok
                : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is within the Exclusive Range (lower range &lt; Value &lt; upper range)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result ExclusiveRange(eLevel testLevel, string testName, string value, string lower,
            string upper)
        {
            // The range is built as the full inclusive list of integer strings, and its two ends
            // are dropped further down, so only the values strictly between lower and upper
            // remain.
            var valueRange = StringIntegersFromRange(lower, upper);
            // At least three entries are needed so that one is still left after removing both
            // ends. Lower and upper must differ by two or more, so "3" to "5" keeps only "4". A
            // null list from an unparsable bound and a too-narrow range both end here.
            if ((valueRange == null) || (valueRange.Count < 3))
            {
                return new Result(testLevel, testName, eResult.Error, "No Data");
            }

            // The lower bound is removed first, then the upper bound, which is now at the new last
            // index.
            valueRange.RemoveAt(0);
            valueRange.RemoveAt(valueRange.Count - 1);

            var msg = String.Format("Exclusive Range Test: Is the Value Present ({0}) Within the Exclusive Range ({1} to {2})?", value, lower, upper);
            // Membership uses exact string equality, so a value with leading zeros, a sign or
            // spaces ("04", "+4") never matches the generated decimal strings.
            var result = valueRange.ToList().Any(value.Equals) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is within the Exclusive Range (lower range &lt; Value &lt; upper range)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result ExclusiveRange(eLevel testLevel, string testName, string value, ValueType lower, ValueType upper)
        {
            // This uses the same two-pass formatting as the string Equal: the first pass keeps
            // "{0}" for the raw string and builds the typed placeholders {1} and {2} for the
            // bounds.
            var format = String.Format("Exclusive Range Test: Is the Value Present ({0}) Within the Exclusive Range ({1} to {2})?", "{0}", GetFormatString(lower, 1), GetFormatString(upper, 2));
            var msg = String.Format(format, value, lower, upper);
            // The string value is compared numerically against the bounds by ValueTypeOperators,
            // not lexically.
            var result = (ValueTypeOperators.GreaterThan(value, lower) && ValueTypeOperators.LessThan(value, upper)) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than the Valid ValueType (i.e. value &gt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThan(eLevel testLevel, string testName, byte[] value, byte[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // Empty data is checked before DetermineLength, which reads value.Length.
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = DetermineLength(value, valid);
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid, length)}) a Positive Integer?");
            }

            return GreaterThan(testLevel, testName, unsignedValue, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than the Valid ValueType (i.e. value &gt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThan(eLevel testLevel, string testName, ValueType value, byte[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // No empty check is made on valid before its length is read, so the caller must pass a
            // non-null array.
            if (!length.HasValue)
            {
                length = valid.Length;
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsigned))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid, length)}) a Positive Integer?");
            }

            return GreaterThan(testLevel, testName, value, unsigned, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than the Valid ValueType (i.e. value &gt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThan(eLevel testLevel, string testName, byte[] value, ValueType valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return GreaterThan(testLevel, testName, unsignedValue, valid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than the Valid ValueType (i.e. value &gt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThan(eLevel testLevel, string testName, ValueType value, ValueType valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceValid = Hex.NiceHexString(valid, length);
                msg =
                    $"Greater Than Test: Is the Value Present ({niceValue}) Greater Than the Minimum Value ({niceValid})?";
            }

            else
            {
                var format = $"Greater Than Test: Is the Value Present ({GetFormatString(value, 0)}) Greater Than the Minimum Value ({GetFormatString(valid, 1)})?";
                msg = string.Format(format, value, valid);
            }

            // The comparison is strict, so a value equal to the minimum is an Error.
            var result = ValueTypeOperators.GreaterThan(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than the Valid ValueType (i.e. value &gt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result GreaterThan(eLevel testLevel, string testName, string value, ValueType valid)
        {
            // This uses two-pass formatting. The first pass keeps "{0}" as a placeholder for the
            // string value and builds a type-aware placeholder for valid.
            var format = String.Format("Greater Than Test: Is the Value Present ({0}) Greater Than the Minimum Value ({1})?", "{0}", GetFormatString(valid, 1));
            var msg =
                String.Format(format,
                    value, valid);
            var result = ValueTypeOperators.GreaterThan(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than the Valid ValueType (i.e. value &gt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result GreaterThan(eLevel testLevel, string testName, string value, string valid)
        {
            // Here valid is inserted as text during the first pass, so after it only the "{0}"
            // placeholder remains for the second pass. The extra valid argument in that second
            // pass goes unused.
            var msg = String.Format("Greater Than Test: Is the Value Present ({0}) Greater Than the Minimum Value ({1})?", "{0}", valid);
            var msg2 = String.Format(msg, value, valid);
            // This is a culture-aware, case-insensitive lexical comparison, not a numeric one. For
            // example, "9" is greater than "10" here because the first characters are compared.
            var result = string.Compare(value, valid, StringComparison.InvariantCultureIgnoreCase) > 0 ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg2);
        }

        /// <summary>
        /// Asserts if the Value is Less Than the Valid ValueType (i.e. value &lt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result LessThan(eLevel testLevel, string testName, string value, string valid)
        {
            // This uses two-pass formatting like GreaterThan for strings. The value goes into
            // "{0}" in the second pass.
            var msg = string.Format("Less Than Test: Is the Value Present ({0}) Less Than the Maximum Value ({1})?", "{0}", valid);
            var msg2 = String.Format(msg, value, valid);
            // This is a lexical, case-insensitive comparison under the invariant culture, so "10"
            // is less than "9".
            var result = (string.Compare(value, valid, StringComparison.InvariantCultureIgnoreCase) < 0) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg2);
        }

        /// <summary>
        /// Asserts if the Value is Less Than or Equal To the Valid ValueType (i.e. value &lt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result LessThanEqual(eLevel testLevel, string testName, string value, string valid)
        {
            var msg = string.Format("Less Than Or Equal To Test: Is the Value Present ({0}) Less Than or Equal To the Maximum Value ({1})?", "{0}", valid);
            var msg2 = String.Format(msg, value, valid);
            // The second test is ordinal and case-sensitive. Strings that differ only in case
            // already compare as 0 lexically and fail the first test, and they also fail this one.
            var result = (string.Compare(value, valid, StringComparison.InvariantCultureIgnoreCase) < 0 ||
                          string.Equals(value, valid)) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg2);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than or Equal To the Valid ValueType (i.e. value &gt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result GreaterThanEqual(eLevel testLevel, string testName, string value, string valid)
        {
            var msg = String.Format("Greater Than Or Equal To Test: Is the Value Present ({0}) Greater Than or Equal To the Minimum Value ({1})?", "{0}", valid);
            var msg2 = String.Format(msg, value, valid);
            // As in LessThanEqual, equality here is exact, case-sensitive string equality, so
            // "abc" and "ABC" do not count as equal.
            var result = (string.Compare(value, valid, StringComparison.InvariantCultureIgnoreCase) > 0 ||
                          string.Equals(value, valid)) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg2);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than or Equal To the Valid ValueType (i.e. value &gt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThanEqual(eLevel testLevel, string testName, byte[] value, byte[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = DetermineLength(value, valid);
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid, length)}) a Positive Integer?");
            }

            return GreaterThanEqual(testLevel, testName, unsignedValue, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than or Equal To the Valid ValueType (i.e. value &gt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThanEqual(eLevel testLevel, string testName, ValueType value, byte[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (!length.HasValue)
            {
                length = valid.Length;
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid, length)}) a Positive Integer?");
            }

            return GreaterThanEqual(testLevel, testName, value, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than or Equal To the Valid ValueType (i.e. value &gt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThanEqual(eLevel testLevel, string testName, byte[] value, ValueType valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return GreaterThanEqual(testLevel, testName, unsignedValue, valid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than or Equal To the Valid ValueType (i.e. value &gt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result GreaterThanEqual(eLevel testLevel, string testName, ValueType value, ValueType valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceValid = Hex.NiceHexString(valid, length);
                msg =
                    $"Greater Than Or Equal To Test: Is the Value Present ({niceValue}) Greater Than or Equal To the Minimum Value ({niceValid})?";
            }

            else
            {
                var format = $"Greater Than Or Equal To Test: Is the Value Present ({GetFormatString(value, 0)}) Greater Than or Equal To the Minimum Value ({GetFormatString(valid, 1)})?";
                msg = string.Format(format, value, valid);
            }

            // Equality with the minimum passes here, unlike GreaterThan.
            var result = ValueTypeOperators.GreaterThanEqualTo(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Greater Than or Equal To the Valid ValueType (i.e. value &gt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Minimum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result GreaterThanEqual(eLevel testLevel, string testName, string value, ValueType valid)
        {
            var format = String.Format("Greater Than Or Equal To Test: Is the Value Present ({0}) Greater Than or Equal To the Minimum Value ({1})?", "{0}", GetFormatString(valid, 1));
            var msg =
                String.Format(format,
                    value, valid);
            var result = ValueTypeOperators.GreaterThanEqualTo(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt;= upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result InclusiveRange(eLevel testLevel, string testName, byte[] value,
            byte[] lower, byte[] upper,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(lower, out var unsignedLower))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the lower Comparison Value ({Hex.NiceHexString(lower, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(upper, out var unsignedUpper))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the upper Comparison Value ({Hex.NiceHexString(upper, length)}) a Positive Integer?");
            }

            return InclusiveRange(testLevel, testName, unsignedValue, unsignedLower, unsignedUpper,
                displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt;= upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result InclusiveRange(eLevel testLevel, string testName, byte[] value, ValueType lower,
            ValueType upper,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return InclusiveRange(testLevel, testName, unsignedValue, lower, upper, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt;= upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result InclusiveRange(eLevel testLevel, string testName, ValueType value, ValueType lower,
            ValueType upper,
            bool displayValuesAsBytes = false, int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceLower = Hex.NiceHexString(lower, length);
                var niceUpper = Hex.NiceHexString(upper, length);
                msg =
                    $"Inclusive Range Test: Is the Value Present ({niceValue}) Within the Inclusive Range ({niceLower} to {niceUpper})?";
            }

            else
            {
                var format = $"Inclusive Range Test: Is the Value Present ({GetFormatString(value, 0)}) Within the Inclusive Range ({GetFormatString(lower, 1)} to {GetFormatString(upper, 2)})?";
                msg =
                    string.Format(format,
                        value, lower, upper);
            }

            // Both bounds are included, so for 1 to 10 the values 1 and 10 pass.
            var result = (ValueTypeOperators.GreaterThanEqualTo(value, lower) &&
                          ValueTypeOperators.LessThanEqualTo(value, upper))
                ? eResult.Ok
                : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt;= upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result InclusiveRange(eLevel testLevel, string testName, string value, string lower,
            string upper)
        {
            // Unlike the exclusive variant, both ends stay in the list. Any list with one or more
            // entries is accepted, and a range whose upper bound is not above its lower bound
            // comes back empty and is reported as "No Data".
            var valueRange = StringIntegersFromRange(lower, upper);
            if ((valueRange == null) || (valueRange.Count == 0))
            {
                return new Result(testLevel, testName, eResult.Error, "No Data");
            }

            var msg = String.Format("Inclusive Range Test: Is the Value Present ({0}) Within the Inclusive Range ({1} to {2})?", value, lower, upper);
            // The match is by exact string equality against the invariant decimal forms, so "07"
            // does not match 7 in the range "5" to "10".
            var result = valueRange.ToList().Any(value.Equals) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt;= upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result InclusiveRange(eLevel testLevel, string testName, string value, ValueType lower,
            ValueType upper)
        {
            var format = String.Format("Inclusive Range Test: Is the Value Present ({0}) Within the Inclusive Range ({1} to {2})?", "{0}", GetFormatString(lower, 1), GetFormatString(upper, 2));
            var msg = String.Format(format, value, lower, upper);
            // The string value is converted and compared numerically by ValueTypeOperators,
            // inclusive at both ends.
            var result = (ValueTypeOperators.GreaterThanEqualTo(value, lower) &&
                          ValueTypeOperators.LessThanEqualTo(value, upper))
                ? eResult.Ok
                : eResult.Error;

            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt;= upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result InclusiveRangeLower(eLevel testLevel, string testName, byte[] value,
            ValueType lower, ValueType upper,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return InclusiveRangeLower(testLevel, testName, unsignedValue, lower, upper, displayValuesAsBytes,
                length);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt; upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result InclusiveRangeLower(eLevel testLevel, string testName, ValueType value, ValueType lower,
            ValueType upper, bool displayValuesAsBytes = false, int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceLower = Hex.NiceHexString(lower, length);
                var niceUpper = Hex.NiceHexString(upper, length);
                msg =
                    $"Inclusive Lower Range Test: Is the Value Present ({niceValue}) Greater Than or Equal To the Minimum ({niceLower}) And Less Than the Maximum ({niceUpper})?";
            }

            else
            {
                var format = $"Inclusive Lower Range Test: Is the Value Present ({GetFormatString(value, 0)}) Greater Than or Equal To the Minimum ({GetFormatString(lower, 1)}) And Less Than the Maximum ({GetFormatString(upper, 2)})?";
                msg =
                    string.Format(format,
                        value, lower, upper);
            }

            // The result is half-open: the lower bound passes and the upper bound fails. For 0 to
            // 8, the values 0 through 7 pass.
            var result = (ValueTypeOperators.GreaterThanEqualTo(value, lower) &&
                          ValueTypeOperators.LessThan(value, upper))
                ? eResult.Ok
                : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range (lower &lt;= value &lt; upper)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower">Lower Value We Are Asserting Against</param>
        /// <param name="upper">Upper Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result InclusiveRangeLower(eLevel testLevel, string testName, string value, ValueType lower,
            ValueType upper)
        {
            var format = String.Format("Inclusive Lower Range Test: Is the Value Present ({0}) Greater Than or Equal To the Minimum ({1}) And Less Than the Maximum ({2})?", "{0}", GetFormatString(lower, 1), GetFormatString(upper, 2));
            var msg = String.Format(format, value, lower, upper);

            // This is the same half-open rule as the ValueType overload: lower is included, upper
            // is excluded.
            var result = (ValueTypeOperators.GreaterThanEqualTo(value, lower) && ValueTypeOperators.LessThan(value, upper)) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Within the Inclusive Range between two ranges (lower1 &lt;= value &lt;= upper1) or (lower2 &lt;= value &lt;= upper2)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="lower1">First Lower Value We Are Asserting Against</param>
        /// <param name="upper1">First Upper Value We Are Asserting Against</param>
        /// <param name="lower2">Second Lower Value We Are Asserting Against</param>
        /// <param name="upper2">Second Upper Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result InclusiveTwoRanges(eLevel testLevel, string testName, byte[] value, uint lower1,
            uint upper1, uint lower2, uint upper2,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // This overload has no empty check, so value.Length is read directly and a null value
            // is not graded as Critical.
            if (!length.HasValue)
            {
                length = value.Length;
            }

            string msg;
            if (!ByteUtilities.UnsignedValue(value, out var unsigned))
            {
                // Unlike the padded messages below, the failure message here shows the hex without
                // a fixed width.
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value)}) a Positive Integer?");
            }

            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceLower1 = Hex.NiceHexString(lower1, length);
                var niceUpper1 = Hex.NiceHexString(upper1, length);
                var niceLower2 = Hex.NiceHexString(lower2, length);
                var niceUpper2 = Hex.NiceHexString(upper2, length);
                msg =
                    $"Inclusive Ranges Test: Is the Value Present ({niceValue}) Within the Inclusive Range ({niceLower1} to {niceUpper1}) or ({niceLower2} to {niceUpper2})?";
            }

            else
            {
                msg =
                    $"Inclusive Ranges Test: Is the Value Present ({unsigned}) Within the Inclusive Range ({lower1} to {upper1}) or ({lower2} to {upper2})?";
            }

            // The value passes if it lies in either closed range. The ranges may overlap or be
            // listed in any order.
            var result = (unsigned >= lower1 && unsigned <= upper1) ||
                         ((unsigned >= lower2 && unsigned <= upper2))
                ? eResult.Ok
                : eResult.Error;

            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Less Than the Valid ValueType (i.e. value &lt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThan(eLevel testLevel, string testName, byte[] value, byte[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // This follows the same order as the other byte overloads: empty check, then width,
            // then conversion of both sides.
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = DetermineLength(value, valid);
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error, $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid, length)}) a Positive Integer?");
            }

            return LessThan(testLevel, testName, unsignedValue, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Less Than the Valid ValueType (i.e. value &lt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThan(eLevel testLevel, string testName, ValueType value, byte[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (!length.HasValue)
            {
                length = valid.Length;
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid, length)}) a Positive Integer?");
            }


            return LessThan(testLevel, testName, value, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Less Than the Valid ValueType (i.e. value &lt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThan(eLevel testLevel, string testName, byte[] value, ValueType valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return LessThan(testLevel, testName, unsignedValue, valid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Less Than the Valid ValueType (i.e. value &lt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThan(eLevel testLevel, string testName, ValueType value, ValueType valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceValid = Hex.NiceHexString(valid, length);
                msg =
                    $"Less Than Test: Is the Value Present ({niceValue}) Less Than the Maximum Value ({niceValid})?";
            }
            else
            {
                var format = $"Less Than Test: Is the Value Present ({GetFormatString(value, 0)}) Less Than the Maximum Value ({GetFormatString(valid, 1)})?";
                msg = string.Format(format, value, valid);
            }

            // The comparison is strict, so a value equal to the maximum is an Error.
            var result = ValueTypeOperators.LessThan(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Less Than the Valid ValueType (i.e. value &lt; valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result LessThan(eLevel testLevel, string testName, string value, ValueType valid)
        {
            var format = String.Format("Less Than Test: Is the Value Present ({0}) Less Than the Maximum Value ({1})?", "{0}", GetFormatString(valid, 1));
            var msg = String.Format(format, value, valid);
            var result = ValueTypeOperators.LessThan(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Less Than or Equal To the Valid ValueType (i.e. value &lt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThanEqual(eLevel testLevel, string testName, byte[] value, byte[] valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = DetermineLength(value, valid);
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid, length)}) a Positive Integer?");
            }

            return LessThanEqual(testLevel, testName, unsignedValue, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Less Than or Equal To the Valid ValueType (i.e. value &lt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThanEqual(eLevel testLevel, string testName, ValueType value, byte[] valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            // The width comes from the comparison array, because the value is already numeric and
            // has no byte length.
            if (!length.HasValue)
            {
                length = valid.Length;
            }

            if (!ByteUtilities.UnsignedValue(valid, out var unsignedValid))
            {
                // This failure message shows the hex unpadded, so it can look narrower than the
                // other messages from this overload.
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(valid)}) a Positive Integer?");
            }

            return LessThanEqual(testLevel, testName, value, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Less Than or Equal To the Valid ValueType (i.e. value &lt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThanEqual(eLevel testLevel, string testName, byte[] value, ValueType valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return LessThanEqual(testLevel, testName, unsignedValue, valid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Less Than or Equal To the Valid ValueType (i.e. value &lt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result LessThanEqual(eLevel testLevel, string testName, ValueType value, ValueType valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceValid = Hex.NiceHexString(valid, length);
                msg =
                    $"Less Than Or Equal To Test: Is the Value Present ({niceValue}) Less Than or Equal To the Maximum Value ({niceValid})?";
            }

            else
            {
                var format = $"Less Than Or Equal To Test: Is the Value Present ({GetFormatString(value, 0)}) Less Than or Equal To the Maximum Value ({GetFormatString(valid, 1)})?";
                msg = string.Format(format, value, valid);
            }

            // Equality with the maximum passes here.
            var result = ValueTypeOperators.LessThanEqualTo(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Less Than or Equal To the Valid ValueType (i.e. value &lt;= valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Maximum Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result LessThanEqual(eLevel testLevel, string testName, string value, ValueType valid)
        {
            var format = String.Format("Less Than Or Equal To Test: Is the Value Present ({0}) Less Than or Equal To the Maximum Value ({1})?", "{0}", GetFormatString(valid, 1));
            var msg = String.Format(format, value, valid);
            var result = ValueTypeOperators.LessThanEqualTo(value, valid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }


        /// <summary>
        /// Asserts if the Fram ValueTypes are Equal (value == valid[i])
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Frame ValueTypes To Use In Equal Test (value == valid[i])</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result MemberOf(eLevel testLevel, string testName, byte[] value, uint[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            // A value that cannot be read as an unsigned integer is reported at level L1 in this
            // method, whatever testLevel was passed in.
            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(eLevel.L1, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return MemberOf(testLevel, testName, unsignedValue, valid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Fram ValueTypes are Equal (value == valid[i])
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Frame ValueTypes To Use In Equal Test (value == valid[i])</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result MemberOf(eLevel testLevel, string testName, uint value, uint[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            // Boxing each uint into a ValueType array lets the shared overload compare through
            // ValueTypeOperators.
            var validList = valid.Cast<ValueType>().ToList();
            return MemberOf(testLevel, testName, value, validList.ToArray(), displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Fram ValueTypes are Equal (value == valid[i])
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Frame ValueTypes To Use In Equal Test (value == valid[i])</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result MemberOf(eLevel testLevel, string testName, ValueType value, ValueType[] valid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            var validValues = string.Empty;
            var theValue = value.ToString();
            if (displayValuesAsBytes)
            {
                theValue = Hex.NiceHexString(value, length);
                // Each allowed value is written as padded hex followed by ", ", and the trailing
                // separator is trimmed below.
                validValues = valid.Aggregate(validValues,
                    (current, uValid) => current + Hex.NiceHexString(uValid, length) + ", ");
            }

            else
            {
                validValues = valid.Aggregate(validValues, (current, uValid) => current + uValid + ", ");
            }

            // This trims the final ", ". The allowed list must not be empty, because then
            // LastIndexOf returns -1 and Remove throws.
            validValues = validValues.Remove(validValues.LastIndexOf(',')); //Remove Last ,

            var msg =
                $"Member Of Test: Is the Value Present ({theValue}) a Member Of the Expected Values ({validValues})?";
            // Matching is numeric through Compare, so boxed values of different integer types
            // still match when they hold the same number.
            var result = valid.ToList().Any(validItem => ValueTypeOperators.Compare(value, validItem) == ValueTypeOperators.NumericRelationship.EqualTo)
                ? eResult.Ok
                : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Fram String is Equal (value == valid[i])
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Frame Strings To Use In Equal Test (value == valid[i])</param>
        /// <returns></returns>
        public static Result MemberOf(eLevel testLevel, string testName, string value, string[] valid)
        {
            // An empty string is reported as "No Data" with an Error, not through EmptyData. A
            // null value throws on the Length read.
            if (value.Length == 0)
            {
                return new Result(testLevel, testName, eResult.Error, "No Data");
            }

            var validValues = string.Empty;
            validValues = valid.Aggregate(validValues, (current, sValid) => current + sValid + ", ");
            // Trimming needs at least one allowed string. An allowed value that itself contains a
            // comma changes which comma is cut, but only in the displayed list.
            validValues = validValues.Remove(validValues.LastIndexOf(',')); //Remove Last ,

            var msg = String.Format("Member Of Test: Is the Value Present ({0}) a Member Of the Expected Values ({1})?", value, validValues);
            // Matching is ordinal and case-sensitive.
            var result = valid.ToList().Any(value.Equals) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Fram ValueTypes are Equal (value == valid[i])
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Frame ValueTypes To Use In Equal Test (value == valid[i])</param>
        /// <returns></returns>
        public static Result MemberOf(eLevel testLevel, string testName, string value, ValueType[] valid)
        {
            var validValues = string.Empty;
            validValues = valid.Aggregate(validValues, (current, uValid) => current + uValid + ", ");
            // This trims the trailing separator. The valid array must have at least one entry or
            // Remove receives -1 and throws.
            validValues = validValues.Remove(validValues.LastIndexOf(',')); //Remove Last ,

            var msg = String.Format("Member Of Test: Is the Value Present ({0}) a Member Of the Expected Values ({1})?", value, validValues);
            // The string value is compared numerically with each allowed ValueType. The first
            // equal entry ends the search.
            var result = valid.ToList().Any(validItem => ValueTypeOperators.Compare(value, validItem) == ValueTypeOperators.NumericRelationship.EqualTo)
                ? eResult.Ok
                : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Equal To One of the ValueTypes Within the Set of Ranges (range &lt;= values[i] &lt;= range)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="ranges">Ranges To Use In Equal Check (range &lt;= values[i]  &lt;= range)</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result MemberOfMultipleRanges(eLevel testLevel, string testName, byte[] value,
            List<ValueRange> ranges,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                // A conversion failure is reported at level L1 regardless of the requested level,
                // the same as in MemberOf.
                return new Result(eLevel.L1, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return MemberOfMultipleRanges(testLevel, testName, unsignedValue, ranges, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Equal To One of the ValueTypes Within the Set of Ranges (range &lt;= values[i] &lt;= range)
        /// </summary>
        /// <param name="level">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="ranges">Ranges To Use In Equal Check (range &lt;= values[i]  &lt;= range)</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result MemberOfMultipleRanges(eLevel level, string testName, ValueType value,
            List<ValueRange> ranges,
            bool displayValuesAsBytes = false, int? length = null)
        {
            string validValues;
            string theValue;
            if (displayValuesAsBytes)
            {
                // Each range is listed using its own byte-string form. The separator is trimmed
                // after the branch.
                validValues = ranges.Aggregate(string.Empty,
                    (current, range) => current + $"{range.ToByteString()}, ");

                theValue = Hex.NiceHexString(value, length);
            }

            else
            {
                validValues = ranges.Aggregate(string.Empty, (current, range) => current + $"{range}, ");
                theValue = $"{value}";
            }

            // This keeps everything before the last ", ". The ranges list must not be empty, or
            // LastIndexOf returns -1 and Substring throws.
            validValues = validValues.Substring(0, validValues.LastIndexOf(", ", StringComparison.CurrentCulture));

            var msg =
                $"Member Of Test: Is the Value Present ({theValue}) a Member Of the Expected Values ({validValues})?";
            // Each range is closed at both ends, and a value inside any one of them passes.
            // Overlapping ranges do no harm.
            var result = ranges.ToList().Any(range => ValueTypeOperators.GreaterThanEqualTo(value, range.Start) &&
                                                      ValueTypeOperators.LessThanEqualTo(value, range.End))
                ? eResult.Ok
                : eResult.Error;
            return new Result(level, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Equal To One of the ValueTypes Within the Set of Ranges (range &lt;= values[i]&lt;= range)
        /// </summary>
        /// <param name="level">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="ranges">Ranges To Use In Equal Check (range &lt;= values[i] &lt;= range)</param>
        /// <returns></returns>
        public static Result MemberOfMultipleRanges(eLevel level, string testName, string value,
            List<ValueRange> ranges)
        {
            var validValues = ranges.Aggregate(string.Empty, (current, range) => current + $"{range}, ");

            // This has the same rule as the ValueType overload: at least one range is needed
            // before trimming.
            validValues = validValues.Substring(0, validValues.LastIndexOf(", ", StringComparison.CurrentCulture));
            var msg = $"Member Of Test: Is the Value Present ({value}) a Member Of the Expected Values ({validValues})?";
            // The string value is compared numerically with each range's Start and End, inclusive.
            var result = ranges.ToList().Any(range => ValueTypeOperators.GreaterThanEqualTo(value, range.Start) &&
                                                      ValueTypeOperators.LessThanEqualTo(value, range.End))
                ? eResult.Ok
                : eResult.Error;
            return new Result(level, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Equal To the Valid ValueType (i.e. value NOT = valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="invalid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result NotEqual(eLevel testLevel, string testName, byte[] value, ValueType invalid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = value.Length;
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            return NotEqual(testLevel, testName, unsignedValue, invalid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Equal To the Valid ValueType (i.e. value NOT = valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="invalid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result NotEqual(eLevel testLevel, string testName, ValueType value, byte[] invalid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (!length.HasValue)
            {
                // The width comes from the array being compared against, because the value is
                // already numeric.
                length = invalid.Length;
            }

            if (!ByteUtilities.UnsignedValue(invalid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(invalid, length)}) a Positive Integer?");
            }

            return NotEqual(testLevel, testName, value, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Equal To the Valid ValueType (i.e. value NOT = valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="invalid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result NotEqual(eLevel testLevel, string testName, byte[] value, byte[] invalid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!length.HasValue)
            {
                length = DetermineLength(value, invalid);
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value, length)}) a Positive Integer?");
            }

            if (!ByteUtilities.UnsignedValue(invalid, out var unsignedValid))
            {
                return new Result(testLevel, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(invalid, length)}) a Positive Integer?");
            }

            return NotEqual(testLevel, testName, unsignedValue, unsignedValid, displayValuesAsBytes, length);
        }

        /// <summary>
        /// Asserts if the Value is Equal To the Valid ValueType (i.e. value NOT = valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="invalid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result NotEqual(eLevel testLevel, string testName, ValueType value, ValueType invalid,
            bool displayValuesAsBytes = false, int? length = null)
        {
            string msg;
            if (displayValuesAsBytes)
            {
                var niceValue = Hex.NiceHexString(value, length);
                var niceInvalid = Hex.NiceHexString(invalid, length);
                msg =
                    $"Non-Equality Test: Is the Value Present ({niceValue}) Not Equal to the Value ({niceInvalid})?";
            }

            else
            {
                var format = $"Non-Equality Test: Is the Value Present ({GetFormatString(value, 0)}) Not Equal to the Value ({GetFormatString(invalid, 1)})?";
                msg = string.Format(format, value, invalid);
            }

            // Not-equal is decided numerically across boxed types, so uint 0 and int 0 count as
            // equal and give an Error.
            var result = ValueTypeOperators.NotEqualTo(value, invalid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Equal To the Valid ValueType (i.e. value NOT = valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <param name="length">The Length To Display Fixed-Length Fields. e.g. IMP_RES value displayed as 00000045 and not 45</param>
        /// <returns></returns>
        public static Result NotEqual(eLevel testLevel, string testName, string value, string valid,
            bool displayValuesAsBytes = false,
            int? length = null)
        {
            var msg = $"Non-Equality Test: Is the Value Present ({value}) Not Equal to the Value ({valid})?";
            // Ordinal, case-sensitive string equality gives an Error, and any other string is Ok.
            // A null value throws.
            var result = value.Equals(valid) ? eResult.Error : eResult.Ok;

            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts if the Value is Equal To the Valid ValueType (i.e. value NOT = valid)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="invalid">Value We Are Asserting Against</param>
        /// <returns></returns>
        public static Result NotEqual(eLevel testLevel, string testName, string value, ValueType invalid)
        {
            var format = String.Format("Non-Equality Test: Is the Value Present ({0}) Not Equal to the Value ({1})?", "{0}", GetFormatString(invalid, 1));
            var msg = String.Format(format, value, invalid);
            // The string value is converted and compared numerically against the boxed invalid
            // value.
            var result = ValueTypeOperators.NotEqualTo(value, invalid) ? eResult.Ok : eResult.Error;
            return new Result(testLevel, testName, result, msg);
        }

        /// <summary>
        /// Asserts an Opaque Field with An Optional Message
        /// </summary>
        /// <param name="level">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="message">Optional Message</param>
        /// <returns></returns>
        public static Result Opaque(eLevel level, string testName = "", string message = "")
        {
            var originalMessage = "Opaque (No Restrictions)";
            // The caller's text is added after the fixed "Opaque" phrase only when it is not
            // empty, so the label is never lost. An opaque field always grades Ok.
            var theMessage = message == string.Empty ? originalMessage : $"{originalMessage}. {message}";
            return new Result(level, testName, eResult.Ok, theMessage);
        }

        /// <summary>
        /// Asserts if the Value is the Unspecified Value (i.e. value = unspecfied)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="unspecified">Unspecified Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <returns></returns>
        public static Result Unspecified(eLevel testLevel, string testName, byte[] value, ValueType unspecified,
            bool displayValuesAsBytes = false)
        {
            if (ByteUtilities.IsNullOrEmpty(value))
            {
                return EmptyData(testLevel, testName);
            }

            if (!ByteUtilities.UnsignedValue(value, out var unsignedValue))
            {
                // A conversion failure is reported at level L1 here, not at testLevel.
                return new Result(eLevel.L1, testName, eResult.Error,
                    $"Positive Integer Test: Is the Value Present ({Hex.NiceHexString(value)}) a Positive Integer?");
            }

            return Unspecified(testLevel, testName, unsignedValue, unspecified, displayValuesAsBytes);
        }

        /// <summary>
        /// Asserts if the Value is the Unspecified Value (i.e. value = unspecfied)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="unspecified">Unspecified Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <returns></returns>
        public static Result Unspecified(eLevel testLevel, string testName, ValueType value, byte[] unspecified,
            bool displayValuesAsBytes = false)
        {
            if (!ByteUtilities.UnsignedValue(unspecified, out var unsignedValid))
            {
                // A comparison array that cannot be read is also reported at level L1.
                return new Result(eLevel.L1, testName, eResult.Error,
                    $"Positive Integer Test: Is the Comparison Value ({Hex.NiceHexString(unspecified)}) a Positive Integer?");
            }

            return Unspecified(testLevel, testName, value, unsignedValid, displayValuesAsBytes);
        }

        /// <summary>
        /// Asserts if the Value is the Unspecified Value (i.e. value = unspecfied)
        /// </summary>
        /// <param name="testLevel">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <param name="value">Value In Question</param>
        /// <param name="unspecified">Unspecified Value We Are Asserting Against</param>
        /// <param name="displayValuesAsBytes">Bool Representing if Values are Displayed as Bytes or As Integer</param>
        /// <returns></returns>
        public static Result Unspecified(eLevel testLevel, string testName, ValueType value, ValueType unspecified,
            bool displayValuesAsBytes = false)
        {
            // The " Unspecified" suffix keeps this result apart from the main test on the same
            // field in the report.
            var newTestName = $"{testName} {"Unspecified"}";

            // object.Equals on boxed values needs the same runtime type as well as the same
            // number. A uint 255 does not equal an int 255, so callers must pass matching types.
            if (Equals(value, unspecified))
            {
                var msg = $"Unspecified Value ({unspecified})";
                if (displayValuesAsBytes)
                {
                    var niceUnspecified = Hex.NiceHexString(unspecified);
                    msg = $"Unspecified Value ({niceUnspecified})";
                }

                // Holding the unspecified marker is a Warning, not an Error. The field is legal
                // but carries no real value.
                return new Result(testLevel, newTestName, eResult.Warning, msg);
            }

            // Any other value passes with an empty message, so only the marker case adds text to
            // the report.
            return new Result(testLevel, newTestName, eResult.Ok, "");
        }

        #region Private Methods

        /// <summary>
        /// Determines Max Length To Use According to the Length of Two Byte Arrays. 
        /// </summary>
        /// <param name="value">Value In Question</param>
        /// <param name="valid">Value We Are Asserting Against</param>
        /// <returns></returns>
        private static int DetermineLength(byte[] value, byte[] valid)
        {
            // The wider of the two arrays sets the display width, so both values are padded alike.
            // For a 2-byte value and a 4-byte valid, both show as 4 bytes.
            return value.Length > valid.Length ? value.Length : valid.Length;
        }

        /// <summary>
        /// Simple Method That Returns an EmptyData Failure Result
        /// </summary>
        /// <param name="level">Standard Test Enumeration</param>
        /// <param name="testName">String That Will Qualify Test</param>
        /// <returns></returns>
        private static Result EmptyData(eLevel level, string testName = "")
        {
            // Missing data is graded Critical, the strongest result used here, and the test name
            // gets an " Empty Data" suffix so the report line is kept apart from a normal
            // comparison of the same field.
            return new Result(level, $"{testName} {"Empty Data"}", eResult.Critical, "");
        }

        /// <summary>
        /// Returns a functional format string as a function of the underlying ValueType
        /// </summary>
        /// <param name="value">A ValueType</param>
        /// <param name="place">Index Place In The Format String</param>
        /// <returns></returns>
        /// <remarks>Floating Value Types Are Formatted to Two Places Past The Decimal. Others are Left Alone</remarks>
        private static string GetFormatString(ValueType value, int place)
        {
            // Floating types get "0.00" so report values show two decimals (2.5 becomes "2.50").
            // Integers use the default "{n}" so no decimals are added. The place index must match
            // the argument position passed to the later string.Format.
            return ValueTypeOperators.IsDecimal(value) ? "{" + place + ":0.00}" : "{" + place + "}";
        }

        /// <summary>
        /// Expands a decimal integer range into its members as invariant-culture strings, both ends
        /// included. For "3" and "6" the range is 3 and the loop runs four times, giving "3", "4",
        /// "5", "6". It returns null when either string does not convert to a long, because the
        /// catch turns any conversion exception into null.
        /// </summary>
        private static List<string> StringIntegersFromRange(string start, string end)
        {
            try
            {
                var startValue = Convert.ToInt64(start);
                var endValue = Convert.ToInt64(end);

                var range = endValue - startValue;

                var result = new List<string>();

                // When the end is not above the start, the list comes back empty, so a range like
                // "5" to "5" yields no members and the callers report "No Data".
                if (range <= 0)
                {
                    return result;
                }

                // The post-decrement compared with zero makes the loop run range + 1 times, which
                // keeps both the start and the end in the list.
                while (range-- >= 0)
                {
                    // The invariant culture keeps the strings comparable with plain ordinal string
                    // equality in the callers.
                    result.Add(startValue++.ToString(CultureInfo.InvariantCulture));
                }

                return result;
            }

            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
