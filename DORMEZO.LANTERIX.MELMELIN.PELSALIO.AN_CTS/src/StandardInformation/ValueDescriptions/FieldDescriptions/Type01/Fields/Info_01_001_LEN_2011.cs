/*
 * Describes the same record-type-1 field as the 2013 class, but on the 2011 base: 1 goes to the
 * base constructor, and the character format, value constraint and record type are overridden,
 * each rebuilt on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01.Fields
{
    public class Info_01_001_LEN_2011 : Info_XX_001_LEN_2011
    {
        public Info_01_001_LEN_2011()
            : base(1)
        {
        }

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Numeric, with a first argument of 1 and a null second one, where the 2013
                // version passes 2.
                return new CharacterConstraints.CharacterConstraints(1, null, new Numeric());
            }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // The bound is the string "1" rather than the 2013 "10"; the true flag is the same
                // as in that class.
                return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new GreaterThan("1", true));
            }
        }

        public override uint RecordType
        {
            get { return 1; }
        }
    }
}
