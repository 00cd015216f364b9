/*
 * Models optional field 34 (mnemonic ISB), built from the same three child kinds as the pupil
 * boundary field: a shape code, a vertex quantity and vertices. Construction from an XElement
 * fills in the number, mnemonic and occurrence bounds, lists the expected child definitions, and
 * ends by calling Refine. Refine scans the direct children of RootNode and turns each recognised
 * name into its typed element carrying RecordType and FieldNumber. It skips comment nodes and
 * records every other child as an UndefinedElement under this field's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    /// <summary>
    ///     00963 IrisImageIrisScleraBoundary
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
[XmlInclude(typeof(Type17_IrisBoundaryShapeCode))]
[XmlInclude(typeof(Type17_ImageFeatureVertexQuantity))]
[XmlInclude(typeof(Type17_ImageFeatureVertex))]
    public class Type17_IrisImageIrisScleraBoundary : FieldTypeElement
    {
        /// <summary>
        /// Qualified name used to label this field and any unrecognised child found inside it.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information
            (
            "IrisImageIrisScleraBoundary",
            Xml_Namespace.Biom
            );

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageIrisScleraBoundary()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        public Type17_IrisImageIrisScleraBoundary(XElement root, uint recType) : base(root, recType)
        {
            FieldNumber = 34;
            Mnemonic = "ISB";
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Lists the three child definitions; Refine does not read this list but compares names
            // directly, so a new child kind must be added in both places.
            MandatoryElements = new List<Xml_Information>
            {Type17_IrisBoundaryShapeCode.Info,Type17_ImageFeatureVertexQuantity.Info,Type17_ImageFeatureVertex.Info
            };
            // Must follow the FieldNumber assignment, otherwise children would be built before the
            // field number is assigned here.
            Refine();
        }

        /// <summary>
        ///     sub classes populate
        /// </summary>
        public sealed override void Refine()
        {
            // A child that matches none of the three types and is not a comment is still stored,
            // so unexpected content remains in Elements instead of being dropped.
            foreach (var node in RootNode.Elements())
                if (node.FullyQualifiedName() ==
                    Type17_IrisBoundaryShapeCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisBoundaryShapeCode(node,RecordType,FieldNumber));
                else if (node.FullyQualifiedName() ==
                    Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(node,RecordType,FieldNumber));
                else if (node.FullyQualifiedName() ==
                    Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertex(node,RecordType,FieldNumber));

                else if (node.FullyQualifiedName() !=
                         SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info,RecordType));
        }
    }
}
