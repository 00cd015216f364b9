/*
 * Adapts a generic information item to the Info_12_006_DLCD_2013 value description. Test runs the
 * inherited checks first and then appends one local-date validation, named through
 * TestNameFormat("Value").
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
	/// Lets XmlSerializer handle Info_12_006_DLCD_2013 instances where only a base type is
	/// declared.
	/// </summary>
	[XmlInclude(typeof(Info_12_006_DLCD_2013))]
	public class InfoItem_12_006_DLCD_An2013 : InformationItem {
		#region Constructors
		public InfoItem_12_006_DLCD_An2013() : base() { }
		/// <summary>
		/// Pairs the given item with a fresh DLCD description, and the base constructor combines
		/// the two.
		/// </summary>
		public InfoItem_12_006_DLCD_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DLCD_2013()) { }
		#endregion

		public override ValueDescriptions ValueDescriptions { get { return new Info_12_006_DLCD_2013(); } }

		public override void Test() {
			base.Test();
			// Because base.Test runs first, inherited results precede this one in Results.
			Results.Add(ValueContainerTester.TestValidLocalDate(this, TestNameFormat("Value")));
		}
	}
}
