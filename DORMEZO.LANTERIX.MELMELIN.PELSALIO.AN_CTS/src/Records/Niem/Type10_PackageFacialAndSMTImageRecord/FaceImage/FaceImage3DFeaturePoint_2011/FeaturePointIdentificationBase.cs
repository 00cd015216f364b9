/*
 * Models the FeaturePointIdentification element, whose value is a 3 to 5 character alphanumeric
 * string that may include periods. Construction records the field number and the FPC mnemonic,
 * declares IdentificationID as the only recognised child, and then calls Refine to turn each child
 * node into an element object. TestValue looks the value up in three standard tables and passes
 * when any one of them holds it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011
{
	/// <summary>
	/// These attributes let XmlSerializer handle the two element types that Refine can place in
	/// Elements.
	/// </summary>
	[XmlInclude(typeof(IdentificationID))]
	[XmlInclude(typeof(UndefinedElement))]
	public class FeaturePointIdentificationBase : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FeaturePointIdentification",
			Xml_Namespace.Biom);

		public FeaturePointIdentificationBase()
		{
		}

		public FeaturePointIdentificationBase(XmlNode root, uint recType, uint fldNum)
			: base(root, recType, new CharacterConstraints(3, 5, new AlphanumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
		{
			FieldNumber = fldNum;
			Mnemonic = "FPC";
			// ValidSubElements must be filled before Refine runs, because Refine matches child
			// names against it.
			ValidSubElements = new List<Xml_Information>()
			{
				IdentificationID.Info
			};
			Refine();
		}

		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Refine is sealed, so its call from the constructor cannot reach an override in a further
		/// subclass.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (var node in RootNode.ChildNodes)
			{
				// A child whose qualified name matches an entry becomes an IdentificationID. With
				// a single entry in the list, this is the only recognised type built.
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == ((XmlNode)node).Name))
				{
					Elements.Add(new IdentificationID((XmlNode)node, RecordType));
				}
				else
				{
					// XML comment nodes are dropped, and any other unrecognised child is kept as
					// an UndefinedElement tagged with this element's Info.
					if (((XmlNode)node).Name != SharedConstants.CommentId) Elements.Add(new UndefinedElement((XmlNode)node, Info, RecordType));
				}
			}
		}

		public override Result TestValue()
		{
			var path = TestNameFormat("Value");
			var value = GetValueString();
			var result13 = ValueElementTests.TestValueInTable(this, path, AnsiPelsalioTables_2011.Figure13);
			var result14 = ValueElementTests.TestValueInTable(this, path, AnsiPelsalioTables_2011.Figure14);
			var result65 = ValueElementTests.TestValueInTable(this, path, AnsiPelsalioTables_2011.Table65);

			// The combined result is FAIL only when all three lookups report a non-zero Results. A
			// value found in just one table, for example Table 65, therefore yields PASS.
			var results = result13.Results != 0 && result14.Results != 0 && result65.Results != 0 ? eResult.FAIL : eResult.PASS;
			return new Result(Libraries.StandardRef, path, results,
				$"Value present ({value}) is a member of Figure 13, or Figure14, or Table 65");
		}
	}
}
