/*
 * Checks that every value in a separated list is below a constraint value, or at most equal to it
 * when orEqual is set. The constraint is either given as text or read from another value
 * container. GetResult splits the list on the chosen separator, '|' by default, parses the items
 * and the constraint by value type, and compares them with All. Its outputs feed
 * ValueTest.ValidValue like every other test. The optional ValueDescriptions of the source field
 * is used only in message text.
 */
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class ListLessThan : ValueTest
    {
        private bool OrEqual { get; set; }
        private string Constraint { get; set; }
        /// <summary>
        /// Set only by the container constructor; when it is null, messages say plain "value"
        /// instead of naming the source field's TestTitle.
        /// </summary>
        private readonly ValueDescriptions _constraintVd;
        private readonly char _listSeparator;

        public ListLessThan(string constraintValue, bool orEqual = false, char listSeparator = '|')
        {
            Constraint = constraintValue;
            OrEqual = orEqual;
            _listSeparator = listSeparator;
        }

        /// <summary>
        /// The constraint is taken as the container's value string at construction time, so later
        /// changes to the container are not seen. A null container leaves Constraint null, which
        /// fails the long, ulong and double TryParse calls and makes ValidValue report an invalid
        /// expected value.
        /// </summary>
        public ListLessThan(IValueContainer constraintVc, ValueDescriptions constraintVd, bool orEqual = false, char listSeparator = '|')
        {
            _constraintVd = constraintVd;
            Constraint = constraintVc == null ? null : constraintVc.GetValueString(false);
            OrEqual = orEqual;
            _listSeparator = listSeparator;
        }

        private string ConstraintDescriptor
        {
            get { return _constraintVd == null ? "value" : string.Format("value in {0}", _constraintVd.TestTitle()); }
        }

        public string ExpectedValueInvalidTypeMessage { get { return "Expected value ({0}) is not a valid {1} type."; } }

        public override string Description { get { return OrEqual ? "Less Than or Equal To" : "Less Than"; } }
        public override string TestResultMessage
        {
            get
            {
                // Reads ValueDescription, which ValidValue sets before it formats this text, so
                // the wording follows the description passed to that call. {0}, {1} and {2} are
                // the list, the padded type name and the constraint.
                return Description + " Test: Is each " + ValueDescription + " present in the list ({0}) " +
                       Description.ToLower() + " the{1}" + ConstraintDescriptor + " ({2})?";
            }
        }

        protected override string PassCondition { get { return "each list " + ValueDescription + " present in ({0}) is " + Description.ToLower() + " the{1}" + ConstraintDescriptor + " ({2})"; } }

        public override string ConstraintValue(eValueType vt)
        {
            return Constraint;
        }

        protected override bool GetResult(string testValue, eValueType valueType,
            out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            bool compareable;
            var splitList = CsvFormat.GetListFromString(testValue, _listSeparator, true);
            // There is no String case, so a string value type is reported as not comparable.
            switch (valueType)
            {
                case (eValueType.Integer):
                    {
                        compareable = true;
                        long[] longs = new long[splitList.Count];
                        testValueParsed = true;
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            // A failed item leaves 0 in its slot and only clears the flag;
                            // ValidValue reports the parse failure ahead of the comparison result.
                            if (!long.TryParse(splitList[i], out longs[i]))
                            {
                                testValueParsed = false;
                            }
                        }

                        long constraintInt;
                        constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintInt);
                        // All is true on an empty array, so a list with no items passes. For
                        // example, 3|5 against 5 fails without orEqual, since 5 < 5 is false, and
                        // passes with it.
                        result = (OrEqual ? longs.All(x => x <= constraintInt) : longs.All(x => x < constraintInt)) ?
                            eResult.PASS : eResult.FAIL;
                    }
                    break;
                // Both types use the unsigned path, so a negative item or constraint fails to
                // parse.
                case (eValueType.PositiveInteger):
                case (eValueType.NonNegativeInteger):
                    {
                        compareable = true;
                        ulong[] ulongs = new ulong[splitList.Count];
                        testValueParsed = true;
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            if (!ulong.TryParse(splitList[i], out ulongs[i]))
                            {
                                testValueParsed = false;
                            }
                        }

                        ulong constraintUInt;
                        constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintUInt);
                        result = (OrEqual ? ulongs.All(x => x <= constraintUInt) : ulongs.All(x => x < constraintUInt)) ?
                            eResult.PASS : eResult.FAIL;
                    }
                    break;
                case (eValueType.Decimal):
                    {
                        compareable = true;
                        double[] doubles = new double[splitList.Count];
                        testValueParsed = true;
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            if (!double.TryParse(splitList[i], out doubles[i]))
                            {
                                testValueParsed = false;
                            }
                        }

                        double constraintDouble;
                        constraintValueParsed = double.TryParse(ConstraintValue(valueType), out constraintDouble);
                        result = (OrEqual ? doubles.All(x => x <= constraintDouble) : doubles.All(x => x < constraintDouble)) ?
                            eResult.PASS : eResult.FAIL;
                    }
                    break;
                case (eValueType.Hexadecimal):
                    {
                        compareable = true;
                        uint[] uints = new uint[splitList.Count];
                        testValueParsed = true;
                        for (int i = 0; i < splitList.Count; i++)
                        {
                            // Stops at the first item that is not valid hex, leaving
                            // testValueParsed false.
                            testValueParsed = Ascii.AsciiEncodedHexStringToUint(splitList[i], out uints[i]);
                            if (!testValueParsed)
                            {
                                result = eResult.FAIL;
                                break;
                            }
                        }

                        uint constraintHexUint;
                        constraintValueParsed = Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintHexUint);
                        // Unlike the other numeric branches, this one sets FAIL and leaves the
                        // switch before comparing when either side failed to parse.
                        if (!testValueParsed || !constraintValueParsed)
                        {
                            result = eResult.FAIL;
                            break;
                        }

                        // Items and constraint are compared as uint values, so the order is
                        // numeric rather than by text.
                        result = (OrEqual ? uints.All(x => x <= constraintHexUint) : uints.All(x => x < constraintHexUint)) ?
                            eResult.PASS : eResult.FAIL;
                    }
                    break;
                // Integer, the unsigned types, Decimal and Hexadecimal are handled above; any
                // other type makes ValidValue return its not-comparable FAIL.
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
