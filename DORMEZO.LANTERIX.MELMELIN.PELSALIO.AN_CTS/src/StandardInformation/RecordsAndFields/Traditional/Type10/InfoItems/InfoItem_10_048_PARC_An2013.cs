/*
 * A Type-10 field item whose character-type and value checks still run the base logic, but whose
 * outcomes are always turned into an informational message instead of a pass or an error. The
 * parameterless constructor lets the XML serializer create instances. The other constructor wraps
 * an existing item together with a new description. XmlInclude registers that description type so
 * it can be serialized.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.InfoItems
{
	[XmlInclude( typeof( Info_10_048_PARC_2013 ) )]
	public class InfoItem_10_048_PARC_An2013 : InformationItem
	{
		#region CONSTRUCTORS

		public InfoItem_10_048_PARC_An2013()
		{
		}

		/// <summary>
		/// Passes the wrapped item and a newly built description to the base constructor.
		/// </summary>
		public InfoItem_10_048_PARC_An2013( IInformationItem baseInfoItem )
			: base( baseInfoItem, new Info_10_048_PARC_2013() )
		{
		}

		#endregion CONSTRUCTORS

		#region INFORMATION ITEM OVERRIDE METHODS

		/// <summary>
		/// Each read creates a new description instance, so no state is shared between reads.
		/// </summary>
		public override ValueDescriptions ValueDescriptions => new Info_10_048_PARC_2013();

		public override Result TestCharType()
		{
			// Only the result kind and the message are replaced below; anything else the base
			// check placed on the result stays as it was returned.
			Result result = base.TestCharType();

			// Leave the tests for these INTEGER fields with
			// PARC as an "UNDER DEVELOPMENT" result

			result.Results = Library.Enumerations.eResult.Message;
			result.Message =
				"The character type is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";

			return result;
		}

		public override Result TestValue()
		{
			// As in TestCharType, the base outcome is discarded in favour of a Message result,
			// whatever the field holds.
			Result result = base.TestValue();

			// Leave the tests for these INTEGER fields with
			// PARC as an "UNDER DEVELOPMENT" result

			result.Results = Library.Enumerations.eResult.Message;
			result.Message =
				"The value is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";

			return result;
		}

		#endregion INFORMATION ITEM OVERRIDE METHODS
	}
}
