/*
 * Gives the rules for record type 17, field 11, mnemonic CGA: a mandatory alphanumeric string of 3
 * to 4 characters that must be one of four fixed codes. The properties hold no state, and each
 * constraint is rebuilt on every read.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// CGA - Compression Algorithm
    /// </summary>
    public class Info_17_011_CGA_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The bounds match the list below. JP2 and PNG have 3 characters and NONE and JP2L
            // have 4, so no listed code falls outside the length rule.
            get { return new CharacterConstraints(3, 4, new Alphanumeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Any alphanumeric string of 3 or 4 characters that is not in this list, such as
                // "TIFF", meets the format but not the membership test. NONE is one of the listed
                // members, not an absence of value.
                return new ValueConstraints(eValueType.String,
                                            new MemberOf(
                                                new System.Collections.Generic.List<string>
                                                    {"NONE", "JP2", "JP2L", "PNG"}));
            }
        }

        public override string Mnemonic
        {
            get { return "CGA"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Compression Algorithm"; }
        }

        public override uint FieldNumber
        {
            get { return 11; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
