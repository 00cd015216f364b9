/*
 * Models the PhysicalFeatureWidthMeasure element in the Biom namespace as a single-value field.
 * The XML constructor hands ValueElement the node, the record type and a numeric character
 * constraint, then sets the field number and mnemonic. TestValue adds one lower-bound check on the
 * value string.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureSize
{
    public class Type10_PhysicalFeatureWidthMeasure : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureWidthMeasure", Xml_Namespace.Biom);

		public Type10_PhysicalFeatureWidthMeasure()
		{
		}

		public Type10_PhysicalFeatureWidthMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
		{
			FieldNumber = 41;
			Mnemonic = "WID";
		}

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Builds the test name from "Value" and reads the raw value string. The string is compared
        /// with AssertTest.GreaterThanEqual against a bound of 1 at level L1, and that Result is
        /// returned as is.
        /// </summary>
        public override Result TestValue()
        {
            string name = TestNameFormat("Value");
            string value = GetValueString();

            return AssertTest.GreaterThanEqual(eLevel.L1, name, value, 1u);
        }
	}
}
