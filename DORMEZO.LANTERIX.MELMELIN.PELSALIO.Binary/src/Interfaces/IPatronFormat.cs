/*
 * Declares what a patron format block must expose as a byte range: its field lists, specified
 * header fields, test results and overall result, plus operations to parse it from a byte array,
 * set up available fields, get a template, test, reset and auto-fix it.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;

public interface IPatronFormat : IByteRange {
	List<Field> AvailableFields { get; set; }
	Enumerations.eBIRType BIRType { get; }
	List<Field> Fields { get; set; }
	List<Field> GetAllFields { get; }
	string Name { get; }
	Library.Enumerations.eOverallResult OverallResult { get; }
	Library.Enumerations.eOverallResult OverallResultThisOnly { get; }
	bool Parsed { get; set; }
	List<Library.Classes.Result> Results { get; set; }
	Field Specified_Bdb_Length { get; }
	Field Specified_Sb_Length { get; }
	Field SpecifiedBiometricDataType { get; }
	Field SpecifiedBiometricType { get; }
	Field SpecifiedFormatOwner { get; }
	Field SpecifiedFormatType { get; }
	string Title { get; }

	void AutoFix();
	void ClearResults();
	void GetTemplate();
	/// <summary>
	/// The start index defaults to 0, so a caller can parse from the start of the buffer; unlike
	/// the security format's Parse, no length is passed.
	/// </summary>
	ulong Parse(byte[] data, ulong index = 0);
	void Reset();
	void SetupAvailableFields();
	void Test();
}
