#region Domain/National/Project Usings
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements
{
	/// <summary>
	/// Result and StringBuilder are listed so the XML serializer accepts them when instances are
	/// serialized.
	/// </summary>
	[XmlInclude(typeof(Result))]
	[XmlInclude(typeof(StringBuilder))]
	[XmlInclude(typeof(UserDefinedElement))]
	public class UserDefinedElement : Element, IHasRecordType
	{
		#region Private Fields
		private uint _recordType;
		#endregion Private Fields

		#region Public Constructors

		public UserDefinedElement()
		{
		}

		/// <summary>
		///     Used to build an object instance for this class using XML source data.
		/// </summary>
		/// <param name="root">XmlNode that contains the source xml.</param>
		/// <param name="recType"></param>
		public UserDefinedElement(XmlNode root, uint recType) : base(root)
		{
			// The record type is stored so every nested child built in Parse gets the same record
			// type.
			RecordType = recType;
		}

		#endregion Public Constructors

		#region Public Properties

		public override string Title => $"Element: <{RootNode.Name}> ";

		public override string TestTitle => "UserDefined";

		public uint RecordType
		{
			get { return _recordType; }
			set { _recordType = value; }
		}

		#endregion Public Properties

		#region Public Methods Override

		/// <summary>
		///     Builds a string from the data in this instance.
		/// </summary>
		/// <returns>
		///     String of results from this instance and all subelements.
		/// </returns>
		public override string ToString()
		{
			return ToString(false);
		}

		/// <summary>
		///     Builds a string from the data in this instance.
		/// </summary>
		/// <returns>
		///     String of results optionally including all subelements.
		/// </returns>
		/// <param name="errorsOnly">Report only the results that are not passes.</param>
		public override string ToString(bool errorsOnly)
		{
			var sb = new StringBuilder();
			sb.AppendLine(Title);
			sb.AppendLine(StringMarkup.SoftBreak);
			// Own results come before the children, so a child's output follows its parent's
			// block.
			sb.AppendLine(PrintResults(errorsOnly));
			sb.AppendLine(StringMarkup.SoftBreak);
			foreach (Element e in Elements)
			{
				sb.AppendLine(e.ToString(errorsOnly));
			}

			return sb.ToString();
		}

		/// <summary>
		///     Runs the base tests and adds a warning that this element
		///     must be user-defined in its own namespace.
		/// </summary>
		public override void Test()
		{
			base.Test();
			string tn = TestNameFormat("ElementUserDefined");
			// The warning is added on every test run whatever the content, because any element
			// that reaches this class is outside the standard's set.
			Results.Add(new Result(eLevel.L1, tn, eResult.Warning, $"<{RootNode.Name}>  must be user-defined in a separate, user-declared namespace and must follow NIEM rules."));
		}

		/// <summary>
		///     Function Object responsible for parsing this instance.
		/// </summary>
		public override void Parse()
		{
			// Comment nodes are skipped; every other child, at any depth, becomes another
			// user-defined element.
			foreach (XmlNode child in from XmlNode child in RootNode.ChildNodes where child.Name != An2K11_Xml.CommentId select child)
			{
				Elements.Add(new UserDefinedElement(child, RecordType));
			} // End of foreach XmlNode
		}

		#endregion Public Methods Override
	}
}
