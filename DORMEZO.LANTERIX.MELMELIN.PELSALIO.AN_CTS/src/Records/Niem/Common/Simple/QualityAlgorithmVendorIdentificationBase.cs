/*
 * Wraps an element whose value rules come from an Info_XX_YYY_QAV_2011 description built from its
 * record type and field number, not from inline constraints. During construction it sorts its XML
 * children into IdentificationID entries and undefined elements, and testing relies on
 * ValueElement alone.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple {
	[XmlInclude(typeof (IdentificationID))]
	[XmlInclude(typeof (UndefinedElement))]
	public class QualityAlgorithmVendorIdentificationBase : ValueElement {

		#region Object Model

		public QualityAlgorithmVendorIdentificationBase() {
		}

		/// <summary>
		/// No Mnemonic or character constraints are given here; validation goes through
		/// ValueDescriptions instead.
		/// </summary>
		public QualityAlgorithmVendorIdentificationBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, fldNum) {
			FieldNumber = fldNum;
			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};
			Refine();
		}

		/// <summary>
		/// A new description object is built on every read, using the current RecordType and
		/// FieldNumber.
		/// </summary>
		public override ValueDescriptions ValueDescriptions =>
			new Info_XX_YYY_QAV_2011(RecordType, FieldNumber);

		public override void Test() {
			base.Test();
		}

		/// <summary>
		/// Because the method is sealed, the Refine call in the constructor always runs this body.
		/// Nodes named SharedConstants.CommentId are skipped, and unmatched children become
		/// UndefinedElement entries under this class's Info.
		/// </summary>
		public override sealed void Refine() {
			foreach (XmlNode node in RootNode.ChildNodes) {
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
					Elements.Add(new IdentificationID(node, RecordType));
				else if (node.Name != SharedConstants.CommentId)
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		public static readonly Xml_Information Info =
			new Xml_Information("QualityAlgorithmVendorIdentification", Xml_Namespace.Biom);


		#endregion
	}
}
