/*
 * Checks a pipe-separated list field of a Type-10 record. Test runs the base checks and then adds
 * one result requiring between 1 and 5 entries. XmlInclude registers the description type for the
 * serializer. The constructor that takes an existing item hands it to the base class together with
 * a new description.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.InfoItems
{
	[XmlInclude( typeof( Info_10_049_ULCL_2013 ) )]
	public class InfoItem_10_049_ULCL_An2013 : InformationItem
	{
		#region CONSTRUCTORS

		public InfoItem_10_049_ULCL_An2013()
		{
		}

		public InfoItem_10_049_ULCL_An2013( IInformationItem baseInfoItem )
			: base( baseInfoItem, new Info_10_049_ULCL_2013() )
		{
		}

		#endregion CONSTRUCTORS

		#region OVERRIDE INFORMATION ITEM METHODS

		public override ValueDescriptions ValueDescriptions => new Info_10_049_ULCL_2013();

		/// <summary>
		/// The base results come first, and the list-count result is appended after them.
		/// </summary>
		public override void Test()
		{
			base.Test();

			Results.Add( TestListCount() );
		}

		#endregion OVERRIDE INFORMATION ITEM METHODS

		#region OTHER LOCAL TEST METHODS

		private Result TestListCount()
		{
			// The entry count after splitting on '|' must lie in the range 1 to 5.
			return ValueContainerTester.TestListCount( this, new InclusiveRange( "1", "5", false, false ), '|' );
		}

		#endregion OTHER LOCAL TEST METHODS
	}
}
