/*
 * Builds a transaction's table of contents from field 1.003 and checks it against the data. Parse
 * finds that field and turns each two-item subfield into a TableItem of record type and IDC.
 * GetLengths then walks the records in listed order to fill in each length. Test compares the
 * summed lengths with the data size, and every check lands in Results, which OverallResult folds
 * into None, Pass or Fail. Parse must run before Test, and the text methods need the constructor
 * that supplies data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser.Toc
{
	public sealed class TransactionContentTable
	{
		private readonly byte[] _data;
		private IRecordInfo _recInfo;

		public List<TableItem> Contents;
		public List<Result> Results;

		/// <summary>
		/// None when nothing has been checked yet; Fail if any result is Error or Critical;
		/// otherwise Pass.
		/// </summary>
		public eOverallResult OverallResult
		{
			get
			{
				return Results.Count == 0 ? eOverallResult.None : 
					(Results.ToList().Any(result => result.Results == eResult.Error || 
					                                result.Results == eResult.Critical))
						? eOverallResult.Fail 
						: eOverallResult.Pass;
			}
		}

		public ResultListFormatter ResultsFormatter
		{
			get
			{
				return new ResultListFormatter();
			}
		}

		private IRecordInfo RecInfo
		{
			get { return _recInfo; }
			set { _recInfo = value; }
		}

		public TransactionContentTable()
		{
			_data = null;
			Results = new List<Result>();
			Contents = new List<TableItem>();
		}
		public TransactionContentTable(IRecordInfo recInfo) : this()
		{
			RecInfo = recInfo;
		}
		public TransactionContentTable(IRecordInfo recInfo, byte[] data) : this(recInfo)
		{
			_data = data;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.Append(ToStringWithoutResults());

			// Results follow the contents listing, and unlike ToStringErrorsOnly every result is
			// printed.
			sb.AppendLine(ResultsFormatter.PrintResults(Results, false, "Table of Contents", true));

			return sb.ToString();
		}

		public void Parse()
		{
			var typeParser = new TaggedFieldInfoParser(_data);

			// The first two fields are skipped on the expectation that 1.003 is the third field in
			// the data.
			var parsed = typeParser.GetField(); // Get type 1 field
			parsed = typeParser.GetField(); // Get type 2 field

			parsed = typeParser.GetField(); // Get type 3 field
			var curField = parsed == null ? null : new TaggedField(parsed);

			// If the third field is not 1.003, a fresh parser rescans from the start until the
			// field is found or the data runs out, leaving curField as the last field read.
			typeParser = new TaggedFieldInfoParser(_data);

			while(TransactionContentFieldPresent(curField, eResult.Error).Results != eResult.Ok && typeParser.CanParse())
			{
				parsed = typeParser.GetField();
				curField = parsed == null ? null : new TaggedField(parsed);
			}

			var f3Status = TransactionContentFieldPresent(curField, eResult.Error);
			Results.Add(f3Status);

			// Without field 1.003 the table stays empty, and a later Test reports an Error.
			if(f3Status.Results != eResult.Ok || curField == null)
			{
				return;
			}

			uint typeOrLen = 0;
			uint idcOrCrc = 0;

			foreach(var si in curField.SubFields)
			{
				// Only subfields with exactly two items count: the first item becomes the record
				// type, the second the IDC, and the length stays 0 until GetLengths.
				if(si == null || si.InformationItems.Count != 2)
				{
					continue;
				}

				var ii_0 = si.GetInformationItemAt<InformationItem>(0);
				if(SubFieldUtilities.InformationItemIsNullOrEmpty(ii_0))
				{
					continue;
				}

				ii_0.Data.ToNumber(out typeOrLen);

				var ii_1 = si.GetInformationItemAt<InformationItem>(1);
				if(SubFieldUtilities.InformationItemIsNullOrEmpty(ii_1))
				{
					continue;
				}

				ii_1.Data.ToNumber(out idcOrCrc);

				Contents.Add(new TableItem(typeOrLen, 0, idcOrCrc));
			}
			GetLengths();
		}
		public void Test()
		{
			Results.Add(TestLengthOfTransactionEqualsRecordLengths());
		}
		/// <summary>
		/// Lists all contents but only Error and Critical results; when there are none, the results
		/// section is left out.
		/// </summary>
		public string ToStringErrorsOnly()
		{
			var sb = new StringBuilder();

			// Print Contents
			sb.AppendLine(string.Format("Total Bytes In File: {0}", _data.Length));
			sb.AppendLine(StringMarkup.HardBreak);

			foreach(var item in Contents.ToList())
			{
				sb.AppendLine(item.ToString());
			}

			sb.AppendLine(StringMarkup.HardBreak);
			sb.AppendLine();

			// Print Errors/Skips only

			var errSkips = Results.Where(result => result.Results == eResult.Error ||
												   result.Results == eResult.Critical)
								.ToList();

			if(!errSkips.ToList().Any())
			{
				return sb.ToString();
			}

			sb.AppendLine(string.Format("Table of Contents Results ({0}):", Results.Count));
			sb.AppendLine(ResultsFormatter.PrintResults(errSkips, false, "Table of Contents", true));

			return sb.ToString();
		}
		public string ToStringWithoutResults()
		{
			var sb = new StringBuilder();

			sb.AppendLine(string.Format("Total Bytes In File: {0}", _data.Length));
			sb.AppendLine(StringMarkup.LineBreak('-', 40));

			foreach(var item in Contents.ToList())
			{
				sb.AppendLine(item.ToString());
			}

			sb.AppendLine(StringMarkup.LineBreak('-', 40));
			sb.AppendLine();

			return sb.ToString();
		}

		/// <summary>
		/// Records are taken as lying back to back: each item's length is read at curIndex and
		/// added to it to find the next record. Binary types take their length from the binary
		/// field parser, and others from the tagged field found at that offset. Example: a type 1
		/// record whose length field holds 250 gets Length 250 and moves curIndex to 250 for the
		/// next item. A missing length sets 0, so the following item is read at the same offset.
		/// </summary>
		private void GetLengths()
		{
			var typeParser = new TaggedFieldInfoParser(_data);
			var binTypeParser = new BinaryFieldInfoParser(_data);

			uint curIndex = 0;

			if(Contents == null)
			{
				return;
			}

			uint count = 0;

			foreach(var item in Contents.ToList())
			{
				if(RecInfo.BinaryTypes.Contains(item.RecordType))
				{
					var lenTmp = binTypeParser.GetFieldAt(4, curIndex);

					if(lenTmp == null)
					{
						count = 0;
					}
					else
					{
						lenTmp.UnsignedValue(out count);
					}

					item.Length = count;

					curIndex += count;
				}
				else
				{
					var pfi = typeParser.GetFieldAt(curIndex);
					var lenField = (pfi != null) ? new TaggedField(pfi) : null;

					if(lenField == null)
					{
						count = 0;
					}
					else
					{
						lenField.GetData().ToNumber(out count);
					}

					item.Length = count;
					curIndex += count;
				}
			}
		}

		/// <summary>
		/// Sums every item's Length and reports Ok only when the total equals the data length; an
		/// empty table is an Error. The message lists each item's type and length for comparison.
		/// </summary>
		private Result TestLengthOfTransactionEqualsRecordLengths()
		{
			var sb = new StringBuilder("The size of the transaction must be equal to the sum of the record lengths specified by each " +
			                       "Record Header. ");

			var contentsPresent = Contents != null && Contents.Any();

			if(!contentsPresent)
			{
				return new Result(eLevel.L2,
				                  "Record-Lengths-Equal-TransactionSize", eResult.Error,
				                  sb.Append(string.Format("No Record Headers were specified to verify against the transaction size of {0} bytes.",
				                                          _data.Length))
				                  .ToString());
			}

			// Example: lengths 200, 1500 and 300 total 2000, which passes only for a 2000-byte
			// transaction.
			var totalRecordSize = Contents.Aggregate<TableItem, uint>(0,
			                                                              (current, ci) =>
			                                                              current + ci.Length);

			var totalSizeEqualsRecLens = totalRecordSize == _data.Length;

			var tocPresent = Contents != null && Contents.Any();

			var verboseText = tocPresent
			                                  ? string.Format(" Record Length requirements summary: {0}.",
			                                                  CsvFormat.GetCsvFromList<string>
			                                                              (Contents.Select(
			                                                                               c =>
			                                                                               c.ToStringLengthOnly
			                                                                                ())
			                                                                       .ToList(), true))
			                                  : string.Empty;
			
			sb.Append(string.Format("The transaction size ({0} bytes) {1} the sum of the record lengths ({2} bytes).{3}",
			                        _data.Length,
			                        totalSizeEqualsRecLens
			                        ? "equals"
			                        : "does not equal", totalRecordSize, verboseText));

			return new Result(eLevel.L2,
			                  "Record-Lengths-Equal-TransactionSize",
			                  totalRecordSize != _data.Length ? eResult.Error : eResult.Ok,
			                  sb.ToString());
		}

		/// <summary>
		/// Returns the caller's chosen result unless the field is present with record type 1 and
		/// field number 3, in which case the result is Ok.
		/// </summary>
		private Result TransactionContentFieldPresent(IFieldDescriptors field, eResult result = eResult.Error)
		{
			var explanation = string.Format("Field {0} must be present because it contains information " +
			                                "required to parse each record in the transaction, including the order in which the records occur " +
			                                "and the record lengths.", string.Format(TraditionalField.FieldNumberFormat, 1, 3));

			return (field == null || field.RecordType != 1 || field.FieldNumber != 3) 
				? new Result(eLevel.L2, "Content-Field-Present", result, explanation) 
				: new Result(eLevel.L2, "Content-Field-Present", eResult.Ok, explanation);
		}
	}
}
