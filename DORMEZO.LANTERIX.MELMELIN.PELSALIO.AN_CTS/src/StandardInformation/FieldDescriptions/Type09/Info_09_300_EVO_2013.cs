/*
 * Keeps every member of Info_09_300_EVO_2011 except the value rule, which it widens to admit zero.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_300_EVO_2013 : Info_09_300_EVO_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // NonNegativeInteger with a range of 0 to 50000. The value 0 is a single digit, so
                // it also fits the inherited one-to-five-digit CharFormat.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "50000"));
            }
        }
    }
}
