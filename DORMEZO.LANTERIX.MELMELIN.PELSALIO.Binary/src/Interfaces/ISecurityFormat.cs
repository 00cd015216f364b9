/*
 * Declares what a security format block must expose as a byte range, with the same parsing,
 * testing and result members as the patron format.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;

public interface ISecurityFormat : IByteRange {
	Enumerations.eBIRType BIRType { get; }
	List<Field> Fields { get; set; }
	List<Field> GetAllFields { get; }
	string Name { get; }
	Library.Enumerations.eOverallResult OverallResult { get; }
	Library.Enumerations.eOverallResult OverallResultThisOnly { get; }
	bool Parsed { get; set; }
	List<Library.Classes.Result> Results { get; set; }
	string Title { get; }

	void AutoFix();
	void ClearResults();
	/// <summary>
	/// Neither index nor length has a default, so every caller must state the range to parse.
	/// </summary>
	ulong Parse(byte[] data, ulong index, ulong length);
	void Reset();
	void Test();
}
