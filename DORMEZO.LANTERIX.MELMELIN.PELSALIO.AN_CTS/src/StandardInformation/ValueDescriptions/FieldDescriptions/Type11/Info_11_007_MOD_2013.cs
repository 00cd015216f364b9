/*
 * Describes the optional Recording Device Model item of Type-11 field 7: Unicode text between 1
 * and 50 characters long, checked with an Opaque test rather than a list of allowed values. The
 * class is stateless; each property returns a constant or builds a fresh constraint object. Apart
 * from its mnemonic and description it returns the same values as MAK and SER.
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
    public class Info_11_007_MOD_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.7.2 Type-11 Record, MOD (Recording Device Model), Category 7, C = O
        public override CharacterConstraints CharFormat
        {
            get
            {
                // With 1 as the minimum, an empty model string is below the lower bound; 50 caps
                // it, so a 60-character model exceeds it.
                return new CharacterConstraints(1, 50, new Unicode()); // 50 UTF-8 characters
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No value set applies to a model string, so an Opaque test is used, the same as
                // in MAK and SER.
                IValueTest test = new Opaque();
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"MOD";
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
                return @"Recording Device Model";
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
                // MAK, RDD and SER also return field 7; the MOD mnemonic distinguishes this one.
                return 7;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
