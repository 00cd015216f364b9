using System;
using System.Runtime.CompilerServices;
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
    /// Corresponding X coordinate subfield of field 361, record type 9. CYC carries the same rules
    /// for Y.
    /// </summary>
    public class Info_09_361_CXC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to five digits, which caps the written value at 99999, the same upper bound
                // as the range.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Zero is allowed here, unlike in FOC. Widening the range past 99999 would also
                // need a longer maximum length above, or the larger values could not be written.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999"));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "CXC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Dependent, like the other correspondence subfields CFN, FOC and CYC.
                return eCondition.Dependent;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Corresponding X Coordinate";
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
