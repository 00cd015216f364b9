using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
	/// <summary>
	/// Base class for security block (SB) formats.
	/// </summary>
	public abstract class SecurityFormat : ISecurityFormat, IByteRange
	{
		/// <summary>
		/// Breaks the byte array into the security block.
		/// </summary>
		/// <param name="data">Byte array of stream data.</param>
		/// <param name="index">The index to start at.</param>
		/// <param name="length">The length of the security block.</param>
		/// <returns>The next position to parse.</returns>
		public abstract ulong Parse(byte[] data, ulong index, ulong length);

		/// <summary>
		/// Gets the type of the BIRType.
		/// </summary>
		/// <returns>The BIRType.</returns>
		public virtual eBIRType BIRType => eBIRType.None;

		/// <summary>
		/// Gets the data representing the BIR.
		/// </summary>
		protected byte[] Data { get; set; }
		/// <summary>
		/// Gets the length of the data.
		/// </summary>
		/// <returns>The length of the data.</returns>
		public int DataLength => Data?.Length ?? 0;

		/// <summary>
		/// Gets all fields.
		/// </summary>
		public List<Field> Fields { get; set; }

		/// <summary>
		/// Gets all the fields in the format.
		/// </summary>
		public List<Field> GetAllFields => Fields;

		/// <summary>
		/// Gets the length of the item.
		/// </summary>
		/// <value>The length of the item.</value>
		public ulong Length => Fields?.Aggregate((ulong)0, (current, fld) => current + (ulong)fld.Data.Length) ?? 0;

		/// <summary>
		/// Gets the name of the unspecified type of information. This value is used if the entire data block can not be identified.
		/// </summary>
		public virtual string Name => "Security Block (SB)";

		/// <summary>
		/// Gets the overall result across all representations, using the OverallResult from each.
		/// </summary>
		/// <returns>eOverallResult of the original BIR.</returns>
		public eOverallResult OverallResult
		{
			get
			{
				// The block's own result is aggregated with every field's result, so a failing
				// field fails the whole block even when the block-level tests pass.
				List<eOverallResult> r = [OverallResultThisOnly];
				// Fields may be null before parsing; the block's own result still counts then.
				if (Fields != null)
				{
					r.AddRange(Fields.Select(f => f.OverallResult));
				}

				// With no fields the aggregate rests on the block-level results alone.
				return ResultMapper.AggregateResults(r);
			}
		}

		/// <summary>
		/// Gets the overall result of all the tests done on this representation.
		/// </summary>
		/// <returns>eOverallResult of the test results.</returns>
		public eOverallResult OverallResultThisOnly => ResultMapper.MapToOverallResult(Results);

		/// <summary>
		/// Gets or sets a value indicating whether the structure has been parsed from a byte array.
		/// </summary>
		public bool Parsed { get; set; }

		/// <summary>
		/// Gets or sets testing results.
		/// </summary>
		/// <value>The results.</value>
		public List<Result> Results { get; set; }

		/// <summary>
		/// Offset of the block within the larger byte array it was parsed from; Length is computed
		/// from the fields, not from this offset.
		/// </summary>
		public ulong StartIdx { get; set; }

		/// <summary>
		/// Gets or sets the supported format.
		/// </summary>
		/// <returns>The supported format.</returns>
		/// <value>The supported format.</value>
		public eFormatSupported SupportedFormat { get; set; }

		/// <summary>
		/// Title
		/// </summary>
		/// <returns>A formatted title for the structure.</returns>
		public string Title
		{
			get
			{
				// Length sums the byte lengths of all fields, so the title reads "(1 byte long)"
				// only when exactly one byte is held, and "(0 bytes long)" when Fields is null.
				string s = Length == 1 ? string.Empty : "s";
				return $"{Name} ({Length} byte{s} long)";
			}
		}

		/// <summary>
		/// Gets the total number of test results with a Critical result.
		/// </summary>
		/// <returns>Count of critical results.</returns>
		public virtual int TotalCriticalResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical);

		/// <summary>
		/// Gets the total number of Error results.
		/// </summary>
		/// <returns>Count of Error results.</returns>
		public virtual int TotalErrorResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Error);

		/// <summary>
		/// Gets the total number of test results with a Message result.
		/// </summary>
		/// <returns>Count of Message results.</returns>
		public virtual int TotalMessageResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Message);

		/// <summary>
		/// Gets the total number of test results with a Pass result.
		/// </summary>
		/// <returns>Count of Pass results.</returns>
		public virtual int TotalPassResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok);

		/// <summary>
		/// Gets the total number of test results with a Warning result.
		/// </summary>
		/// <returns>Count of warnings.</returns>
		public virtual int TotalWarningResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning);

		/// <summary>
		/// Applies auto-fixes based on the test results.
		/// </summary>
		public void AutoFix()
		{

		}

		/// <summary>
		/// Clears the tests.
		/// </summary>
		public void ClearResults()
		{
			// Results and Fields are not null-checked here, so both must be set before this is
			// called.
			Results.Clear();
			// Field results are cleared too, so a later OverallResult does not keep stale field
			// outcomes.
			foreach (Field fld in Fields)
			{
				fld.ClearResults();
			}
		}

		/// <summary>
		/// Completely removes all records.
		/// </summary>
		public void Reset()
		{
			// Unlike ClearResults, this drops the fields themselves, leaving Length at zero and
			// OverallResult resting on the block results alone.
			Results.Clear();
			Fields.Clear();
		}

		/// <summary>
		/// Tests the fields in the decomposed block versus the definition of the format.
		/// </summary>
		public void Test()
		{
			// Only field tests run here; block-level Results are not filled by this method.
			foreach (Field fld in Fields)
			{
				fld.Test();
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine();

			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine("Start of SB Section:");
			sb.AppendLine($"Overall Result of the entire SB: {OverallResult}");
			// Appending an empty string leaves the section break line unchanged.
			sb.AppendLine(StringMarkup.SectionBreak +"");

			// Test results for the SB
			ResultListFormatter rlf = new ResultListFormatter();
			_ = sb.AppendLine();
			// Block-level results are printed before the fields so the section reads from summary
			// to detail.
			_ = sb.AppendLine(rlf.PrintResults(Results, false, "SB Level Test", true));
			_ = sb.AppendLine();

			// List the fields
			foreach (Field fld in Fields)
			{
				_ = sb.AppendLine(fld.ToString());
			}

			sb.AppendLine(StringMarkup.SectionBreak);
			sb.AppendLine("End of SB Section");
			sb.AppendLine(StringMarkup.SectionBreak);
			return sb.ToString();
		}
	}
}
