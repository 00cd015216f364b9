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
    /// Closed-path polygon subfield of field 360, record type 9. It shares the character rule and
    /// the Complex test with LQP of field 357.
    /// </summary>
    public class Info_09_360_AOP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Digits plus the two listed extra byte values, 11 to 1188 characters long.
                return new CharacterConstraints(11, 1188, new NumericSpecial(new Byte[] { 44, 45 }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.PositiveInteger, new Complex());
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "AOP";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory: a field 360 entry without this polygon does not conform. The polygon
                // in LQP, by contrast, may be left out.
                return eCondition.Mandatory;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Polygon (closed path)";
            }
        }

        public override UInt32 FieldNumber
        {
            get
            {
                return 360;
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
