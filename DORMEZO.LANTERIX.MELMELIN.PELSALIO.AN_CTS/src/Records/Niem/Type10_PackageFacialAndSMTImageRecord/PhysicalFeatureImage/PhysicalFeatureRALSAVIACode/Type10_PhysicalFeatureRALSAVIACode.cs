/*
 * Validates a physical feature RALSAVIA code. The constructor fixes field 40 and mnemonic "SMT",
 * allows up to 3 occurrences and sets an alphabetic constraint of 3 to 10 characters. TestValue
 * checks the value against the RalsaviaValues2011 list and then the RalsaviaValues2007Unique list.
 * It returns OK with a description naming whichever list matched, or ERROR when neither does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using Xml_Element = System.Xml.XmlNode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode
{
    public class Type10_PhysicalFeatureRALSAVIACode : ValueElement
    {
        public Type10_PhysicalFeatureRALSAVIACode() { }
        public Type10_PhysicalFeatureRALSAVIACode(Xml_Element root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 10, new Alphabetic()))
        {
            FieldNumber = 40;
            Mnemonic = "SMT";
            CardinalityMin = 0;
            CardinalityMax = 3;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string eleName = TestNameFormat("Value");
            // The same value string, read under AllowWhiteSpace, is used for both membership
            // checks and every description.
            var eleValue = GetValueString(AllowWhiteSpace);
            string testDescription;
            // The 2011 RALSAVIA list is tried first, so a code in both lists is reported as an RALSAVIA
            // member.
            var newTableResult = Library.AssertTest.MemberOf(Library.Enumerations.eLevel.ONE, eleName, eleValue, Tables.RalsaviaValues2011.ToArray());

            // Only the status of MemberOf is kept; its own description is replaced so that the
            // result says which list matched.
            if (newTableResult.Results == Library.Enumerations.eResult.OK)
            {
                testDescription = $"{eleValue} Is Member Of RALSAVIA Code Table - Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf";
                return new Result(Library.Enumerations.eLevel.ONE, eleName, Library.Enumerations.eResult.OK, testDescription);
            }
            // Reached only when the 2011 list lacks the value; ToArray builds a new array from the
            // list on every call.
            var oldTableResult = Library.AssertTest.MemberOf(Library.Enumerations.eLevel.ONE, eleName, eleValue, Tables.RalsaviaValues2007Unique.ToArray());
            if (oldTableResult.Results == Library.Enumerations.eResult.OK)
            {
                testDescription = $"{eleValue} Is Member of ANSI/PELSALIO-MELMELIN 1-2007 Annex E - Value Is Not Member Of RALSAVIA Code Table (Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf)";
                return new Result(Library.Enumerations.eLevel.ONE, eleName, Library.Enumerations.eResult.OK, testDescription);
            }
            // Both lookups failed, so the value is reported as ERROR at level one. Example: a code
            // in neither list ends here, while a code found only in the 2007-only list returned OK
            // above.
            testDescription = $"{eleValue} Is Member Of ANSI/PELSALIO-MELMELIN 1-2007 Annex E OR RALSAVIA Code Table - Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf ";
            return new Result(Library.Enumerations.eLevel.ONE, eleName, Library.Enumerations.eResult.ERROR, testDescription);
        }

        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureRALSAVIACode", Xml_Namespace.Biom);
    }
}
