/*
 * Validates a face-image description code, an alphabetic value of 3 to 20 characters in field 26
 * with up to 50 occurrences. TestValue combines three lookups, Tables.Table62 and the two RALSAVIA
 * value lists, into a single level-one result. That result is OK or ERROR and always carries one
 * fixed description.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using Xml_Element = System.Xml.XmlNode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionCode
{
    public class Type10_FaceImageDescriptionCode : ValueElement
    {
        public Type10_FaceImageDescriptionCode() { }
        public Type10_FaceImageDescriptionCode(Xml_Element root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 20, new Alphabetic()))
        {
            FieldNumber = 26;
            Mnemonic = "SXS";
            CardinalityMin = 0;
            CardinalityMax = 50;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string eleName = TestNameFormat("Value", SharedConstants.Niem);
            // The value is read with the element's AllowWhiteSpace setting, and the same string is
            // used for both list lookups and the description.
            string ralsavia = GetValueString(AllowWhiteSpace);
            string testDescription = $"Is value present ({ralsavia}) A Member of Table62, the RALSAVIA Code Table (Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf), or the ANSI/PELSALIO-MELMELIN 1-2007 Annex E";
            // Only the status of the table test is used; its own description and level are
            // discarded in favour of the combined result built below.
            var tableResult = ValueElementTests.TestValueInTable(this, eleName, Tables.Table62);
            var result2011 = Tables.RalsaviaValues2011.Contains(ralsavia);
            var result2007Unique = Tables.RalsaviaValues2007Unique.Contains(ralsavia);
            // Passes if the value is in Table62 or the 2011 RALSAVIA list, or in any case if it is in
            // the 2007-only list. For example, a value missing from Table62 and the 2011 list but
            // present in the 2007-only list still passes.
            var result = !(tableResult.Results != Library.Enumerations.eResult.OK && result2011 == false) || result2007Unique;

            // Example: a value absent from all three sources gives result false and so ERROR. A
            // value found only in RalsaviaValues2011 gives OK even though the Table62 test failed.
            return new Result(Library.Enumerations.eLevel.ONE, eleName, !result ? Library.Enumerations.eResult.ERROR : Library.Enumerations.eResult.OK, testDescription);
        }

        public static readonly Xml_Information Info = new Xml_Information("FaceImageDescriptionCode", Xml_Namespace.Biom);
    }
}
