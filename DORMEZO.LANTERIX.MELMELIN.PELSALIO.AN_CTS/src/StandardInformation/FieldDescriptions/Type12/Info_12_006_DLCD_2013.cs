/*
 * Describes the optional DLCD entry of record 12, field 6: a string of exactly eight numeric
 * characters whose value is further checked by the Complex test. Each getter builds new objects on
 * every read, and the mnemonic with the record and field numbers places the class within the
 * record.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_006_DLCD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Eight to eight fixes the length, so seven digits fail and nine digits fail.
                // Unlike DEDD and DPBD, this entry has no Niem variant with a wider format.
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The string is passed to the Complex test, which applies after the eight-digit
                // character check.
                return new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
            }
        }
        public override string Mnemonic { get { return "DLCD"; } }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        /// <summary>
        /// The description is plain text returned as-is, and it has no effect on validation.
        /// </summary>
        public override string ContentDescription { get { return "Subject - Last Contact Date"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}
