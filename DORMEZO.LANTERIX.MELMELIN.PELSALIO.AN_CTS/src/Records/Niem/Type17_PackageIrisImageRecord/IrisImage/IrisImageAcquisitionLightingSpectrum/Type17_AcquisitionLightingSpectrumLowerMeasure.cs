/*
 * Validates one optional numeric field of an iris lighting spectrum, field 27 with mnemonic LOW.
 * The value must have 3 to 4 numeric characters, be at least 500 and be a multiple of 10. The
 * container element builds it from its XML node, and TestValue reports a single DATA-level result.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum
{
    public class Type17_AcquisitionLightingSpectrumLowerMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumLowerMeasure",
            Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs to create the type; it leaves the
        /// field number, mnemonic and cardinality unset.
        /// </summary>
        public Type17_AcquisitionLightingSpectrumLowerMeasure()
        {
        }

        public Type17_AcquisitionLightingSpectrumLowerMeasure(XmlNode root, uint recType) :
                base(root, recType,
                    new CharacterConstraints(3, 4, new Numeric()))
        {
            FieldNumber = 27;
            Mnemonic = "LOW";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string
                name = TestNameFormat("Value"),
                value = GetValueString();

            uint val;
            // A value that does not parse as a uint ends the test here with an ERROR, so the range
            // and step checks below run only on numbers.
            if (!GetValueUint(out val, AllowWhiteSpace))
                return new Result(eLevel.DATA, name, eResult.ERROR,
                    $"Value present ({value}) is not a positive Integer");

            var x = AssertTest.GreaterThanEqual(eLevel.DATA, name, value, 500).Results;
            bool y = val%10 == 0;
            var text = $"{val} Greater Than Equal To 500 and {val} Congruent 0 (Mod 10)";
            // Both checks must hold: 850 passes, 505 fails the mod-10 check though it is above
            // 500, and 490 fails the range check.
            var r = x == eResult.PASS && (y) ? eResult.PASS : eResult.ERROR;
            return new Result(eLevel.DATA, name, r, text);
        }
    }
}
