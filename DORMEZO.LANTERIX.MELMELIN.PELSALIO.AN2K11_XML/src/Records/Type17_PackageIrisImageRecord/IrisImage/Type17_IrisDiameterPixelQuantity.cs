/*
 * Optional iris diameter element, field 26 (IRD), whose value must be two to four numeric
 * characters and, read as a number, lie between 10 and 9999.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    public class Type17_IrisDiameterPixelQuantity : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisDiameterPixelQuantity", Xml_Namespace.Biom);

        public Type17_IrisDiameterPixelQuantity()
        {
        }
        /// <summary>
        /// A cardinality of 0 to 1 means the element may be absent but may not be repeated.
        /// </summary>
        public Type17_IrisDiameterPixelQuantity(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 4, new Numeric()))
        {
            FieldNumber = 26;
            Mnemonic = "IRD";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string nameStr = TestNameFormat(ValueTitle, null);
            string valStr = GetValueString(AllowWhiteSpace);

            // The bounds match the length constraint: 10 is the smallest two-digit number and 9999
            // the largest four-digit one. For example, 120 passes and 10000 fails.
            return AssertTest.InclusiveRange(eLevel.L1, nameStr, valStr, 10u, 9999);
        }
    }
}
