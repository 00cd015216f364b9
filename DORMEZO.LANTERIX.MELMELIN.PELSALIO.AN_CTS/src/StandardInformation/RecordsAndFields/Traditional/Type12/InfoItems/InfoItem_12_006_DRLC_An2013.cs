/*
 * Adapts a generic information item to the Info_12_006_DRLC_2013 value description. Test keeps the
 * inherited checks and then appends a date-offset validation result.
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
	/// Allows XmlSerializer to serialize and deserialize Info_12_006_DRLC_2013 instances
	/// polymorphically.
	/// </summary>
	[XmlInclude(typeof(Info_12_006_DRLC_2013))]
	public class InfoItem_12_006_DRLC_An2013 : InformationItem {
		#region Constructors
		public InfoItem_12_006_DRLC_An2013() : base() { }
		/// <summary>
		/// Combines an existing item with a newly built DRLC description through the base
		/// constructor.
		/// </summary>
		public InfoItem_12_006_DRLC_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DRLC_2013()) { }
		#endregion

		/// <summary>
		/// Each access yields a distinct description object.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_12_006_DRLC_2013(); } }

		public override void Test() {
			base.Test();
			// Runs after base.Test, so this result is the last entry added.
			Results.Add(ValueContainerTester.TestValidDateOffset(this));
		}
	}
}
