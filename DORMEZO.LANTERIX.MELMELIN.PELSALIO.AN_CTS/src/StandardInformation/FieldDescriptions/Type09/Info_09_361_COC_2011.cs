using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// Comment subfield of field 361, record type 9, matching LQC and CAC.
    /// </summary>
    public class Info_09_361_COC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Unicode text of 1 to 1000 characters; an empty string falls below the minimum.
                return new CharacterConstraints(1, 1000, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque, so no table or range applies to the content.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "COC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional. Among the field 361 subfields here, COL and TOC are Mandatory and the
                // rest are Dependent, so this is the only Optional one.
                return eCondition.Optional;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Comment";
            }
        }

        public override UInt32 FieldNumber
        {
            get
            {
                return 361;
            }
        }

        public override UInt32 RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
