/*
 * Represents the CharacterSetIndexCode element and adds a value test on top of the inherited ones.
 * Test first runs the base tests, then checks the value text against two ranges, 0 to 4 and 128 to
 * 999. If the value equals 1, it downgrades that result to a warning. Only one result is added per
 * call: the range check, possibly altered by the legacy check.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode
{
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using System.Collections.Generic;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /// <summary>
    /// The Character Set Index Code (CSI) shall be included in each transaction that has a
    /// second character set defined(including the Native Character Set). The code associated
    /// with the second, or other, character sets will be found in Section 8.2.2.
    /// <para>
    /// Type 1 PIR Field 1.15 Character Set Index Code 
    /// Char.17 M NCS, O SCS, number 
    /// </para>
    /// </summary>
    public class Type01_CharacterSetIndexCode : ValueElement 
    {
        public Type01_CharacterSetIndexCode(XmlNode root, uint recType)
            : base(root, recType)
        { }
        public Type01_CharacterSetIndexCode()
        { }

        public static readonly Xml_Information Info = new Xml_Information("CharacterSetIndexCode", Xml_Namespace.Biom);

        override public ValueDescriptions ValueDescriptions
        {
            get { return new Info_01_015_CSI_2011(); }
        }


        public override void Test()
        {
            // Base tests run first and add their own results; the value test below appends after
            // them.
            base.Test();
            const string mSG_LEGACY_VALUE_PRESENT = "Value present ({0}) is a Legacy Value.";
            const uint LEGACY_VALUE = 1;
            const uint NON_MEMBER_BETWEEN_MIN_MAX_VALUES_END = 128;
            const int NON_MEMBER_BETWEEN_MIN_MAX_VALUES_START = 5;
            const int MAX_VALUE = 999;
            const uint MIN_VALUE = 0;

            string testName = TestNameFormat("Value");
            string actualValue = GetValueString(false);
            // The gap between the two ranges covers 5 through 127, so a value of 3 or 200 lies in
            // a range while 50 lies in neither.
            List<ValueRange> ranges = new List<ValueRange>
                {
                    new ValueRange( MIN_VALUE,
                                    NON_MEMBER_BETWEEN_MIN_MAX_VALUES_START - 1),
                    new ValueRange( NON_MEMBER_BETWEEN_MIN_MAX_VALUES_END,
                                    MAX_VALUE)
                };

            Result testResult = AssertTest.MemberOfMultipleRanges(eLevel.LEVEL_1, testName, actualValue, ranges);
            // The legacy check only adjusts the range result; its own Result is never added to
            // Results.
            Result resultLegacy = AssertTest.Equal(eLevel.LEVEL_1, testName, actualValue, LEGACY_VALUE);
            if (resultLegacy.Results == eResult.SUCCESS)
            {
                // For a value of 1, which sits inside the first range, the range result gets the
                // legacy note appended and its status forced to WARNING, replacing whatever status
                // it had.
                testResult.Message += string.Format(mSG_LEGACY_VALUE_PRESENT, LEGACY_VALUE);
                testResult.Results = eResult.WARNING;
            }

            Results.Add(testResult);
        }
    }
}
