/*
 * Defines the optional DPBD entry of record 12, field 6, in a base form and a Niem form. The base
 * form takes exactly eight numeric characters. The Niem form takes exactly ten characters from a
 * numeric set widened by one extra byte value. The Niem class inherits the mnemonic, condition,
 * description and record and field numbers, and overrides only the two constraint getters.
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
    public class Info_12_006_DPBD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both bounds are 8, so an entry of 8 digits is the only length accepted.
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
            }
        }
        public override string Mnemonic { get { return "DPBD"; } }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription { get { return "Subject - Person Birth Date"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }

    public class Info_12_006_DPBD_2013_Niem : Info_12_006_DPBD_2013
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Ten is two more than the base length, and the single byte passed to
                // NumericSpecial is the only non-digit that this form allows.
                return new CharacterConstraints(10, 10, new NumericSpecial(new byte[] { (byte)45 }));
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Identical to the base value rules. Editing the base will not change the Niem
                // form while this override exists.
                return new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
            }
        }
    }
}
