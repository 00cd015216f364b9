/*
 * Describes the optional Recording Device Descriptive Text item of Type-11 field 7: Unicode text
 * at least one character long with no upper bound, paired with an Opaque test. Each getter returns
 * a constant or a new constraint object, so the class holds no state. It is the only field 7
 * description in this set without a 50-character cap.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_11_007_RDD_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.3 Type-11 Record, RDD (Recording Device Descriptive Text), Category 7, C = O, Requirement AN-73
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Unlike MAK, MOD and SER, which cap at 50, null leaves this text unbounded; the
                // minimum of 1 still makes an empty value fall below the lower bound.
                return new CharacterConstraints(1, null, new Unicode()); // Unlimited length, UTF-8 characters
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // An Opaque test, not a set of allowed values, matching the other free-text
                // descriptions of this record.
                IValueTest test = new Opaque();
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"RDD";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Recording Device Descriptive Text";
            }
        }

        public override uint RecordType
        {
            get
            {
                return 11;
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 7 is shared with MAK, MOD and SER; the RDD mnemonic is what separates this
                // entry.
                return 7;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
