/*
 * Reads a LipPrintPathologiesPeculiaritiesCodeList element of the Biom namespace. The container's
 * constructor lets the base take the node, then Refine walks its child elements in document order.
 * Each LipPrintPathologiesPeculiaritiesCode child becomes a
 * LipPrintPathologiesPeculiaritiesCode_2013 value element, and any other child becomes an
 * UndefinedElement. Each code element carries a cardinality of zero to thirteen and the value
 * description Info_10_049_LPPL_Niem_2013.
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



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesCodeList_2013
{
    /// <summary>
    /// Both child types are declared so XmlSerializer knows the derived types that Elements can
    /// hold.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(LipPrintPathologiesPeculiaritiesCode_2013))]
    public class LipPrintPathologiesPeculiaritiesCodeList_2013 : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintPathologiesPeculiaritiesCodeList", Xml_Namespace.Biom);

        public LipPrintPathologiesPeculiaritiesCodeList_2013() { }

        public LipPrintPathologiesPeculiaritiesCodeList_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // Refine reads RootNode and RecordType, so it is called only after the base
            // constructor has run.
            Refine();
        }

        /// <summary>
        /// The override is sealed, so no subclass override can run from the constructor. Nothing
        /// here clears Elements, so a second call would append the children again.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // Matching uses the fully qualified name, so a same-named child in another
                // namespace becomes an UndefinedElement. For example, two code children with one
                // other element between them yield three entries in that order: code, undefined,
                // code.
                if (node.FullyQualifiedName() == LipPrintPathologiesPeculiaritiesCode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new LipPrintPathologiesPeculiaritiesCode_2013(node, RecordType));
                else if (node.FullyQualifiedName() != "#comment")
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesCodeList_2013
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

    [XmlInclude(typeof(Info_10_049_LPPL_Niem_2013))]
    public class LipPrintPathologiesPeculiaritiesCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintPathologiesPeculiaritiesCode", Xml_Namespace.Biom);

        public LipPrintPathologiesPeculiaritiesCode_2013() { }

        public LipPrintPathologiesPeculiaritiesCode_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            // Minimum 0, maximum 13 occurrences of the code.
            CardinalityMax = 13;
        }

        /// <summary>
        /// Returns a new Info_10_049_LPPL_Niem_2013 each time.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPPL_Niem_2013(); } }

        public override void Test()
        {
            base.Test();
        }
    }
}
