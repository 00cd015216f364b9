/*
 * Models the iris eye position code as a one-character numeric value element and validates it as
 * an integer from 0 to 2 inclusive.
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
	public class Type17_IrisEyePositionCode : ValueElement
	{
        public static readonly Xml_Information Info = new Xml_Information(@"IrisEyePositionCode", Xml_Namespace.Biom);
        
        // Default constructor for interface.
		public Type17_IrisEyePositionCode() { }

        /// <summary>
        /// The base receives constraints built with bounds 1 and 1 and the Numeric character type;
        /// field number and mnemonic are set only after the base constructor has run.
        /// </summary>
        public Type17_IrisEyePositionCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "ELR";
		}

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Reads the value text, with whitespace allowed or not according to AllowWhiteSpace, and
        /// asks AssertTest for an inclusive range check at level L1: "0", "1" and "2" pass, "3"
        /// fails.
        /// </summary>
        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);
            string valueString = GetValueString(AllowWhiteSpace);
            return AssertTest.InclusiveRange(eLevel.L1,
            testName, valueString, 0u, 2);
        }
    }
}
