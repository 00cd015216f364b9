/*
 * Turns a numeric record type and its raw bytes into a record object for the 2011 standard.
 * MakeRecord first looks the number up in a fixed switch of concrete record classes. Any number
 * without a case falls through to checks against the sets that RecInfo exposes, which sort it into
 * deprecated, reserved, unsupported or undefined placeholder records. Both members are virtual, so
 * a subclass can replace the concrete mapping, the sets that drive the fallback, or both.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.RecordFactories
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type02;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
    using System.Linq;

    /// <summary>
    /// Factory class to generate the Records of the ANSI/PELSALIO LANTERIX-MELMELIN 2011 standard.
    /// </summary>
    public class RecordFactory2011 : IRecordFactory
    {
        /// <summary>
        /// Get the RecordInfo class which contains methods/functions to determine valid Records and which are they.
        /// </summary>
        public virtual IRecordInfo RecInfo => new RecordInfo2011();

        /// <summary>
        /// Function that creates a transaction class of the specific type.
        /// </summary>
        /// <param name="recordType">The record type being created.</param>
        /// <param name="input">Incoming byte array that is to be interpreted.</param>
        /// <returns>The instance of the initialized TraditionalRecord object</returns>
        public virtual TraditionalRecord MakeRecord(uint recordType, byte[] input)
        {
            // Each case passes the input array, unchanged, to the matching constructor and returns
            // at once. The factory parses nothing itself. There is no default case, so an
            // unmatched number leaves the switch and goes through the classification below. Types
            // 3 and 6 have no case either.
            switch (recordType)
            {
                case 1:
                    return new Type01(input);

                case 2:
                    return new Type02(input);

                case 4:
                    return new Type04(input);

                // 5 is an individual fingerprint image not length delimited.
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

                // Numbers from 22 through 97 have no case here, so each of them is handled by the
                // fallback chain.
                case 98:
                    return new Type98(input);

                case 99:
                    return new Type99(input);
            }

            // The checks run in a fixed order and the first match wins. For example, a number that
            // is listed as deprecated and also lies inside a reserved range becomes a deprecated
            // record, not a ReservedRecord. Every read of RecInfo constructs a new RecordInfo2011,
            // and a subclass that overrides RecInfo changes all four checks together.
            if (RecInfo.DeprecatedTypes.ToList().Contains(recordType))
            {
                // Membership in BinaryTypes decides the form. A deprecated number that also
                // appears in BinaryTypes gives DeprecatedBinary; otherwise it gives Deprecated.
                // Both keep the type number alongside the bytes.
                return (RecInfo.BinaryTypes.Contains(recordType)) ? new DeprecatedBinary(input, recordType) : new Deprecated(input, recordType);
            }
            else if (RecInfo.ReservedRanges.Any(r => r.Contains(recordType)))
            {
                // One containing range is enough. Reserved numbers get a single record class, with
                // no binary or tagged split.
                return new ReservedRecord(input, recordType);
            }
            else if (RecInfo.UnsupportedTaggedTypes.Contains(recordType))
            {
                // This check is reached only for numbers that are neither deprecated nor reserved.
                // BinaryTypes again picks between the binary and tagged unsupported forms.
                return (RecInfo.BinaryTypes.Contains(recordType)) ? new UnsupportedBinary(input, recordType) : new Unsupported(input, recordType);
            }
            else
            {
                // A number found in none of the sets ends here, so every path returns a new object
                // and the method never returns null.
                return new Undefined(input, recordType);
            }
        }
    }
}
