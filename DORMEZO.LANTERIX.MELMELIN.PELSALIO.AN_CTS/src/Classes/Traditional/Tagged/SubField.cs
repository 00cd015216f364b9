using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.Xml.Serialization;

using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;
using eOverallResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged
{
	#region SubField
	/// <summary>
	/// Defines a Field (or SubField).
	/// </summary>
    [XmlInclude(typeof(InformationItem))]//Needed for XML Serialization
	public class SubField
	{
		#region Properties
		/// <summary>
		/// Gets or sets the <see cref="DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.CharacterEncoding.eCharacterEncoding"/>.
		/// </summary>
		public DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding { get; set; }

		/// <summary>
		/// Gets the total count of passed <see cref="Result"/> for this SubField.
		/// </summary>
		public int TotalPassResults
		{
			get
			{
				// Counts this object's own PASS results plus each information item's total; e.g. 2
				// own passes and items with 3 and 1 give 6. The other Total properties follow the
				// same pattern.
				int count = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Ok);

				foreach (var infoItem in this.InformationItems)
				{
					count = count + infoItem.TotalPassResults;
				}

				return count;
			}
		}

		/// <summary>
		/// Gets the total count of error <see cref="Result"/> for this SubField.
		/// </summary>
		public int TotalErrorResults
		{
			get
			{
				int count = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Error);

				foreach (var infoItem in this.InformationItems)
				{
					count = count + infoItem.TotalErrorResults;
				}

				return count;
			}
		}

		/// <summary>
		/// Gets the total count of message <see cref="Result"/> for this SubField.
		/// </summary>
		public int TotalMessageResults
		{
			get
			{
				int count = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Message);

				foreach (var infoItem in this.InformationItems)
				{
					count = count + infoItem.TotalMessageResults;
				}

				return count;
			}
		}

		/// <summary>
		/// Gets the total count of critical error <see cref="Result"/> for this SubField.
		/// </summary>
		public int TotalCriticalErrorResults
		{
			get
			{
				int count = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Critical);

				foreach (var infoItem in this.InformationItems)
				{
					count = count + infoItem.TotalCriticalErrorResults;
				}

				return count;
			}
		}

		/// <summary>
		/// Gets the total count of warning <see cref="Result"/> for this SubField.
		/// </summary>
		public int TotalWarningResults
		{
			get
			{
				int count = ResultListAnalysis.GetCountOfResultType(this.Results, eResult.Warning);

				foreach (var infoItem in this.InformationItems)
				{
					count = count + infoItem.TotalWarningResults;
				}

				return count;
			}
		}

		/// <summary>
		/// Gets or sets the data of this object.
		/// </summary>
		public byte[] Data { get; set; }
			
		/// <summary>
		/// Gets a description of this object (either, Field or Subfield).
		/// </summary>
		public virtual string Description
		{
			get
			{
				// Exactly one information item makes this a Field; none or several make it a
				// Subfield.
				return (this.InformationItems.Count == 1 ? "Field" : "Subfield");
			}
		}
		
		/// <summary>
		/// Gets or sets a <see cref="List{InformationItem}"/>.
		/// </summary>
		public List<InformationItem> InformationItems { get; set; }

		/// <summary>
		/// Gets the length of the data encompassed by this object.
		/// </summary>
		public uint Length
		{
			get
			{
				// Data and every item's Data must be set; e.g. 4 own bytes and items of 3 and 5
				// bytes give 12.
				uint infoItemLength = (uint)this.InformationItems.Sum(sfe => sfe.Data.Length);
				return ((uint)Data.Length + infoItemLength);
			}
		}

		/// <summary>
		/// Gets the overall result of this object.
		/// </summary>
		public eOverallResult OverallResult
		{
			get
			{
				//If any of the Results are ERROR or CRITICAL_ERROR, then the overall result is Failure.
				if (this.Results.ToList().Any(result => result.Results == eResult.Critical || result.Results == eResult.Error))
				{
					return eOverallResult.Fail;
				}

				//If any Information Items have a Failure overall result, note that as the overall result for this object.
				if (this.InformationItems.Any(infoItem => infoItem.OverallResult == eOverallResult.Fail))
				{
					return eOverallResult.Fail;
				}
				// Warnings and messages never cause failure; with no results and no items the
				// outcome is SUCCESS.
				return eOverallResult.Pass;
			}
		}

		/// <summary>
		/// Gets a test title for this object.
		/// </summary>
		public string TestTitle
		{
			get
			{
				// The field number is padded to three digits, e.g. record type 2 and field 5 give
				// "2.005"; numbers above 999 keep all their digits.
				return string.Format("{0}.{1:000}", this.ParentRecordType, this.ParentFieldNumber);
			}
		}

		/// <summary>
		/// Gets or sets the results for this Field.
		/// </summary>
		public List<Result> Results { get; set; }

		/// <summary>
		/// Gets or sets the parent record type.
		/// </summary>
		public uint ParentRecordType { get; set; }

		/// <summary>
		/// Gets or sets the parent field number.
		/// </summary>
		public uint ParentFieldNumber { get; set; }
		#endregion Properties
		
		#region Constructors
		/// <summary>
		/// Default construtor.
		/// </summary>
		public SubField()
		{
			// Both lists are always created so the totals and OverallResult can enumerate them on
			// a new instance.
			this.Results = new List<Result>();
			this.InformationItems = new List<InformationItem>();
		}

		/// <summary>
		/// Constructor used when a subfield exists by itself and has no other information items (ie, its a field).
		/// </summary>
		/// <param name="item">The field item that goes with this constructor.</param>
		public SubField(InformationItem item)
		{
			this.Results = new List<Result>();
			this.InformationItems = new List<InformationItem>();
			this.InformationItems.Add(item);
		}

		/// <summary>
		/// Constructor used when a subfield exists with more than one InformationItem.
		/// </summary>
		/// <param name="itemList">The information items that go with this constructor.</param>
		public SubField(List<InformationItem> itemList)
		{
			this.Results = new List<Result>();

			this.InformationItems = new List<InformationItem>();
			if (itemList != null)
			{
				// A null list leaves no items. The items are copied into a new list, so later
				// changes to itemList do not affect this object.
				this.InformationItems.AddRange(itemList);
			}
		}
		#endregion Constructor
		
		#region Methods
		/// <summary>
		/// Returns a formatted string containing the test name.
		/// </summary>
		/// <param name="testName">The name of the test.</param>
		/// <param name="testPrefix">An optional prefix for the test name.</param>
		/// <returns>The formatted test name.</returns>
		public virtual string TestNameFormat(string testName, string testPrefix = null)
		{
			// Only a null prefix is dropped; an empty prefix still adds a leading "-". E.g. prefix
			// "A", title "2.005" and name "X" give "A-2.005-X".
			string prefix = (testPrefix == null ? string.Empty : string.Format("{0}-", testPrefix));

			return string.Format("{0}{1}-{2}", prefix, this.TestTitle, testName);
		}
		
		/// <summary>
		/// Overridden ToString().
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			builder.AppendLine(ResultListFormatter.PrintResults(this.Results, false, this.Description, false));

			foreach (InformationItem infoItem in this.InformationItems)
			{
				// An empty mnemonic is left out together with its trailing space.
				builder.AppendLine(string.Format("{0}{1}: |{2}|", 
					(infoItem.Mnemonic == string.Empty ? string.Empty : string.Format("{0} ", infoItem.Mnemonic)), 
					infoItem.ContentDescription, infoItem.DataString));

				builder.AppendLine(ResultListFormatter.PrintResults(infoItem.Results, false, null, false));
			}

			return builder.ToString();
		}

		/// <summary>
		/// This method is used by the Hyperlink on the user interface to allow the user to view only the errors.
		/// (So they don't have to sit through seeing "66 Passes" to see the othe 4 errors they got).
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public string ToStringErrorsOnly()
		{
			StringBuilder builder = new StringBuilder();

			// The count covers all results, so it can exceed the number of errors listed below.
			builder.AppendLine(string.Format("{0} Results ({1}):", this.Description, this.Results.Count));

			// Only ERROR and CRITICAL_ERROR are listed, the same kinds that make OverallResult a
			// failure.
			foreach (Result result in this.Results.Where(result => result.Results == eResult.Critical || result.Results == eResult.Error))
			{
				builder.Append(StringMarkup.Tab);
				builder.Append(StringMarkup.Tab);
				builder.AppendLine(string.Format("• {0}", result));
			}

			foreach (InformationItem infoItem in this.InformationItems)
			{
				builder.Append(StringMarkup.Tab);
				builder.Append(StringMarkup.Tab);
				// Unlike ToString, the mnemonic and its space are printed even when the mnemonic
				// is empty.
				builder.AppendLine(string.Format("{0} {1}: |{2}|", infoItem.Mnemonic, infoItem.ContentDescription, infoItem.DataString));
				
				builder.Append(StringMarkup.Tab);
				builder.Append(StringMarkup.Tab);
				builder.Append(StringMarkup.Tab);
				// As above, this counts all of the item's results, not just the errors listed
				// under it.
				builder.AppendLine(string.Format("Results ({0}):", infoItem.Results.Count));

				foreach (Result result in infoItem.Results.Where(result => result.Results == eResult.Critical || result.Results == eResult.Error))
				{
					builder.Append(StringMarkup.Tab);
					builder.Append(StringMarkup.Tab);
					builder.Append(StringMarkup.Tab);
					builder.AppendLine(string.Format("• {0}", result));
				}
			}

			string toString = builder.ToString();
			return toString;
		}
		#endregion Methods
	}
	#endregion SubField
}
