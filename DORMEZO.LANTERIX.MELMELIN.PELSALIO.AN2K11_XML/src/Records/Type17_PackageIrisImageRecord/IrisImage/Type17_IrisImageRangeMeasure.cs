/*
 * Defines the iris image range measure value element: 1 to 7 numeric characters, field number 40,
 * mnemonic RAN, and at most one occurrence. Its value test accepts 1 through 9999999 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    public class Type17_IrisImageRangeMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageRangeMeasure", Xml_Namespace.Biom);

        public Type17_IrisImageRangeMeasure()
        {
        }

        #region [Constructors]

        public Type17_IrisImageRangeMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 7, new Numeric()))
        {
            FieldNumber = 40;
            Mnemonic = "RAN";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region [Test Base]

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string incomingTitle = TestNameFormat(ValueTitle);
            string valueString = GetValueString(AllowWhiteSpace);
            // The range covers every one- to seven-digit number except zero, so "0" meets the
            // character constraint but fails here, while 9999999, the largest seven-digit value,
            // passes.
            return AssertTest.InclusiveRange(eLevel.L1, incomingTitle, valueString, 1u, 9999999);
        }

        #endregion
    }
}
