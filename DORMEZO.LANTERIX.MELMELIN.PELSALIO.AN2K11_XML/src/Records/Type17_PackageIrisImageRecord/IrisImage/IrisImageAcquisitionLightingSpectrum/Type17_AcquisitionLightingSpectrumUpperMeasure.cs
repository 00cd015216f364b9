/*
 * Defines the upper measure of the iris acquisition lighting spectrum: 3 to 4 numeric characters,
 * field number 27, mnemonic HIG, and at most one occurrence. Its value test accepts only unsigned
 * integers of at least 510 that are also multiples of 10.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum
{
    public class Type17_AcquisitionLightingSpectrumUpperMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumUpperMeasure", Xml_Namespace.Biom);

        public Type17_AcquisitionLightingSpectrumUpperMeasure()
        {
        }

        #region [Constructors]

        public Type17_AcquisitionLightingSpectrumUpperMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 4, new Numeric()))
        {
            FieldNumber = 27;
            Mnemonic = "HIG";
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
            uint tempIntValue;
            // A value that does not parse as an unsigned integer returns an error at once, before
            // the range and modulus checks run.
            if (!GetValueUint(out tempIntValue, AllowWhiteSpace)) return new Result(eLevel.L1, incomingTitle, eResult.Error, $"Value present ({valueString}) is not a positive Integer");
            eResult equalTest = AssertTest.GreaterThanEqual(eLevel.L1, incomingTitle, valueString, 510).Results;
            // Checks divisibility by 10: 520 passes and 515 fails.
            bool congruent0Mod10 = tempIntValue%10 == 0;
            var result2 = $"{tempIntValue} Greater Than Equal To 510 And {tempIntValue} Congruent 0 (Mod 10)";
            // Both conditions must hold. 500 is a multiple of 10 but below 510, and 515 is at
            // least 510 but not a multiple, so both give Error; 520 and 9990 give Ok.
            eResult checkForFailure = (equalTest == eResult.Ok & congruent0Mod10) ? eResult.Ok : eResult.Error;
            // The message states both conditions with the parsed value filled in, whatever the
            // outcome.
            return new Result(eLevel.L1, incomingTitle, checkForFailure, result2);
        }

        #endregion
    }
}
