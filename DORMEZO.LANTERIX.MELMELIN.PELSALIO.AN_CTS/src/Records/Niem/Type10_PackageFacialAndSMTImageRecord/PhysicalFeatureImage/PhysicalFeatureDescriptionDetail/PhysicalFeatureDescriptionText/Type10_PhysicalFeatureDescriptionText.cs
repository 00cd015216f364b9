/*
 * Wraps the optional free-text description of a physical feature. Its value is checked only by
 * character rules and a shared opaque-value test, not against a list of words.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText {
    public class Type10_PhysicalFeatureDescriptionText : ValueElement {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureDescriptionText", Xml_Namespace.Biom);
        public Type10_PhysicalFeatureDescriptionText() : base() { }
        /// <summary>
        /// Accepts from 1 to 256 Unicode characters. An empty value falls below the minimum of one,
        /// and the element may be absent or appear at most once.
        /// </summary>
        public Type10_PhysicalFeatureDescriptionText(
            XmlNode root,
            uint recType) : base(root, recType, new CharacterConstraints(1, 256, new Unicode())) {
            FieldNumber = 42;
            Mnemonic = "TDS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test() {
            base.Test();
        }

        /// <summary>
        /// Instead of comparing the value with any list, this passes the whole element to the
        /// shared TestOpaqueValue together with the Niem constant.
        /// </summary>
        public override Library.Classes.Result TestValue() {
            return ValueElementTests.TestOpaqueValue(this, Classes.SharedConstants.Niem);
        }
    }
}
