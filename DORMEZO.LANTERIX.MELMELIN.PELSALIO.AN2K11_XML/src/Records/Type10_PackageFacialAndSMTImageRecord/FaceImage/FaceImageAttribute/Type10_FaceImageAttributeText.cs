/*
 * Describes the Type-10 face image attribute text, field 22, as an optional free-text value
 * element that may occur at most once. Its checking comes down to one shared legacy-element test,
 * because Test records only what TestValue returns.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAttribute
{
    //  \\T10:FaceImageAttributeText
    //    \\\\(OLV.MinimumOccurs = 0) (OLV.MaximumOccurs = 1) (7.10.22)
    //    \\\\(user entered in free text format)
    public class Type10_FaceImageAttributeText : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageAttributeText",
            Xml_Namespace.Biom);

        public Type10_FaceImageAttributeText() { }

        /// <summary>
        /// A minimum length of 0 and a null maximum put no length limit on the text, and any
        /// Unicode character is accepted.
        /// </summary>
        public Type10_FaceImageAttributeText
            (XmlNode root, uint recType)
            : base
                (root, recType,
                    new CharacterConstraints(0, default(uint?), new Unicode()))
        {
            FieldNumber = 22;
            Mnemonic = "PXS";

            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void
            Test()
        {
            // base.Test is not called, so the TestValue result is the only entry this element adds
            // to Results.
            Results.Add(TestValue());
        }

        protected override Result
            TestValue()
        {
            return FieldTypeElementTests.TestLegacyElement(this);
        }
    }
}
