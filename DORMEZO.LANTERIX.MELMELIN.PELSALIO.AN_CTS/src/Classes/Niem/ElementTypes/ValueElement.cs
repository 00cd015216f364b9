using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes
{
	#region Class ValueElement

	[XmlInclude(typeof(Result))]
	public abstract class ValueElement : FieldTypeElement, IHasValueDescription, ITestable, IHasValue, IHasValueTestable
	{
		#region Class Variables

		/// <summary> The value element value tester. </summary>
		private static readonly ValueElementValueTests ValueTester = new ValueElementValueTests();

		/// <summary>
		/// The allow leading zeros
		/// </summary>
		private bool allowLeadingZeros;

		/// <summary>
		/// The allow white space
		/// </summary>
		private bool allowWhiteSpace;

		/// <summary>
		/// The character format
		/// </summary>
		private CharacterConstraints charFormat;

		/// <summary>
		/// The valid sub elements
		/// </summary>
		private List<Xml_Information> validSubElements;

		/// <summary>
		/// The value descriptions
		/// </summary>
		private ValueDescriptions valueDescriptions;
		#endregion

		#region Construction

		public ValueElement() { }

		/// <summary>
		/// ValueDescriptions is read during construction, so a subclass must return a non-null
		/// value from its override before the base constructor finishes, or this throws.
		/// </summary>
		protected ValueElement(XElement root, uint recType) : base(root, recType)
		{
			ValidSubElements = new List<Xml_Information>();

			AllowLeadingZeros = false;
			AllowWhiteSpace = false;
			FieldNumber = ValueDescriptions.FieldNumber;
			RecordType = recType;
			ContentDescription = ValueDescriptions.ContentDescription;
			Mnemonic = ValueDescriptions.Mnemonic;
		}

		protected ValueElement(XElement root, uint recType, uint fieldNumber) : base(root, recType)
		{
			ValidSubElements = new List<Xml_Information>();

			AllowLeadingZeros = false;
			AllowWhiteSpace = false;
			FieldNumber = fieldNumber;
			RecordType = recType;
			ContentDescription = ValueDescriptions.ContentDescription;
			Mnemonic = ValueDescriptions.Mnemonic;
		}

		/// <summary>
		/// This overload sets no FieldNumber, ContentDescription or Mnemonic, so it does not depend
		/// on ValueDescriptions at construction.
		/// </summary>
		protected ValueElement(XElement root, uint recType, CharacterConstraints charFormat) : base(root, recType)
		{
			ValidSubElements = new List<Xml_Information>();

			CharFormat = charFormat;

			AllowLeadingZeros = false;
			AllowWhiteSpace = false;
		}
		#endregion

		#region Properties

		#region Value Description Properties

		/// <summary>
		///    Gets or sets a value indicating whether leading zeros are allowed (when testing with the base Standard).
		/// </summary>
		/// <value> The allow leading zeros. </value>
		[XmlIgnore]
		public bool AllowLeadingZeros
		{
		  get { return allowLeadingZeros; }
		  set { allowLeadingZeros = value; }
		}

		/// <summary>
		///    Gets or sets a value indicating whether white space is allowed (when testing with the base Standard).
		/// </summary>
		/// <value> The allow white space. </value>
		[XmlIgnore]
		public bool AllowWhiteSpace
		{
			get { return allowWhiteSpace; }
			set { allowWhiteSpace = value; }
		}

		[XmlIgnore]
		public CharacterConstraints CharFormat
		{
			get { return charFormat; }
			set { charFormat = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="ValueElement" /> has any leaf nodes (element child nodes).
		/// </summary>
		/// <value> <c>true</c> if this instance has leaf node; otherwise, <c>false</c>. </value>
		public bool HasLeafElement
		{
			get
			{
				// The constructors always give a list, even an empty one, so for constructed
				// instances this is true and does not mean the list has items.
				return ValidSubElements != null;
			}
		}

		/// <summary>
		/// Gets or sets the valid sub elements.
		/// </summary>
		/// <value> The valid sub elements. </value>
		[XmlIgnore]
		public List<Xml_Information> ValidSubElements
		{
			get { return validSubElements; }
			set { validSubElements = value; }
		}

		/// <summary>
		///  Returns a string of information about the element.
		/// </summary>
		/// <returns> </returns>
		public virtual string DisplayData()
		{
			var sb = new StringBuilder();

			if (Elements.Count > 0)
			{
				sb.AppendLine($"Containing Element: {Elements[0].Title}");
			}

			// The length is taken with white space kept, so the count matches the verbose text
			// shown between the bars.
			var c = HasValue ? GetValueString(true).Length : 0;

			var cs = (c == 1) ? "Character" : "Characters";

			// For example, if the limit were 100 and the value had 250 characters, the heading
			// would read "Data (Showing 100 of 250 Characters):".
			var dat = (c <= SharedConstants.MaxDataDisplayLength) ? $"Data ({c} {cs}):" : $"Data (Showing {SharedConstants.MaxDataDisplayLength} of {c} {cs}):";

			sb.AppendLine(
				$"{dat}{Environment.NewLine}" +
			  $"{StringMarkup.SmallTab}|{GetValueStringVerbose()}|");

			return sb.ToString();
		}


		/// <summary>
		///    Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns> A <see cref="string" /> that represents this instance. </returns>
		public override string ToString()
		{
			return base.PrintResultsReport(false);
		}

		/// <summary>
		///    Gets a printable version of the data in the value element.
		/// </summary>
		/// <returns> System.String. </returns>
		public string GetValueStringVerbose()
		{
			var result = XElementUtils.GetValueVerbose(RootNode, true, ValidSubElements);

			if (result.Length <= SharedConstants.MaxDataDisplayLength)
			{
				return result;
			}

			var sb = new StringBuilder();
			// Values longer than MaxDataDisplayLength are cut to exactly that many characters,
			// with no marker showing that they were cut.
			sb.Append(result.Substring(0, SharedConstants.MaxDataDisplayLength));

			return sb.ToString();
		}

		/// <summary>
		/// Gets or sets the Value Descriptions object.
		/// </summary>
		/// <value> The value descriptions. </value>
		[XmlIgnore]
		public virtual ValueDescriptions ValueDescriptions
		{
			get { return valueDescriptions; }
			set { valueDescriptions = value; }
		}
	
		#endregion

		#region Values

		private ValueContainerTests NewValueContainerTester => NiemCts.ValueContainerTester;

		/// <summary>
		/// Rerturns <see cref="uint"/> length of the <see cref="XElement"/> value string after removing the leading and trailing white space.
		/// </summary>
		public uint Length => GetValueLength();

		/// <summary>
		/// Returns true if this <see cref="ValueElement" /> has a value.
		/// </summary>
		/// <returns> <c>true</c> if this instance has value; otherwise, <c>false</c>. </returns>
		public bool HasValue => !string.IsNullOrEmpty(GetValueString(true));

		/// <summary>
		/// Gets a value indicating whether this instance has leading or trailing white space.
		/// </summary>
		/// <value> <c>true</c> if this instance has leading or trailing white space; otherwise, <c>false</c>. </value>
		public bool HasLeadingOrTrailingWhiteSpace
		{
			get
			{
				var value1 = XElementUtils.GetValue(RootNode, true, ValidSubElements);
				var value2 = XElementUtils.GetValue(RootNode, false, ValidSubElements);

				// The kept and trimmed values differ only when white space has been removed, which
				// is how leading or trailing white space is found.
				return value1 != value2;
			}
		}

		/// <summary>
		/// Determines whether the value of the value element contains any numbers with leading zeros
		/// </summary>
		/// <value> <c>true</c> if [value contains leading zeros]; otherwise, <c>false</c>. </value>
		public bool ValueContainsNoLeadingZeroNumbers =>
			new RegExDataFormatTests().TestContainsNoLeadingZeroNumbers(GetValueString());

		/// <summary>
		///    Returns the raw bytes of the value.
		/// </summary>
		public byte[] RawBytes
		{
			get
			{
				var encoder = new ValueEncoder();
				// The bytes come from the value with white space kept, encoded in the record's
				// character encoding.
				encoder.StringToEncodedBytes(GetValueString(true), SpecifiedCharacterEncoding, out var src);
				return src;
			}
		}

		/// <summary>
		///    Gets the value character encoding.
		/// </summary>
		/// <value> The value character encoding. </value>
		public CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding => CharacterEncodingPresent;
		#endregion

		#endregion

		#region Methods

		public override void Test()
		{
			// Base tests run first, and the ValuePresent result is added before any value tests so
			// the format result comes ahead of them in the report.
			base.Test();

			// If this element itself is not well-formed, we should not continue.
			Results.Add(TestValueElementFormat());

			// If the value descriptions are not present, do the common tests only.
			if (ValueDescriptions == null)
			{
				// Do tests common to all ValueElements.
				AddTestWhiteSpace();
				AddTestLeadingZeros();
				Results.Add(TestCharType());
				Results.Add(TestCharCount());
				TestForEmptyAndValue();
			}
			else
			{
				NewValueContainerTester.AddTestWhiteSpace(this, null);
				NewValueContainerTester.AddTestLeadingZeros(this, null);
				Results.Add(TestCharTypeVc());
				NewValueContainerTester.AddCtrlCharTest(this);
				Results.Add(TestCharCountVc());

				// When a Complex value test is set, the plain value test is skipped, so a Complex
				// constraint is not checked here.
				if (!(ValueDescriptions.ValueConstraints.ValueTest is Complex)) // if no complex test then do normal test
				{
					Results.Add(TestValueVc());
				}
			}
		}
		#region Testing methods

		/// <summary>
		///    Returns the value of the element, optionally preserving its white space.
		/// </summary>
		/// <returns> a string representing the value of the element</returns>
		public virtual string GetValueString(bool preserveWhiteSpace = false)
		{
			return XElementUtils.GetValue(RootNode, preserveWhiteSpace, ValidSubElements);
		}

		/// <summary>
		///    Sets the out parameter to the value of the $value for the ValueContainer.
		/// </summary>
		public bool GetValueUint(out uint uintValue, bool preserveWhiteSpace = false)
		{
			var s = GetValueString(preserveWhiteSpace);
			// TryParse with no style flags allows the surrounding white space that uint.TryParse
			// accepts; a negative or out-of-range value returns false and sets the out value to 0.
			return uint.TryParse(s, out uintValue);
		}

		/// <summary>
		///    Sets the out parameter to the value of the $value for the ValueContainer.
		/// </summary>
		public bool GetValueDouble(out double doubleValue, bool preserveWhiteSpace = false)
		{
			var s = GetValueString(preserveWhiteSpace);
			return double.TryParse(s, out doubleValue);
		}

		/// <summary>
		/// Returns the length of the raw <see cref="XElement"/> value after removing leading and trailing white space.
		/// </summary>
		/// <returns> System.UInt32. </returns>
		public uint GetValueLength(bool preserveWhiteSpace = false)
		{
			var s = GetValueString(preserveWhiteSpace);
			// A null value from XElementUtils counts as length 0.
			return (uint)(s?.Length ?? 0);
		}

		/// <summary>
		///    Prints the report.
		/// </summary>
		/// <param name="errorsOnly"></param>
		/// <returns> System.String. </returns>
		public override string PrintResultsReport(bool errorsOnly)
		{
			var sb = new StringBuilder();
			sb.AppendLine(Title);
			sb.AppendLine(string.Format(StringMarkup.HardBreak));
			sb.Append(DisplayData());

			sb.Append(PrintResults(errorsOnly));
			sb.AppendLine(StringMarkup.HardBreak);

			return sb.ToString();
		}

		#endregion
         
        #region CharCount
		/// <summary>
        /// Tests the character count of the value against its value descriptions.
        /// </summary>
        /// <returns>Result.</returns>
        public virtual Result TestCharCountVc()
        {
		    return NewValueContainerTester.TestCharCount(this);
        }
        #endregion

        #region CharType
        /// <summary>
        /// Validates that the value conforms to its character encoding and character constraints.
        /// </summary>
        /// <returns>Result.</returns>
        public virtual Result TestCharTypeVc()
        {
			return NewValueContainerTester.TestCharType(this);
        }
		#endregion

		#region Value Tests
		public virtual Result TestValueVc()
		{
			return NewValueContainerTester.TestValue(this);
		}
		#endregion

		#region Added CTS tests
		protected virtual void AddTestLeadingZeros()
		{
			ValueTester.AddTestLeadingZeros(this, SharedConstants.Niem);
		}

		protected virtual void AddTestWhiteSpace()
		{
			ValueTester.AddTestWhiteSpace(this, SharedConstants.Niem);
		}
		
		/// <summary>
		/// Tests if the element is formatted correctly - always returns a result.
		/// </summary>
		/// <returns>Result.</returns>
		protected Result TestValueElementFormat()
		{
			// Create a string format for the test name - this will create a result whether or not the element is present.
			var testName = TestNameFormat("ValuePresent", SharedConstants.Niem);
			return XElementUtils.IsValueElement(testName, RootNode, ValidSubElements);
		}
		#endregion

		#region FieldTests
		private void TestForEmptyAndValue()
		{
			// The base TestValue returns null, so unless a subclass overrides it, this adds no
			// result, not even the empty-value failure.
			var value = TestValue();

			if (value == null)
			{
				// We're done.
				return;
			}

			// Test if there is an empty value.
			if (!HasValue)
			{
				var testName = value.Test;
				Results.Add(new Result(eLevel.L1, testName, eResult.Error, NiemCts.ValueContainerTester.NoValueMessage));
			}
			
			Results.Add(value);
		}
		#endregion

		#region Values

		/// <summary>
		///    Tests this value against its character encoding.
		/// </summary>
		/// <returns> Result. </returns>
		public virtual Result TestCharType()
		{
			return ValueTester.TestCharType(this);
		}

		/// <summary>
		///    Tests the allowed length of the value against the minimum and maximum character length.
		/// </summary>
		/// <returns> Result. </returns>
		public virtual Result TestCharCount()
		{
			return ValueTester.TestCharCount(this);
		}

		/// <summary>
		///    Tests the value of the value element against its specified constraints.
		/// </summary>
		public virtual Result TestValue()
		{
			// Subclasses that have a value check override this; null means there is nothing to
			// test.
			return null;
		}
		#endregion

		#endregion
	}

	#endregion
}
