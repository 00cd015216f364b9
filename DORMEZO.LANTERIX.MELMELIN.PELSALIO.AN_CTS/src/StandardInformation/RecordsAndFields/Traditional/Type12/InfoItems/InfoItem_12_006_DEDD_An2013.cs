/*
 * Adapts a generic information item to the Info_12_006_DEDD_2013 value description. Its Test keeps
 * every inherited check and then adds a local date-and-time validation of this item's values.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.InfoItems {
	[XmlInclude(typeof(Info_12_006_DEDD_2013))]
	public class InfoItem_12_006_DEDD_An2013 : InformationItem {
		#region Constructors
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to rebuild the item during
		/// deserialization.
		/// </summary>
		public InfoItem_12_006_DEDD_An2013() : base() { }
		public InfoItem_12_006_DEDD_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DEDD_2013()) { }
		#endregion

		/// <summary>
		/// Each read builds a new description object, so changes made to a returned instance are
		/// not kept.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_12_006_DEDD_2013(); } }

		public override void Test() {
			base.Test();
			// Unlike the sibling items, this passes an empty string as the test name.
			Results.Add(ValueContainerTester.TestValidLocalDateTime(this, ""));
		}
	}
}
