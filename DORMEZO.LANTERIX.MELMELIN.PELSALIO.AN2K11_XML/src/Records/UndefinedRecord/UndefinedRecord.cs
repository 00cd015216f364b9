/*
 * Handles a record whose element name is not recognised. It is built with record type 0, and every
 * non-comment child becomes an UndefinedElement tagged with this record's Info. Test adds a
 * level-2 message that the record is not defined, then runs the base tests.
 */
#region Domain/National/Project Usings
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord
{
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(UndefinedElement))]
	public class UndefinedRecord : Record
	{
		#region Public Constructors

		public UndefinedRecord(XmlNode root) : base(root, 0)
		{
			// The XML constructor starts with an empty element list for Parse to fill.
			Elements = new List<Element>();
		}

		public UndefinedRecord()
		{
		}

		#endregion

		public static Xml_Information Info = new Xml_Information("UndefinedRecord", Xml_Namespace.Melmelin);

		#region Record Member Overrides

		/// <summary>
		/// The title shows the XML node's own name, because there is no fixed name for an undefined
		/// record.
		/// </summary>
		public override string Title => $"Undefined Record Type: <{RootNode.Name}>";

		public override string TestTitle => $"Undefined";

		public override void Parse()
		{
			foreach (XmlNode node in RootNode.ChildNodes.Cast<XmlNode>().Where(node => node.Name != An2K11_Xml.CommentId))
			{
				Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		public override void Test()
		{
			string tn = TestNameFormat("ElementUndefined");
			// The message is added before base.Test runs, so it comes ahead of any results that
			// base.Test appends.
			Results.Add(new Result(eLevel.L2, tn, eResult.Message, $"Record <{RootNode.Name}> is not defined in PELSALIO SP 500-290."));
			base.Test();
		}

		#endregion
	}
}
