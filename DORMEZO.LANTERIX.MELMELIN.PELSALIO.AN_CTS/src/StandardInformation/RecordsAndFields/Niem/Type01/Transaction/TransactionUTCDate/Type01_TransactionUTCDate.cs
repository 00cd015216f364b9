/*
 * Represents the optional TransactionUTCDate element of a Type 1 record. It is a value element
 * that also parses its children: matching DateTime children become DateTime leaf elements,
 * comments are skipped and other children become UndefinedElement entries. Its Test adds a
 * UTC-date-specific check after the base tests, and its value descriptions come from
 * Info_01_014_GMT_Niem_2011.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionUTCDate
{
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements.DateTime))]
	[System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements.DateTime))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
	public class Type01_TransactionUTCDate : ValueElement
	{
		public Type01_TransactionUTCDate()
		{
		}

        public Type01_TransactionUTCDate(XElement root, uint recType)
            : base(root, recType)
		{
			// Cardinality 0 to 1: the date may be absent but must not repeat.
			CardinalityMin = 0;
			CardinalityMax = 1;

			// Refine reads ValidSubElements, so this list must be assigned before the Refine call
			// below. DateTime is the only accepted child.
			ValidSubElements = new List<Xml_Information>() { Common.LeafElements.DateTime.Info };

			Refine();
		}

		public override ValueDescriptions ValueDescriptions
		{
			get
			{
                return new Info_01_014_GMT_Niem_2011();
			}
		}

		/// <summary>
		/// Sealed, so the call from the constructor cannot reach a derived override. Children are
		/// examined in document order, and every matching child adds its own DateTime, so two
		/// DateTime nodes yield two elements.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (var node in RootNode.Elements())
			{
				// Any match is turned into a DateTime, which is correct only while
				// ValidSubElements holds that single entry.
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
				{
					Elements.Add(new Common.LeafElements.DateTime(node, RecordType));
				}
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
                    // Unrecognised children are tagged with this element's Info.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		public static Xml_Information Info = new Xml_Information("TransactionUTCDate", Xml_Namespace.Biom);

		/// <summary>
		/// Runs the inherited tests first, so their results appear before the UTC date check in
		/// Results.
		/// </summary>
		public override void Test()
		{
			base.Test();

			Results.Add(ValueElementTests.TestUtcDateXml(this));
		}
	}
}
