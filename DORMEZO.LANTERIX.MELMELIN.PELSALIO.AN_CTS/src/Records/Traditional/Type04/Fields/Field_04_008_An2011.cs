/*
 * Checks a binary field that holds a single value. The constructor passes the raw bytes, the start
 * index, a maximum length and a value description to the BinaryField base. Test runs the base
 * checks and then adds one value check. That check passes 2 or 3 at once as legacy values, and
 * otherwise judges the value against 0 and 1.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Conditionals.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04.Fields
{
    [XmlInclude(typeof(Info_04_008_CGA_2011))]
    public class Field_04_008_An2011 : BinaryField
    {
        /// <summary>
        /// Passed to the base constructor as the field's maximum length.
        /// </summary>
        private const uint maxLength = 1;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when it
        /// deserializes.
        /// </summary>
        public Field_04_008_An2011()
        {
        }

        public Field_04_008_An2011(IList<byte> data, uint index)
            : base(data, index, maxLength, new Info_04_008_CGA_2011())
        {
        }

        public override void Test()
        {
            base.Test();
            // Appended after the base results, so the value check is always the last entry this
            // method adds.
            Results.Add(ValueTest());
        }

        public Result ValueTest()
        {
            string testName = TestNameFormat("Value");

            CondValueTest condTest =
                new CondValueTest(new MemberOf(new List<string> {"2", "3"}), this, RecordType, FieldNumber, Mnemonic);
            // Checked first so that legacy values never reach the 0/1 test; for example, a value
            // of 3 returns PASS here.
            if (condTest.Status)
            {
                string testDescription = $"{GetValueString(false)} Is Member Of Legacy Values: 2, 3";
                return new Result(eLevel.Field, testName, eResult.PASS, testDescription);
            }

            // Only reached when the value is neither 2 nor 3, such as 1 or 5; the result then
            // comes entirely from TestConditional.
            condTest = new CondValueTest(new MemberOf(new List<string> {"0", "1"}), this, RecordType, FieldNumber,
                Mnemonic);
            return ConditionalTests.TestConditional(testName, condTest);
        }
    }
}
