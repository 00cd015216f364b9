namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Names of the kinds of value test, appended to an assertion number in a test name
    /// (e.g. "ISO/IEC 29109-4 ... 3.1: Value Within Range").
    /// </summary>
    public static class TestType
    {
        public const string WithinRange = "Value Within Range";
        public const string AllValuesValid = "All Values Valid";
        public const string ValueIsExpected = "Value Is Expected";
        public const string Member = "Value Is a Member of the Allowed Values";
        public const string NotLittleEndian = "Not Little Endian";
        public const string LessThanEqualToMax = "Value Less Than or Equal to Maximum";
    }
}
