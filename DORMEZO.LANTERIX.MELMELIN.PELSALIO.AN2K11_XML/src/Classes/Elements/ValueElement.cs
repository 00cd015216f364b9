/*
 * Abstract base for field elements that hold a text value. The value is read from the XML node,
 * either directly or through the leaf sub-elements named in ValidSubElements, via Xml_NodeUtils.
 * Test runs the inherited tests and then a fixed sequence of checks: value-element format, leading
 * or trailing whitespace, leading zeros, character type, character count, and the subclass's own
 * TestValue. CharFormat, AllowWhiteSpace and AllowLeadingZeros decide how those checks judge the
 * value. A subclass or a derived constructor can overwrite any of them after this constructor
 * runs. ToString shows a data preview cut to An2K11_Xml.MaxDataDisplayLength characters, followed
 * by the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements
{
    [System.Xml.Serialization.XmlInclude(typeof(Result))]
    public abstract class ValueElement : FieldTypeElement
    {
        #region Fields and Constants

        public const string ValueTitle = "Value";
        public const string CharTypeTitle = "CharType";
        public const string CharCountTitle = "CharCount";

        public const string NoValueMessage = "No value present";

        private CharacterConstraints charFormat;
        private List<Xml_Information> validSubElements;
        private bool allowLeadingZeros;
        private bool allowWhiteSpace;
        #endregion

        #region Constructors

        public ValueElement()

            : base()
        {
        }
        /// <summary>
        /// Both allow flags start false, and ValidSubElements starts as an empty list. Derived
        /// constructors run after this one, so they can replace the list, the flags or CharFormat.
        /// </summary>
        protected ValueElement(XmlNode root, uint recType, CharacterConstraints charFormat)
            : base(root, recType)
        {
            ValidSubElements = new List<Xml_Information>();
            CharFormat = charFormat;
            AllowLeadingZeros = false;
            AllowWhiteSpace = false;
        }


        #endregion

        #region Properties

        [System.Xml.Serialization.XmlIgnoreAttribute()] public CharacterConstraints CharFormat
        {
            get { return charFormat; }
            set { charFormat = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()] public List<Xml_Information> ValidSubElements
        {
            get { return validSubElements; }
            set { validSubElements = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()] public bool AllowLeadingZeros
        {
            get { return allowLeadingZeros; }
            set { allowLeadingZeros = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()] public bool AllowWhiteSpace
        {
            get { return allowWhiteSpace; }
            set { allowWhiteSpace = value; }
        }
        /// <summary>
        /// The value is read with whitespace preserved, so a value made only of spaces still counts
        /// as present here.
        /// </summary>
        public bool HasValue
        {
            get { return !string.IsNullOrEmpty(GetValueString(true)); }
        }
        /// <summary>
        /// This is true when reading the value with whitespace preserved gives a different string
        /// from reading it without.
        /// </summary>
        public bool HasLeadingOrTrailingWhiteSpace
        {
            get { return Xml_NodeUtils.GetValue(RootNode, true, ValidSubElements) != Xml_NodeUtils.GetValue(RootNode, false, ValidSubElements); }
        }

        /// <summary>
        /// Any run of '+' or '-' signs is skipped first, and then the first remaining character is
        /// checked. For example, "-007" reaches index 1, finds '0' and returns true. "+-" runs out
        /// of characters and returns false. "0" returns true, but AddTestLeadingZeros skips
        /// single-character values.
        /// </summary>
        public bool HasLeadingZeros
        {
            get
            {
                var value = GetValueString();
                if (string.IsNullOrEmpty(value)) return false;
                List<char> unaryOperators = new List<char> { '+', '-' };
                int indexBegin = 0;
                while ((value.Length > indexBegin) && unaryOperators.Contains(value[indexBegin]))
                    indexBegin++;
                return (value.Length > indexBegin) && (value[indexBegin].Equals('0'));
            }
        }

        /// <summary>
        /// This is true whenever the list exists, even when it is empty.
        /// </summary>
        public bool HasLeafElement
        {
            get { return !(ValidSubElements == null); }
        }
        #endregion


        #region Methods

        protected abstract Result TestValue();

        public override void Parse()
        {
            return;
        }

        /// <summary>
        /// Results are appended in this order after the base results. The whitespace and
        /// leading-zero steps add a result only when they detect something, so the count of results
        /// can vary.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestValueElementFormat());
            AddTestWhiteSpace();
            AddTestLeadingZeros();
            Results.Add(TestCharType());
            Results.Add(TestCharCount());
            Results.Add(TestForEmptyAndValue());
        }
        #endregion

        #region Overrides

        /// <summary>
        /// This calls FieldTypeElement's ToString(bool) directly. That output lists child elements
        /// and shows no data preview, unlike the override below.
        /// </summary>
        public override string ToString()
        {
            return base.ToString(false);
        }

        /// <summary>
        /// There is no child loop here. The data preview goes between the first break and the
        /// results.
        /// </summary>
        public override string ToString(bool errorsOnly)
        {
            var display = new StringBuilder();

            display.AppendLine(Title);
            display.AppendLine(string.Format(Library.StringFormats.StringMarkup.HardBreak));
            display.Append(DisplayData());
            display.Append(PrintResults(errorsOnly));
            display.AppendLine(Library.StringFormats.StringMarkup.HardBreak);

            return display.ToString();
        }


        #endregion

        #region Helper Methods

        /// <summary>
        /// The length is taken from the whitespace-preserving value. For example, a 1-character
        /// value gives "Data (1 Character):". A value longer than MaxDataDisplayLength gives "Data
        /// (Showing N of L Characters):". The value is wrapped in '|' so that leading and trailing
        /// spaces stay visible.
        /// </summary>
        public virtual string DisplayData()
        {
            var display = new StringBuilder();
            if (Elements.Count > 0) display.AppendLine(string.Format("Containing Element: {0}", Elements[0].Title)); 

            var valLength = HasValue ? GetValueString(true).Length : 0;
            var byteOrChar = valLength == 1 ? "Character" : "Characters";

            var leader = valLength <= An2K11_Xml.MaxDataDisplayLength ?
                                      string.Format("Data ({0} {1}):", valLength, byteOrChar) :
                                      string.Format("Data (Showing {0} of {1} {2}):", An2K11_Xml.MaxDataDisplayLength, valLength, byteOrChar);

            display.AppendLine(string.Format("{0}{1}{2}|{3}|", leader, Environment.NewLine, Library.StringFormats.StringMarkup.SmallTab, GetValueStringVerbose()));
            return display.ToString();
        }

        /// <summary>
        /// ValidSubElements is passed through, so the value can come from a listed leaf child
        /// rather than from the node's own text.
        /// </summary>
        public virtual string GetValueString(bool preserveWhiteSpace = false)
        {
            return Xml_NodeUtils.GetValue(RootNode, preserveWhiteSpace, ValidSubElements);
        }
        /// <summary>
        /// Parsing goes through UInt32.TryParse, so a negative, fractional or empty value returns
        /// false and leaves uintValue at 0.
        /// </summary>
        public bool GetValueUint(out uint uintValue, bool preserveWhiteSpace = false)
        {
            var valueStr = GetValueString(preserveWhiteSpace);
            return UInt32.TryParse(valueStr, out uintValue);
        }
        /// <summary>
        /// Parsing goes through Double.TryParse with the current culture's number format. It
        /// returns false, with doubleValue at 0, when the text doesn't parse.
        /// </summary>
        public bool GetValueDouble(out double doubleValue, bool preserveWhiteSpace = false)
        {
            var valueStr = GetValueString(preserveWhiteSpace);
            return Double.TryParse(valueStr, out doubleValue);
        }

        /// <summary>
        /// Only the first MaxDataDisplayLength characters of the verbose, whitespace-preserving
        /// value are returned.
        /// </summary>
        public string GetValueStringVerbose()
        {
            string valueString = Xml_NodeUtils.GetValueVerbose(RootNode, true, ValidSubElements);
            if (valueString.Length <= An2K11_Xml.MaxDataDisplayLength) return valueString;
            
            var valueOut = new StringBuilder();
            valueOut.Append(valueString.Substring(0, An2K11_Xml.MaxDataDisplayLength));
            return valueOut.ToString();
        }
        /// <summary>
        /// A null value counts as length 0. Without preserveWhiteSpace, the length is that of the
        /// non-preserving read.
        /// </summary>
        public uint GetValueLength(bool preserveWhiteSpace = false)
        {
            var valueString = GetValueString(preserveWhiteSpace);
            return valueString == null ? 0 : (UInt32)valueString.Length;
        }

        /// <summary>
        /// The message is composed before the check, but a result is added only when whitespace is
        /// detected. The result is a Message when whitespace is allowed and an Error otherwise.
        /// </summary>
        protected virtual void AddTestWhiteSpace()
        {
            var testName = TestNameFormat("WhiteSpace", An2K11_Xml.Niem);
            string detail = string.Format("Leading and/or trailing whitespace was detected for value present. ");
            string secondary = string.Format("All other conformance tests performed on this value {0} the leading and trailing whitespace.", AllowWhiteSpace ? "include" : "ignore");
            string displayMessage = string.Format("{0} {1}", detail, secondary);

            if (!HasLeadingOrTrailingWhiteSpace) return;
            Results.Add(new Result(Library.Enumerations.eLevel.L1, testName, AllowWhiteSpace ? Library.Enumerations.eResult.Message : Library.Enumerations.eResult.Error, displayMessage));
        }
        /// <summary>
        /// This applies only to Numeric and NumericSpecial character types. Values of length 1 are
        /// exempt, so "0" passes while "05" gets a Warning, or a Message when AllowLeadingZeros is
        /// set.
        /// </summary>
        private void AddTestLeadingZeros()
        {
            if (!(CharFormat.CharType is Numeric) && !(CharFormat.CharType is NumericSpecial)) return;
            if (!HasLeadingZeros || GetValueLength() <= 1) return;
            var testName = TestNameFormat("LeadingZeros", An2K11_Xml.Niem);
            var displayMessage = string.Format("Leading zeros were detected for the Numeric value present, which {0} permitted for this element.", AllowLeadingZeros ? "are" : "are not");
            Results.Add(new Result(Library.Enumerations.eLevel.L1, testName, AllowLeadingZeros ? Library.Enumerations.eResult.Message : Library.Enumerations.eResult.Warning, displayMessage));
        }

        // Test that this element has the required leaf element value and attribute present
        protected Result TestValueElementFormat()
        {
            var testName = TestNameFormat("ValuePresent", An2K11_Xml.Niem);
            return Xml_NodeUtils.IsValueElement(testName, RootNode, ValidSubElements);
        }
        /// <summary>
        /// When AllowWhiteSpace is false, the value is checked without preserving whitespace. An
        /// empty value gives a Parse-level Warning instead of a type check. A non-conforming value
        /// gets a Warning rather than an Error.
        /// </summary>
        protected virtual Result TestCharType()
        {
            string testName = TestNameFormat(CharTypeTitle, null);
            var value = GetValueString(AllowWhiteSpace);
            if (!HasValue) 
                return new Result(Library.Enumerations.eLevel.Parse, testName, Library.Enumerations.eResult.Warning, NoValueMessage);
            var valueSummary = string.Format("The character type of the value present shall be {0}.", CharFormat.CharType.Description);
            var conforms = CharFormat.CharType.StringIsOfType(value);
            return new Result(Library.Enumerations.eLevel.L1, testName, conforms ? Library.Enumerations.eResult.Message : Library.Enumerations.eResult.Warning, valueSummary);
        }
        /// <summary>
        /// With no maximum, only charCount &gt;= CharCountMin is asserted. Equal bounds assert an
        /// exact count, and other bounds an inclusive range. For example, constraints (1, null) on
        /// "ABC" check 3 &gt;= 1.
        /// </summary>
        protected virtual Result TestCharCount()
        {
            string testName = TestNameFormat(CharCountTitle, null);
            var value = GetValueString(AllowWhiteSpace);
            var charCount = String.IsNullOrEmpty(value) ? 0 : value.Length;
            if (CharFormat.CharCountMax == null)
                return AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L1, testName, charCount, CharFormat.CharCountMin);
            return CharFormat.CharCountMin == CharFormat.CharCountMax ? AssertTest.Equal(Library.Enumerations.eLevel.L1, testName, charCount, CharFormat.CharCountMin) :
                                                                             AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, testName, charCount, CharFormat.CharCountMin, CharFormat.CharCountMax);
        }
        /// <summary>
        /// TestValue always runs, even on an empty value, because its result supplies the test name
        /// used for the replacement warning.
        /// </summary>
        private Result TestForEmptyAndValue()
        {
            var valueTest = TestValue();
            // If there is a value don't return a special result for no data.
            if (HasValue) return valueTest;
            
            var testNameFull = valueTest.Test;
            return new Result(Library.Enumerations.eLevel.Parse, testNameFull, Library.Enumerations.eResult.Warning, NoValueMessage);
        }     
        #endregion
    }
}
