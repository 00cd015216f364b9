/*
 * Represents the record category code element. All of its rules come from an Info_XX_001_Niem_2011
 * description chosen by record type, and it adds no tests of its own beyond those of ValueElement.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple {
	public class RecordCategoryCodeBase : ValueElement {

		#region Object Model

		public RecordCategoryCodeBase() {
		}

		/// <summary>
		/// Unlike the other simple elements, no field number is passed here; the description is
		/// keyed by RecordType alone.
		/// </summary>
		public RecordCategoryCodeBase(XmlNode root, uint recType) : base(root, recType) {
		}

		public override ValueDescriptions ValueDescriptions => new Info_XX_001_Niem_2011(RecordType);

		public override void Test() {
			base.Test();
		}

		public static readonly Xml_Information Info =
			new Xml_Information("RecordCategoryCode", Xml_Namespace.Biom);


		#endregion
	}
}
