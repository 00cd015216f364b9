/*
 * Models an image distortion measurement code that holds exactly one alphabetic character, and
 * that character must be one of two allowed letters. The constructor sets the field number and the
 * mnemonic. Test runs the base checks, and TestValue adds the membership assertion.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionMeasurementCode
{
    public class Type10_ImageDistortionMeasurementCode : ValueElement
    {
        //<biom:ImageDistortionMeasurementCode>
        public static readonly Xml_Information Info = new Xml_Information("ImageDistortionMeasurementCode", Xml_Namespace.Biom);

        #region ---------- Constructors ----------

        public Type10_ImageDistortionMeasurementCode() { }

        public Type10_ImageDistortionMeasurementCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 18;
            Mnemonic = "IDM";
        }

        #endregion -------- Constructors --------

        #region -------------- Test -------------

        public override void Test()
        {
            base.Test();
        }

        #region -------- Custom Test Methods --------
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            // Only these two uppercase letters are listed; whether lowercase input passes depends
            // on how MemberOf compares the strings.
            var validValues = new[] { "E", "C" };
            var val = GetValueString(AllowWhiteSpace);

            // The value string is passed as read, with the element's whitespace setting applied,
            // and compared against the two allowed codes at level L1.
            return AssertTest.MemberOf(eLevel.L1, testName, val, validValues);
        }

        #endregion -------- Custom Test Methods --------
        #endregion -------------- Test -------------
    }
}
