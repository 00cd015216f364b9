/*
 * Models the subclass code of a physical feature description and checks its value at level five
 * against eight subclass code lists from the 2011 tables. The XML constructor passes the node, the
 * record type and a character constraint built from 3, 11 and an alphabetic type to the value
 * element base. It then tags the element with field number 42, mnemonic TSC and a cardinality of
 * zero to one. TestValue overrides the base value hook: it reads the value string and returns a
 * Result that carries the membership outcome under its own description.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Xml;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode
{
    public class Type10_PhysicalFeatureSubClassCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureSubClassCode", Xml_Namespace.Biom);

        /// <summary>
        /// Sets no field number, mnemonic or cardinality; only the XML constructor fills these in.
        /// </summary>
        public Type10_PhysicalFeatureSubClassCode()
        {
        }

        public Type10_PhysicalFeatureSubClassCode(XmlNode root, uint recType)
            : base(
                root, recType, new CharacterConstraints(3, 11, new Alphabetic()))
        {
            FieldNumber = 42;
            Mnemonic = "TSC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Adds nothing to the base test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var identifier = TestNameFormat("Value", SharedConstants.Niem);
            var actualValue = GetValueString();
            var description = string.Format("Value present ({0}) Member Of Subclass Codes in Table 67", actualValue);

            // The candidate list is rebuilt from the eight category tables on every call: human,
            // animal, plant, flag, object, abstract, symbol and other. A code from any one of them
            // counts as a member.
            var testTableValues = new List<string>();
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesHumanSubClassCodes);
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAnimalSubClassCodes);
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesPlantSubClassCodes);
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesFlagSubClassCodes);
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesObjectSubClassCodes);
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAbstractSubClassCodes);
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSymbolSubClassCodes);
            testTableValues.AddRange(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesOtherSubClassCodes);

            // The membership result list is rewrapped in a new level five Result, so the report
            // shows this description with the actual value and the table instead of the text the
            // assertion supplied.
            var result = AssertTest.MemberOf(eLevel.FIVE, identifier, actualValue, testTableValues.ToArray());
            return new Result(eLevel.FIVE, identifier, result.Results, description);
        }
    }
}
