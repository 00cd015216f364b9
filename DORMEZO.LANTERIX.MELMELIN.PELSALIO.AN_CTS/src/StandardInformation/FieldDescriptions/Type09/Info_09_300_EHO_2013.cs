/*
 * Replaces only the value rule of Info_09_300_EHO_2011. Character format, condition, field number
 * and mnemonic all come from that base class unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_300_EHO_2013 : Info_09_300_EHO_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Widens the accepted values to a non-negative integer from 0 through 50000, so 0
                // passes as well as 50000.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "50000"));
            }
        }
    }
}
