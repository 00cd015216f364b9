/*
 * Describes the optional Speaker Plurality Code item of Type-11 field 6: exactly one alphabetic
 * character, accepted only if it is M or S. Each property returns a constant or builds a new
 * constraint object on every read, so the class keeps no state. It mirrors the AVI description,
 * differing in the letters allowed and in returning Optional instead of Mandatory.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    using System.Collections.Generic;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_11_006_SPC_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.6.2 Type-11 Record, SPC (Speaker Plurality Code), Category 6, C = O, Requirement AN-66-1
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The 1, 1 bounds allow only a one-character value, which each entry of the set
                // below satisfies.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Built anew on each read; a two-letter entry added here could never pass the
                // one-character format above.
                List<string> exclusiveSet = new List<string>();
                exclusiveSet.Add("M");
                exclusiveSet.Add("S");

                // Same MemberOf construction as AVI, including the false second argument, so the
                // two letter sets are treated the same way.
                IValueTest test = new MemberOf(exclusiveSet, false);
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"SPC";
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
                return @"Speaker Plurality Code";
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
                // Field 6 is also returned by AVI and COM; the SPC mnemonic is what separates this
                // description from them.
                return 6;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
