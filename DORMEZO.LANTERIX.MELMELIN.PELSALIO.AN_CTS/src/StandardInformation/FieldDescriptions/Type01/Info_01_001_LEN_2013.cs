/*
 * Specializes a shared base field description for record type 1: it passes 1 to the base
 * constructor and overrides the character format, value constraint and record type, each getter
 * building a new object on every read.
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
    public class Info_01_001_LEN_2013 : Info_XX_001_LEN_2013
    {
        public Info_01_001_LEN_2013()
            : base(1)
        {
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Digits only, with 2 and null given to the constraint; the 2011 counterpart
                // passes 1 here instead of 2.
                return new CharacterConstraints(2, null, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The lower bound goes in as the string "10" and is checked against a
                // positive-integer value type.
                return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("10", true));
            }
        }

        public override uint RecordType
        {
            get { return 1; }
        }
    }
}
