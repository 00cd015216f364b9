/*
 * Stands for any XML node the standard does not define. It keeps the node, the Info of the defined
 * element it was found under, and the record type. Test appends an error naming the node and that
 * parent, and Refine wraps each non-comment child in the same way. PrintResultsReport then prints
 * its own results followed by each child's report, recursively.
 */
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord {
	[XmlInclude(typeof (UndefinedElement))]
	public class UndefinedElement : Element {

		#region Disable Object Model

		public UndefinedElement() {
		}

		/// <summary>
		/// The constructor does not call Refine, so child wrappers exist only after Refine is
		/// invoked.
		/// </summary>
		public UndefinedElement(XmlNode root, Xml_Information parent, uint recType) : base(root) {
			RecordType = recType;
			ParentElement = parent;
		}

		public override string Title => $"Undefined Element: <{RootNode.Name}> ";
		public override string TestTitle => "Undefined";

		private Xml_Information ParentElement { get; set; }
		public uint RecordType { get; set; }

		public override string ToString() {
			return PrintResultsReport(false);
		}

		/// <summary>
		/// The output is the title, a soft break, this node's results, another soft break, then
		/// every child's full report; ToString passes false so that all results appear.
		/// </summary>
		public override string PrintResultsReport(bool errorsOnly) {
			var sb = new StringBuilder();
			sb.AppendLine(Title);
			sb.AppendLine(StringMarkup.SoftBreak);
			sb.AppendLine(PrintResults(errorsOnly));
			sb.AppendLine(StringMarkup.SoftBreak);
			foreach (Element element in Elements) {
				sb.AppendLine(element.PrintResultsReport(errorsOnly));
			}
			return sb.ToString();
		}


		#endregion

		/// <summary>
		/// The undefined-element error is appended after base.Test has run, so it follows any base
		/// results.
		/// </summary>
		public override void Test() {
			base.Test();
			var testName = TestNameFormat("ElementUndefined");
			Results.Add(new Result(eLevel.ZERO, testName, eResult.ERROR,
								   $"<{RootNode.Name}> in <{ParentElement.FullyQualifiedElementName}> is not defined in the base standard."));
		}

		/// <summary>
		/// Nested children inherit the same ParentElement, so their messages name the defined
		/// ancestor rather than their undefined direct parent.
		/// </summary>
		public override void Refine() {
			foreach (XmlNode child in RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != SharedConstants.CommentId)) {
				Elements.Add(new UndefinedElement(child, ParentElement, RecordType));
			}
		}
	}
}
