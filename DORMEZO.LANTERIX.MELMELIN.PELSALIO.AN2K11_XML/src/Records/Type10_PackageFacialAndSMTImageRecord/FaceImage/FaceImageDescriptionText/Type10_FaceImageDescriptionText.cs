/*
 * Defines a face image description text value element for the facial record. Each value has 3 to
 * 20 alphabetic characters, with field number 26 and mnemonic SXS. The element is optional and may
 * repeat up to 50 times, and its value check is the shared opaque-value test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionText
{
    public class Type10_FaceImageDescriptionText : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageDescriptionText", Xml_Namespace.Biom);

        public Type10_FaceImageDescriptionText()
        {
        }

        #region [Constructors]

        public Type10_FaceImageDescriptionText(XmlNode root, uint recType) 
            : base(root, recType, new CharacterConstraints(3, 20, new Alphabetic()))
        {
            FieldNumber = 26;
            Mnemonic = "SXS";
            CardinalityMin = 0;
            // Allows up to 50 occurrences, where the other value elements here allow at most one.
            CardinalityMax = 50;
        }

        #endregion

        #region [Test Base]

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            // The content is checked by the shared opaque-value test rather than by a range or
            // equality test.
            return ValueElementTests.TestOpaqueValue(this);
        }

        #endregion
    }
}
