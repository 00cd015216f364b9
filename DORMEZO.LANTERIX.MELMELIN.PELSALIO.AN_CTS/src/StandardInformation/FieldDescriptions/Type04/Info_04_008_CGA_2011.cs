/*
 * Describes mandatory field 8 of record type 4. Its format matches the other one-value binary
 * fields. Instead of a list of accepted values, it hands a Complex test to the value constraints,
 * so whatever that test checks is decided outside this class. Each property returns a fresh object
 * or a constant, and no state is kept between reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type04
{
    public class Info_04_008_CGA_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new constraint is built on each read, with 1 and 1 around a Binary character
                // type.
                return new CharacterConstraints(1, (uint)1, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No accepted-value list is built here, because the Complex test carries the rule.
                // The value is still typed as a non-negative integer.
                return new ValueConstraints(eValueType.NonNegativeInteger, new Complex()); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "CGA";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Compression Algorithm";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 8;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 4;
            }
        }
    }
}
