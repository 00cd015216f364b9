/*
 * Adapts a generic information item to the Info_12_006_DPBD_2013 value description. Test appends a
 * local-date validation, named from "Value", after all inherited checks.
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
	/// Registers the description type with XmlSerializer, so polymorphic values of that type can be
	/// written and read back.
	/// </summary>
	[XmlInclude(typeof(Info_12_006_DPBD_2013))]
	public class InfoItem_12_006_DPBD_An2013 : InformationItem {
		#region Constructors
		public InfoItem_12_006_DPBD_An2013() : base() { }
		/// <summary>
		/// Wraps an existing item together with a newly created DPBD description.
		/// </summary>
		public InfoItem_12_006_DPBD_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DPBD_2013()) { }
		#endregion

		/// <summary>
		/// A new description object is returned on every access, so no shared instance exists.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_12_006_DPBD_2013(); } }

		public override void Test() {
			base.Test();
			Results.Add(ValueContainerTester.TestValidLocalDate(this, TestNameFormat("Value")));
		}
	}
}
