/*
 * Holds the height part of a physical feature size as field 41, mnemonic HGT, and checks that its
 * value is at least one. The base receives a character constraint built from 1, 3 and a numeric
 * type. Unlike its parent, this class sets no cardinality of its own.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureSize
{
    public class Type10_PhysicalFeatureHeightMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureHeightMeasure", Xml_Namespace.Biom);

        public Type10_PhysicalFeatureHeightMeasure()
        {
        }

        public Type10_PhysicalFeatureHeightMeasure(XmlNode root, uint recType)
            : base(
                root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 41;
            Mnemonic = "HGT";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // Passes null where the subclass code check passes SharedConstants.Niem. The bound is
            // 1u, so "0" falls below it while "1" or "250" meet it.
            var identifier = TestNameFormat("Value", null);
            var actualValue = GetValueString();
            return AssertTest.GreaterThanEqual(eLevel.FIVE, identifier, actualValue, 1u);
        }
    }
}
