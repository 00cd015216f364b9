/*
 * Optional acquisition profile code field, field 31 with mnemonic FAP, whose value is checked
 * against a fixed list of seven codes. The constructor sets a Numeric character constraint built
 * with 2 and 2, plus 0..1 cardinality. TestValue does the list check at level L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage
{
    #region Fields

    public class Type14_FingerprintImageAcquisitionProfileCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageAcquisitionProfileCode",
            Xml_Namespace.Biom);

        public Type14_FingerprintImageAcquisitionProfileCode()
        {
        }

        public Type14_FingerprintImageAcquisitionProfileCode(XElement root, uint recType) : base(root, recType,
            new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(2, 2,
                new Numeric()))
        {
            FieldNumber = 31;
            Mnemonic = "FAP";
            // Cardinality 0..1: the field may be absent but may not be repeated.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds no checks of its own beyond base.Test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The value string is looked up among string codes, all of them two digits. For example,
        /// 45 is listed while 15 and 70 are not.
        /// </summary>
        public override Result TestValue()
        {
            const string testName = "Value";
            var testDescription = TestNameFormat(testName);
            var actualValue = GetValueString();
            return AssertTest.MemberOf(eLevel.L1, testDescription, actualValue,
                new[] {"10", "20", "30", "40", "45", "50", "60"});
        }

        #endregion
    }
}
