/*
 * Adds a local-date check to an information item whose value is described by Info_12_011_MDR_2013.
 * The wrapping constructor gives the base the existing item and one new description.
 * ValueDescriptions returns a fresh one on each read, and Test adds one more result after the
 * inherited checks.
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
	/// Lets XmlSerializer write and read the derived Info_12_011_MDR_2013 type.
	/// </summary>
	[XmlInclude(typeof(Info_12_011_MDR_2013))]
	public class InfoItem_12_011_MDR_An2013 : InformationItem {
		#region Constructors
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor.
		/// </summary>
		public InfoItem_12_011_MDR_An2013() : base() { }
		/// <summary>
		/// The description passed here is a different object from any that ValueDescriptions
		/// returns.
		/// </summary>
		public InfoItem_12_011_MDR_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_011_MDR_2013()) { }
		#endregion

		/// <summary>
		/// A new Info_12_011_MDR_2013 is returned on each access.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_12_011_MDR_2013(); } }

		public override void Test() {
			// The inherited checks fill Results first.
			base.Test();
			// Checks the value as a local date and names the result through
			// TestNameFormat("Value").
			Results.Add(ValueContainerTester.TestValidLocalDate(this, TestNameFormat("Value")));
		}
	}
}
