/*
 * Holds a three-character alphanumeric code element at field 14 with mnemonic FIC that may occur
 * zero to nine times. TestValue runs a table lookup and an equality test against "NA", then
 * reduces both to one Result whose outcome is either Pass or Accepted.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class MajorCasePrintCodeBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("MajorCasePrintCode", Xml_Namespace
            .Biom);

        public MajorCasePrintCodeBase() { }
        public MajorCasePrintCodeBase(System.Xml.XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(3, 3, new Alphanumeric()))
        {
            FieldNumber = 14u;
            Mnemonic = "FIC";
            // A minimum of zero makes the element optional.
            CardinalityMin = 0;
            CardinalityMax = 9; // A.13.1.1  Up to nine fingerprint image minor finger positions MAY be present.
        }
        public override void Test() => base.Test();

        public override Result TestValue()
        {
            // The same name labels both sub-checks and the returned Result.
            string attributeName = (string)TestNameFormat("Value");
            string code = GetValueString();

            // Only the Results value of this lookup is used below; its own description is
            // discarded.
            Result r = ValueElementTests.TestValueInTable(this, attributeName,
                AnsiPelsalioTables2011.TableJointImageSegmentsTipCodeAndFingerViewCodes);

            // Is 'NA' present?
            Result na = AssertTest.Equal(Level, attributeName, code, "NA");

            // Pass requires the code to be found in the table and not to equal "NA". For example,
            // a table code other than "NA" gives Pass, while "NA" itself or a code missing from
            // the table gives Accepted, not a failure.
            bool naV2 = r.Results == eResult.Pass
                        && na.Results != eResult.Pass;
            var results = naV2 ? eResult.Pass : eResult.Accepted;

            // The description is the same text for Pass and Accepted; it differs only in the code
            // inserted.
            var description = string.Format("Value present ({0}) Is A Member Of Table 9, Excluding Value 'NA'.",
                code.ToString());
            return new Result(Level, attributeName, results, description);
        }
    }
}
