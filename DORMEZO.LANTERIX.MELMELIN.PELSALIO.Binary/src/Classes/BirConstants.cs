/*
 * Collects the string constants for block display names, report section headers and error
 * messages, together with a default test level of L2.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
	public static class BirConstants
	{
		public const string BdbDisplayName = "Biometric Data Block (BDB)";
		public const eLevel DefaultTestLevel = eLevel.L2;
		public const string FieldCoverageHeader = "FIELD COVERAGE";
		public const string HashComputationError = "Unable to compute Hash Algorithm";
		public const string IssueAnalysisHeader = "ISSUE ANALYSIS";
		public const string ParseErrorMessage = "An error occurred while parsing the BIR data";
		public const string RepresentationSummaryHeader = "REPRESENTATION SUMMARY";
		/// <summary>
		/// Same text as the literal that SecurityFormat.Name returns by default, so editing one
		/// leaves the other unchanged.
		/// </summary>
		public const string SbDisplayName = "Security Block (SB)";
		public const string SbhDisplayName = "Standard Biometric Header (SBH)";
		public const string TestErrorMessage = "Exception during testing";
		public const string TestResultsSummaryHeader = "TEST RESULTS SUMMARY";
	}
}
