/*
 * Turns a record type number and its raw bytes into a TraditionalRecord object under the 2011
 * rules. Types 1, 2, 4, 7 to 21, 98 and 99 map straight to their own classes. Any other number is
 * classified against the tables from RecInfo as deprecated, reserved, unsupported or undefined, in
 * that order. MakeRecord and RecInfo are both virtual, so a subclass that overrides only RecInfo
 * changes how unknown numbers are classified.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils
{
    using System.Linq;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Invalid;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type02;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type07;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99;

    public class RecordFactory2011 : IRecordFactory
    {
        /// <summary>
        /// Builds a new RecordInfo2011 on every read, so the fallback path in MakeRecord constructs
        /// one for each table or bound it consults.
        /// </summary>
        public virtual IRecordInfo RecInfo { get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordInfo2011(); } }

        /// <summary>
        /// Every path ends in a new record, so the result is never null; input is handed unchanged
        /// to the chosen constructor.
        /// </summary>
        public virtual TraditionalRecord MakeRecord(uint recordType, byte[] input)
        {
            switch (recordType)
            {
                case 1:
                        return new Type01(input);
                case 2:
                        return new Type02(input);
                case 4:
                        return new Type04(input);
                case 7:
                        return new Type07(input);
                case 8:
                        return new Type08(input);
                case 9:
                        return new Type09(input);
                case 10:
                        return new Type10(input);
                case 11:
                        return new Type11(input);
                case 12:
                        return new Type12(input);
                case 13:
                        return new Type13(input);
                case 14:
                        return new Type14(input);
                case 15:
                        return new Type15(input);
                case 16:
                        return new Type16(input);
                case 17:
                        return new Type17(input);
                case 18:
                        return new Type18(input);
                case 19:
                        return new Type19(input);
                case 20:
                        return new Type20(input);
                case 21:
                        return new Type21(input);
                case 98:
                        return new Type98(input);
                case 99:
                        return new Type99(input);
                // Types 3, 5 and 6 have no class of their own and take the same fallback path as
                // any unlisted number, for example 22, which only the 2013 factory maps to a
                // class.
                case 3:
                case 5:
                case 6:
                default:
                    // The checks run in order and the first match wins, so a number that is both
                    // deprecated and inside the reserved range becomes Deprecated, not
                    // ReservedRecord.
                    if (RecInfo.DeprecatedTypes.ToList().Contains(recordType))
                    {
                        return new Deprecated(input, recordType);
                    }

                    // Both bounds are inclusive: a recordType equal to ReservedMin or ReservedMax
                    // counts as reserved.
                    if (recordType >= RecInfo.ReservedMin && recordType <= RecInfo.ReservedMax)
                    {
                        return new ReservedRecord(input, recordType);
                    }

                    if (RecInfo.UnsupportedTaggedTypes.Contains(recordType))
                    {
                        return new Unsupported(input, recordType);
                    }

                    // A number matching none of the three tables still becomes a record tagged
                    // with its number, rather than being rejected here.
                    return new Undefined(input, recordType);
            }
        }
    }
}
