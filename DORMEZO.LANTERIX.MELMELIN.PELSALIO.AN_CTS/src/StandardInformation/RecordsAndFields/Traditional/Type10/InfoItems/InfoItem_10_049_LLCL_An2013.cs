/*
 * Extends the standard information-item tests with a check on how many '|'-separated entries the
 * field holds, using Info_10_049_LLCL_2013 as its value description. Test runs the inherited tests
 * and then appends the result of TestListCount to the shared Results list.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.InfoItems
{
	/// <summary>
	/// Registers the description type so XmlSerializer can handle it when this item is serialized.
	/// </summary>
	[XmlInclude( typeof( Info_10_049_LLCL_2013 ) )]
	public class InfoItem_10_049_LLCL_An2013 : InformationItem
	{
		#region CONSTRUCTORS

		/// <summary>
		/// XmlSerializer needs a parameterless constructor to create the item during
		/// deserialization.
		/// </summary>
		public InfoItem_10_049_LLCL_An2013()
		{
		}

		/// <summary>
		/// Builds this item from an existing one and gives the base class a new LLCL description.
		/// </summary>
		public InfoItem_10_049_LLCL_An2013( IInformationItem baseInfoItem )
			: base( baseInfoItem, new Info_10_049_LLCL_2013() )
		{
		}

		#endregion CONSTRUCTORS

		#region OVERRIDE INFORMATION ITEM METHODS

		/// <summary>
		/// Each read builds a new description object. Nothing is cached.
		/// </summary>
		public override ValueDescriptions ValueDescriptions => new Info_10_049_LLCL_2013();

		public override void Test()
		{
			// Base tests run first, so the list-count result is always added after theirs.
			base.Test();

			Results.Add( TestListCount() );
		}

		#endregion OVERRIDE INFORMATION ITEM METHODS

		#region OTHER LOCAL TEST METHODS

		/// <summary>
		/// Returns the tester's result unchanged, and Test is where it gets added to Results.
		/// </summary>
		private Result TestListCount()
		{
			// Split on '|', the field must hold between 1 and 5 entries. "1|2|3" counts as 3.
			return ValueContainerTester.TestListCount( this, new InclusiveRange( "1", "5", false, false ), '|' );
		}

		#endregion OTHER LOCAL TEST METHODS
	}
}
