/*
 * Describes field 1 of record type 1. It reuses the shared length description, passing record type
 * 1, and narrows it to numeric characters and a positive-integer value test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_01_001_LEN_2011 : Info_XX_001_LEN_2011
    {
        /// <summary>
        /// Passes 1 to the base constructor, the same argument Info_XX_001_LEN_2013 forwards as its
        /// record type.
        /// </summary>
        public Info_01_001_LEN_2011() : base(1)
        {
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new constraint is built on each read. The minimum length is one numeric
                // character, and null stands where other descriptions give an upper length.
                return new CharacterConstraints(1, null, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must parse as a positive integer and pass GreaterThan against "1"; the
                // meaning of the flag is decided inside GreaterThan.
                return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("1", true));
            }
        }
    }


}
