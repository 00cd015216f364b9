/*
 * Reads a LipPrintSurfaceCodeList element of the Biom namespace into a container. After the base
 * constructor takes the node, Refine visits each child element in order. It creates a
 * LipPrintSurfaceCode_2013 for every LipPrintSurfaceCode child, and an UndefinedElement tagged
 * with the list's Info and record type for anything else. Each surface code allows zero to three
 * occurrences and uses Info_10_049_LPSL_Niem_2013 for its value description.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceCodeList_2013
{
    [XmlInclude(typeof(LipPrintSurfaceCode_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    public class LipPrintSurfaceCodeList_2013 : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintSurfaceCodeList", Xml_Namespace.Biom);

        public LipPrintSurfaceCodeList_2013() { }

        public LipPrintSurfaceCodeList_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // Builds the child list once, at construction; the parameterless constructor never
            // calls Refine.
            Refine();
        }

        /// <summary>
        /// The override is sealed, so no further subclass can change what the constructor calls.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // A child counts as a surface code only when both its namespace and local name
                // match. For example, a LipPrintSurfaceCode child in another namespace is added as
                // an UndefinedElement.
                if (node.FullyQualifiedName() == LipPrintSurfaceCode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new LipPrintSurfaceCode_2013(node, RecordType));
                else if (node.FullyQualifiedName() != "#comment")
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceCodeList_2013
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

    [XmlInclude(typeof(Info_10_049_LPSL_Niem_2013))]
    public class LipPrintSurfaceCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintSurfaceCode", Xml_Namespace.Biom);

        public LipPrintSurfaceCode_2013() 
        {
        }

        public LipPrintSurfaceCode_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            // Range of zero to three for surface codes.
            CardinalityMax = 3;
        }

        /// <summary>
        /// Builds a new description on each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPSL_Niem_2013(); } }

        public override void Test()
        {
            base.Test();
        }
    }
}
