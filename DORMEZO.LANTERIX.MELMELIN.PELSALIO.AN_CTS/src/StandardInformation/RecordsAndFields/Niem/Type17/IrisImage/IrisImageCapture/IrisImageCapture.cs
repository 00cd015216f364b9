/*
 * Models the iris image capture field (field 16, mnemonic IPC) and its three coded children. The
 * container first lists all three child Infos as mandatory. Refine then wraps each XML child by
 * its fully qualified name, turning unknown elements into UndefinedElement and skipping comment
 * nodes. Each child is a numeric ValueElement whose TestValue checks an inclusive range:
 * horizontal and vertical orientation allow 0 to 2, and scan category allows 0 or 1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageCapture
{
    [XmlInclude(typeof (Type17_IrisImageHorizontalOrientationCode))]
    [XmlInclude(typeof (Type17_IrisImageScanCategoryCode))]
    [XmlInclude(typeof (Type17_IrisImageVerticalOrientationCode))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type17_IrisImageCapture : FieldTypeElement
    {
        public Type17_IrisImageCapture(){}

        public Type17_IrisImageCapture(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 16;
            Mnemonic = "IPC";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Lists all three children as mandatory, each identified by its static Info. This is
            // assigned before Refine runs.
            MandatoryElements = new List<Xml_Information> {Type17_IrisImageHorizontalOrientationCode.Info, Type17_IrisImageScanCategoryCode.Info, Type17_IrisImageVerticalOrientationCode.Info};
            Refine();
        }

        /// <summary>
        /// Matches names in the order horizontal, scan category, vertical. Repeated children are
        /// each added; presence and count limits are not checked in this method.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var xe in RootNode.Elements())
                if (xe.FullyQualifiedName() == Type17_IrisImageHorizontalOrientationCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageHorizontalOrientationCode(xe, RecordType));
                else if (xe.FullyQualifiedName() == Type17_IrisImageScanCategoryCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageScanCategoryCode(xe, RecordType));
                else if (xe.FullyQualifiedName() == Type17_IrisImageVerticalOrientationCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageVerticalOrientationCode(xe, RecordType));
                else if (xe.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(xe, Info, RecordType));
        }

        public static readonly Xml_Information Info = new Xml_Information("IrisImageCapture", Xml_Namespace.Biom);
    }

    public class Type17_IrisImageHorizontalOrientationCode : ValueElement
    {
        public Type17_IrisImageHorizontalOrientationCode(){}

        public Type17_IrisImageHorizontalOrientationCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // Shares field number 16 with its container and sibling elements; the mnemonic IHO
            // tells it apart. Unlike the container, this constructor sets no cardinality.
            FieldNumber = 16;
            Mnemonic = "IHO";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// InclusiveRange compares the raw value string with the bounds 0 and 2. For example, 0, 1
        /// and 2 pass and 3 fails.
        /// </summary>
        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");

            string valueString = GetValueString();
            return AssertTest.InclusiveRange(eLevel.L1, testName, valueString, 0u, 2);
        }

        /// <summary>
        /// Static Info that the container uses both to list this child as mandatory and to
        /// recognise it in Refine.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("IrisImageHorizontalOrientationCode", Xml_Namespace.Biom);
    }

    public class Type17_IrisImageScanCategoryCode : ValueElement
    {
        public Type17_IrisImageScanCategoryCode(){}

        public Type17_IrisImageScanCategoryCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            FieldNumber = 16;
            Mnemonic = "IST";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");

            string valueString = GetValueString();
            // Bounds are 0 and 1, so only 0 and 1 pass and 2 fails.
            return AssertTest.InclusiveRange(eLevel.L1, testName, valueString, 0u, 1);
        }

        public static readonly Xml_Information Info = new Xml_Information("IrisImageScanCategoryCode", Xml_Namespace.Biom);
    }

    public class Type17_IrisImageVerticalOrientationCode : ValueElement
    {
        public Type17_IrisImageVerticalOrientationCode(){}

        public Type17_IrisImageVerticalOrientationCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 16;
            Mnemonic = "IVO";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");

            string valueString = GetValueString();
            // Same check as the horizontal code: 0 to 2 inclusive.
            return AssertTest.InclusiveRange(eLevel.L1, testName, valueString, 0u, 2);
        }

        public static readonly Xml_Information Info = new Xml_Information("IrisImageVerticalOrientationCode", Xml_Namespace.Biom);
    }
}
