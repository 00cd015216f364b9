/*
 * Models a major case print segment offset field (field 15, mnemonic PPC) together with two code
 * elements used under it. The group constructor sets a range of 0 to 12 occurrences, lists all six
 * of its child kinds as mandatory, then calls Refine. Refine wraps each XML child by its fully
 * qualified name: the four coordinate children receive this field's number, while the two code
 * children set their own number to 15. SegmentFingerViewCodeBase and SegmentLocationCodeBase are
 * value elements whose TestValue checks the text against a fixed list of codes at level L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MajorCasePrintSegmentOffset
{
    [XmlInclude(typeof(SegmentBottomVerticalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentLocationCodeBase))]
    [XmlInclude(typeof(SegmentFingerViewCodeBase))]
    [XmlInclude(typeof(SegmentLeftHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentRightHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentTopVerticalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class MajorCasePrintSegmentOffsetBase : FieldTypeElement
    {
        #region Constructor

        public MajorCasePrintSegmentOffsetBase() { }

        public MajorCasePrintSegmentOffsetBase(XElement root, uint recType) : base(root, recType)
        {
            FieldNumber = 15;
            Mnemonic = "PPC";

            CardinalityMin = 0;
            // Up to 12 occurrences of this field are allowed, and none is required.
            CardinalityMax = 12;

            // Every child type that Refine recognises appears in this list, so a segment offset
            // that lacks any one of the six is missing a mandatory element.
            MandatoryElements = new List<Xml_Information>()
            {
                SegmentBottomVerticalCoordinateValueBase.Info,
                SegmentLocationCodeBase.Info,
                SegmentFingerViewCodeBase.Info,
                SegmentLeftHorizontalCoordinateValueBase.Info,
                SegmentRightHorizontalCoordinateValueBase.Info,
                SegmentTopVerticalCoordinateValueBase.Info
            };

            Refine();
        }

        #endregion

        #region Methods

        public sealed override void Refine()
        {
            foreach (XElement child in RootNode.Elements())
            {
                // Each match adds one entry and moves on to the next child; two children with the
                // same name each get their own entry, in document order.
                if (child.FullyQualifiedName() == SegmentBottomVerticalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentBottomVerticalCoordinateValueBase(child, RecordType, FieldNumber)); continue; }
                // The code children take no field number argument; their constructors set it to 15
                // themselves, which matches the FieldNumber assigned above.
                if (child.FullyQualifiedName() == SegmentLocationCodeBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentLocationCodeBase(child, RecordType)); continue; }
                if (child.FullyQualifiedName() == SegmentFingerViewCodeBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentFingerViewCodeBase(child, RecordType)); continue; }
                if (child.FullyQualifiedName() == SegmentLeftHorizontalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentLeftHorizontalCoordinateValueBase(child, RecordType, FieldNumber)); continue; }
                if (child.FullyQualifiedName() == SegmentRightHorizontalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentRightHorizontalCoordinateValueBase(child, RecordType, FieldNumber)); continue; }
                if (child.FullyQualifiedName() == SegmentTopVerticalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentTopVerticalCoordinateValueBase(child, RecordType, FieldNumber)); continue; }

                // A child that matches none of the recognised names and is not equal to
                // SharedConstants.CommentId is kept as an UndefinedElement rather than dropped,
                // with this group's Info attached.
                if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }

        #endregion

        #region Properties

        public static readonly Xml_Information Info = new Xml_Information("MajorCasePrintSegmentOffset", Xml_Namespace.Biom);

        #endregion
    }

    /// <summary>
    /// Holds a finger view code on field 15 with mnemonic FVC; it uses the Alphanumeric character
    /// type, and every allowed code is two or three characters long.
    /// </summary>
    public class SegmentFingerViewCodeBase : ValueElement
    {
        #region Constructor

        public SegmentFingerViewCodeBase() { }

        public SegmentFingerViewCodeBase(XElement root, uint recType) : base(root, recType,
            new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(2, 3,
                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphanumeric()))
        {
            FieldNumber = 15;
            Mnemonic = "FVC";
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Reads the element text with GetValueString(false) and passes it to AssertTest.MemberOf
        /// at level L1; for example, TIP and FV2 are in the list, while FV5 is not.
        /// </summary>
        public override Result TestValue()
        {
            string name = TestNameFormat("Value", (string)null);
            string[] values = { "FV1", "FV2", "FV3", "FV4", "TIP", "NA" };
            string val = GetValueString(false);

            return AssertTest.MemberOf(eLevel.L1, name, val, values);
        }

        #endregion

        #region Properties

        public static readonly Xml_Information Info = new Xml_Information("SegmentFingerViewCode", Xml_Namespace.Biom);

        #endregion
    }

    /// <summary>
    /// Holds a segment location code on field 15 with mnemonic LOS; it uses the Alphabetic
    /// character type, and every allowed code is made of letters only.
    /// </summary>
    public class SegmentLocationCodeBase : ValueElement
    {
        #region Constructor

        public SegmentLocationCodeBase() { }

        public SegmentLocationCodeBase(XElement root, uint recType) : base(root, recType,
            new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(2, 3,
                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic()))
        {
            FieldNumber = 15;
            Mnemonic = "LOS";
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Makes the same check as the finger view code, but against PRX, DST, MED and NA; NA is a
        /// member of both lists.
        /// </summary>
        public override Result TestValue()
        {
            string name = TestNameFormat("Value", (string)null);
            string[] values = { "PRX", "DST", "MED", "NA" };
            string val = GetValueString(false);

            return AssertTest.MemberOf(eLevel.L1, name, val, values);
        }

        #endregion

        #region Properties

        public static readonly Xml_Information Info = new Xml_Information("SegmentLocationCode", Xml_Namespace.Biom);

        #endregion
    }
}
