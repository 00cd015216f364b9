using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    /// <summary>
    /// Define a Test for an expected value, for example, is our value > 10.5 or not (not only implied for CheckValue, but any eValueTestType type test)
    /// </summary>
    [Serializable]
    public class ValueTest
    {
        public eValueDataType DataType { get; protected set; }

        public string RawTest { get; protected set; }

        public eValueTestType TestType { get; protected set; }

        /// <summary>
        /// Stores the values as given, with no validation; TestType and DataType are taken to
        /// describe RawTest already.
        /// </summary>
        public ValueTest(eValueTestType testType, eValueDataType dataType, string rawTest)
        {
            TestType = testType;
            DataType = dataType;
            RawTest = rawTest;
        }
    }
}
