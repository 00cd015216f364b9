/*
 * Adapts a generic information item to the Info_12_006_DRBD_2013 value description. Test adds a
 * date-offset validation after the inherited checks, passing only the item and no test name.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.InfoItems {
	/// <summary>
	/// Makes Info_12_006_DRBD_2013 known to XmlSerializer for derived-type serialization.
	/// </summary>
	[XmlInclude(typeof(Info_12_006_DRBD_2013))]
	public class InfoItem_12_006_DRBD_An2013 : InformationItem {
		#region Constructors
		/// <summary>
		/// The parameterless form exists for XmlSerializer, which needs a public constructor with
		/// no arguments.
		/// </summary>
		public InfoItem_12_006_DRBD_An2013() : base() { }
		public InfoItem_12_006_DRBD_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DRBD_2013()) { }
		#endregion

		/// <summary>
		/// Every get creates a fresh description, so callers should not compare instances by
		/// reference.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_12_006_DRBD_2013(); } }

		public override void Test() {
			base.Test();
			// The tester returns a result that is stored here, after the base results.
			Results.Add(ValueContainerTester.TestValidDateOffset(this));
		}
	}
}
