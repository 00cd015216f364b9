using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageFingerMissing
{
    /// <summary>
    /// Field 14.018 (AMP): a finger position with its missing code, up to five per image.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(Type14_FingerMissingCode))]
    public class Type14_FingerprintImageFingerMissing : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageFingerMissing", Xml_Namespace.Biom);

        public Type14_FingerprintImageFingerMissing()
        {
        }

        public Type14_FingerprintImageFingerMissing(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 18;
            Mnemonic = "AMP";
            CardinalityMin = 0;
            CardinalityMax = 5;
            MandatoryElements = new List<Xml_Information>
                                    {
                                        FingerPositionCodeBase.Info,
                                        Type14_FingerMissingCode.Info
                                    };
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, "FRAP"));
                else if (node.Name == Type14_FingerMissingCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerMissingCode(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }

    public class Type14_FingerMissingCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerMissingCode", Xml_Namespace.Biom);

        public Type14_FingerMissingCode()
        {
        }

        public Type14_FingerMissingCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 2, new Alphabetic()))
        {
            FieldNumber = 18;
            Mnemonic = "ABC";
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string name = TestNameFormat(ValueTitle);
            // XX: finger missing, UP: unable to print.
            return AssertTest.MemberOf(eLevel.L1, name, GetValueString(AllowWhiteSpace), new[] { "XX", "UP" });
        }
    }
}
