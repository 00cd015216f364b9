/*
 * Adapts a generic information item to the Info_12_006_DRDE_2013 value description. Test runs the
 * inherited checks and then a date-time-offset validation, which receives the item itself rather
 * than returning a result into Results.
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
	/// Registers Info_12_006_DRDE_2013 with XmlSerializer so it is recognized where a base type is
	/// declared.
	/// </summary>
	[XmlInclude(typeof(Info_12_006_DRDE_2013))]
	public class InfoItem_12_006_DRDE_An2013 : InformationItem {
		#region Constructors
		public InfoItem_12_006_DRDE_An2013() : base() { }
		public InfoItem_12_006_DRDE_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DRDE_2013()) { }
		#endregion

		/// <summary>
		/// A new description is returned on each read.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_12_006_DRDE_2013(); } }

		public override void Test() {
			base.Test();
			// Unlike the siblings, this does not call Results.Add here; the tester method is
			// handed the item directly.
			ValueContainerTester.AddTestValidDateTimeOffset(this);
		}
	}
}
