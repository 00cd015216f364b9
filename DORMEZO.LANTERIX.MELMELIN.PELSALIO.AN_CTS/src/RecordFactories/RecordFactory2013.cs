/*
 * Does the same dispatch for the 2013 standard. Known numbers map to the _An2013 record classes,
 * including type 22, which has no case in the 2011 factory. Any other number is sorted through the
 * sets of RecordInfo2013 in the same order: deprecated, reserved, unsupported, then undefined.
 * Unlike the 2011 factory, neither RecInfo nor MakeRecord is virtual, so a subclass cannot
 * override the mapping or the sets behind the fallback.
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
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type22;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
    using System.Linq;

    /// <summary>
    /// Factory class to generate the Records of the LANTERIX-MELMELIN 2013 standard.
    /// </summary>
    public class RecordFactory2013 : IRecordFactory
    {
        /// <summary>
        /// Get the RecordInfo class which contains methods/functions to determine valid Records and which are they.
        /// </summary>
        public IRecordInfo RecInfo => new RecordInfo2013();

        /// <summary>
        /// Function that creates a transaction class of the specific type.
        /// </summary>
        /// <param name="recordType">The record type being created.</param>
        /// <param name="input">Incoming byte array that is to be interpreted.</param>
        /// <returns>The instance of the initialized TraditionalRecord object</returns>
        public TraditionalRecord MakeRecord(uint recordType, byte[] input)
        {
            // A matching case hands the raw bytes straight to the constructor of the 2013 class
            // and returns. With no default case, any unmatched number, 3 and 6 included, drops out
            // of the switch into the classification chain.
            switch (recordType)
            {
                case 1:
                    return new Type01_An2013(input);

                case 2:
                    return new Type02_An2013(input);

                case 4:
                    return new Type04_An2013(input);

                // 5 is an individual fingerprint image not length delimited.
                case 7:
                    return new Type07_An2013(input);

                case 8:
                    return new Type08_An2013(input);

                case 9:
                    return new Type09_An2013(input);

                case 10:
                    return new Type10_An2013(input);

                case 11:
                    return new Type11_An2013(input);

                case 12:
                    return new Type12_An2013(input);

                case 13:
                    return new Type13_An2013(input);

                case 14:
                    return new Type14_An2013(input);

                case 15:
                    return new Type15_An2013(input);

                case 16:
                    return new Type16_An2013(input);

                case 17:
                    return new Type17_An2013(input);

                case 18:
                    return new Type18_An2013(input);

                case 19:
                    return new Type19_An2013(input);

                case 20:
                    return new Type20_An2013(input);

                case 21:
                    return new Type21_An2013(input);

                // Number 22 is built here, whereas the 2011 factory sends the same number through
                // its fallback chain.
                case 22:
                    return new Type22_An2013(input);

                case 98:
                    return new Type98_An2013(input);

                // Numbers from 23 through 97, and every number above 99, have no case and are
                // classified below.
                case 99:
                    return new Type99_An2013(input);
            }

            // Only the first matching test applies, so the order matters. Moving the reserved
            // check above this one would turn a number that is both deprecated and reserved into a
            // ReservedRecord. Each read of RecInfo here constructs a new RecordInfo2013.
            if (RecInfo.DeprecatedTypes.ToList().Contains(recordType))
            {
                // A deprecated number found in BinaryTypes becomes DeprecatedBinary; any other
                // deprecated number becomes Deprecated. The original type number is kept in either
                // case.
                return (RecInfo.BinaryTypes.Contains(recordType)) ? new DeprecatedBinary(input, recordType) : new Deprecated(input, recordType);
            }
            else if (RecInfo.ReservedRanges.Any(r => r.Contains(recordType)))
            {
                // The number counts as reserved as soon as any one range contains it. No binary
                // check is made for reserved records.
                return new ReservedRecord(input, recordType);
            }
            else if (RecInfo.UnsupportedTaggedTypes.Contains(recordType))
            {
                // This branch is reached only by numbers outside the deprecated set and outside
                // every reserved range. Binary membership selects UnsupportedBinary over
                // Unsupported.
                return (RecInfo.BinaryTypes.Contains(recordType)) ? new UnsupportedBinary(input, recordType) : new Unsupported(input, recordType);
            }
            else
            {
                // This is the catch-all for a number listed in no set. Every path in the method
                // ends in a new object, so callers never receive null.
                return new Undefined(input, recordType);
            }
        }
    }
}
