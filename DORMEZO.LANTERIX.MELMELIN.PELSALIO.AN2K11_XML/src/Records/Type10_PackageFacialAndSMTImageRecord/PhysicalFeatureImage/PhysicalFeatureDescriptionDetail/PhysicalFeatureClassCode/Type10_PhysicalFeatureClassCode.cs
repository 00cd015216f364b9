/*
 * Represents the optional physical feature class code of a Type 10 record as a Biom value element
 * of 4 to 8 alphabetic characters. On top of the inherited character tests, TestValue requires the
 * text to be one of eight fixed class names.
 */
using System;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode
{
    public class Type10_PhysicalFeatureClassCode : ValueElement
    {
        public static readonly Xml_Information Info =
            new Xml_Information("PhysicalFeatureClassCode", Xml_Namespace.Biom);

        public Type10_PhysicalFeatureClassCode()
        {
        }

        /// <summary>
        /// The 4-to-8 length window matches the shortest and longest allowed names, FLAG with 4
        /// letters and ABSTRACT with 8.
        /// </summary>
        public Type10_PhysicalFeatureClassCode(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(4, 8, new Alphabetic()))
        {
            FieldNumber = 42;
            Mnemonic = "TAC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            // The test name is built with the NIEM-qualified title, like the overridden tests in
            // UTCDateBase.
            String test = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            // The list holds exactly eight upper-case names; a value such as HUMAN passes, while
            // an unlisted one such as VEHICLE fails.
            String[] constraints =
                {"HUMAN", "ANIMAL", "PLANT", "FLAG", "OBJECT", "ABSTRACT", "SYMBOL", "OTHER"};
            String value = GetValueString(AllowWhiteSpace);
            return AssertTest.MemberOf(eLevel.L1, test, value, constraints);
        }
    }
}
