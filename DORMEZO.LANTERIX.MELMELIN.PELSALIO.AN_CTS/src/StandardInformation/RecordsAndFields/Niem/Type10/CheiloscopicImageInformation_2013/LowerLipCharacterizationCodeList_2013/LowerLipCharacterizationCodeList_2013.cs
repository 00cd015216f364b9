/*
 * Reads a LowerLipCharacterizationCodeList element of the Biom namespace into a container. Refine,
 * run from the constructor, scans the child elements in order. It makes a
 * LowerLipCharacterizationCode_2013 for each child named LipCharacterizationCode in that
 * namespace, and an UndefinedElement for any other child. The code class sits in the enclosing
 * CheiloscopicImageInformation_2013 namespace rather than the list's. It allows zero to five
 * occurrences and uses Info_10_049_LLCL_Niem_2013 for its value description.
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



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LowerLipCharacterizationCodeList_2013
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(LowerLipCharacterizationCode_2013))]
    public class LowerLipCharacterizationCodeList_2013 : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LowerLipCharacterizationCodeList", Xml_Namespace.Biom);

        public LowerLipCharacterizationCodeList_2013() { }

        public LowerLipCharacterizationCodeList_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // Refine needs RootNode and RecordType, so it is called after the base constructor.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // The match is against LowerLipCharacterizationCode_2013.Info, whose element name
                // is LipCharacterizationCode. A child named LowerLipCharacterizationCode therefore
                // falls to the UndefinedElement branch.
                if (node.FullyQualifiedName() == LowerLipCharacterizationCode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new LowerLipCharacterizationCode_2013(node, RecordType));
                else if (node.FullyQualifiedName() != "#comment")
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

    [XmlInclude(typeof(Info_10_049_LLCL_Niem_2013))]
    public class LowerLipCharacterizationCode_2013 : ValueElement
    {
        /// <summary>
        /// The XML name is LipCharacterizationCode, not the class name, and the list's Refine
        /// matches on this value.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LipCharacterizationCode", Xml_Namespace.Biom);

        public LowerLipCharacterizationCode_2013() { }

        public LowerLipCharacterizationCode_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            // Up to five occurrences, minimum zero.
            CardinalityMax = 5;
        }

        /// <summary>
        /// Returns a new Info_10_049_LLCL_Niem_2013 on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LLCL_Niem_2013(); } }

        public override void Test()
        {
            base.Test();
        }
    }
}
