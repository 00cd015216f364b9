using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions.PopulateDescriptionsExceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12
{
    /// <summary>
    /// Optional estimated death date, fourteen digits in the base form.
    /// </summary>
    public class Info_12_006_DEDD_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Exactly fourteen digits with no separators; thirteen or fifteen digits fail.
                return new CharacterConstraints.CharacterConstraints(14, 14, new Numeric());
            }
        }
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(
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

    /// <summary>
    /// This variant keeps the base mnemonic, condition, record and field numbers; only the
    /// character rule differs.
    /// </summary>
    public class Info_12_006_DEDD_2013_Niem : Info_12_006_DEDD_2013
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Nineteen characters from letters and digits plus the two extra characters whose
                // codes are in the byte array. A fourteen-digit base value is too short for this
                // variant.
                return new CharacterConstraints.CharacterConstraints(19, 19, new AlphanumericSpecial_An2K13(new byte[] { (byte)45, (byte)58 }));
            }
        }
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
            }
        }
    }
}
