namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundary
{
    #region Using Directives
    using System.Collections.Generic;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Xml;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    #endregion

    #region Type 10 - SAP
    /// <summary>
    /// This field provides the optional face image boundary specification in terms of as many vertexes as necessary to configure the boundary polygon. If a rectangular boundary is required, four vertexes are required. It is recommended that points be listed with some predictable order, such as counterclockwise from upper-left corner. The pixel coordinate system is used, with horizontal coordinate (x) increasing to the right and the vertical coordinate (y) increasing down.
    /// </summary>
    [XmlInclude(typeof(Type10_FaceImageBoundaryShapeCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    public class Type10_FaceImageBoundary : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImageBoundary", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageBoundary"/> class. 
        /// Blank
        /// </summary>
        public Type10_FaceImageBoundary()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageBoundary"/> class. 
        /// Parse
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_FaceImageBoundary(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Field 15 (FPFI) is optional and may appear at most once in a record.
            this.FieldNumber = 15;
            this.Mnemonic = @"FPFI";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;

            // All three parts are required when the field is present: the shape code, the vertex
            // count and at least one vertex.
            this.MandatoryElements = new List<Xml_Information> 
                                         { Type10_FaceImageBoundaryShapeCode.Info, PositionPolygonVertexQuantityBase.Info, PositionPolygonVertexBase.Info };
            // Refine runs last, after the base constructor has set RootNode, and it is sealed
            // against further overrides.
            this.Refine();
        }

        /// <summary>
        /// Refine the element by breaking it into smaller atomic elements
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                #region child nodes
                // Children are added in document order, so vertices keep the order in which the
                // file lists them.
                if (node.Name == Type10_FaceImageBoundaryShapeCode.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_FaceImageBoundaryShapeCode(node, this.RecordType));
                }
                else if (node.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The vertex types take their field number from the caller instead of setting
                    // one themselves, as the shape code does below.
                    this.Elements.Add(new PositionPolygonVertexQuantityBase(node, this.RecordType, this.FieldNumber, 2));
                }
                else if (node.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // Each vertex node becomes its own element. This method does not compare the
                    // number of vertices with the count element.
                    this.Elements.Add(new PositionPolygonVertexBase(node, this.RecordType, this.FieldNumber));
                }
                else if (node.Name == SharedConstants.CommentId)
                {
                    // Nodes named SharedConstants.CommentId create no element.
                    continue;
                }
                else
                {
                    // Unknown children are kept as an UndefinedElement tied to this field's Info.
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
                #endregion
            }
        }
    }

    /// <summary>
    /// This element represents the face image boundary identified by vertexes and boundary definition code.
    /// </summary>
    public class Type10_FaceImageBoundaryShapeCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImageBoundaryShapeCode", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageBoundaryShapeCode"/> class. 
        /// Blank
        /// </summary>
        public Type10_FaceImageBoundaryShapeCode()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageBoundaryShapeCode"/> class. 
        /// Parse
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_FaceImageBoundaryShapeCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            // The shape code is a single alphabetic character. It sets no cardinality, because the
            // parent's MandatoryElements enforces its presence.
            this.FieldNumber = 15;
            this.Mnemonic = @"BYC";
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            // The code is looked up as a string key in TableBoundaryDefinitionCodes. A letter that
            // passes the character check still fails here if the table does not list it.
            return ValueElementTests.TestValueInTable<string>(this, name, AnsiPelsalioTables2011.TableBoundaryDefinitionCodes);
        }
    }
    #endregion
}
