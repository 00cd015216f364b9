using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces
{
	/// <summary>
	/// Represents a data format that can be parsed, tested, and compared.
	/// </summary>
	public interface IDataFormat
	{
		/// <summary>
		/// Gets or sets the biometric data type (CBEFF format) max value for this representation.
		/// </summary>
		int BiometricDataTypeMax { get; set; }

		/// <summary>
		/// Gets or sets the biometric data type (CBEFF format) min value for this representation.
		/// </summary>
		int BiometricDataTypeMin { get; set; }

		/// <summary>
		/// Gets the biometric format owner read from the data, this is what the data format uses.
		/// </summary>
		byte[] BiometricFormatOwner { get; }

		/// <summary>
		/// Gets the biometric format type read from the data, this is what the data format uses.
		/// </summary>
		byte[] BiometricFormatType { get; }

		/// <summary>
		/// Gets the biometric type read from the data, this is what the data format uses.
		/// </summary>
		byte[] BiometricType { get; }

		/// <summary>
		/// Gets the type of the BIR.
		/// </summary>
		eBIRType BIRType { get; }

		/// <summary>
		/// Gets or sets the BIR header record.
		/// </summary>
		Header GeneralHeader { get; set; }

		/// <summary>
		/// Gets all failing fields.
		/// </summary>
		List<Field> GetAllFailing { get; }

		/// <summary>
		/// Gets all the fields in the format.
		/// </summary>
		List<Field> GetAllFields { get; }

		/// <summary>
		/// Gets the name of the unspecified type of information. This value is used if the entire data block can not be identified.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the overall result across all representations, using the OverallResult from each.
		/// </summary>
		/// <returns>eOverallResult of the original BIR.</returns>
		eOverallResult OverallResult { get; }

		/// <summary>
		/// Gets the overall result of all the tests done on this representation.
		/// </summary>
		/// <returns>eOverallResult of the test results.</returns>
		eOverallResult OverallResultThisOnly { get; }

		/// <summary>
		/// Gets or sets a value indicating whether the BIR has been parsed from a byte array.
		/// </summary>
		bool Parsed { get; set; }

		/// <summary>
		/// Gets or sets the representations that are associated with this BIR. The representation does not have to exist.
		/// </summary>
		List<Representation> Representations { get; set; }

		/// <summary>
		/// Gets or sets testing results.
		/// </summary>
		/// <value>The results.</value>
		List<Result> Results { get; set; }

		/// <summary>
		/// Applies auto-fixes based on the test results.
		/// </summary>
		void AutoFix();

		/// <summary>
		/// Clears the tests.
		/// </summary>
		void ClearResults();

		/// <summary>
		/// Gets the template for the format.
		/// </summary>
		void GetTemplate();

		/// <summary>
		/// Breaks the byte array into an object.
		/// </summary>
		/// <param name="data"> Byte array of stream data.</param>
		/// <param name="index">The index.</param>
		/// <returns>The next position to parse.</returns>
		ulong Parse(byte[] data, ulong index);

		/// <summary>
		/// Completely removes all records.
		/// </summary>
		void Reset();

		/// <summary>
		/// Tests the fields in the decomposed block versus the definition of the format.
		/// </summary>
		void Test();

		/// <summary>
		/// The to XML document.
		/// </summary>
		/// <returns>The <see cref="XDocument"/>.</returns>
		XDocument ToXDocument();
	}
}
