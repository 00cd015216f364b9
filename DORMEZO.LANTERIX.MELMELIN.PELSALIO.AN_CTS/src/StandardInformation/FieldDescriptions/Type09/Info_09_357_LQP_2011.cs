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
    /// Polygon subfield of field 357, record type 9. Its format and value rules match AOP of field
    /// 360; only the mnemonic, field number, description and condition differ.
    /// </summary>
    public class Info_09_357_LQP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Digits plus the two extra byte values listed, 11 to 1188 characters. Keep this
                // in step with AOP if either one changes.
                return new CharacterConstraints(11, 1188, new NumericSpecial(new Byte[] { 44, 45 }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The type is PositiveInteger, and the value check is the Complex test rather than
                // a range or a table.
                return new ValueConstraints(eValueType.PositiveInteger, new Complex());
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "LQP";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional here, whereas AOP is Mandatory.
                return eCondition.Optional;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Polygon";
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
