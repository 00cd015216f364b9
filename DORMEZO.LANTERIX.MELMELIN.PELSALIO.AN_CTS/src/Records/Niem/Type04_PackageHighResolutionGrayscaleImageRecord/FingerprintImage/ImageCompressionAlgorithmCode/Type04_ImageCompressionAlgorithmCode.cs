/*
 * Holds the image compression code as a single numeric character under field number 8 with
 * mnemonic GCA. TestValue accepts 0 and 1 as current values, and turns the legacy values 2 and 3
 * into a warning instead of leaving them to the current-list check.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCompressionAlgorithmCode
{
    public class Type04_ImageCompressionAlgorithmCode : ValueElement
    {
        #region Constructors 

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves field number, mnemonic and constraint unset.
        /// </summary>
        public Type04_ImageCompressionAlgorithmCode() { }

        public Type04_ImageCompressionAlgorithmCode(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1,1, new Numeric()))
        {
            FieldNumber = 8;
            Mnemonic = "GCA";
        }

        #endregion

        #region Properties

        public static new readonly Xml_Information Info =
            new Xml_Information("ImageCompressionAlgorithmCode", Xml_Namespace.Biom);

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
            var validStatus = new List<string> { "0", "1" };
            var validLegacyStatus = new List<string> { "2", "3" };
            var value = GetValueString(false);

            // Both checks run on the same value string; only the legacy check's outcome decides
            // whether the current result is rewritten.
            var legacyResult = AssertTest.MemberOf(eLevel.FIVE, testName, value, validLegacyStatus.ToArray());
            var result = AssertTest.MemberOf(eLevel.FIVE, testName, value, validStatus.ToArray());
            // For example, 1 passes the current list and fails the legacy check, so the pass is
            // returned unchanged. 3 passes the legacy check, so the current result becomes WARN
            // with ". Legacy value (3) present." appended. 7 matches neither list and is returned
            // as the current check left it.
            if (legacyResult.Results == eResult.PASS)
            {
                result.Results = eResult.WARN;
                result.Message = result.Message + $". Legacy value ({value}) present.";
            }
            return result;
        }
        #endregion TestValue

        #endregion Methods
    }
}
