using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces
{
	/// <summary>
	/// Interface to describe a simple field with a value
	/// </summary>
	public interface IField : IByteRange
	{
		/// <summary>
		/// Gets or sets the data from in the field if it is available.
		/// </summary>
		/// <value>The data.</value>
		byte[] Data { get; set; }

		/// <summary>
		/// Gets or sets the value from this format field, formatted as a string (useful for text or encoded values).
		/// </summary>
		string DataString { get; set; }

		/// <summary>
		/// Gets or sets the field name per the information in the text.
		/// </summary>
		/// <value>The name.</value>
		string FieldName { get; set; }
		/// <summary>
		/// Gets or sets the value from this format field, formatted as a long number (used for big numbers).
		/// </summary>
		ulong LongValue { get; set; }

		/// <summary>
		/// Gets or sets the maximum length (if the source value is a string).
		/// </summary>
		/// <value>The maximum length.</value>
		uint MaxLength { get; set; }

		/// <summary>
		/// Gets or sets the minimum length (if the source value is a string).
		/// </summary>
		/// <value>The minimum length.</value>
		uint MinLength { get; set; }

		/// <summary>
		/// Gets the name to use in the printing of this object.
		/// </summary>
		/// <value>The name.</value>
		string Name { get; }

		/// <summary>
		/// Gets or sets the value from this format field, formatted as an integer (used for smaller numbers).
		/// </summary>
		uint NumericValue { get; set; }

		/// <summary>
		/// Gets or sets the overall test result based on the contained results. If there are test results it tells you if there
		/// was a pass, that no tests were done, or if at least one test failed.
		/// </summary>
		/// <returns>eOverallResult describing the fields test results.</returns>
		eOverallResult OverallResult { get; set; }

		/// <summary>
		/// Gets or sets the byte array value from this format field, used to monitor user overrides.
		/// </summary>
		byte[] OverrideData { get; set; }

		/// <summary>
		/// Gets or sets the byte array value from this format field, representing the overridden data value as a string.
		/// </summary>
		string OverrideString { get; set; }

		/// <summary>
		/// Gets or sets testing results.
		/// </summary>
		/// <value>The results.</value>
		List<Result> Results { get; set; }

		/// <summary>
		/// Gets or sets the special type of the field.
		/// </summary>
		/// <value>The type of the special.</value>
		eSpecial SpecialType { get; set; }

		/// <summary>
		/// Applies auto-fixes based on the test results.
		/// </summary>
		void AutoFix();

		/// <summary>
		/// Clears the tests.
		/// </summary>
		void ClearResults();

		/// <summary>
		/// Gets the template for the field.
		/// </summary>
		void GetTemplate();

		/// <summary>
		/// Parses the specified data starting at the specified index.
		/// </summary>
		/// <param name="data">The data to be parsed.</param>
		/// <param name="index">The index to start at.</param>
		/// <returns>The portion of the data that was used to populate the field.</returns>
		byte[] Parse(byte[] data, ulong index);

		/// <summary>
		/// Tests the fields in the decomposed block versus the definition of the format.
		/// </summary>
		void Test();

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		string ToString();

		/// <summary>
		/// The to XML element.
		/// </summary>
		/// <returns>The <see cref="XElement"/>.</returns>
		XElement ToXElement();
	}
}
