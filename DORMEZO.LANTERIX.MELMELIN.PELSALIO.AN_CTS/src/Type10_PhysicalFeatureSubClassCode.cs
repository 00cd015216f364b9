/*
 * Represents the physical feature subclass code as a single value element and validates it against
 * the combined subclass code lists of the 2011 tattoo tables. The constructor fixes the field
 * properties and character constraints. TestValue gathers the eight subclass lists into one array
 * and runs a level L1 membership assertion on the element's value.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.
PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode
{
    public class Type10_PhysicalFeatureSubClassCode : ValueElement
    {
        #region Members

        public static readonly Xml_Information
        Info = new Xml_Information("PhysicalFeatureSubClassCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Parameterless constructor; it sets no field number, mnemonic, cardinality or
        /// constraints.
        /// </summary>
        public Type10_PhysicalFeatureSubClassCode()
        {

        }

        /// <summary>
        /// Alphabetic constraint like the color codes, but with 11 instead of 7 as the second
        /// argument; the field is optional and may appear at most once.
        /// </summary>
        public Type10_PhysicalFeatureSubClassCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 11, new Alphabetic()))
        {
            FieldNumber = 42;
            Mnemonic = "TSC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region Overrides of ValueElement

        public override void Test()
        { base.Test(); }

        #endregion

        #region Overrides of XmlElementParent

        public override Result TestValue()
        {
            // Unlike the color code tests, the test name is formatted with SharedConstants.Niem.
            string testNameValue = TestNameFormat("Value", SharedConstants.Niem);
            string value = GetValueString();
            // A null value from GetValueString gives empty parentheses here, because string
            // concatenation treats null as empty.
            string assessment = "Value present (" + value + ") Member Of Subclass Codes in Table 67";
            // The lists are merged so that a code listed under any of the eight categories (human,
            // animal, plant, flag, object, abstract, symbol, other) is accepted.
            var list = new List<string>();
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesHumanSubClassCodes);
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAnimalSubClassCodes);
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesPlantSubClassCodes);
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesFlagSubClassCodes);
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesObjectSubClassCodes);
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAbstractSubClassCodes);
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSymbolSubClassCodes);
            list.AddRange(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesOtherSubClassCodes);
            var result = AssertTest.MemberOf(eLevel.L1, testNameValue, value, list.ToArray());
            // Only the assertion's Results are kept; level and test name are repeated and the
            // assessment text is attached.
            return new Result(eLevel.L1, testNameValue, result.Results, assessment);
        }

        #endregion
    }
}
