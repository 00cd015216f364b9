/*
 * Checks whether a pipe-separated list holds the constraint value, or, with
 * anyValueExceptConstraint set, whether it holds at least one value that differs from it.
 * GetResult splits the tested string and parses each item and the constraint by value type. It
 * then reports back to ValueTest.ValidValue whether the type is comparable, whether each side
 * parsed, and PASS or FAIL. ValidValue chooses the message, so a parse failure outranks whatever
 * result was computed.
 */
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class Contains : ValueTest
    {
        /// <summary>
        /// Kept as text and parsed again on each GetResult call, according to the value type asked
        /// for.
        /// </summary>
        private string Constraint { get; set; }
        /// <summary>
        /// When true, the test becomes "some item differs from Constraint"; for example, 5|5
        /// against 5 fails and 5|6 passes. A list with no items fails either way.
        /// </summary>
        private bool AnyExcept { get; set; }
        public string ExpectedValueInvalidTypeMessage { get { return "The expected value ({0}) is not a valid {1} type."; } }

        public Contains(string constraint, bool anyValueExceptConstraint = false)
        {
            Constraint = constraint;
            AnyExcept = anyValueExceptConstraint;
        }

        public override string Description { get { return "Contains"; } }
        public override string TestResultMessage
        {
            get
            {
                // Placeholders {0}, {1} and {2} take the tested list, the space-padded type name
                // and the constraint, all filled in by ValueTest.ValidValue.
                return Description + " Test: Does the set ({0}) contain "+(AnyExcept?"any value other than":string.Empty)+" the{1}value ({2})?";
            }
        }

        protected override string PassCondition { get { return "the set of values in ({0}) contains " + (AnyExcept ? "a value other than" : string.Empty) + " the{1}value ({2})"; } }

        public override string ConstraintValue(eValueType vt)
        {
            return Constraint;
        }

        protected override bool GetResult(string testValue, eValueType valueType,
            out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            bool compareable;
            var splitList = CsvFormat.GetListFromString(testValue, '|', true);
            switch (valueType)
            {
                case eValueType.String:
                    compareable = true;
                    testValueParsed = constraintValueParsed = true;
                    // Items are compared as exact ordinal strings with no parsing, so both parsed
                    // flags are set to true; for example, a|b against b passes.
                    result = (AnyExcept ? splitList.Count(val => val != Constraint) > 0 : splitList.Contains(Constraint)) ? eResult.PASS : eResult.FAIL;
                    break;
                case (eValueType.Integer):
                    {
                        compareable = true;
                        long constraintInt;
                        constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintInt);

                        long[] longs = new long[splitList.Count];
                        testValueParsed = true;
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            // A failed item clears testValueParsed, but the loop goes on. TryParse
                            // leaves 0 in that slot, and that 0 still takes part in the comparison
                            // below, while ValidValue reports the parse failure instead of this
                            // result.
                            if (!long.TryParse(splitList[i], out longs[i]))
                            {
                                testValueParsed = false;
                            }
                        }

                        result = (AnyExcept ? longs.Count(val => val != constraintInt) > 0 : longs.Contains(constraintInt)) ? eResult.PASS : eResult.FAIL;
                    }
                    break;
                // Both unsigned types share the ulong path, so a negative item such as -1 fails to
                // parse rather than being compared.
                case (eValueType.PositiveInteger):
                case (eValueType.NonNegativeInteger):
                    {
                        compareable = true;
                        ulong constraintUint;
                        constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintUint);
                        ulong[] ulongs = new ulong[splitList.Count];
                        testValueParsed = true;
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            if (!ulong.TryParse(splitList[i], out ulongs[i]))
                            {
                                testValueParsed = false;
                            }
                        }

                        result = (AnyExcept ? ulongs.Count(val => val != constraintUint) > 0 : ulongs.Contains(constraintUint)) ? eResult.PASS : eResult.FAIL;
                    }
                    break;
                case (eValueType.Hexadecimal):
                    {
                        compareable = true;
                        uint constraintUint;
                        uint[] uints = new uint[splitList.Count];
                        testValueParsed = true;
                        // The constraint is parsed first; if it is not valid hex, the branch ends
                        // with FAIL before any item is parsed.
                        constraintValueParsed = Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintUint);
                        if (!constraintValueParsed)
                        {
                            result = eResult.FAIL;
                            break;
                        }
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            // Each item is read as ASCII-encoded hex, and the loop stops at the
                            // first item that does not parse.
                            testValueParsed = Ascii.AsciiEncodedHexStringToUint(splitList[i], out uints[i]);
                            if (!testValueParsed)
                            {
                                result = eResult.FAIL;
                                break;
                            }
                        }
                        result = (AnyExcept ? uints.Count(val => val != constraintUint) > 0 : uints.Contains(constraintUint)) ? eResult.PASS : eResult.FAIL;
                    }
                    break;
                case (eValueType.Decimal):
                    {
                        compareable = true;
                        double constraintDouble;
                        constraintValueParsed = double.TryParse(ConstraintValue(valueType), out constraintDouble);

                        double[] doubles = new double[splitList.Count];
                        testValueParsed = true;
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            if (!double.TryParse(splitList[i], out doubles[i]))
                            {
                                testValueParsed = false;
                            }
                        }

                        // Items match only by exact double equality after parsing, so 1.5 matches
                        // 1.50 but not 1.5000001.
                        result = (AnyExcept ? doubles.Count(val => !val.Equals(constraintDouble)) > 0 : doubles.Contains(constraintDouble)) ? eResult.PASS : eResult.FAIL;
                    }
                    break;
                // Any other value type is reported as not comparable, and ValidValue turns that
                // into a FAIL before it looks at the parse flags.
                default:
                    compareable = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.FAIL;
                    break;
            }
            return compareable;
        }
    }
}
