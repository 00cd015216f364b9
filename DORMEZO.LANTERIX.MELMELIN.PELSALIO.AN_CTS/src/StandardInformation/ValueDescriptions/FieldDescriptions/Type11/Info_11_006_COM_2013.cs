/*
 * Describes the optional free-text Comment item of Type-11 field 6: a Unicode value at least one
 * character long with no upper bound, checked by an Opaque test instead of a set of allowed
 * values. Each property returns a constant or a newly built constraint object, so nothing is
 * shared between reads or instances.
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
    public class Info_11_006_COM_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.6.3 Type-11 Record, COM (Comment), Category 6, C = O, Requirement AN-66-2
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The lower bound of 1 means an empty comment does not meet this format even
                // though the item is optional.
                return new CharacterConstraints(1, null, new Unicode()); // Unlimited length, UTF-8 characters
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque replaces a set test here, as it does in the MAK, MOD, RDD and SER
                // descriptions, leaving length and character limits to CharFormat.
                IValueTest test = new Opaque();
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"COM";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, unlike AVI, which returns the same RecordType and FieldNumber.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Comment";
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
                // Field 6 is shared with AVI and SPC; the COM mnemonic distinguishes this entry.
                return 6;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
