/*
 * Overrides two constraint properties of the inherited type-12 description, and each read builds a
 * fresh object. Characters are limited to exactly ten, drawn from a numeric set extended by one
 * listed special byte. The value is typed as a string and checked by the Complex rule.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12
{
    public class Info_12_010_TDR_2013_Niem : Info_12_010_TDR_2013
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The minimum and maximum are both 10, so a nine- or eleven-character value falls
                // outside the constraint.
                return new CharacterConstraints.CharacterConstraints(
                        10,
                        10,
                        new NumericSpecial(new byte[] { 0x2D })
                        );
            }
        }
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(
                    eValueType.String,
                    new Complex()
                    );
            }
        }
    }
}
