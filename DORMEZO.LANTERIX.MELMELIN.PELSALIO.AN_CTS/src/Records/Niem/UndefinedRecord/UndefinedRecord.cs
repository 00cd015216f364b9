/*
 * Represents a whole record whose root element the standard does not define. Test reports that as
 * an error, and Refine wraps each non-comment child as an UndefinedElement whose parent Info is
 * UndefinedRecord.Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord {
	[XmlInclude(typeof (UndefinedElement))]
	[XmlInclude(typeof (UndefinedElement))]
	public class UndefinedRecord : RecordElement {

		#region Disable Object Model

		public UndefinedRecord() {
		}

		/// <summary>
		/// Record type 0 is passed to the base, and Elements is replaced by a fresh empty list.
		/// </summary>
		public UndefinedRecord(XmlNode root) : base(root, 0) {
			Elements = new List<Element>();
		}

		public override string Title => $"Undefined Record Type: <{RootNode.Name}>";

		public override string TestTitle => "Undefined";


		#endregion

		public override void Refine() {
			foreach (XmlNode child in RootNode.ChildNodes.Cast<XmlNode>().Where(node => node.Name != SharedConstants.CommentId)) {
				Elements.Add(new UndefinedElement(child, Info, RecordType));
			}
		}

		/// <summary>
		/// The record error is added before base.Test runs, so it comes first in Results;
		/// UndefinedElement adds its error in the opposite order.
		/// </summary>
		public override void Test() {
			var testName = TestNameFormat("ElementUndefined");
			Results.Add(new Result(eLevel.ZERO, testName, eResult.ERROR,
								   $"Record <{RootNode.Name}> is not defined in the base standard."));
			base.Test();
		}

		/// <summary>
		/// This Info is passed as the parent to every child in Refine, so each child's error
		/// message names UndefinedRecord.
		/// </summary>
		public static Xml_Information Info = new Xml_Information("UndefinedRecord", Xml_Namespace.Melmelin);
	}
}
