/*
 * Wraps PhysicalFeatureHeightMeasure as field 41 with mnemonic HGT. The value must be one to three
 * numeric characters, and TestValue compares it against 1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureSize
{
    public class Type10_PhysicalFeatureHeightMeasure : ValueElement
    {
        public Type10_PhysicalFeatureHeightMeasure()
        {
        }

        /// <summary>
        /// The constraint admits one to three numeric characters, so values run from "0" to "999"
        /// before TestValue applies.
        /// </summary>
        public Type10_PhysicalFeatureHeightMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 41;
            Mnemonic = "HGT";
        }

        public new static readonly Xml_Information Info = new Xml_Information
         (
            "PhysicalFeatureHeightMeasure",
            Xml_Namespace.Biom
         );

        /// <summary>
        /// Adds nothing beyond the base Test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Reports under the name "Value", with no prefix, at level L1.
        /// </summary>
        public override Result TestValue()
        {
            string name = TestNameFormat("Value", null);
            string val = GetValueString(false);
            // Checks the value against 1, so for example "0" fails and "12" passes.
            return AssertTest.GreaterThanEqual(eLevel.L1, name, val, 1u);
        }
    }
}
