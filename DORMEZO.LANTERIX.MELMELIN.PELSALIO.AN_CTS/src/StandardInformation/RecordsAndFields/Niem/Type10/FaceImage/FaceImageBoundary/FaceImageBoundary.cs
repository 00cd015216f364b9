/*
 * Parses the face image boundary field, field number 15, whose children are a shape code, a vertex
 * quantity and polygon vertices. The constructor sets the field's numbers and its three mandatory
 * children, then calls Refine to wrap each child XML element. After that it runs
 * SharedTests.VertexCountTest on the filled-in field. The shape code's value is checked against
 * the boundary definition code table from the 2011 tables.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundary
{
	[XmlInclude(typeof(Type10_FaceImageBoundaryShapeCode))]
	[XmlInclude(typeof(PositionPolygonVertexBase))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
	public class Type10_FaceImageBoundary : FieldTypeElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageBoundary", Xml_Namespace.Biom);

		public Type10_FaceImageBoundary()
		{
		}
		public Type10_FaceImageBoundary(XElement root, UInt32 recType)
			: base(root, recType)
		{
			FieldNumber = 15;
			Mnemonic = "FPFI";
			CardinalityMin = 0;
			CardinalityMax = 1;
			MandatoryElements = new List<Xml_Information>() { Type10_FaceImageBoundaryShapeCode.Info, PositionPolygonVertexQuantityBase.Info, PositionPolygonVertexBase.Info };
            // Refine must come after FieldNumber is set, because it passes FieldNumber into the
            // vertex and vertex-quantity constructors. It must also come before the vertex count
            // test, so the parsed children are already in Elements when that test runs.
            Refine();
			Results.Add(SharedTests.VertexCountTest(this, "CL"));
		}
        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                string fqn = XNode_Ext.FullyQualifiedName(node);
                if (fqn == Type10_FaceImageBoundaryShapeCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageBoundaryShapeCode(node, RecordType));
                }
                else if (fqn == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The quantity and vertex elements are shared polygon types, so this field's
                    // number is handed to them along with the record type.
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, FieldNumber, 2));
                }
                else if (fqn == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, FieldNumber));
                }
                else if (fqn != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
	}

	public class Type10_FaceImageBoundaryShapeCode : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageBoundaryShapeCode", Xml_Namespace.Biom);

		public Type10_FaceImageBoundaryShapeCode()
		{
		}
        /// <summary>
        /// The value is held to an alphabetic character constraint, unlike the Unicode constraint
        /// used by the attribute elements. Its mnemonic is BYC, not the parent's FPFI.
        /// </summary>
        public Type10_FaceImageBoundaryShapeCode(XElement root, UInt32 recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 15;
            Mnemonic = "BYC";
        }
        public override void Test()
		{
			base.Test();
		}
		/// <summary>
		/// Builds the test name with TestNameFormat and looks the value up in
		/// TableBoundaryDefinitionCodes, so the result depends on whether the value appears in that
		/// table.
		/// </summary>
		public override Result TestValue()
		{
			String testName = TestNameFormat("Value", null);
			return ValueElementTests.TestValueInTable(this, testName, AnsiPelsalioTables2011.TableBoundaryDefinitionCodes);
		}
	}
}
