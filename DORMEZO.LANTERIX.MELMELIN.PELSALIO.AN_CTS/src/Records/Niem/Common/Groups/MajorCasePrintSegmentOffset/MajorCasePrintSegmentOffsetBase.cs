/*
 * Defines the major case print segment offset group, field 15 with mnemonic PPC and up to 12
 * occurrences, plus two code-valued leaf elements it holds. The group constructor lists six
 * required child kinds and calls Refine, which maps each child node by qualified name onto a typed
 * element. The four coordinate children receive the group's FieldNumber, while the location and
 * finger view code classes set field 15 themselves. Each code class limits its value through
 * CharacterConstraints and checks it in TestValue against a fixed set of allowed strings.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Formats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MajorCasePrintSegmentOffset
{
    /// <summary>
    /// These attributes register each child type with XmlSerializer, including UndefinedElement for
    /// unrecognised nodes.
    /// </summary>
    [XmlInclude(typeof(SegmentBottomVerticalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentLocationCodeBase))]
    [XmlInclude(typeof(SegmentLeftHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(SegmentRightHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentTopVerticalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentFingerViewCodeBase))]
    public class MajorCasePrintSegmentOffsetBase : FieldTypeElement
    {
        public MajorCasePrintSegmentOffsetBase()
        {
        }

        public MajorCasePrintSegmentOffsetBase(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 15;
            Mnemonic = "PPC";
            CardinalityMin = 0;
            CardinalityMax = 12;
            MandatoryElements = new List<Xml_Information>
                {
                    SegmentBottomVerticalCoordinateValueBase.Info,
                    SegmentLocationCodeBase.Info,
                    SegmentFingerViewCodeBase.Info,
                    SegmentLeftHorizontalCoordinateValueBase.Info,
                    SegmentRightHorizontalCoordinateValueBase.Info,
                    SegmentTopVerticalCoordinateValueBase.Info
                };
            // Refine runs after FieldNumber is set, since it hands FieldNumber to the coordinate
            // children.
            Refine();
        }

        public override sealed void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // The location and finger view code children take no field number. Their
                // constructors hard-wire 15, which matches this group only while FieldNumber here
                // stays 15.
                if (node.Name == SegmentBottomVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentBottomVerticalCoordinateValueBase(node, RecordType, FieldNumber));

                else if (node.Name == SegmentLocationCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentLocationCodeBase(node, RecordType));

                else if (node.Name == SegmentFingerViewCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentFingerViewCodeBase(node, RecordType));

                else if (node.Name == SegmentLeftHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentLeftHorizontalCoordinateValueBase(node, RecordType, FieldNumber));

                else if (node.Name == SegmentRightHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentRightHorizontalCoordinateValueBase(node, RecordType, FieldNumber));

                else if (node.Name == SegmentTopVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentTopVerticalCoordinateValueBase(node, RecordType, FieldNumber));

                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        /// <summary>
        /// This hides the base Info with this group's own descriptor; Refine passes it to each
        /// UndefinedElement it creates for unrecognised children.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("MajorCasePrintSegmentOffset",
            Xml_Namespace.Biom);
    }

    /// <summary>
    /// Finger view code leaf. Its constructor takes no field number, so it always reports field 15
    /// and mnemonic FVC, and it sets no cardinality of its own.
    /// </summary>
    public class SegmentFingerViewCodeBase : ValueElement
    {
        public SegmentFingerViewCodeBase()
        {
        }

        public SegmentFingerViewCodeBase(XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(2, 3, new Alphanumeric()))
        {
            FieldNumber = 15;
            Mnemonic = "FVC";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");
            // The value from GetValueString is checked by AssertTest.MemberOf against these six
            // strings: four numbered finger views, TIP and NA.
            string[] set = {"FV1", "FV2", "FV3", "FV4", "TIP", "NA",};
            string value = GetValueString();
            // The result is returned to the caller rather than added to Results here.
            return AssertTest.MemberOf(eLevel.TOT, testName, value, set);
        }

        public static readonly Xml_Information Info = new Xml_Information("SegmentFingerViewCode", Xml_Namespace.Biom);
    }

    /// <summary>
    /// Segment location code leaf, built like the finger view class but restricted to alphabetic
    /// characters and fixed at field 15 with mnemonic LOS.
    /// </summary>
    public class SegmentLocationCodeBase : ValueElement
    {
        public SegmentLocationCodeBase()
        {
        }

        public SegmentLocationCodeBase(XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(2, 3, new Alphabetic()))
        {
            FieldNumber = 15;
            Mnemonic = "LOS";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");
            // There are four accepted codes; adding one here may also require the
            // CharacterConstraints in the constructor to admit it.
            string[] set = {"PRX", "DST", "MED", "NA",};
            string value = GetValueString();
            return AssertTest.MemberOf(eLevel.TOT, testName, value, set);
        }

        public static readonly Xml_Information Info = new Xml_Information("SegmentLocationCode", Xml_Namespace.Biom);
    }
}
