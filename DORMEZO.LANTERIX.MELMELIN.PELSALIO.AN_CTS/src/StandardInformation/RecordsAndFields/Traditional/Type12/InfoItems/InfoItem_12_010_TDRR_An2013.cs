/*
 * Adapts a generic information item to the Type 12 field 010 value description
 * Info_12_010_TDRR_2013. Test runs the inherited checks, then records one date-offset validation.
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
	/// Tells XmlSerializer about Info_12_010_TDRR_2013 so derived instances survive a round trip.
	/// </summary>
	[XmlInclude(typeof(Info_12_010_TDRR_2013))]
	public class InfoItem_12_010_TDRR_An2013 : InformationItem {
		#region Constructors
		/// <summary>
		/// A public parameterless constructor is required by XmlSerializer.
		/// </summary>
		public InfoItem_12_010_TDRR_An2013() : base() { }
		public InfoItem_12_010_TDRR_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_12_010_TDRR_2013()) { }
		#endregion

		/// <summary>
		/// A new TDRR description is built on every get, so nothing is cached.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TDRR_2013(); } }

		public override void Test() {
			base.Test();
			// Appended after the inherited results.
			Results.Add(ValueContainerTester.TestValidDateOffset(this));
		}
	}
}
