/*
 * Checks that the SampleCollectionDate element holds a date-time. Test runs the inherited checks
 * and then two independent checks, CheckUTCFormat for rule R-315 and IsValidTime. Each of them
 * appends exactly one result, Ok or Error, so a value can pass one and fail the other and both
 * outcomes are recorded.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

using System.Collections.Generic;
using System.Xml.Linq;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
	.Elems
{
	public class SampleCollectionDate : ValueElement
	{
		#region Constructors

		public SampleCollectionDate()
		{
			Results = new List<Result>();
		}

		public SampleCollectionDate(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
		}

		#endregion Constructors

		#region Other Methods

		public override void Test()
		{
			base.Test();
			// The call order sets the order in Results: the R-315 entry always comes before the
			// validity entry.
			CheckUTCFormat();
			IsValidTime();
		}

		private void CheckUTCFormat()
		{
			// DateTimeUtils.IsUTCRegexCheck tests the form of Value by pattern; a failure is an
			// Error with a detail text, not a Warning.
			if (!DateTimeUtils.IsUTCRegexCheck(Value))
			{
				Results.Add(new Result(eLevel.L1,
					@"Quality Check Plan R-315 - If present, the SampleCollectionDate field shall encode the date and time the sample was collected in UTC.", eResult.Error,
					"SampleCollectionDate was not in UTC format."));
			}
			else
			{
				// The Ok result keeps the same rule text, with an empty detail message.
				Results.Add(new Result(eLevel.L1,
					@"Quality Check Plan R-315 - If present, the SampleCollectionDate field shall encode the date and time the sample was collected in UTC.", eResult.Ok, ""));
			}
		}

		private void IsValidTime()
		{
			// A separate check that Value is a valid date-time without a required format; it runs
			// even when the UTC check has already failed.
			if (!DateTimeUtils.IsValidDateTimeNoFormat(Value))
			{
				// Unlike the R-315 failure, this Error carries an empty detail message.
				Results.Add(new Result(eLevel.L1,
					@"Is SampleCollectionDate a Valid DateTime?", eResult.Error, ""));
			}
			else
			{
				Results.Add(new Result(eLevel.L1,
					@"Is SampleCollectionDate a Valid DateTime?", eResult.Ok, ""));
			}
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info =
			new Xml_Information("SampleCollectionDate", Xml_Namespace.DNADataRecord);

		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
