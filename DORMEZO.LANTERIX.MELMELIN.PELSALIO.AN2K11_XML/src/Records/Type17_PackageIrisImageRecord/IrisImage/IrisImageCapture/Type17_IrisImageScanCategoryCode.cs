/*
 * Wraps one XML value element as field 16 of a record and checks that it holds a single digit, 0
 * or 1. The XML-reading constructor gives the base a rule of exactly one numeric character.
 * TestValue then narrows the allowed values to the inclusive range 0 to 1.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageCapture
{
    /// <summary>
    /// One numeric digit scan category code, field 16, mnemonic "IST".
    /// </summary>
    public class Type17_IrisImageScanCategoryCode : ValueElement
    {
        /// <summary>
        /// Static, so every instance shares the element name and Biom namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("IrisImageScanCategoryCode", Xml_Namespace.Biom);

        /// <summary>
        /// Leaves FieldNumber, Mnemonic and the character constraint unset.
        /// </summary>
        public Type17_IrisImageScanCategoryCode()
        {
        }
        /// <summary>
        /// The constraint fixes both the minimum and maximum length at one numeric character.
        /// </summary>
        public Type17_IrisImageScanCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            FieldNumber = 16;
            Mnemonic = "IST";
        }

        public override void Test()
        {
            // Adds no checks beyond the base class.
            base.Test();
        }

        /// <summary>
        /// Accepts only 0 or 1; for example "2" fails at intermediate level although it meets the
        /// one-digit constraint.
        /// </summary>
        protected override Result TestValue()
        {
            string nameStr = TestNameFormat(ValueTitle, null);
            // Whether whitespace is allowed follows the inherited AllowWhiteSpace setting.
            string valStr = GetValueString(AllowWhiteSpace);

            return AssertTest.InclusiveRange(eLevel.L1, nameStr, valStr, 0u, 1);
        }
    }
}
