/*
 * Turns a numeric record type and that record's raw bytes into a record object by picking one
 * constructor per type number. Types 1, 2, 4, 7 through 21, 98 and 99 each get their own class,
 * and the bytes are handed to that constructor unchanged.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records
{
    public static class RecordFactory
    {
        /// <summary>
        /// The code here never returns null. Any type number without its own case, including
        /// numbers far out of range, still produces a record object.
        /// </summary>
        public static Classes.Tagged.Record MakeRecord(uint recordType, byte[] input)
        {
            switch (recordType)
            {
                case 1:
                    return new Type01.Type01(input);
                case 2:
                    return new Type02.Type02(input);
                case 4:
                    return new Type04.Type04(input);
                case 7:
                    return new Type07.Type07(input);
                case 8:
                    return new Type08.Type08(input);
                case 9:
                    return new Type09.Type09(input);
                case 10:
                    return new Type10.Type10(input);
                case 11:
                    return new Type11.Type11(input);
                case 12:
                    return new Type12.Type12(input);
                case 13:
                    return new Type13.Type13(input);
                case 14:
                    return new Type14.Type14(input);
                case 15:
                    return new Type15.Type15(input);
                case 16:
                    return new Type16.Type16(input);
                case 17:
                    return new Type17.Type17(input);
                case 18:
                    return new Type18.Type18(input);
                case 19:
                    return new Type19.Type19(input);
                case 20:
                    return new Type20.Type20(input);
                case 21:
                    return new Type21.Type21(input);
                case 98:
                    return new Type98.Type98(input);
                case 99:
                    return new Type99.Type99(input);
                // Types 3, 5 and 6 fall through to the default branch, so they become the same
                // Unsupported record as any unknown number, which is also given the type number.
                case 3:
                case 5:
                case 6:
                // All of the old record types are not longer supported...
                default:
                    return new Unsupported(input, recordType);
            }
        }
    }
}
