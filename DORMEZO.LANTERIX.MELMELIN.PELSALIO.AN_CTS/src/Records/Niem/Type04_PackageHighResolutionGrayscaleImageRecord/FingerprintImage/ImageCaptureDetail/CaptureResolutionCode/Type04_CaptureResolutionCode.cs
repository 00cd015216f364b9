/*
 * Holds the capture resolution code as a single numeric character under field number 5 with
 * mnemonic ISR, and TestValue accepts only the strings "0" and "1".
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail.CaptureResolutionCode
{
    public class Type04_CaptureResolutionCode : ValueElement
    {
        #region Constructors 

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves field number, mnemonic and constraint unset.
        /// </summary>
        public Type04_CaptureResolutionCode() { }

        public Type04_CaptureResolutionCode(XmlNode root, uint recType) : base(root, recType, 
            new CharacterConstraints(1,1, new Numeric()))
        {
            FieldNumber = 5;
            Mnemonic = "ISR";
        }

        #endregion

        #region Properties

        public static new readonly Xml_Information Info =
            new Xml_Information("CaptureResolutionCode", Xml_Namespace.Biom);

        #endregion

        #region Methods

        #region Test

        public override void Test()
        {
            base.Test();
        }

        #endregion Test

        #region TestValue

        public override Result TestValue()
        {
            var testName = TestNameFormat("Value");
            // Only these two values are accepted; any other digit, such as 2, is not in the list
            // and fails the check.
            var validStatus = new List<string> { "0", "1" };

            return AssertTest.MemberOf(eLevel.FIVE, testName, GetValueString(false), validStatus.ToArray());
        }
        #endregion TestValue

        #endregion Methods
    }
}
