/*
 * Represents a segment coordinate element that has no tests of its own. ValueElement validates it
 * using the rules from the Info_XX_YYY_BVC_2011 description, which is built from the record type
 * and field number.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple {
	/// <summary>
	/// XmlInclude registers Info_XX_YYY_BVC_2011 with XmlSerializer, so that derived type is known
	/// when this class is serialized.
	/// </summary>
	[XmlInclude(typeof (Info_XX_YYY_BVC_2011))]
	public class SegmentBottomVerticalCoordinateValueBase : ValueElement {

		#region Object Model

		public SegmentBottomVerticalCoordinateValueBase() {
		}

		/// <summary>
		/// The constructor body is empty, so FieldNumber, which the description reads, depends on
		/// the base constructor.
		/// </summary>
		public SegmentBottomVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, fldNum) {
		}

		public override ValueDescriptions ValueDescriptions =>
			new Info_XX_YYY_BVC_2011(RecordType, FieldNumber);

		public static readonly Xml_Information Info =
			new Xml_Information("SegmentBottomVerticalCoordinateValue", Xml_Namespace.Biom);


		#endregion
	}
}
