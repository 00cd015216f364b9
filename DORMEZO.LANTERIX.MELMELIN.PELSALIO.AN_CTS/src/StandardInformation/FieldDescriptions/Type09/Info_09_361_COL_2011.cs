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
    /// Label subfield of field 361, record type 9.
    /// </summary>
    public class Info_09_361_COL_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Letters or digits, 1 to 3 characters. For example, "A1" passes, while "A-1"
                // fails on the hyphen.
                return new CharacterConstraints(1, 3, new Alphanumeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Unlike TOC, no table or range applies here, so any label that meets the
                // character rule is accepted.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "COL";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, so each entry of field 361 needs a label.
                return eCondition.Mandatory;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Label";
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
