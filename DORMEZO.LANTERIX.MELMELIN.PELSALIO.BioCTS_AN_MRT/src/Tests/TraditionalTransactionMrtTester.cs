/*
 * Checks how many records of a given type a traditional transaction holds against the minimum and
 * maximum occurrence limits of a field definition, and adds one level-2 result per check to the
 * transaction's results. Both checks count records the same way and build the test name from the
 * record type and the limit's expected name. They share one formatter for the description text. A
 * null transaction or field definition makes either check add nothing.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using FieldDef = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.FieldDef;
using SubElements = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    public class TraditionalTransactionMrtTester
    {
        private readonly TraditionalTransactionMrt _tx;

        public TraditionalTransactionMrtTester(TraditionalTransactionMrt tx)
        {
            this._tx = tx;
        }

        public void FieldDefinitions_MaxOccur(UInt32 recType, FieldDef recFldDef)
        {
            if ((_tx == null) || (recFldDef == null)) return;

            Int32 present = _tx.GetAllRecordsOfType(recType).Count;
            // This value is still written into the description when the maximum is Unbound, even
            // though it is not compared in that case.
            UInt32 expectedLimit = recFldDef.Ele_MaxOccur.Value;

            // An Unbound maximum always passes whatever the count. Otherwise a count above the
            // limit is an error: with a limit of 2, three records fail and two pass.
            eResult result = 
                ((recFldDef.Ele_MaxOccur.ValueType != SubElements.MaxOccur.eMaxOccurType.Unbound &&
                        (present > expectedLimit)))
                    ? eResult.Error
                    : eResult.Ok;

            string name = new TestNameFormatterMrt().TestNameFormat(recType, recFldDef.Ele_MaxOccur.ExpectedName);
            _tx.Results.Add(
                new ResultMrt(
                    eLevel.L2, name, result, recFldDef.Ele_MaxOccur,
                    TestDescription(present, expectedLimit, "maximum")));
        }

        public void FieldDefinitions_MinOccur(UInt32 recType, FieldDef recFldDef)
        {
            if ((_tx == null) || (recFldDef == null)) return;

            Int32 present = _tx.GetAllRecordsOfType(recType).Count;
            UInt32 expectedLimit = recFldDef.Ele_MinOccur.Value;

            // A count equal to the minimum passes, so with a minimum of 1, zero records give
            // Error.
            eResult result = 
                (present >= expectedLimit)
                    ? eResult.Ok
                    : eResult.Error;

            string name = new TestNameFormatterMrt().TestNameFormat(recType, recFldDef.Ele_MinOccur.ExpectedName);
            _tx.Results.Add(
                new ResultMrt(
                    eLevel.L2, name, result, recFldDef.Ele_MinOccur,
                    TestDescription(present, expectedLimit, "minimum")));
        }

        /// <summary>
        /// With present 3, expected 2 and "maximum", this yields "Present: 3, maximum expected: 2".
        /// With no type name, the label reads just "Expected".
        /// </summary>
        public string TestDescription(ValueType present, ValueType expected, string typeExpected = null)
        {
            return String.Format("Present: {0}, {1}: {2}", 
                present, 
                (typeExpected == null) ? "Expected" : String.Format("{0} expected", typeExpected),
                expected);
        }
    }
}
