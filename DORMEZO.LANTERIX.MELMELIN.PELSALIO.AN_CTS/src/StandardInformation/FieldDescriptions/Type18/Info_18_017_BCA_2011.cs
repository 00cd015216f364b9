/*
 * Describes field 17 of record type 18 under the mnemonic BCA for the library's validation. It
 * supplies a numeric character format, a positive-integer value rule, a mandatory condition, a
 * description and the field and record numbers. Every member is a read-only override with no
 * stored state, so reads can happen in any order and any number of times.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Holds no fields; each property returns a value fixed in code.
    /// </summary>
    public class Info_18_017_BCA_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // A new constraints object is built on every read, so two reads never share an
                // instance; 1 and 2 are passed ahead of the Numeric character type.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                2,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric());
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // The GreaterThan limit is given as the string "0", not a number, and pairs with
                // the PositiveInteger value type.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.PositiveInteger,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan(
                                    "0"));
            }
        }

        public override string Mnemonic
        {
            // BCA, BCC, BCG and BCT all report field 17 of record 18, so the mnemonic is the
            // member that tells them apart.
            get { return "BCA"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Base Composition A Length"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 17; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
