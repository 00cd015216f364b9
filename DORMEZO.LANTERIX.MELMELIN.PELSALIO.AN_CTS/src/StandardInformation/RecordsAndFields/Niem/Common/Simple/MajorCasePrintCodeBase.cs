/*
 * Describes a three-character alphanumeric code field of a record element, which may occur from
 * zero to nine times. TestValue runs a table membership check and an equality check against "NA",
 * then folds both into one result; the two separate results are not returned.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    public class MajorCasePrintCodeBase : ValueElement
    {
        public MajorCasePrintCodeBase() { }

        public MajorCasePrintCodeBase(XElement root, uint recType)
            : base(
            root, 
            recType,
            new CharacterConstraints(3, 3, new Alphanumeric())
            )
        {
            FieldNumber = 14;
            Mnemonic = "FIC";

            // Zero to nine occurrences, so the field is optional and may repeat.
            CardinalityMin = 0;
            CardinalityMax = 9;
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "MajorCasePrintCode",
                Xml_Namespace.Biom
                );

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            var value = GetValueString();
            var res1 = ValueElementTests.TestValueInTable(this, name, AnsiPelsalioTables2011.TableJointImageSegmentsTipCodeAndFingerViewCodes);
            // An Ok here means the value equals "NA", and the combination below treats that as a
            // failure.
            var res2 = AssertTest.Equal(eLevel.L1, name, value, "NA", false);

            // True only when the value is in the table and is not "NA"; a value missing from the
            // table, or one equal to "NA", gives false.
            var flag = res1.Results == eResult.Ok && res2.Results != eResult.Ok;
            var msg = $"Value present ({value}) Is A Member Of Table 9, Excluding Value 'NA'.";

            // A false flag yields a Warning rather than an error, and the message text is the same
            // in either case.
            return new Result(eLevel.L1, name, flag ? eResult.Ok : eResult.Warning, msg);

         }
    }
}
