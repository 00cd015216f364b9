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
    /// Free-text comment subfield of field 357 in record type 9. It is built the same way as CAC
    /// and COC.
    /// </summary>
    public class Info_09_357_LQC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Any Unicode characters, 1 to 1000 long. An empty comment therefore fails the
                // minimum length.
                return new CharacterConstraints(1, 1000, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque: the content is not tested beyond the character rule above.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "LQC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, so the subfield may be missing. If it is present, it must still meet
                // the length limits.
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
                return 357;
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
