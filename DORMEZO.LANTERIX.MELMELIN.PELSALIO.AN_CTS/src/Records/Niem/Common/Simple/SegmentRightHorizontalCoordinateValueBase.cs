/*
 * Represents a segment coordinate element with no Test or TestValue override. Checking is left to
 * ValueElement, using rules from an Info_XX_YYY_RHC_2011 description that is keyed by record type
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
	/// XmlInclude lets XmlSerializer recognise Info_XX_YYY_RHC_2011 wherever it meets this class.
	/// </summary>
	[XmlInclude(typeof (Info_XX_YYY_RHC_2011))]
	public class SegmentRightHorizontalCoordinateValueBase : ValueElement {

		#region Object Model

		public SegmentRightHorizontalCoordinateValueBase() {
		}

		public SegmentRightHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, fldNum) {
		}

		/// <summary>
		/// A new description is created on each access and reads the current RecordType and
		/// FieldNumber.
		/// </summary>
		public override ValueDescriptions ValueDescriptions =>
			new Info_XX_YYY_RHC_2011(RecordType, FieldNumber);

		public static readonly Xml_Information Info =
			new Xml_Information("SegmentRightHorizontalCoordinateValue", Xml_Namespace.Biom);


		#endregion
	}
}
