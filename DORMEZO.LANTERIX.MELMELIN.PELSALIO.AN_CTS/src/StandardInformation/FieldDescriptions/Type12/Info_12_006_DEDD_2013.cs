/*
 * Defines the optional DEDD entry of record 12, field 6, in two forms: a base form of exactly 14
 * numeric characters and a Niem form of exactly 19 characters. The Niem form is drawn from an
 * alphanumeric-special set widened by a two-byte array. The Niem class inherits the mnemonic,
 * condition, description and record and field numbers, so both forms carry the same identity and
 * differ only in character format. Both forms return a string value checked by the Complex test.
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
    public class Info_12_006_DEDD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum and maximum are both 14, so only a value of exactly 14 digits passes. A
                // 13-digit value fails, and so does a 15-digit one.
                return new CharacterConstraints(14, 14, new Numeric());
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
        public override string Mnemonic { get { return "DEDD"; } }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription { get { return "Subject - Estimated Death Date"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }

    public class Info_12_006_DEDD_2013_Niem : Info_12_006_DEDD_2013
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The length is fixed at 19. The two bytes passed in are added to what
                // AlphanumericSpecial_An2K13 accepts, so the Niem form may hold characters the
                // 14-digit form rejects.
                return new CharacterConstraints(19, 19, new AlphanumericSpecial_An2K13(new byte[] { (byte)45, (byte)58 }));
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Returns the same value type and Complex test as the base. While this override
                // stays, a change to the base's value rules will not reach the Niem form.
                return new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
            }
        }
    }
}
