/*
 * Describes field 104 of record type 99, the mandatory "BDB Format Type" field with mnemonic BFT,
 * as a set of overridden ValueDescriptions properties that the validation framework reads. Its
 * value is a fixed-length hexadecimal string. CharFormat and ValueConstraints build a new object
 * on every read, so a caller that changes the returned constraints does not affect later reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using CharacterTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type99
    {
    public class Info_99_104_BFT_2011: ValueDescriptions
        {
        #region Overrides
        public override CharacterConstraints CharFormat
            {
            get
                {
                // Both bounds are 4, so the length is fixed rather than a range; with the
                // Hexadecimal character type a value such as "0A1F" fits, while "A1F" is too short
                // and "0G1F" uses a non-hex character.
                return new CharacterConstraints( 4, 4,
                                                 new CharacterTypes.Hexadecimal()
                                               );
                }
            }

        public override eCondition CondCode
            {
            get
                {
                // Mandatory means every type-99 record in this description set is expected to
                // carry field 104.
                return eCondition.Mandatory;
                }
            }

        public override string ContentDescription
            {
            get
                {
                return "BDB Format Type";
                }
            }

        public override uint FieldNumber
            {
            get
                {
                return 104;
                }
            }

        public override string Mnemonic
            {
            get
                {
                return "BFT";
                }
            }

        public override uint RecordType
            {
            get
                {
                return 99;
                }
            }

        public override ValueConstraints ValueConstraints
            {
            get
                {
                // The value is typed as hexadecimal and given the Opaque test instead of a list or
                // range test, so no specific code is required here beyond the character format
                // above.
                return new ValueConstraints( eValueType.Hexadecimal,
                                             new Opaque()
                                           );
                }
            }
        #endregion
        }
    }
