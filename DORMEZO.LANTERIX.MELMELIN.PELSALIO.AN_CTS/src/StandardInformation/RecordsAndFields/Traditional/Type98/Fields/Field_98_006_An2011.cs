/*
 * Field 98.006 is a value field whose content is described by Info_98_006_DCD_2011 and which,
 * beyond the base value tests, must hold a valid UTC date.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98.Fields {
	[XmlInclude(typeof(Info_98_006_DCD_2011))]
	public class Field_98_006_An2011 : ValueTaggedField {
		public Field_98_006_An2011() {}


		public Field_98_006_An2011(TaggedField baseField) : base(baseField) {}

		#region Overrides

		/// <summary>
		/// Builds a new description object on every access, so changes made to one returned
		/// instance are not kept.
		/// </summary>
		public override ValueDescriptions ValueDescriptions {
			get { return new Info_98_006_DCD_2011(); }
		}


		/// <summary>
		/// The date check is added after the base results, with an empty string as its second
		/// argument.
		/// </summary>
		public override void Test() {
			base.Test();
			Results.Add(ValueContainerTester.TestValidUtcDate(this, ""));
		}

		#endregion
	}
}
