/*
 * Represents the optional physical feature subclass code of a Type 10 record as a Biom value
 * element of 3 to 9 alphabetic characters. It uses field number 42, the same as the class code.
 * TestValue merges the eight Table 67 subclass lists, one per class, into a single list and checks
 * membership in it. A subclass is therefore accepted whatever class accompanies it. The result is
 * then rebuilt with a description that names Table 67.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode
{
    public class Type10_PhysicalFeatureSubClassCode : ValueElement
    {
        public static readonly Xml_Information Info =
            new Xml_Information("PhysicalFeatureSubClassCode", Xml_Namespace.Biom);

        public Type10_PhysicalFeatureSubClassCode()
        {
        }

        public Type10_PhysicalFeatureSubClassCode(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(3, 9, new Alphabetic()))
        {
            FieldNumber = 42;
            Mnemonic = "TSC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            String test = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            String value = GetValueString(AllowWhiteSpace);
            // Built from the value text, so the returned result shows the value that was found.
            String desc = $"Value present ({value}) Member Of Subclass Codes in Table 67";
            // The merged list is rebuilt on every call; the order of the AddRange calls does not
            // affect membership, and a code present in two tables simply appears twice.
            List<String> subclassCodes = new List<string>();
            subclassCodes.AddRange(Tables.Table67HumanSubClassCodes);
            subclassCodes.AddRange(Tables.Table67AnimalSubClassCodes);
            subclassCodes.AddRange(Tables.Table67PlantSubClassCodes);
            subclassCodes.AddRange(Tables.Table67FlagSubClassCodes);
            subclassCodes.AddRange(Tables.Table67ObjectSubClassCodes);
            subclassCodes.AddRange(Tables.Table67AbstractSubClassCodes);
            subclassCodes.AddRange(Tables.Table67SymbolSubClassCodes);
            subclassCodes.AddRange(Tables.Table67OtherSubClassCodes);
            
            Result rslt = AssertTest.MemberOf(eLevel.L1, test, value, subclassCodes.ToArray());
            // Only the Results of the membership test are carried over; its description is
            // replaced by the Table 67 one, with the same level and test name.
            return new Result(eLevel.L1, test, rslt.Results, desc);
        }
    }
}
