/*
 * Defines the optional (0 to 1) field 14 element, mnemonic GMT, whose value must be exactly 20
 * characters of digits and UTC characters. The constructor limits its allowed sub-elements to the
 * DateTime element and then parses children at once. Matching children become DateTime elements,
 * comments are skipped, and anything else is kept as an UndefinedElement. The value itself is
 * checked by the shared UTC-date test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DateTime = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements.DateTime;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionUTCDate
{
	[XmlInclude( typeof( DateTime ) )]
	[XmlInclude( typeof( UndefinedElement ) )]
	[XmlInclude( typeof( DateTime ) )]
	public class Type01_TransactionUTCDate : ValueElement
	{
		public static Xml_Information Info = new Xml_Information("TransactionUTCDate", Xml_Namespace.Biom);

		public Type01_TransactionUTCDate()
		{
		}

		public Type01_TransactionUTCDate(XmlNode root, uint recType)
			: base(root, recType, new CharacterConstraints(20, 20, new NumericSpecial(CharTypeSpecial.UtcChars())))
		{
			FieldNumber              = 14;
			Mnemonic                 = "GMT";
			CardinalityMin           = 0;
			CardinalityMax           = 1;
			ValidSubElements         = new List< Xml_Information >
				{
					DateTime.Info
				};
			// Must come after ValidSubElements is assigned, because Parse matches each child name
			// against that list.
			Parse();
		}

		/// <summary>
		/// Sealed, so no subclass can override the method this constructor calls.
		/// </summary>
		public sealed override void Parse()
		{
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
				{
					Elements.Add(new DateTime(node, RecordType));
				}
				else if (node.Name != An2K11_Xml.CommentId)
				{
					// Unknown children are kept, tagged with this element's Info, rather than
					// dropped.
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		protected override Result TestValue()
		{
			return(ValueElementTests.TestUtcDateXml(this));
		}
	}
}
